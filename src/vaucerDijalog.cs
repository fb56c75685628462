using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The voucher dialog (dialog 19, object "19.VaucherDijalog"). FirebaseSve.VratiSaFirebaseKodove
/// checks the entered code and sets what the dialog shows: an error, "code not in the base", or
/// the prize, which is paid here.
/// </summary>
public class vaucerDijalog : MonoBehaviour
{
	public CoinsKontroler kontrolaNovcica;
	// One object per state: "greska", "kodNijeUbazi", and the prize.
	public GameObject stanjeGreska;
	public GameObject stanjeKodNijeUBazi;
	public GameObject stanjeDobitak;
	public Text dobitakKoiniText;
	public Text dobitakDijamantiText;

	void OnEnable()
	{
		PodesiStanjeDijaloga(string.Empty);
		dobitakKoiniText.gameObject.SetActive(false);
		dobitakDijamantiText.gameObject.SetActive(false);
	}

	public void PodesiStanjeDijaloga(string stanje)
	{
		stanjeGreska.SetActive(stanje == "greska");
		stanjeKodNijeUBazi.SetActive(stanje == "kodNijeUbazi");
		stanjeDobitak.SetActive(stanje == "dobitak");
	}

	/// <summary>
	/// One code can give both coins and diamonds, so each prize has its own line.
	/// </summary>
	public void PodesiDobitak(bool isCoins, int amount)
	{
		if (isCoins)
		{
			kontrolaNovcica.PovecajBrojKoina(amount);
			dobitakKoiniText.text = "+" + amount;
			dobitakKoiniText.gameObject.SetActive(true);
		}
		else
		{
			kontrolaNovcica.PovecajBrojDijamanata(amount);
			dobitakDijamantiText.text = "+" + amount;
			dobitakDijamantiText.gameObject.SetActive(true);
		}
		PodesiStanjeDijaloga("dobitak");
	}
}
