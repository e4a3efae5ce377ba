// Tests of the game's jobs: each loads scenes through the example's scene builder and drives them
// with the example's commands. The host's state is static, so all tests stay in this one class.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	//---Loads a scene, sends the settings before its first frame, then runs that frame.
	static void Load(string scene, params (string method, int value)[] settings)
	{
		// Scenes.Load only queues the new components. So settings sent here are already in
		// PlayerPrefs when Awake and Start run in Show's frame. Values from earlier tests stay
		// unless set again.
		Scenes.Load(scene);
		foreach (var s in settings)
			GameObject.Find("__SettingsGame").SendMessage(s.method, s.value);
		Commands.Show();
	}

	/// <summary>
	/// Host.Buttons is refilled on each GUI pass, so these are the last pass's buttons in drawing
	/// order, named after their GUIStyle fields.
	/// </summary>
	static string[] Buttons()
	{
		return Host.Buttons.Select(b => b.name).ToArray();
	}

	static SettingsGame Settings()
	{
		return (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
	}

	[Fact]
	public void MainMenuStartsAndItsExitDialogOpensClosesAndQuits()
	{
		Load("Mainmenu");
		// A press makes the button true on the next frame's first GUI pass. If that asks for a
		// scene, Run's Show builds it, so Scenes.Current already names it here.
		Commands.Run("press startBtn");
		Assert.Equal("LocationSelection", Scenes.Current);

		Load("Mainmenu");
		Commands.Run("press exitBtn");
		Assert.Equal(new[] { "yesBtn", "noBtn" }, Buttons());
		Commands.Run("press noBtn");
		Assert.Contains("startBtn", Buttons());
		Assert.DoesNotContain("yesBtn", Buttons());
		Commands.Run("back");
		Assert.Equal(new[] { "yesBtn", "noBtn" }, Buttons());
		Commands.Run("press yesBtn");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void AreaChoiceSavesTheMissionAndAsksForLevelSelect()
	{
		// Set to 1 first, so that a later 2 can only come from the press.
		PlayerPrefs.SetInt("MissionSelected", 1);
		Load("LocationSelection");
		Commands.Run("press mission2");
		Assert.Equal(2, PlayerPrefs.GetInt("MissionSelected"));
		Assert.Equal("SelectLevel", Scenes.Current);
	}

	[Fact]
	public void BriefingTellsTheLevelsObjectiveAndBeginsLoading()
	{
		Load("Objectives", ("SetGameLevel", 7));
		Assert.Contains(" Save At Least 2 Deer From The Wolves!", Host.Labels);
		Commands.Run("press beginBtn");
		Assert.Equal("Loading", Scenes.Current);
	}

	[Fact]
	public void LoadingAsksForTheChosenMissionAfterTwoSeconds()
	{
		PlayerPrefs.SetInt("MissionSelected", 2);
		Load("Loading");
		// wait runs frames of 0.25 seconds. Seven frames reach 1.75, short of the 2-second delay.
		// The next 0.25 reaches 2.0, the timer fires and asks for Mission2, and Show builds it.
		Commands.Run("wait 1.75");
		Assert.Equal("Loading", Scenes.Current);
		Commands.Run("wait 0.25");
		Assert.Equal("Mission2", Scenes.Current);
	}

	[Fact]
	public void MissionPlacesThePlayerAndEachAnimalOnItsOwnPoint()
	{
		// Loaded again and again, so that a lucky draw cannot pass.
		for (int load = 0; load < 20; load++)
		{
			Load("Mission1", ("SetGameLevel", 7));
			Assert.Equal(GameObject.Find("Start1").transform.position, GameObject.Find("Player").transform.position);
			foreach (var (animal, point) in new[] { ("Wolf", "WolfPoint"), ("Deer", "DeerPoint") })
			{
				var points = Enumerable.Range(0, 3).Select(i => GameObject.Find(point + i).transform.position);
				var animals = Enumerable.Range(0, 3).Select(i => GameObject.Find(animal + i).transform.position);
				// Animals start inactive and Find skips inactive objects, so each Find fails
				// unless the spawner activated that animal. With points at x 10, 20 and 30,
				// sorting both sides by x checks that each point holds exactly one animal.
				Assert.Equal(points.OrderBy(p => p.x), animals.OrderBy(p => p.x));
			}
		}
	}

	[Fact]
	public void ResultScreenUnlocksOnAWinAndOffersTheMatchingButtons()
	{
		// Status 4 is a cleared level. The first frame raises the unlock from 3 to 4 and resets
		// the status to 0.
		Load("GameOver", ("SetGameLevel", 3), ("SetGameLevelUnlocked", 3), ("SetGameStatus", 4));
		Assert.Equal(4, Settings().GetGameLevelUnlocked());
		Assert.Equal(0, Settings().GetGameStatus());
		Assert.Equal(new[] { "btnBack", "btnReplay", "btnNextLevel" }, Buttons());
		Commands.Run("press btnNextLevel");
		Assert.Equal(4, Settings().GetGameLevel());
		Assert.Equal("Objectives", Scenes.Current);

		// Status 5 is a lost level. The level settings stay from the run above.
		Load("GameOver", ("SetGameStatus", 5));
		Assert.Equal(new[] { "btnBack", "btnLevelSelection", "btnReplay" }, Buttons());
		Commands.Run("press btnLevelSelection");
		Assert.Equal("SelectLevel", Scenes.Current);

		Load("GameOver", ("SetGameStatus", 6));
		Assert.Contains("Time Out", Host.Labels);
		Assert.Contains("You are out of time, be quick next time", Host.Labels);
		Assert.Equal(new[] { "btnBack", "btnLevelSelection", "btnReplay" }, Buttons());
	}

	[Fact]
	public void HowToPlayTurnsItsPagesOnTheTimer()
	{
		Load("Information");
		Commands.Run("wait 10");
		Assert.Contains("btnNext", Buttons());
		Commands.Run("press btnNext");
		// Text1 is now inactive, so Find gives null.
		Assert.Null(GameObject.Find("Text1"));
		Assert.NotNull(GameObject.Find("Text2"));
		Assert.DoesNotContain("btnNext", Buttons());
		Commands.Run("wait 10");
		Assert.Contains("btnBk", Buttons());
	}

	[Fact]
	public void APressedButtonClicksOnlyWhileSoundIsOn()
	{
		var console = new StringWriter();
		// The stub AudioSource logs "Playing" and the clip's name to the console, so the captured
		// output shows whether the click played.
		Console.SetOut(console);
		foreach (var soundOn in new[] { 1, 0 })
		{
			console.GetStringBuilder().Clear();
			PlayerPrefs.SetInt("SoundOn", soundOn);
			Load("LocationSelection");
			Commands.Run("press backBtn");
			Assert.Equal(soundOn == 1, console.ToString().Contains("Playing click"));
		}
		// Set back to on, since PlayerPrefs outlives this test.
		PlayerPrefs.SetInt("SoundOn", 1);
	}
}
