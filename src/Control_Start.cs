/*
 * Starts the opening music through AudioManager; method_gotoMain asynchronously loads scene 2.
 */
using UnityEngine;

public class Control_Start : MonoBehaviour {
	
	void Start(){
		AudioManager.Instance().PlayStartMusic();
	}
	
	void method_gotoMain(){
		Application.LoadLevelAsync(2);
	}
}
