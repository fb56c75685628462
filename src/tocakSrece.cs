using UnityEngine;
using System.Collections;

/// <summary>
/// The wheel of fortune (screen 13, object "13.TocakSreceEkran"). A watched video gives a spin: the
/// wheel turns to a random field and its prize, coins or diamonds, is paid and shown in the reward
/// dialog. The video that opened the screen pays for the first tap on "SpinDugme"; after that the
/// button asks for a "spin again" video (place "tocakSrece"), whose reply spins it. X and back go
/// back to the room.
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
	public Camera HudCamera;

	bool vrtiSe;
	// The spin that the video which opened the screen paid for, not yet used.
	bool placenOkret;
	string pritisnuto;

	void OnEnable()
	{
		// Leaving stops a spin's coroutine; the screen opens after a video, which pays for one spin.
		vrtiSe = false;
		placenOkret = true;
		for (int i = 0; i < polja.Length; i++)
		{
			polja[i].PodesiStanjePolja(dijamanti[i] ? PodesavanjePoljaNaTocku.TipPoljaNagrade.Dijamanti : PodesavanjePoljaNaTocku.TipPoljaNagrade.Koini, nagrade[i]);
		}
	}

	void Update()
	{
		// A dialog or an ad over the wheel (the prize's reward dialog) takes the input; a spin ends first.
		if (Konstante.dialogActive || Konstante.prikazanNativeInterstitial || vrtiSe)
		{
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			kontrolaProtoka.UpaliPrethodnuSobu();
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritisnuto = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (RaycastFunct2DCamera(Input.mousePosition) == pritisnuto)
			{
				KlikNa2DObjekat(pritisnuto);
			}
			pritisnuto = null;
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "xDugme")
		{
			kontrolaProtoka.UpaliPrethodnuSobu();
		}
		else if (imeObjekta == "SpinDugme" && placenOkret)
		{
			placenOkret = false;
			OdgledaoJeVideo();
		}
		else if (imeObjekta == "SpinDugme" && GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().PustiVideoReklame("tocakSrece");
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return hit.transform.name;
		}
		return string.Empty;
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
