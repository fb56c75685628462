using UnityEngine;

/// <summary>
/// On the object "Komunikacija": when the phone reports the store's version of the game
/// (Komunikacija.TrenutnaVerzijaIgre), flags an update if it is newer than this build.
/// </summary>
public class ForcedUpdateHelper : MonoBehaviour
{
	// This build's version code, the number the phone reports for the store's build.
	public int verzijaIgre = 1;

	public void InitializeUpdateCheck()
	{
		if (Konstante.trenutnaVerzijaIgre > verzijaIgre)
		{
			Konstante.imaUpdate = true;
		}
	}
}
