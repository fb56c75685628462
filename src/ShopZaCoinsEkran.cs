using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop screen (screen 6, object "6.ShopZaCoinsEkran"), its friend-code part: shows the
/// player's own code from the database (FirebaseSve through Komunikacija.MyCode), and for a
/// friend's valid code opens a chest, else says the code is wrong. Its pack buttons carry the names
/// Komunikacija.KupioInApp pays ("PaketKoini1", "PaketDijamanti3", "SpecialOfferKoini"...): a tap asks
/// the phone's billing for that pack; X and the back key go back to the room, or to dress-up when
/// the shop was opened from there.
/// </summary>
public class ShopZaCoinsEkran : MonoBehaviour
{
	public Text mojaSifraText;
	public GameObject kovcegOtvoren;
	public GameObject neispravnaSifra;
	public ItemsControllScript kontrolaItema;
	public Camera HudCamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	string rez2dKamera;

	Konstante.DayType[] kovcezi = { Konstante.DayType.Chest1, Konstante.DayType.Chest2, Konstante.DayType.Chest3 };

	public void MojaSifra(string sifra)
	{
		mojaSifraText.text = sifra;
	}

	/// <summary>
	/// Opens the first chest not yet opened (the plainest choice), kept as ItemsControllScript
	/// restores bought chests: the key "kovceg&lt;N&gt;kupljen" and the chest's items unlocked.
	/// </summary>
	public void KupioKovcegUzPomocKoda()
	{
		for (int i = 0; i < kovcezi.Length; i++)
		{
			if (!PlayerPrefs.HasKey("kovceg" + (i + 1) + "kupljen"))
			{
				PlayerPrefs.SetString("kovceg" + (i + 1) + "kupljen", "da");
				kontrolaItema.UnlockBoughtItems(kovcezi[i]);
				break;
			}
		}
		neispravnaSifra.SetActive(false);
		kovcegOtvoren.SetActive(true);
	}

	public void NeispravnaSifra()
	{
		kovcegOtvoren.SetActive(false);
		neispravnaSifra.SetActive(true);
	}

	// However the shop is left, a later one is not opened from dress-up unless it says so again.
	void OnDisable()
	{
		Konstante.shopIzDressUp = false;
	}

	void Update()
	{
		// No input while a dialog or an ad is over the shop.
		if (Konstante.dialogActive || Konstante.prikazanNativeInterstitial)
		{
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Izadji();
		}
		// Press and release must hit the same object.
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
			rez2dKamera = null;
		}
	}

	/// <summary>Leaves the shop: back to dress-up when it was opened from there, else to the last room.</summary>
	void Izadji()
	{
		if (Konstante.shopIzDressUp)
		{
			kontrolaProtoka.UpaliDressUpSobu();
		}
		else
		{
			kontrolaProtoka.UpaliPrethodnuSobu();
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if ((imeObjekta.StartsWith("Paket") || imeObjekta.StartsWith("SpecialOffer")) && GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().InAppKupovina(imeObjekta);
		}
		else if (imeObjekta == "xDugme")
		{
			Izadji();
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
