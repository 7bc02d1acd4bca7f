using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays in a new washing scene, unloaded after it.
public abstract class SceneTests : IDisposable
{
	protected readonly WashingScene scene = new WashingScene(1);

	protected void PlayUpTo(int step)
	{
		for (int i = 1; i <= step; i++)
		{
			scene.Play(i);
		}
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(scene.root);
		UnityEngine.Object.Destroy(scene.managerObject);
		GameManager.applicationIsQuitting = false;
	}
}

public class GameManagerTests : SceneTests
{
	[Fact]
	public void KeepsOneManagerWithItsCataloguesAndSchedulesTheReminder()
	{
		UnityLocalNotification.scheduled.Clear();
		scene.manager.isSoundPaused = true;
		GameObject second = new GameObject("GameManager") { tag = "GameManager" };
		second.AddComponent<GameManager>();
		Time.Step(0);

		Assert.True(second == null);
		Assert.False(GameManager.applicationIsQuitting);
		Assert.Same(scene.manager, Singleton<GameManager>.Instance);
		Assert.True(scene.manager.isSoundPaused);
		Assert.Contains("Hair1", scene.manager.hairsDictionary.Keys);
		Assert.Contains("AddOn1", scene.manager.addOnDictionary.Keys);
		Assert.Contains("Glasses1", scene.manager.glassesDictionary.Keys);
		Assert.False(scene.manager.characterDictionary["Girl1"].isLocked);
		Assert.True(scene.manager.characterDictionary["Girl4"].isLocked);
		var reminder = Assert.Single(UnityLocalNotification.scheduled);
		Assert.Equal(2222, reminder.Key);
		Assert.Equal(28800, reminder.Value.delay);
		Assert.NotEmpty(reminder.Value.message);
	}

	[Fact]
	public void DestroyingTheLastManagerQuits()
	{
		UnityEngine.Object.Destroy(scene.managerObject);

		Assert.True(GameManager.applicationIsQuitting);
		Assert.Null(Singleton<GameManager>.Instance);
	}

	[Fact]
	public void PauseHoldsAPendingInvokeUntilUnpaused()
	{
		WashingScene.Drop(scene.licesLotion, scene.antiLice);
		scene.manager.PauseGame();
		Time.Step(100);
		Assert.False(scene.antiLiceDrop.gameObject.activeSelf);
		scene.manager.UnPauseGame();
		Time.Step(1);
		Assert.True(scene.antiLiceDrop.gameObject.activeSelf);
	}

	[Fact]
	public void OnlyAWatchedVideoUnlocksTheClickedGirl()
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		scene.manager.CharacterNumber = 3;
		scene.manager.onUnlockCharacterClicked = true;
		scene.manager.WatchVedio();
		Console.SetOut(console);
		Assert.Contains("No rewarded video", output.ToString());
		Assert.True(scene.manager.characterDictionary["Girl3"].isLocked);

		scene.manager.WatchVedioSuccessfully();
		Assert.False(scene.manager.characterDictionary["Girl3"].isLocked);
		Assert.False(scene.manager.onUnlockCharacterClicked);
		scene.manager.CharacterNumber = 2;
		scene.manager.WatchVedioSuccessfully();
		Assert.True(scene.manager.characterDictionary["Girl2"].isLocked);
	}

	[Fact]
	public void AHeldItemSoundLoopsUntilReleasedAndNothingPlaysWhilePaused()
	{
		scene.Play(1);
		scene.manager.isSoundPaused = true;
		WashingScene.Press(scene.antiLiceDrop, true);
		Assert.False(scene.loopSource.isPlaying);
		scene.manager.isSoundPaused = false;
		WashingScene.Press(scene.antiLiceDrop, true);
		Assert.True(scene.loopSource.isPlaying && scene.loopSource.loop);
		Assert.Equal("AntiLice", scene.loopSource.clip.name);
		WashingScene.Press(scene.antiLiceDrop, false);
		Assert.False(scene.loopSource.isPlaying);
	}
}
