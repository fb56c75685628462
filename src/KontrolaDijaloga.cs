using UnityEngine;

/// <summary>
/// The dialogs by number 0-38, as KontrolaProtokaKrozEkrane opens them (for example 2 share offers,
/// 4 reward, 5 and 6 sleep timer, 12 quit, 13 install game, 14 game stone, 19 promo codes,
/// 22 overwrite, 27 notifications, 28 save, 29 load, 30 exchange, 31 unlock now, 38 before video).
/// Each dialog's own script marks itself open in OnEnable and closed in OnDisable.
/// </summary>
public class KontrolaDijaloga : MonoBehaviour
{
	public GameObject[] dijalozi;

	public void PrikaziDijalog(int brojDijaloga)
	{
		UgasiDijaloge();
		dijalozi[brojDijaloga].SetActive(true);
	}

	public void PrikaziDijalogBezGasenjaOstalih(int brojDijaloga)
	{
		dijalozi[brojDijaloga].SetActive(true);
	}

	public void UgasiDijaloge()
	{
		for (int i = 0; i < dijalozi.Length; i++)
		{
			// Numbers no dialog uses leave their slot empty.
			if (dijalozi[i] != null)
			{
				dijalozi[i].SetActive(false);
			}
		}
	}

	public void UgasiDijalogeIzKrpelja()
	{
		// The dialogs have no closing animation set up, so this closes them at once the same way.
		UgasiDijaloge();
	}
}
