using UnityEngine;

//---The game's sound effects, played through the AudioSource of __SoundsGame while sound is on.
public class SoundsGame : MonoBehaviour
{
	public AudioClip buttonClick;
	//---Indexed by result: 0 for a lost level, 1 for a cleared one.
	public AudioClip[] resultSounds;

	SettingsGame settingsGO;
	AudioSource source;

	void Awake()
	{
		settingsGO = (SettingsGame) GameObject.Find("__SettingsGame").GetComponent(typeof(SettingsGame));
		source = (AudioSource) GetComponent(typeof(AudioSource));
	}

	public void PlayButtonClickSound()
	{
		if (settingsGO.GetSoundOn() != 0)
			source.PlayOneShot(buttonClick);
	}

	public void ResultSound(int result)
	{
		if (settingsGO.GetSoundOn() != 0)
			source.PlayOneShot(resultSounds[result]);
	}
}
