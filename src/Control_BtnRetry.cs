/*
 * On click, resets GlobalSettings.PlayerColor to 0 and asynchronously loads scene 2.
 */
using UnityEngine;

public class Control_BtnRetry : MonoBehaviour {
	
	void OnClick(){
		GlobalSettings.PlayerColor = 0;
		Application.LoadLevelAsync(2);
	}
}
