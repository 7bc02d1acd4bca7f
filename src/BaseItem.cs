/// <summary>
/// An item of a catalogue: a hair, add-on, glasses or character, kept under its name.
/// </summary>
public class BaseItem
{
	public string name;
	public bool isLocked;

	public BaseItem(string name, bool isLocked)
	{
		this.name = name;
		this.isLocked = isLocked;
	}
}
