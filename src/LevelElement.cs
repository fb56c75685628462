/// <summary>
/// One item that a level unlocks, as the level-up screen lists it: its name's index in the
/// Items localisation, the size of that name, and what kind of item it is.
/// </summary>
public class LevelElement
{
	public int level;
	public int nameOfElementIndex;
	public float sizeOfName = 1;
	public TypeOfDressElement typeOfElement;
}
