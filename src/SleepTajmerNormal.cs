using UnityEngine;

/// <summary>
/// The sleep timer dialog ("5.SleepTajmerDijalogNormal"): the rest of the sleep is skipped for
/// Konstante.brojDijamanataZaBudjenje diamonds or for a rewarded video ("skipSleep"), whose reward
/// arrives through Komunikacija as OdgledaoVideoSkipSleep.
/// </summary>
public class SleepTajmerNormal : MonoBehaviour
{
	public Camera HudCamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public RefreshDiamondsText dijamantiTekst;

	string rez2dKamera;

	void OnEnable()
	{
		Konstante.dialogActive = true;
		dijamantiTekst.RefreshDiamonds();
	}

	void OnDisable()
	{
		Konstante.dialogActive = false;
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial)
		{
			if (Konstante.Chartboost)
			{
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}
			else
			{
				Zatvori();
			}
		}

		if (Input.GetMouseButtonDown(0))
		{
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			string vratio2d = RaycastFunct2DCamera(Input.mousePosition);
			if (rez2dKamera == vratio2d)
			{
				KlikNa2DObjekat(vratio2d);
			}
		}
	}

	/// <summary>
	/// Short of diamonds, the diamond shop opens, as in UnlockNowDijalog.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "xDugme")
		{
			Zatvori();
		}
		else if (imeObjekta == "DijamantiDugme")
		{
			if (Konstante.brojDijamanataZaBudjenje <= Konstante.brojDijamanata)
			{
				GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().SmanjiBrojDijamanata(Konstante.brojDijamanataZaBudjenje);
				PreskociSpavanje();
			}
			else
			{
				Zatvori();
				kontrolaProtoka.UpaliShopZaDijamante();
			}
		}
		else if (imeObjekta == "VideoDugme")
		{
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().PustiVideoReklame("skipSleep");
			}
		}
	}

	public void OdgledaoVideoSkipSleep()
	{
		PreskociSpavanje();
	}

	void PreskociSpavanje()
	{
		GameObject.Find("KontrolaEnergija").SendMessage("NapuniSpavanje");
		Zatvori();
	}

	/// <summary>
	/// The dialog hid the shared room interface when it opened; closing shows it again.
	/// </summary>
	void Zatvori()
	{
		kontrolaProtoka.UgasiSveDijaloge();
		kontrolaProtoka.UpaliZajednickoZaSobeZbogSpavanja();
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
}
