/*
 * Hides the scene object named Languages, looked up by name on each call.
 */
using UnityEngine;

public class DownloadMap : MonoBehaviour {

	public void hideLanguage(){
		GameObject.Find("Languages").SetActive(false);
	}
}
