using UnityEngine;

/// <summary>
/// The share offers dialog (dialog 2, object "2.SharePonude"): the phone's replies for a successful
/// share or invite (through Komunikacija) pay the offer's reward and show it in the reward dialog.
/// </summary>
public class SharePonudeDijalog : MonoBehaviour
{
	public CoinsKontroler kontrolaNovcica;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	// Coins for each successful share or invite; the code names no amount, so this is a choice.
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

	public void UspesanGoogleInvite()
	{
		DajNagradu();
	}

	void DajNagradu()
	{
		kontrolaNovcica.PovecajBrojKoina(nagrada);
		kontrolaProtoka.PodesiRewardDijalog(nagrada);
	}
}
