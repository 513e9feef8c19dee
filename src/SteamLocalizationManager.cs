/*
 * Looks up localized text, returning the key itself when the lookup gives null.
 */
using UnityEngine;
using UnityEngine.UI;

public class SteamLocalizationManager {
    void Start () {
		
	}
	
	void Update () {
		
	}
    public static string get(string txt){

        string t = Localization.Get(txt);
        return t==null?txt:t;
    }

}
