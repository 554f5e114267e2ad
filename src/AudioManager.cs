/*
 * Plays interface one-shots through one source and music through another. Start applies the saved
 * sound and music flags as mute states. After a flag changes, SetSounds or SetMusic has to be
 * called again, because the sources do not read the flags themselves.
 */
using UnityEngine;

/// <summary>
/// Plays the interface's sounds and the music, each muted by its saved flag.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public enum SoundType
	{
		Click,
		Coins,
	}

	public static AudioManager Instance;

	[SerializeField] private AudioSource	soundSource;
	[SerializeField] private AudioSource	musicSource;
	[SerializeField] private AudioClip		click;
	[SerializeField] private AudioClip		coins;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		SetSounds();
		SetMusic();
	}

	public void PlayUiOneShotSound(SoundType type)
	{
		// Any type other than Click plays the coins clip.
		soundSource.PlayOneShot(type == SoundType.Click ? click : coins);
	}

	public void PlayUiClick()
	{
		PlayUiOneShotSound(SoundType.Click);
	}

	public void SetSounds()
	{
		soundSource.mute = !GameSettings.Instance.saveData.soundEnabled;
	}

	public void SetMusic()
	{
		musicSource.mute = !GameSettings.Instance.saveData.musicEnabled;
	}
}
