using UnityEngine;

/// <summary>
/// Forwards a click to the PlayMaker state machine on startcontrolobj.
/// </summary>
public class Control_BtnStart : MonoBehaviour {

	public GameObject startcontrolobj;
	
	PlayMakerFSM script1;
	
	// Use this for initialization
	void Start () {
		// With no target assigned, clicks do nothing.
		if(startcontrolobj != null)
	    	script1 = startcontrolobj.GetComponent<PlayMakerFSM>();
	}
	
	//event handlers
	
	void OnClick(){
		if(script1 != null)
			script1.SendEvent("gotoNextDialog");
	}
}
