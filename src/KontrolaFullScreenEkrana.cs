using UnityEngine;

/// <summary>
/// The full-screen screens by number, as KontrolaProtokaKrozEkrane opens them (4 mini games,
/// 6 shop, 7 share, 9 fridges, 10 daily rewards, 11 credits and picture share, 13 wheel of fortune,
/// 14 missions, 18 special offer, 19 subscribe).
/// </summary>
public class KontrolaFullScreenEkrana : MonoBehaviour
{
	public GameObject[] ekrani;

	public void UkljuciEkran(int brojEkrana)
	{
		// A full-screen screen covers the others, so only one is shown at a time.
		UgasiSveEkrane();
		ekrani[brojEkrana].SetActive(true);
	}

	public void UgasiSveEkrane()
	{
		for (int i = 0; i < ekrani.Length; i++)
		{
			// Numbers no screen uses leave their slot empty.
			if (ekrani[i] != null)
			{
				ekrani[i].SetActive(false);
			}
		}
	}
}
