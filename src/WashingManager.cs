using UnityEngine;

/// <summary>
/// On the washing scene's root: shows the washing item that a finished step names, and turns the
/// scroll view's pages.
/// </summary>
public class WashingManager : MonoBehaviour
{
	public GameObject[] washingItems;
	public GameObject[] pages;
	private int currentPage = 0;

	public void EnablewashingItem(string itemName)
	{
		foreach (GameObject item in washingItems)
		{
			if (item.name == itemName)
			{
				item.SetActive(true);
			}
		}
	}
	public void NextPage()
	{
		pages[currentPage].SetActive(false);
		currentPage++;
		pages[currentPage].SetActive(true);
	}
}
