/*
 * Forwards clicks to BackgroundImg's PlayBtnAudio; onclickBtn plays button2, and onclickBtn2 plays
 * button.
 */
using UnityEngine;


public class PlayListSoundsBtn : MonoBehaviour {
	
	public void onclickBtn(){
		GameObject.Find("BackgroundImg").GetComponent<PlayBtnAudio> ().playBtn2 ();
	}
	public void onclickBtn2(){
		GameObject.Find("BackgroundImg").GetComponent<PlayBtnAudio> ().playBtn1 ();
	}
	
}
