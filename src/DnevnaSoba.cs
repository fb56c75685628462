using UnityEngine;

/// <summary>
/// The living room. A level-up stops a cuddle under way, without the cuddle's own ending, so the
/// level-up animation plays next. Its HUD taps and the back key are handled as in the other rooms
/// (KuhinjaSoba, SpavacaSoba): the shared room buttons lead to the other rooms, screens and dialogs.
/// </summary>
public class DnevnaSoba : MonoBehaviour
{
	public KontrolaAnimacija animacije;
	public DugmeSoba stanjeDugmeta;
	public Camera HudCamera;
	public KontrolaZvuka kontrolaZvuka;
	public KontrolaProtokaKrozEkrane kontrolaProtokaKrozEkrane;

	string rez2dKamera;
	string pom = string.Empty;

	public void PrekiniMazenjeZbogLevelUp()
	{
		animacije.PrekinuoMazenjeLevelUp();
	}

	void OnEnable()
	{
		stanjeDugmeta.PodesiStanjeDugmeta(true);
	}

	void OnDisable()
	{
		if(KontrolaEnergija.ubioIgru)
			return;
		stanjeDugmeta.PodesiStanjeDugmeta(false);
	}

	void Update()
	{
		if(Konstante.levelUpAktivan)
		{
			if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial && Konstante.Chartboost) {
				if(GameObject.Find("Komunikacija") != null)
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial) {
			if(Konstante.Chartboost)
			{
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
			else if(!Konstante.dialogActive && !Konstante.drawerActive)
			{
				Debug.Log("ugasi igricu iz Dnevne");
				kontrolaProtokaKrozEkrane.UpaliQuitDijalog();
			}
		}

		if(Input.GetMouseButtonDown(0))
		{
			animacije.UgasiSlushanje();
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera, 0);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			string rez2dKameraKraj = RaycastFunct2DCamera(Input.mousePosition);
			if(rez2dKamera != string.Empty && rez2dKamera == rez2dKameraKraj)
			{
				KlikNa2DObjekat(rez2dKameraKraj);
			}
			AnimacijaDugmeta(rez2dKamera, 1);
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "DnevnaSobaDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "KuhinjaSobaDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSobuKuhinju();
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "KupatiloSobaDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSobuKupatilo();
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "SpavacaSobaDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSobuSpavacu();
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "PregledSobaDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliPregled();
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "StikeriSobaDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSobuStikeri();
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "LevelDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliLevelInfo();
		}
		else if (imeObjekta == "SettingsDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliSettings();
		}
		else if (imeObjekta == "CoinsHolderDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliShopZaCoins();
		}
		else if (imeObjekta == "DiamondsHolderDugme" || imeObjekta == "FreeShopDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliShopZaDijamante();
		}
		else if (imeObjekta == "DressUpDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliDressUpSobu();
		}
		else if (imeObjekta == "DecorDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliDecorSobuDnevnu();
		}
		else if (imeObjekta == "OptionsDugme")
		{
			kontrolaProtokaKrozEkrane.UgasiSveBubblove();
			OptionsButton opcije = GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>();
			opcije.OtvoriZatvoriOptionsDugme(!opcije.getOptionsButtonState());
		}
		else if(imeObjekta == "PranjeZubaDugme")
		{
			kontrolaProtokaKrozEkrane.PranjeZubaSoba();
		}
		else if(imeObjekta == "KupanjeDugme")
		{
			GameObject.Find("KontrolaEnergija").SendMessage("ProveriEnergijuKupatilo");
			if(Konstante.pishkiMuSe)
			{
				kontrolaProtokaKrozEkrane.UpaliSobuGdePisa();
			}
			else if(Konstante.prljavJe)
			{
				kontrolaProtokaKrozEkrane.UpaliKupanjeSobu();
			}
		}
		else if(imeObjekta == "BojankaDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliBojanke();
		}
		else if(imeObjekta == "MiniGamesDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliMiniGames();
		}
		else if(imeObjekta == "MisijeDugme" || imeObjekta == "MisijeNotifikacija")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliMisijeEkran();
		}
		else if (imeObjekta == "FacebookEkranDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliFacebookEkran();
		}
		else if(imeObjekta == "closeBubbleDugme")
		{
			kontrolaProtokaKrozEkrane.UgasiSveBubblove();
		}
	}

	void AnimacijaDugmeta(string arg, int on)
	{
		if(on == 0)
		{
			pom = arg;
		}
		if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
		{
			GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", on == 0);
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit a;
		Ray b = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(b, out a, 30))
		{
			return a.transform.name;
		}
		return string.Empty;
	}
}
