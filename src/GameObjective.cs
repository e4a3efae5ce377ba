/*
 * Shows the mission briefing for the level stored in the settings object. Each frame it builds the
 * goal sentence from the per-level deer count and draws it under a heading. It then waits for the
 * begin button, which plays a click and loads the Loading scene. On Android the back key returns
 * to level selection instead. OnGUI reads the level through the reference that Start stores, so
 * the settings object must exist before Start runs.
 */
using UnityEngine;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

//---This script is for Mission/Objective Description.
public class GameObjective : MonoBehaviour
{
	SettingsGame settingsGO;

	/// <summary>
	/// Deer-to-save count per level, indexed by level minus one: level 8 reads entry 7 and asks for
	/// 2 deer, and level 15 reads entry 14 and asks for 4.
	/// </summary>
	int[]objective = {1,1,1,1,1,1,2,2,2,3,3,3,4,4,4};
    int[] objectiveTime = { 60, 60, 90, 90, 90, 90, 120, 120, 150, 150, 180, 180, 180, 180, 180 };
	int[]objectiveSelected = { 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 8, 8, 9,10,10 };

	public GUIStyle btnStart;
	public GUIStyle lblText;
	public GUIStyle lblHeading;
	public string txtObject1 = string.Empty;
	public string txtObject2 = string.Empty;

    int level = 1;
   
	string txtNote = "Note: Do not kill friendly animals.";
    float w = Screen.width;
    float h = Screen.height;

    float native_width = 1280;
    float native_height = 800;
    LTRect btnStartRect;

	void Start()
	{
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		// Integer division ties font size to screen width, so a 1280-wide screen gives 36 for text
		// and 40 for the heading.
		lblText.fontSize = Screen.width/35;
		lblHeading.fontSize = Screen.width/32;
	}

	public GUIStyle beginBtn;
	public Rect beginBtnR;

void OnGUI()
	{
//---Scales the GUI from the native resolution to the screen.
		float xScaler = Screen.width / native_width;
		float yScaler = Screen.height / native_height;
		// Rects given in 1280 by 800 units are stretched to the real screen; at 1920 by 1200 both
		// scale factors are 1.5.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(xScaler,yScaler, 1.0f));

//---Sets the mission sentence on the players screen.
		int gameLevelNumber = settingsGO.GetGameLevel();
        Debug.Log("level : " + gameLevelNumber);
		// Level 1 or below is read as level 2; the entries for both ask for 1 deer.
		if(gameLevelNumber <= 1)
			gameLevelNumber=2;
		txtObject1 =" Save At Least " + objective[gameLevelNumber-1] + " Deer From The Wolves!";
		GUI.Label(new Rect(Screen.width - Screen.width/1.15f,
    		Screen.height/50.5f, 
       		Screen.width/10, 
        	Screen.width/16), 
        		"Mission:", 
        		lblHeading);

		GUI.Label(new Rect(Screen.width - Screen.width/1.36f,
    		Screen.height/50.5f, 
       		Screen.width/10, 
        	Screen.width/16), 
        		txtObject1, 
        		lblText);
		
		if ((gameLevelNumber >= 30) && (gameLevelNumber <=15))
			GUI.Label(new Rect(Screen.width - Screen.width/1.25f,
    			Screen.height/1.6f, 
       			Screen.width/10, 
        		Screen.width/16), 
        			txtNote, 
        			lblText);
		
		//---This Calls a Sound. Can be found in the Audio Group on the Game Controller.
		if(GUI.Button(beginBtnR, string.Empty, beginBtn))
		{
			GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
			Application.LoadLevel ("Loading");
		}
	}

	void Update()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
                Application.LoadLevel("SelectLevel");
            }
		}
	}
}
