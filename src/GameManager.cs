/*
 * Holds game-wide state that survives scene loads: the selected character number and item names,
 * pause flags, and item dictionaries filled from DataProvider. Awake keeps only one tagged
 * manager, and Start schedules a reminder notification. The reward methods pass calls on to the ad
 * and purchase singletons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public Player player;

	public bool character0check = false;
	public bool character1check = false;
	public bool character2check = false;
	public bool character3check = false;
	public int CharacterNumber;
	public string hairName;
	public string glassesName;
	public string addOnName;

	public bool onUnlockCharacterClicked = false;
	
	public string moreAppsLink;
	public string rateUsLink;

	public bool isPaused;
	public bool isSoundPaused;

	public Dictionary<string,BaseItem> hairsDictionary;
	public Dictionary<string,BaseItem> addOnDictionary;
	public Dictionary<string,BaseItem> glassesDictionary;
	public Dictionary<string,BaseItem> characterDictionary;	
	
    public void PauseGame()
    {
        isPaused = true;
        // A time scale of 0 freezes scaled time, so Invoke delays and physics steps wait until
        // UnPauseGame sets it back to 1.
        Time.timeScale = 0;
    }
    public void UnPauseGame()
    {
        isPaused = false;
        Time.timeScale = 1;
    }
	private void Awake()
    {
        // The search counts active objects with the GameManager tag, including this one. Any extra
        // copy destroys itself and returns before loading data, and the survivor is kept across
        // scenes.
        if (GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
        {
            GameObject.Destroy(gameObject);
            return;
        }   
        else
        {

            GameObject.DontDestroyOnLoad(gameObject);
        }
		#region dictionaries
		// The kept manager loads the item dictionaries from DataProvider.
		Singleton<GameManager>.Instance.isSoundPaused = false;
		hairsDictionary = DataProvider.GetAddOnDictionary();

		hairsDictionary = DataProvider.GetHairsDictionary();
		addOnDictionary = DataProvider.GetAddOnDictionary();
		glassesDictionary = DataProvider.GetGlassesDictionary();
		characterDictionary = DataProvider.GetCharacterDictionary();
		#endregion
	}
	private void Start()
	{
        ScheduleLocalNotification();
	}

    private void ScheduleLocalNotification()
    {
        string[] Body = new string[3];
        Body[0] = "Play Hair Salon to show your creativity";
        Body[1] = "New Hair categories waiting just for you, play Hair Salon now!";
        Body[2] = "Select from range of Hairs and Glasses. Play Hair Salon now!";

        // Eight hours is 28800 seconds. Random.Range with ints excludes its upper bound, so one of
        // the three messages is chosen.
        var timeFromNow = new TimeSpan(8, 0, 0);
        UnityLocalNotification.SendNotification(2222, (long)timeFromNow.TotalSeconds, "Hair Salon", Body[UnityEngine.Random
            .Range(0, Body.Length)],
            new Color32(0xff, 0xff, 0xff, 255), true, true, true, string.Empty, UnityLocalNotification.NotificationExecuteMode.Inexact);

    }
	public void OnDestroy()
    {
         // The shared quitting flag is set only when no tagged manager is found, so destroying a
         // duplicate while the kept manager exists leaves it unset.
         if (GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
        {
            GameManager.applicationIsQuitting = true;
        }
    }

	public void WatchVedio()
	{
		AdManager.Instance.ShowRewardedVedio();
	}
	public void WatchVedioSuccessfully()
	{
		InAppPurchases.Instance.RewardUser();
	}
}
