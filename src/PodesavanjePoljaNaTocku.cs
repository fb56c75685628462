/*
 * Shows either a coin or a diamond reward on one field by toggling its first two children and
 * writing the amount. It keeps the amount and type so they can be read back later.
 */
using UnityEngine;

public class PodesavanjePoljaNaTocku : MonoBehaviour 
{

	public enum TipPoljaNagrade
	{
		Dijamanti,
		Koini
	}

	public TextMesh nagradeKoini;
	public TextMesh nagradeDijamanti;

	int dobitak;

	TipPoljaNagrade trenutniTip = TipPoljaNagrade.Koini;

	public void PodesiStanjePolja(TipPoljaNagrade tip, int kolicina)
	{

		// Child 0 is the coin display and child 1 the diamond display; whichever is not used is
		// hidden.
		if ( tip == TipPoljaNagrade.Koini)
		{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
			nagradeKoini.text = "+" + kolicina.ToString();
			trenutniTip = TipPoljaNagrade.Koini;
		}
		else if ( tip == TipPoljaNagrade.Dijamanti)
		{

			transform.GetChild(0).gameObject.SetActive(false);
			transform.GetChild(1).gameObject.SetActive(true);
			nagradeDijamanti.text = "+" + kolicina.ToString();
			trenutniTip = TipPoljaNagrade.Dijamanti;
		}

		// The amount is stored for either type and returned by VratiKolicinuNagrade.
		dobitak = kolicina;
	}

	public int VratiKolicinuNagrade()
	{
		return dobitak;
	}

	public TipPoljaNagrade VratiTipNagrade()
	{
		return trenutniTip;
	}


}
