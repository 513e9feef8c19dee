/*
 * Plays a button click clip on this object's AudioSource, but only when the main camera's
 * AudioPlaySource allows effects.
 */
using UnityEngine;

public class PlayBtnAudio : MonoBehaviour {


	public void playBtn1(){
		if(Camera.main.GetComponent<AudioPlaySource>().isEffects ()){
			// Reloads and replaces the assigned clip on every call.
			GetComponent<AudioSource> ().clip =  Resources.Load("Sound/button") as AudioClip;
			GetComponent<AudioSource>().Play();
		}

	}
	public void playBtn2(){
		if(Camera.main.GetComponent<AudioPlaySource>().isEffects ()){
			GetComponent<AudioSource> ().clip =  Resources.Load("Sound/button2") as AudioClip;
			GetComponent<AudioSource>().Play();
		}
	}

}
