using UnityEngine;

/// <summary>
/// Decor of the bedroom (Lampe, Kreveti, ZidoviSpavaca, Posteljine, SlikeSpavaca),
/// with the shared logic of LogikaElemenata; its PlayerPrefs keys start with "spavaca".
/// </summary>
public class DecorSpavaca : LogikaElemenata {

	// The room's badge on the main interface and the TextMesh with the number of new elements.
	public GameObject newElementsBadge;
	public TextMesh newElementsBadgeText;

	protected override string Kljuc { get { return "spavaca"; } }

	public void SetNewElementsBadgeMainInterface()
	{
		PrikaziBadgeNovih(newElementsBadge, newElementsBadgeText);
	}
}
