/*
 * Shows a Loading label, waits two seconds, restores normal time scale and asks the ad object for
 * an interstitial. It then loads the mission scene chosen on the location screen.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

public class Loading : MonoBehaviour
{
	SettingsGame settingsGO;
	public GUIStyle btnBack;
	public GUIStyle lblText;

	int missionSelected;
	IEnumerator Start()
	{
		// Written by LocationSelection; only 1 and 2 load a mission, and any other value leaves
		// this screen in place.
		missionSelected = PlayerPrefs.GetInt("MissionSelected");
		lblText.fontSize = Screen.width/22;
		
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		yield return new WaitForSeconds(2);
		// Set after the wait, just before the mission scene is loaded.
		Time.timeScale = 1;
		
		print("Loading complete - Level: " + settingsGO.GetGameLevel() + "      Status: " + settingsGO.GetGameStatus());
		GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");

		if(missionSelected == 1)
			Application.LoadLevel("Mission1");
		if(missionSelected == 2)
			Application.LoadLevel("Mission2");
	}
	
	void Update()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
                Application.LoadLevel("Mainmenu");
            }
		}
	}
	
	void OnGUI ()
	{
		//Loading
		GUI.Label(new Rect(Screen.width - Screen.width/2.6f, 
			Screen.height/1.25f, 
			Screen.width/10, 
			Screen.width/16),
			"Loading...",
			lblText);
	}
}
