using System.Collections.Generic;

/// <summary>
/// The catalogues, each a new dictionary keyed by item name. Characters Girl1 to Girl4 are the
/// dryer's folders for CharacterNumber 1 to 4; only Girl1 is free.
/// </summary>
public static class DataProvider
{
	public static Dictionary<string,BaseItem> GetHairsDictionary()
	{
		return Items(false, "Hair1", "Hair2", "Hair3");
	}
	public static Dictionary<string,BaseItem> GetAddOnDictionary()
	{
		return Items(false, "AddOn1", "AddOn2", "AddOn3");
	}
	public static Dictionary<string,BaseItem> GetGlassesDictionary()
	{
		return Items(false, "Glasses1", "Glasses2", "Glasses3");
	}
	public static Dictionary<string,BaseItem> GetCharacterDictionary()
	{
		Dictionary<string,BaseItem> characters = Items(true, "Girl1", "Girl2", "Girl3", "Girl4");
		characters["Girl1"].isLocked = false;
		return characters;
	}
	private static Dictionary<string,BaseItem> Items(bool isLocked, params string[] names)
	{
		Dictionary<string,BaseItem> items = new Dictionary<string,BaseItem>();
		foreach (string name in names)
		{
			items[name] = new BaseItem(name, isLocked);
		}
		return items;
	}
}
