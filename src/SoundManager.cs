using UnityEngine;

/// <summary>
/// The sound of a held item loops on the in-game loop source until StopInGameLoop; nothing plays
/// while the game's sound is paused.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	public AudioSource inGameLoopSource;
	public AudioSource effectSource;
	public AudioClip antiLiceSound;
	public AudioClip shampuSound;
	public AudioClip dryerSound;
	public AudioClip showerSound;
	public AudioClip towelSound;
	public AudioClip dropSound;
	public AudioClip lotionDropSound;

	public void PlayAntiLiceSound()
	{
		PlayInGameLoop(antiLiceSound);
	}
	public void PlayShampuSound()
	{
		PlayInGameLoop(shampuSound);
	}
	public void PlayDryerSound()
	{
		PlayInGameLoop(dryerSound);
	}
	public void PlayShowerSound()
	{
		PlayInGameLoop(showerSound);
	}
	public void PlayTowelSound()
	{
		PlayInGameLoop(towelSound);
	}
	public void PlayDropSound()
	{
		PlayInGameLoop(dropSound);
	}
	public void PlayLotionDropSound()
	{
		if (!Singleton<GameManager>.Instance.isSoundPaused)
		{
			effectSource.PlayOneShot(lotionDropSound);
		}
	}
	public void StopInGameLoop()
	{
		inGameLoopSource.Stop();
	}
	private void PlayInGameLoop(AudioClip clip)
	{
		if (!Singleton<GameManager>.Instance.isSoundPaused)
		{
			inGameLoopSource.clip = clip;
			inGameLoopSource.loop = true;
			inGameLoopSource.Play();
		}
	}
}
