/*
 * Lets the player pick one of two missions and stores the choice under MissionSelected in
 * PlayerPrefs for the Loading scene. It then moves on to level selection; the back button returns
 * to the main menu.
 */
using UnityEngine;
using System.Xml.Serialization;

public class LocationSelection : MonoBehaviour
{
	public GUIStyle mission1;
	public Rect mission1R;

	public GUIStyle mission2;
	public Rect mission2R;
	
	public GUIStyle backBtn;
	public Rect backBtnR;
	
	float native_width = 1280;
	float native_height = 800;
	
	// METHODS
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	void OnGUI ()
	{
		// Button rects are in 1280 by 800 units, and the matrix stretches them to the real screen.
		float xScaler = Screen.width / native_width;
		float yScaler = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(xScaler,yScaler, 1.0f));
			
		if (GUI.Button(mission1R, string.Empty, mission1))
		{
			GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
			Application.LoadLevel ("SelectLevel");
			// Runs after LoadLevel returns, so the choice is saved by the same click.
			PlayerPrefs.SetInt("MissionSelected",1);
		}
		
		if (GUI.Button (mission2R, string.Empty, mission2)) 
		{
			GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
			Application.LoadLevel ("SelectLevel");
			PlayerPrefs.SetInt("MissionSelected",2);
		}
		
		if (GUI.Button (backBtnR, string.Empty, backBtn)) 
		{
			GameObject.Find("__SoundsGame").SendMessage("PlayButtonClickSound");
			Application.LoadLevel ("Mainmenu");
		}
	}
}
