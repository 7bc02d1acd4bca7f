using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameManagerTests : IDisposable
{
	private readonly GameObject managerObject = NewManager();

	private static GameObject NewManager()
	{
		GameObject go = new GameObject("GameManager") { tag = "GameManager" };
		go.AddComponent<GameManager>();
		return go;
	}

	private GameManager Manager => managerObject.GetComponent<GameManager>();

	public void Dispose()
	{
		UnityEngine.Object.Destroy(managerObject);
		GameManager.applicationIsQuitting = false;
	}

	[Fact]
	public void KeepsOneManagerWithItsCataloguesAndSchedulesTheReminder()
	{
		UnityLocalNotification.scheduled.Clear();
		GameObject second = NewManager();
		Time.Step(0);

		Assert.True(second == null);
		Assert.False(GameManager.applicationIsQuitting);
		Assert.Same(Manager, Singleton<GameManager>.Instance);
		Assert.Contains("Hair1", Manager.hairsDictionary.Keys);
		Assert.Contains("AddOn1", Manager.addOnDictionary.Keys);
		Assert.Contains("Glasses1", Manager.glassesDictionary.Keys);
		Assert.False(Manager.characterDictionary["Girl1"].isLocked);
		Assert.True(Manager.characterDictionary["Girl4"].isLocked);
		var reminder = Assert.Single(UnityLocalNotification.scheduled);
		Assert.Equal(2222, reminder.Key);
		Assert.Equal(28800, reminder.Value.delay);
		Assert.NotEmpty(reminder.Value.message);
	}

	[Fact]
	public void DestroyingTheLastManagerQuits()
	{
		UnityEngine.Object.Destroy(managerObject);

		Assert.True(GameManager.applicationIsQuitting);
		Assert.Null(Singleton<GameManager>.Instance);
	}

	[Fact]
	public void PauseHoldsAPendingInvokeUntilUnpaused()
	{
		GameObject bottle = new GameObject("Bottle");
		bottle.transform.parent = managerObject.transform;
		bottle.AddComponent<ApplyLicesLotion>().Invoke("DisableBottle", 1);

		Manager.PauseGame();
		Time.Step(100);
		Assert.True(bottle.activeSelf);
		Manager.UnPauseGame();
		Time.Step(1);
		Assert.False(bottle.activeSelf);
	}

	[Fact]
	public void OnlyAWatchedVideoUnlocksTheClickedGirl()
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		Manager.CharacterNumber = 3;
		Manager.onUnlockCharacterClicked = true;
		Manager.WatchVedio();
		Console.SetOut(console);
		Assert.Contains("No rewarded video", output.ToString());
		Assert.True(Manager.characterDictionary["Girl3"].isLocked);

		Manager.WatchVedioSuccessfully();
		Assert.False(Manager.characterDictionary["Girl3"].isLocked);
		Assert.False(Manager.onUnlockCharacterClicked);
		Manager.CharacterNumber = 2;
		Manager.WatchVedioSuccessfully();
		Assert.True(Manager.characterDictionary["Girl2"].isLocked);
	}

	[Fact]
	public void AHeldItemSoundLoopsUntilStoppedAndNothingPlaysWhilePaused()
	{
		SoundManager sound = managerObject.AddComponent<SoundManager>();
		AudioSource loop = sound.inGameLoopSource = managerObject.AddComponent<AudioSource>();
		sound.towelSound = new AudioClip { name = "Towel" };

		Manager.isSoundPaused = true;
		sound.PlayTowelSound();
		Assert.False(loop.isPlaying);
		Manager.isSoundPaused = false;
		sound.PlayTowelSound();
		Assert.True(loop.isPlaying && loop.loop);
		Assert.Same(sound.towelSound, loop.clip);
		sound.StopInGameLoop();
		Assert.False(loop.isPlaying);
	}
}
