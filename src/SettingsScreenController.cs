using UnityEngine;

/// <summary>
/// The settings screen inside the drawer (on the same object as Drawer, which hands it every tap it
/// does not handle itself): sound and notifications on/off, and the settings dialogs of
/// KontrolaProtokaKrozEkrane.
/// </summary>
public class SettingsScreenController : MonoBehaviour
{
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	// Shown while sound, or notifications, are off.
	public GameObject muzikaIskljucena;
	public GameObject notifikacijeIskljucene;

	void OnEnable()
	{
		PrikaziStanje();
	}

	public void KlikNa2DObjekat(string imeObjekta)
	{
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);

		if (imeObjekta == "MusicButton")
		{
			// Same keys and volume as Komunikacija sets at start from "MuzikaOn".
			bool ukljuci = PlayerPrefs.GetInt("MuzikaOn", 1) != 1;
			PlayerPrefs.SetInt("MuzikaOn", ukljuci ? 1 : 0);
			Konstante.muzika = ukljuci;
			AudioListener.volume = ukljuci ? 1 : 0;
			PrikaziStanje();
		}
		else if (imeObjekta == "NotificationsButton")
		{
			bool ukljuci = PlayerPrefs.GetInt("NotificationOn", 1) != 1;
			PlayerPrefs.SetInt("NotificationOn", ukljuci ? 1 : 0);
			Konstante.notifDozvojene = ukljuci;
			PrikaziStanje();
		}
		else if (imeObjekta == "LanguageButton")
		{
			kontrolaProtoka.PromenaJezikaDijalog();
		}
		else if (imeObjekta == "SaveLoadButton")
		{
			kontrolaProtoka.UpaliSaveLoadDijalog();
		}
		else if (imeObjekta == "PromoCodesButton")
		{
			kontrolaProtoka.UpaliPromoCodesDijalog();
		}
		else if (imeObjekta == "AboutButton")
		{
			kontrolaProtoka.UpaliAboutDeveloperDijalog();
		}
		else if (imeObjekta == "LegalButton")
		{
			kontrolaProtoka.LegalSupportDijalog();
		}
		else if (imeObjekta == "HowToPlayButton")
		{
			kontrolaProtoka.UpaliHowToPlay();
		}
		else if (imeObjekta == "CreditsButton")
		{
			kontrolaProtoka.UpaliCredits();
		}
	}

	void PrikaziStanje()
	{
		muzikaIskljucena.SetActive(PlayerPrefs.GetInt("MuzikaOn", 1) != 1);
		notifikacijeIskljucene.SetActive(PlayerPrefs.GetInt("NotificationOn", 1) != 1);
	}
}
