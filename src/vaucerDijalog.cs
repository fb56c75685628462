using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The voucher dialog (dialog 19, object "19.VaucherDijalog"). FirebaseSve.VratiSaFirebaseKodove
/// checks the entered code and sets what the dialog shows: an error, "code not in the base", or
/// the prize, which is paid here. The player types the code in unosKoda; "OKDugme" sends it to that
/// check, "xDugme" and the back key close it.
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
	public Camera HudCamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public InputField unosKoda;
	string rez2dKamera;

	void OnEnable()
	{
		Konstante.dialogActive = true;
		unosKoda.text = string.Empty;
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

	void OnDisable()
	{
		Konstante.dialogActive = false;
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial)
		{
			kontrolaProtoka.UgasiSveDijaloge();
		}
		if (Input.GetMouseButtonDown(0))
		{
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			string tap = RaycastFunct2DCamera(Input.mousePosition);
			if (rez2dKamera == tap)
			{
				KlikNa2DObjekat(tap);
			}
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "OKDugme")
		{
			FirebaseSve.firebaseSve.VratiSaFirebaseKodove(unosKoda.text);
		}
		else if (imeObjekta == "xDugme")
		{
			kontrolaProtoka.UgasiSveDijaloge();
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30.0f))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
