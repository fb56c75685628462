using UnityEngine;

/// <summary>
/// The share offers dialog of the special shop (also on an object "2.SharePonude"), whose flow
/// controller is the object "KontrolaZaShopProtoka": a successful share pays the offer's reward and
/// shows it in the reward dialog.
/// </summary>
public class SharePonudeDijalogPosebanShop : MonoBehaviour
{
	public CoinsKontroler kontrolaNovcica;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	// Coins for each successful share; the code names no amount, so this is a choice.
	public int nagrada = 50;

	public void UspesanFacebookShare()
	{
		DajNagradu();
	}

	public void UspesanTwitterShare()
	{
		DajNagradu();
	}

	public void UspesanInstagramShare()
	{
		DajNagradu();
	}

	public void UspesanDefaultShare()
	{
		DajNagradu();
	}

	void DajNagradu()
	{
		kontrolaNovcica.PovecajBrojKoina(nagrada);
		kontrolaProtoka.PodesiRewardDijalog(nagrada);
	}
}
