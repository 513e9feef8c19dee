/*
 * Hides the scene object named Languages, as DownloadMap does.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	public void hideLanguageCanvas(){
		GameObject.Find("Languages").SetActive(false);
	}
}
