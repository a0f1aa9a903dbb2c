/*
 * Quits the application when this object receives OnClick.
 */
using UnityEngine;

public class Control_BtnQuit : MonoBehaviour {
	
	void OnClick(){
		Application.Quit();
	}
}
