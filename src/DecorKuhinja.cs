using UnityEngine;

/// <summary>
/// Decor of the kitchen (KuhinjskiElementi, Frizideri, ProzoriKuhinja, Stoljnjaci, ZidoviKuhinja),
/// with the shared logic of LogikaElemenata; its PlayerPrefs keys start with "kuhinja".
/// </summary>
public class DecorKuhinja : LogikaElemenata {

	// The room's badge on the main interface and the TextMesh with the number of new elements.
	public GameObject newElementsBadge;
	public TextMesh newElementsBadgeText;

	protected override string Kljuc { get { return "kuhinja"; } }

	public void SetNewElementsBadgeMainInterface()
	{
		PrikaziBadgeNovih(newElementsBadge, newElementsBadgeText);
	}
}
