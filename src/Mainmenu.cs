/*
 * Runs the main menu. Start clears the game status, starts the menu music, reads the music and
 * sound flags from the settings object and asks for an interstitial ad. OnGUI draws in 1280 by 800
 * units scaled to the screen, in one of two modes chosen by isExitBtnPressed. One mode shows the
 * menu buttons, which play a click and then load a scene or open a store page. The other is an
 * exit confirmation, whose Yes quits and whose No returns to the menu; the exit button and the
 * Android back key both switch to it.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Mainmenu : MonoBehaviour
{
	SettingsGame settingsGO;

	public GUIStyle btnStart;
	public GUIStyle btnRateUs;
	public GUIStyle btnMoreGames;
	public GUIStyle btnExit;
	public GUIStyle btnShare;
	public GUIStyle btnSetting;
	public GUIStyle btnRemoveAds;
	
	float w = Screen.width;
	float h = Screen.height;
	float native_width = 1280;
	float native_height = 800;
	float guiAlpha;

    public bool isMusicOn = true;
    public bool isSoundOn = true;

    public float n1 = 2;
    public float n2 = 4;
	
	public void Awake()
	{
	}
	void Start()
	{
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		
		GameObject.Find("__SettingsGame").SendMessage("SetGameStatus",0);
		GameObject.Find("__MusicGame").SendMessage("PlayMusic",1);
		
		// Music counts as on only for the value 1, while sound counts as on for any non-zero
		// value, so a stored 2 turns sound on but music off.
		isMusicOn = settingsGO.GetMusicOn() == 1;
		isSoundOn = settingsGO.GetSoundOn() != 0;
		
		GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
	}

	LTRect btnStartRect;
	LTRect btnRateRect;
	LTRect btnMoreRect;
	LTRect btnShareRect;
	LTRect btnSettingRect;
	LTRect btnRemoveAdsRect;
	
	//Frame 
	public GUIStyle startBtn;
	public Rect startBtnR;
	public GUIStyle settingBtn;
	public Rect settingBtnR;
	public GUIStyle moreBtn;
	public Rect moreBtnR;
	public GUIStyle shareBtn;
	public Rect shareBtnR;
	public GUIStyle rateUs;
	public Rect rateUsR;
	public GUIStyle hotGamesBG_lbl;
	public Rect hotGamesBGR;
	public GUIStyle hotGame1;
	public Rect hotGame1R;
	public GUIStyle hotGame2;
	public Rect hotGame2R;
	public GUIStyle exitBtn;
	public Rect exitBtnR;
	private bool isExitBtnPressed = false;
	
	public GUIStyle exitBG_lbl;
	public Rect exitBGR;
	public GUIStyle exit_lbl;
	public Rect exitR;
	public GUIStyle areYouSure_lbl;
	public Rect areYouSureR;
	public GUIStyle yesBtn;
	public Rect yesBtnR;
	public GUIStyle noBtn;
	public Rect noBtnR;
	
	//Ads
	private bool isAdsHides = false;
	
	public GameObject refShare;

    public void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
				// Only opens the confirmation; quitting needs the Yes button, and pressing back
				// again leaves it open.
				isExitBtnPressed = true;
            }
		}
	}

	public void OnGUI()
	{
		float xScaler = Screen.width / native_width;
		float yScaler = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(xScaler,yScaler, 1.0f));

		// Setting the flag inside this block lets the confirmation below draw in the same pass.
		if(isExitBtnPressed == false)
		{
			GUI.Label(hotGamesBGR, string.Empty, hotGamesBG_lbl);
			if (GUI.Button(exitBtnR, string.Empty, exitBtn))
				isExitBtnPressed = true;
			
			if (GUI.Button(startBtnR, string.Empty, startBtn))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				Application.LoadLevel ("LocationSelection");
			}
			
			if (GUI.Button(settingBtnR, string.Empty, settingBtn))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				Application.LoadLevel ("SettingsMenu");
			}
			
			if (GUI.Button(shareBtnR, string.Empty, shareBtn))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				// SendMessage needs a receiver for CallToShareMethod on the object set in
				// refShare.
				refShare.SendMessage("CallToShareMethod");
			}
			
			if (GUI.Button(rateUsR, string.Empty, rateUs))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				// Opens the game's own store listing.
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalreza.hunter.kill.the.wolf3d");
			}
			
			if (GUI.Button(moreBtnR, string.Empty, moreBtn))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Dalreza+Studios");
			}
			
			if (GUI.Button(hotGame1R, string.Empty, hotGame1))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalreza.kill.the.mountain.sniper.shooter3d");
			}
			
			if (GUI.Button(hotGame2R, string.Empty, hotGame2))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalreza.subway.thief.surfer3d");
			}
		}
		
		//Are You Sure
		if(isExitBtnPressed)
		{
			GUI.Label(exitBGR, string.Empty, exitBG_lbl);
			GUI.Label(exitR, string.Empty, exit_lbl);
			GUI.Label(areYouSureR, string.Empty, areYouSure_lbl);
			
			// Yes quits; No clears the flag so the next pass draws the menu again.
			if (GUI.Button(yesBtnR, string.Empty, yesBtn))
				Application.Quit();
			if (GUI.Button(noBtnR, string.Empty, noBtn))
				isExitBtnPressed = false;
		}
	}
}
