/*
 * True unless the stored Effects setting is 0; a setting never stored counts as on.
 */
using UnityEngine;

public class AudioPlaySource : MonoBehaviour {

	public bool isEffects(){
		return PlayerPrefs.GetInt("Effects", 1) != 0;
	}
}
