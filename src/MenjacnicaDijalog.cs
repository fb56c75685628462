/*
 * Runs the trade dialog. On enable it marks a dialog as active, fills the localized trade text
 * with the missing coin count and shows the diamond price; on disable it clears the flag. Taps are
 * matched by raycasting from HudCamera on press and release. The close button closes dialogs; the
 * buy button calls BuyItem on the first active room object in a fixed order and then closes.
 * Escape either closes or sends SkloniChartboost.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenjacnicaDijalog : MonoBehaviour {

	public Camera HudCamera;
	private string rez2dKamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	public Text tradeText;
	public Text diamondsText;

	public GameObject dressUpSoba;
	public GameObject dnevnaSoba;
	public GameObject kuhinjaSoba;
	public GameObject kupatiloSoba;
	public GameObject spavacaSoba;

	public xmlParserKojiVracaTekst xmlParser;


	private string pom = string.Empty;

    // Use this for initialization
    void Start () {
	}

	void OnEnable()
	{
		// Other scripts read this flag, as the video-ad button does to block its taps while the
		// dialog is up.
		Konstante.dialogActive = true;
		tradeText.text = xmlParser.VratiMiTekstInterfejs (305);
        Debug.Log("Broj koina koji fale do cene: " + Konstante.brojKoinaKojiFaleDoCene);
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        // Arabic text is matched on the bare word "number" instead of "{number}"; with 25 coins
        // missing, either form becomes 25.
        if (jezik == "Arapski")
        {
            tradeText.text = tradeText.text.Replace("number", Konstante.brojKoinaKojiFaleDoCene.ToString());
        }
        else
        {
            tradeText.text = tradeText.text.Replace("{number}", Konstante.brojKoinaKojiFaleDoCene.ToString());
        }
		diamondsText.text = Konstante.brojDijamantaZaTrade.ToString();
	}

	void OnDisable()
	{
		Konstante.dialogActive = false;
	}

	void Update () {
	
		// Escape is ignored while a native interstitial is shown; with Konstante.Chartboost set,
		// the message is sent instead and this dialog stays open.
		if (Input.GetKeyUp (KeyCode.Escape) && !Konstante.prikazanNativeInterstitial) {
			if (Konstante.Chartboost) {

				if (GameObject.Find ("Komunikacija") != null) {
				
					GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");
				}

			} else {
			
				Konstante.shopIzFrizidera = false;
				kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije ();

			}
		}
		if(Input.GetMouseButtonDown (0))
		{
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
			AnimacijaDugmeta (rez2dKamera, 0);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			string rez2dKamera2 = RaycastFunct2DCamera (Input.mousePosition);

			// Press and release must hit the same object name for the tap to count.
			if (rez2dKamera == rez2dKamera2) {
				KlikNa2DObjekat (rez2dKamera2);
			}

			AnimacijaDugmeta (rez2dKamera, 1);
		}

	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "xDugmeMenjacnica") {

			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface (0);

			kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije ();

		} 
		else if (imeObjekta == "BuyDugme") {

			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface (0);


			// Only the first active room, checked in the order dress-up, dnevna, kuhinja,
			// kupatilo, spavaca, receives the purchase.
			if (dressUpSoba.activeInHierarchy) {
				dressUpSoba.GetComponent<DressUpSoba> ().BuyItem ();
			}

			else if (dnevnaSoba.activeInHierarchy) {
				dnevnaSoba.GetComponent<DecorDnevnaInterfejs> ().BuyItem ();
			}

			else if (kuhinjaSoba.activeInHierarchy) {
				kuhinjaSoba.GetComponent<DecorKuhinjaInterfejs> ().BuyItem ();
			}

			else if (kupatiloSoba.activeInHierarchy) {
				kupatiloSoba.GetComponent<DecorKupatiloInterfejs> ().BuyItem ();
			}

			else if (spavacaSoba.activeInHierarchy) {
				spavacaSoba.GetComponent<DecorSpavacaInterfejs> ().BuyItem ();
			}

			// Dialogs close after the buy tap even when none of the rooms is active.
			kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije ();

		}

	}

	void AnimacijaDugmeta(string arg, int on)
	{
		if (on == 0) {
			// Remembering the pressed name lets the release clear the same object's animator.
			pom = arg;

			if (GameObject.Find (pom) != null && GameObject.Find (pom).GetComponent<Animator> () != null) {
				GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", true);
			}
		}
		else if (GameObject.Find (pom) != null && GameObject.Find (pom).GetComponent<Animator> () != null)
		{
			GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", false);
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);

		if (Physics.Raycast (ray, out hit, 30f)) {
			return hit.transform.name;
		}

		return string.Empty;
	}
}
