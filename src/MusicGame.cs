using UnityEngine;

//---The game's music, played through the AudioSource of __MusicGame while music is on.
public class MusicGame : MonoBehaviour
{
	public AudioClip[] tracks;

	SettingsGame settingsGO;
	AudioSource source;

	void Awake()
	{
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		source = (AudioSource) GetComponent(typeof(AudioSource));
	}

	public void PlayMusic(int track)
	{
		if (settingsGO.GetMusicOn() == 1)
		{
			source.clip = tracks[track];
			source.Play();
		}
	}
}
