using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Xml.Serialization;

//---Overall the basic goal of this script,
// is to spawn the enemies.
// For now they are Wolves, and the friendly animals are Deer.
public class EnemySpawner : MonoBehaviour
{
//---Both the Standard Enemies and the Family Frienly Enemies have a matching Array of Type Transform
// (Look at 'Wolf' and 'Deer' in Unity on the Game Controller)
	//Because, for every Enemy I want to spawn, I can also specify a location for it to spawn
	public Transform[] edestination;
	public Transform[] fdestination;
//---Both the Standard Enemies and the Family Frienly Enemies are arrays of Type GameObject
	public GameObject[] Wolf;
	public GameObject[] Deer;

	//Spawn point indices that have already been used
	ArrayList usedEnemyPoints = new ArrayList();
	ArrayList usedFriendlyPoints = new ArrayList();
	SettingsGame settingsGO;
	int levelNum;

//---Player Destination Array of Type Transform is, where our player spawns.
	public Transform[] playerDestinationPos;
	public Transform player;

	/// <summary>
	/// Runs before Start, so the player is already in place when Start scatters the animals.
	/// </summary>
	void Awake()
	{//---This is the first function that runs within this Script, it is called once when everything starts.

		//---Reads the selected level from the settings object
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		// Levels run from 1 to 15. Any other value matches no branch below and leaves the player
		// where the scene put it.
		levelNum = settingsGO.GetGameLevel();
		Debug.Log("Sam Carter");

		//---Each group of levels places the player at its own start point.

		if (levelNum == 1 || levelNum == 6  || levelNum == 11)
		{
			// Level n uses start point (n - 1) % 5. For example, level 7 uses index 1. This needs
			// at least five entries in playerDestinationPos.
			player.position = playerDestinationPos[0].position;
		}
		
		if (levelNum == 2 || levelNum == 7  || levelNum == 12)
		{
			player.position = playerDestinationPos[1].position;
		}

		if (levelNum == 3 || levelNum == 8  || levelNum == 13)
		{
			player.position = playerDestinationPos[2].position;
		}

		if (levelNum == 4 || levelNum == 9  || levelNum == 14)
		{
			player.position = playerDestinationPos[3].position;
		}

		if (levelNum == 5 || levelNum == 10  || levelNum == 15)
		{
			player.position = playerDestinationPos[4].position;
		}

	}
	
	void Start()
	{
		//---Places every wolf on a random spawn point and activates it.
		for (int i = 0; i < Wolf.Length; i++)
		{
			GameObject animal = Wolf[i];
			int index = 0;
			// Only objects tagged Enemy are moved. Untagged ones are still activated, at their
			// placement in the scene.
			if(animal.tag=="Enemy")
			{
				index=getRandomNumber(0,edestination.Length);
				animal.transform.position=edestination[index].transform.position;
			}
			animal.SetActive (true);
		}

		//---See above comment,
		// it is fundamentally the same, just talking about the other animals, deer.
		for (int j = 0; j < Deer.Length; j++)
		{
			GameObject animal = Deer[j];
			int index=0;
			// Only objects tagged Deer are moved. The rest are activated where they stand.
			if(animal.tag=="Deer")
			{
				index=getRandomNumberF(0,fdestination.Length);
				animal.transform.position=fdestination[index].transform.position;
			}
			animal.SetActive (true);
		}
	}
	
	void Update()
	{
	}

	//Returns a random number in the range that is not the excluded value
	public int RandomRangeExcept(int min, int max, int except)
	{
		while (true)
		{
			int result = UnityEngine.Random.Range(min, max);
			if (result != except)
			{
				return result;
			}
		}
	}
	
	/// <summary>
	/// Gives each caller an unused index into edestination until all max indices are taken, then
	/// any random index. For example, with 3 points and 5 wolves, the first three wolves get
	/// distinct points and the last two may share. Needs max &gt; 0 for the result to index the
	/// array.
	/// </summary>
	public int getRandomNumber(int min,int max)
	{
		int num=min-1;
			while (usedEnemyPoints.Count != max) {
				num = UnityEngine.Random.Range (min, max);
				
				//Generate new number
				if (!existInArray (num)) {
					usedEnemyPoints.Add (num);
					break;	
				}
			} 
		// num stays below min only when every index was used before this call, so only then is any
		// random index returned.
		return num >= min ? num : UnityEngine.Random.Range(min, max);
	}
	
	public bool existInArray(int num)
	{
		for (var i = 0; i < usedEnemyPoints.Count; i++) {
			if (object.Equals(usedEnemyPoints [i], num)) {
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Same rule as getRandomNumber, but it uses its own record of points, so deer and wolves can
	/// share a spawn point.
	/// </summary>
	public int getRandomNumberF(int min,int max)
	{
		int num=min-1;
		while (usedFriendlyPoints.Count != max) {
			num = UnityEngine.Random.Range (min, max);
			
			//Generate new number
			if (!existInArrayF (num)) {
				usedFriendlyPoints.Add (num);
				break;	
			}
		} 
		return num >= min ? num : UnityEngine.Random.Range(min, max);
	}
	
	public bool existInArrayF(int num)
	{
		for (var i = 0; i < usedFriendlyPoints.Count; i++) {
			if (object.Equals(usedFriendlyPoints [i], num)) {
				return true;
			}
		}
		
		return false;
	}
}
