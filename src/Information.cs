/*
 * Runs a timed two-page How to Play screen. nowShowingText works as a state: 0 waits, 1 shows the
 * Next button, 2 shows the back arrow, and 3 or 4 mean a page switch is pending. Each button press
 * swaps the visible text object and schedules EnableScript ten seconds later. EnableScript then
 * moves the state to the button for the other page, so a button only appears ten seconds after
 * each page is shown.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Information : MonoBehaviour {
	public GUIStyle btnBack;
	public GUIStyle lblText;

	public GUIStyle btnNext;
	public GUIStyle btnBk;

	public GameObject[] textObj;
	int nowShowingText = 0;

	void Start()
	{
		lblText.fontSize = Screen.width/12;
		print("Showing text 1");
		// Holds on the first start, so the first Next button appears after ten seconds.
		if(nowShowingText == 0)
			Invoke("EnableScript",10);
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

	void OnGUI()
	{
		//HEADING
		GUI.Label(new Rect(Screen.width/8.9f, Screen.height/20, Screen.width/1.3f, Screen.height/6), 
			"How to Play", lblText);



		//BACK
		if (GUI.Button(new Rect(0, Screen.height/6, Screen.width/8, Screen.width/14), string.Empty, btnBack))
		{
			GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
            Application.LoadLevel("Mainmenu");
		}
		
		if(nowShowingText == 1)
		{
			if (GUI.Button(new Rect(Screen.width - Screen.width/8.8f, 
			                        Screen.height/2.05f, 
			                        Screen.width/16, 
			                        Screen.width/16), 
				string.Empty, btnNext))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				nowShowingText = 3;
				DisableObject(1);
				Invoke("EnableScript",10);
			}
		}

		if(nowShowingText == 2)
		{
			if (GUI.Button(new Rect(Screen.width/20, 
			                        Screen.height/2.05f, 
			                        Screen.width/16, 
			                        Screen.width/16), 
				string.Empty, btnBk))
			{
				GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
				nowShowingText = 4;
				DisableObject(2);
				Invoke("EnableScript",10);
			}
		}
	}

	public void DisableObject(int num)
	{
		if(num==1)
		{
			print("Showing text 2");
			textObj[0].SetActive(false);
			textObj[1].SetActive(true);
		}
		else
		{	
			print("Showing text 1");
			textObj[0].SetActive(true);
			textObj[1].SetActive(false);
		}
	}

	public void EnableScript()
	{

		// Odd pending state 3 leads to the back arrow (2), and even state 4 to the Next button
		// (1); for example, Next sets 3, and ten seconds later 3 % 2 == 1 gives 2.
		if(nowShowingText == 0)
			nowShowingText = 1;
		else if(nowShowingText == 1 || nowShowingText%2 == 1)
			nowShowingText = 2;
		else if(nowShowingText == 2 || nowShowingText%2 == 0)
			nowShowingText = 1;
	}
}
