using UnityEngine;

/// <summary>
/// On the checkup button ("PregledSobaDugme"): the hint hand that LevelKontroler shows when a checkup
/// stands before the next level.
/// </summary>
public class UkljuciRukuPregled : MonoBehaviour
{
	public GameObject ruka;

	public void AktivirajRukuSobeZaPregled()
	{
		ruka.SetActive(true);
	}
}
