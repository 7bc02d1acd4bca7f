/// <summary>
/// Rewards a watched video: it unlocks the selected character when the player asked for it.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
	public void RewardUser()
	{
		GameManager manager = Singleton<GameManager>.Instance;
		if (manager.onUnlockCharacterClicked)
		{
			manager.characterDictionary["Girl" + manager.CharacterNumber].isLocked = false;
			manager.onUnlockCharacterClicked = false;
		}
	}
}
