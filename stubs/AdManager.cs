// Stand-in for the ad network, not its SDK: no video is served here, so a rewarded video is
// never shown and rewards nothing.
using UnityEngine;

public class AdManager
{
	public static readonly AdManager Instance = new AdManager();

	public void ShowRewardedVedio()
	{
		Debug.Log("No rewarded video is available");
	}
}
