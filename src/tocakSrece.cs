using UnityEngine;
using System.Collections;

/// <summary>
/// The wheel of fortune (screen 13, object "13.TocakSreceEkran"). A watched video gives a spin: the
/// wheel turns to a random field and its prize, coins or diamonds, is paid and shown in the reward
/// dialog.
/// </summary>
public class tocakSrece : MonoBehaviour
{
	public Transform tocak;
	// The fields clockwise from the top; nagrade[i] is field i's prize, in diamonds where dijamanti[i].
	public PodesavanjePoljaNaTocku[] polja;
	public int[] nagrade;
	public bool[] dijamanti;
	public CoinsKontroler kontrolaNovcica;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public float trajanjeOkretanja = 3f;

	bool vrtiSe;

	void OnEnable()
	{
		for (int i = 0; i < polja.Length; i++)
		{
			polja[i].PodesiStanjePolja(dijamanti[i] ? PodesavanjePoljaNaTocku.TipPoljaNagrade.Dijamanti : PodesavanjePoljaNaTocku.TipPoljaNagrade.Koini, nagrade[i]);
		}
	}

	public void OdgledaoJeVideo()
	{
		if (!vrtiSe)
		{
			StartCoroutine(Zavrti());
		}
	}

	IEnumerator Zavrti()
	{
		vrtiSe = true;
		int izabrano = Random.Range(0, polja.Length);
		// Three full turns, then field izabrano stops at the top.
		float pocetniUgao = tocak.localEulerAngles.z % 360f;
		float krajnjiUgao = 3 * 360f + izabrano * 360f / polja.Length;
		float proteklo = 0;
		while (proteklo < trajanjeOkretanja)
		{
			proteklo += Time.deltaTime;
			float t = Mathf.Clamp01(proteklo / trajanjeOkretanja);
			// Slows down towards the end.
			float ugao = Mathf.Lerp(pocetniUgao, krajnjiUgao, 1 - (1 - t) * (1 - t));
			tocak.localEulerAngles = new Vector3(0, 0, ugao);
			yield return null;
		}

		int kolicina = polja[izabrano].VratiKolicinuNagrade();
		if (polja[izabrano].VratiTipNagrade() == PodesavanjePoljaNaTocku.TipPoljaNagrade.Dijamanti)
		{
			kontrolaNovcica.PovecajBrojDijamanata(kolicina);
		}
		else
		{
			kontrolaNovcica.PovecajBrojKoina(kolicina);
		}
		kontrolaProtoka.PodesiRewardDijalog(kolicina);
		vrtiSe = false;
	}
}
