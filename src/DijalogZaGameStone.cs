using UnityEngine;

/// <summary>
/// The game-stone dialog (dialog 14). KontrolaProtokaKrozEkrane.PrikaziDijalogZaGameStone sets the
/// sticker page number it is about before opening it.
/// </summary>
public class DijalogZaGameStone : MonoBehaviour
{
	public static int pageNum;
}
