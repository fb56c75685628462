using UnityEngine;

/// <summary>
/// What both share offers dialogs do: the phone's replies for a successful share (through
/// Komunikacija) pay the offer's reward and show it in the reward dialog.
/// </summary>
public abstract class SharePonude : MonoBehaviour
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

	bool pokaziNagradu;

	/// <summary>
	/// Pays at once; the reward dialog, which closes this one, opens on the next frame, after Komunikacija
	/// has looked this dialog up again for the other kind of share offers.
	/// </summary>
	protected void DajNagradu()
	{
		kontrolaNovcica.PovecajBrojKoina(nagrada);
		pokaziNagradu = true;
	}

	void Update()
	{
		if (pokaziNagradu)
		{
			pokaziNagradu = false;
			kontrolaProtoka.PodesiRewardDijalog(nagrada);
		}
	}
}
