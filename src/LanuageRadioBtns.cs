/*
 * Handles the language radio buttons: a click moves the shared RadioImage marker onto the clicked
 * button and stores its language in a static field shared by every instance, and saving writes
 * that choice to PlayerPrefs and Localization, then reloads PlayerStaging.
 */
using UnityEngine;

public class LanuageRadioBtns : MonoBehaviour 
{
	private static string language = "English";
	public void repositionRadioBtnImage()
	{
		transform.parent.Find("RadioImage").localPosition = transform.localPosition;
		// For example, a button named "FrenchLanguage" stores "French"; positionLanguageBtn
		// appends "Language" again to find the button.
		language = transform.name;
		language = language.Replace( "Language", string.Empty);
	}
	
	public void positionLanguageBtn()
	{
		language = PlayerPrefs.GetString( "Language" );
		
		if(language != null) 
		{
			GameObject.Find("Languages/RadioImage").transform.localPosition = GameObject.Find(language + "Language").transform.localPosition;
		}
	}
	
	public void saveLanguage()
	{
		string oldLanguage = PlayerPrefs.GetString("Language");
		// If the choice is unchanged and the main camera has a GamePlay, the canvas just closes,
		// with no save or reload.
		if( string.Compare( oldLanguage, language ) == 0 ) 
		{
			GamePlay gamePlay = Camera.main.gameObject.GetComponent<GamePlay>();
		
			if (!object.ReferenceEquals(gamePlay, null)) {
				gamePlay.hideLanguageCanvas();
				return;
			} 
		}
		PlayerPrefs.SetString("Language", language);
		Localization.language = PlayerPrefs.GetString("Language");
		PlayerPrefs.Save();
		if( Application.loadedLevelName == "PlayerStaging"){
			GameObject.Find("BackgroundImg").GetComponent<DownloadMap>().hideLanguage();
		} else {
			Camera.main.GetComponent<GamePlay>().hideLanguageCanvas();
		}
		Application.LoadLevel( "PlayerStaging" );
	}
}
