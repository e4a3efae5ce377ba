using UnityEngine;

//---The game's settings, kept in PlayerPrefs. Lives on __SettingsGame.
public class SettingsGame : MonoBehaviour
{
	public int GetGameLevel()
	{
		return PlayerPrefs.GetInt("GameLevel", 1);
	}

	public void SetGameLevel(int level)
	{
		PlayerPrefs.SetInt("GameLevel", level);
	}

	//---0 while playing; 4 cleared, 5 lost, 6 out of time (see GameOver).
	public int GetGameStatus()
	{
		return PlayerPrefs.GetInt("GameStatus", 0);
	}

	public void SetGameStatus(int status)
	{
		PlayerPrefs.SetInt("GameStatus", status);
	}

	public int GetGameLevelUnlocked()
	{
		return PlayerPrefs.GetInt("GameLevelUnlocked", 1);
	}

	public void SetGameLevelUnlocked(int level)
	{
		PlayerPrefs.SetInt("GameLevelUnlocked", level);
	}

	public int GetMusicOn()
	{
		return PlayerPrefs.GetInt("MusicOn", 1);
	}

	public int GetSoundOn()
	{
		return PlayerPrefs.GetInt("SoundOn", 1);
	}
}
