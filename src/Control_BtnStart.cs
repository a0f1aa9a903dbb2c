/*
 * On click, sends "gotoNextDialog" to the PlayMakerFSM found on startcontrolobj.
 */
using UnityEngine;

public class Control_BtnStart : MonoBehaviour {

	public GameObject startcontrolobj;
	
	PlayMakerFSM fsm;
	
	// Use this for initialization
	void Start () {
		// With no object assigned, fsm stays null and clicks do nothing.
		if(startcontrolobj != null)
	    	fsm = startcontrolobj.GetComponent<PlayMakerFSM>();
	}
	
	//event handlers
	
	void OnClick(){
		if(fsm != null)
			fsm.SendEvent("gotoNextDialog");
	}
}
