using UnityEngine;

/// <summary>
/// The living room. A level-up stops a cuddle under way, without the cuddle's own ending, so the
/// level-up animation plays next.
/// </summary>
public class DnevnaSoba : MonoBehaviour
{
	public KontrolaAnimacija animacije;

	public void PrekiniMazenjeZbogLevelUp()
	{
		animacije.PrekinuoMazenjeLevelUp();
	}
}
