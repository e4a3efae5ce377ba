/*
 * Shows the end-of-level screen. Start reads the level and a result code from the settings object
 * and picks the heading, message and result sound for a time-out, a loss or a win. On a win it can
 * also unlock the next level; it then resets the status to 0 and shows an interstitial ad. OnGUI
 * always draws a Home button, plus Replay and Next for a win below level 16, or Level Select and
 * Replay otherwise, switching the finished and failed objects to match. Replay and Next both go
 * through ChangeScene, which returns to the Objectives briefing.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

public class GameOver : MonoBehaviour
{
	public GUIStyle btnBack;
	public GUIStyle btnLevelSelection;
	public GUIStyle btnNextLevel;
	public GUIStyle btnReplay;

	public GUIStyle lblText;
	public GUIStyle lblHeading;
	public GUIStyle lblGameOverMsg;
	public GUIStyle lblBack;
	public GUIStyle lblSelectLevel;
	public GUIStyle lblReplay;
	public GUIStyle lblNext;

	SettingsGame settingsGO;

	string headingMsg;
	string gameOverMsg;

	public GameObject levelFailed;
	public GameObject levelFinished;

	int gameResult;
	int gameLevel;
	
	public void Awake()
	{
		// Both result objects start hidden; from the first OnGUI pass on, each branch there turns
		// one on and the other off.
		levelFailed.SetActive(false);
		levelFinished.SetActive(false);
	}

	void Start()
	{
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		btnBack.fontSize = Screen.width/32;
		lblText.fontSize = Screen.width/28;
		lblGameOverMsg.fontSize = Screen.width/28;
		lblHeading.fontSize = Screen.width/14;
		
		lblBack.fontSize = Screen.width/50;
		lblSelectLevel.fontSize = Screen.width/50;
		lblReplay.fontSize = Screen.width/50;
		lblNext.fontSize = Screen.width/50;

		gameLevel = settingsGO.GetGameLevel();
		gameResult = settingsGO.GetGameStatus();
		
		// Result codes: 6 is a time-out, 5 a loss and 4 a win; the first two play result sound 0
		// and a win plays sound 1.
		if (gameResult == 6) {
			
			headingMsg = "Time Out";
			gameOverMsg = "You are out of time, be quick next time";
			GameObject.Find("__SoundsGame").SendMessage("ResultSound",0);
		}
		else if (gameResult == 5) {
			
			headingMsg = "Level Failed";
			gameOverMsg = "You lost, wanna restart";

			//---This Calls a Sound. Can be found in the Audio Group on the Game Controller.
			GameObject.Find("__SoundsGame").SendMessage("ResultSound",0);
		}
		else if (gameResult == 4) {

			headingMsg = "Level Clear";
			gameOverMsg = "You won, wanna go next";
			//---This Calls a Sound. Can be found in the Audio Group on the Game Controller.
			GameObject.Find("__SoundsGame").SendMessage("ResultSound",1);
		
			// The next level is unlocked only when the player has just beaten the highest unlocked
			// level, so with 5 unlocked, clearing level 3 keeps it at 5 while clearing level 5
			// raises it to 6.
			if(settingsGO.GetGameLevelUnlocked() == settingsGO.GetGameLevel())
				settingsGO.SetGameLevelUnlocked(settingsGO.GetGameLevelUnlocked() + 1);
		}
		
		// The status is cleared only after being copied into gameResult, so OnGUI keeps using the
		// local copy.
		GameObject.Find("__SettingsGame").SendMessage("SetGameStatus",0);
		GameObject.Find("__MusicGame").SendMessage("PlayMusic",1);
		HZInterstitialAd.show(string.Empty);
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

	//---Draws the Game Over Interface
	void OnGUI()
	{
		//HEADING
		GUI.Label(new Rect(Screen.width/3.4f, Screen.height/8, Screen.width/1.8f, Screen.height/6), 
			headingMsg, lblHeading);
		
		//MESSAGE
		GUI.Label(new Rect(Screen.width/3.4f, Screen.height/3.2f, Screen.width/1.8f, Screen.height/6), 
			gameOverMsg, lblGameOverMsg);
		
		//Back
		GUI.Label(new Rect(Screen.width/3.4f, Screen.height/1.4f, Screen.width/1.8f, Screen.height/4), 
			"Home", lblBack);
		
		if (GUI.Button(new Rect(Screen.width/3.5f, Screen.height/1.8f, Screen.width/16, Screen.width/16), 
			string.Empty, btnBack))
			Application.LoadLevel("Mainmenu");
		
		// Anything that is not a win below level 16 uses the failed layout with Level Select and
		// Replay.
		if(gameResult == 4 && gameLevel<16){
			levelFailed.SetActive(false);
			levelFinished.SetActive(true);


			GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.4f, Screen.width/1.8f, Screen.height/4), 
				"Replay", lblReplay);
			
			GUI.Label(new Rect(Screen.width/1.5f, Screen.height/1.4f, Screen.width/1.8f, Screen.height/4), 
				"Next", lblNext);
			
			//REPLAY
			if(GUI.RepeatButton(new Rect(Screen.width/2.1f, Screen.height/1.8f, Screen.width/16, Screen.width/16), 
				string.Empty, btnReplay))
				ChangeScene();
			
			//NEXT
			if(GUI.Button(new Rect(Screen.width/1.5f, Screen.height/1.8f, Screen.width/16, Screen.width/16), 
				string.Empty, btnNextLevel))
			{
				// Level 15 is the last, so Next there keeps the same level and replays it; below
				// that the stored level goes up by one before the briefing loads.
				if(gameLevel < 15)
					GameObject.Find("__SettingsGame").SendMessage("SetGameLevel", 
					settingsGO.GetGameLevel()+1);
				else
					GameObject.Find("__SettingsGame").SendMessage("SetGameLevel", 
					settingsGO.GetGameLevel());
				
				ChangeScene();
			}
		}
		else{

			levelFailed.SetActive(true);
			levelFinished.SetActive(false);


			//SELECT LEVEL
			GUI.Label(new Rect(Screen.width/2.25f, Screen.height/1.4f, Screen.width/1.8f, Screen.height/4), 
				"Level Select", lblSelectLevel);
			
			//REPLAY
			GUI.Label(new Rect(Screen.width/1.5f, Screen.height/1.4f, Screen.width/1.8f, Screen.height/4), 
				"Replay", lblReplay);
			
			//LEVEL SELECTION
			if (GUI.Button(new Rect(Screen.width/2.1f, Screen.height/1.8f, Screen.width/16, Screen.width/16), 
				string.Empty, btnLevelSelection))
				Application.LoadLevel("SelectLevel");
			
			//REPLAY
			if(GUI.RepeatButton(new Rect(Screen.width/1.5f, Screen.height/1.8f, Screen.width/16, Screen.width/16), 
				string.Empty, btnReplay))
				ChangeScene();
		}
	}
	
	/// <summary>
	/// Clears the status, plays a click and loads the Objectives briefing, which reads whatever
	/// level is stored at that moment.
	/// </summary>
	public void ChangeScene()
	{
		GameObject.Find("__SettingsGame").SendMessage("SetGameStatus",0);
		GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
		Application.LoadLevel("Objectives");
	}
}
