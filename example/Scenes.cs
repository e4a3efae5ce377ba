// The example's scene builder: builds each of the game's scenes as its Unity scene holds it.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static string Current;
	//---Objects that every scene has.
	public static readonly string[] Common = { "__SettingsGame", "__SoundsGame", "__MusicGame", "GoogleMobileAdsObj" };

	//---Ends every object of the last scene and builds the named one; a name that src/ holds no
	// scene for gets the common objects only.
	public static void Load(string name)
	{
		// Empties the host's objects, pending components and timers, and resets SceneAsked and
		// Quit. Nothing of the last scene gets another frame, and its waiting Invoke calls never
		// fire. PlayerPrefs is left alone, so settings carry over from one scene to the next.
		Host.Clear();
		// Set before building, so a name with no case below still shows as the current scene.
		Current = name;
		new GameObject("__SettingsGame").AddComponent<SettingsGame>();
		var sounds = WithAudio("__SoundsGame").AddComponent<SoundsGame>();
		sounds.buttonClick = new AudioClip { name = "click" };
		sounds.resultSounds = new[] { new AudioClip { name = "lost" }, new AudioClip { name = "cleared" } };
		WithAudio("__MusicGame").AddComponent<MusicGame>().tracks = new[] { new AudioClip { name = "track0" }, new AudioClip { name = "track1" } };
		new GameObject("GoogleMobileAdsObj").AddComponent<InterstitialAds>();
		switch (name)
		{
			case "Mainmenu":
				var share = new GameObject("Share");
				share.AddComponent<ShareSheet>();
				new GameObject(name).AddComponent<Mainmenu>().refShare = share;
				break;
			case "LocationSelection":
				new GameObject(name).AddComponent<LocationSelection>();
				break;
			case "Objectives":
				new GameObject(name).AddComponent<GameObjective>();
				break;
			case "Loading":
				new GameObject(name).AddComponent<Loading>();
				break;
			case "Mission1":
			case "Mission2":
				// Each mission gets a player, five start points, three wolf points and three deer
				// points, plus three wolves and three deer that begin inactive.
				var spawner = new GameObject(name).AddComponent<EnemySpawner>();
				spawner.player = new GameObject("Player").transform;
				spawner.playerDestinationPos = Points("Start", 5, 0);
				spawner.edestination = Points("WolfPoint", 3, 50);
				spawner.fdestination = Points("DeerPoint", 3, -50);
				spawner.Wolf = Enumerable.Range(0, 3).Select(i => Inactive("Wolf" + i, "Enemy")).ToArray();
				spawner.Deer = Enumerable.Range(0, 3).Select(i => Inactive("Deer" + i, "Deer")).ToArray();
				break;
			case "GameOver":
				var gameOver = new GameObject(name).AddComponent<GameOver>();
				gameOver.levelFailed = new GameObject("LevelFailed");
				gameOver.levelFinished = new GameObject("LevelFinished");
				break;
			case "Information":
				// Text2 begins inactive, so GameObject.Find misses it until something activates
				// it.
				new GameObject(name).AddComponent<Information>().textObj = new[] { new GameObject("Text1"), Inactive("Text2", "Untagged") };
				break;
		}
	}

	/// <summary>
	/// Gives the object the AudioSource that SoundsGame and MusicGame fetch with GetComponent in
	/// Awake.
	/// </summary>
	static GameObject WithAudio(string name)
	{
		var go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// Makes count points named name0 upward, 10 apart on x starting at 10. For example,
	/// Points("DeerPoint", 3, -50) puts DeerPoint0 at (10, 0, -50), DeerPoint1 at (20, 0, -50) and
	/// DeerPoint2 at (30, 0, -50).
	/// </summary>
	static Transform[] Points(string name, int count, float z)
	{
		return Enumerable.Range(0, count).Select(i =>
		{
			var point = new GameObject(name + i).transform;
			point.position = new Vector3(10 * (i + 1), 0, z);
			return point;
		}).ToArray();
	}

	/// <summary>
	/// The object stays in Host.Objects, but GameObject.Find and every frame's Update and OnGUI
	/// passes skip it. Its components still get Awake and Start on the next frame.
	/// </summary>
	static GameObject Inactive(string name, string tag)
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(false);
		return go;
	}
}
