/*
 * Turns presses and releases into room actions each frame. A press is raycast first against the
 * HUD camera, and only when no HUD object is hit against the main camera; the names hit are kept
 * until the release. A release acts only on the same object it started on, so sliding off a button
 * cancels it. A press on the pet held for 0.3 s becomes a cuddle through a coroutine, which the
 * release or a level-up stops. AnimacijaDugmeta remembers the pressed name so the release resets
 * the same button. BrojSobe and UpaliDecorSobu are virtual, so subclasses can give another room
 * number and decor screen.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The living room. A level-up stops a cuddle under way, without the cuddle's own ending, so the
/// level-up animation plays next. Its HUD taps and the back key are handled as in the other rooms
/// (KuhinjaSoba, SpavacaSoba): the shared room buttons lead to the other rooms, screens and dialogs.
/// The pet (seen by MainCamera): a finger kept on it cuddles it, a tap on its head, belly or tail
/// plays that part's reaction.
/// </summary>
public class DnevnaSoba : MonoBehaviour
{
	public KontrolaAnimacija animacije;
	public DugmeSoba stanjeDugmeta;
	public Camera HudCamera, MainCamera;
	public KontrolaZvuka kontrolaZvuka;
	public KontrolaProtokaKrozEkrane kontrolaProtokaKrozEkrane;
	public ScreenShotKontroler screenShootKontroler;

	/// <summary>
	/// These are the names hit at the press, or empty when nothing was hit. rez3dKamera stays empty
	/// whenever a HUD object was hit, so the HUD wins over the pet.
	/// </summary>
	string rez2dKamera, rez3dKamera;
	/// <summary>
	/// Name of the object whose Animator was set to pressed, kept so the release clears that same
	/// object even if the finger has moved.
	/// </summary>
	string pom = string.Empty;
	/// <summary>
	/// Set only by the coroutine after 0.3 s of holding. While it is true, the release ends the
	/// cuddle instead of counting as a tap.
	/// </summary>
	bool maziGa;
	float pocetakMazenja;

	/// <summary>The room's number, the part it counts for in mission 61.</summary>
	protected virtual int BrojSobe { get { return 0; } }

	protected virtual void UpaliDecorSobu()
	{
		kontrolaProtokaKrozEkrane.UpaliDecorSobuDnevnu();
	}

	/// <summary>
	/// Also stops the pending 0.3 s timer, so a press already under way cannot start a cuddle after
	/// the level-up.
	/// </summary>
	public void PrekiniMazenjeZbogLevelUp()
	{
		StopCoroutine("CekajPaPocniMazenje");
		maziGa = false;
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
		// During a level-up no taps are handled. The back key can only dismiss an ad, and only if
		// the Komunikacija object exists.
		if(Konstante.levelUpAktivan)
		{
			if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial && Konstante.Chartboost) {
				if(GameObject.Find("Komunikacija") != null)
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
			return;
		}
		// Outside a level-up, the back key first dismisses an ad. With no ad shown, it opens the
		// quit dialog only when no dialog or drawer is open.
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
			rez3dKamera = rez2dKamera == string.Empty ? RaycastFunct3DCamera(Input.mousePosition) : string.Empty;
			AnimacijaDugmeta(rez2dKamera, 0);
			// Any object hit through the main camera starts the timer, not only the head, belly or
			// tail colliders.
			if(rez3dKamera != string.Empty)
			{
				StartCoroutine("CekajPaPocniMazenje");
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// Cancelling the timer here means a release within 0.3 s is treated as a tap, not a
			// cuddle.
			StopCoroutine("CekajPaPocniMazenje");
			string rez2dKameraKraj = RaycastFunct2DCamera(Input.mousePosition);
			// A cuddle under way takes the release, so it is never also counted as a tap on the
			// part under the finger.
			if(maziGa)
			{
				ZavrsiMazenje();
			}
			else if(rez2dKamera != string.Empty && rez2dKamera == rez2dKameraKraj)
			{
				KlikNa2DObjekat(rez2dKameraKraj);
			}
			else if(rez3dKamera != string.Empty && rez3dKamera == RaycastFunct3DCamera(Input.mousePosition))
			{
				KlikNa3DObjekat(rez3dKamera);
			}
			// Runs after every release, tap or not, so the button pressed at the start loses its
			// pressed look.
			AnimacijaDugmeta(rez2dKamera, 1);
		}
	}

	/// <summary>
	/// A press on the pet becomes a cuddle if still held after 0.3 s, as a held press follows the
	/// head in the bath.
	/// </summary>
	IEnumerator CekajPaPocniMazenje()
	{
		yield return new WaitForSeconds(0.3f);
		maziGa = true;
		pocetakMazenja = Time.time;
		animacije.PoceoMazenje();
	}

	/// <summary>
	/// A cuddle held 8 s or more ends with its own ending; lifted earlier, it is cut short.
	/// </summary>
	void ZavrsiMazenje()
	{
		maziGa = false;
		// Example: a cuddle started at Time.time 10 and lifted at 18.2 lasts 8.2 s and gets the
		// full ending; lifted at 17, it lasts 7 s and is cut short.
		if(Time.time - pocetakMazenja >= 8f)
		{
			animacije.ZavrshioMazenjePosle8sek();
		}
		else
		{
			animacije.PrekinuoMazenje();
		}
	}

	void KlikNa3DObjekat(string imeObjekta)
	{
		if (imeObjekta == "GlavaKol")
		{
			animacije.KlikNaGlavu();
		}
		else if (imeObjekta == "StomakKol")
		{
			animacije.KlikNaStomak();
		}
		else if (imeObjekta == "RepKol")
		{
			animacije.RepAnimacija();
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "DnevnaSobaDugme")
		{
			// With BrojSobe 0, as here, this button only plays the sound. A subclass with another
			// number switches to the living room.
			if (BrojSobe != 0)
			{
				kontrolaProtokaKrozEkrane.UpaliSobuDnevnu();
			}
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
			UpaliDecorSobu();
		}
		else if (imeObjekta == "ScreenshotDugme")
		{
			// BrojSobe is passed as the room part of mission 61. The step is skipped when no
			// mission controller exists.
			if(MisijeGlavnaKontrola.kontrolaMisija != null)
			{
				MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission61_Take_a_picture_of_your_pet_in_every_room, 1, BrojSobe);
			}
			kontrolaZvuka.PustiZvukInterface(1);
			screenShootKontroler.Slikaj();
		}
		else if (imeObjekta == "OptionsDugme")
		{
			kontrolaProtokaKrozEkrane.UgasiSveBubblove();
			// Closes any speech bubbles, then flips the options panel to the opposite of its
			// current state.
			OptionsButton opcije = GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>();
			opcije.OtvoriZatvoriOptionsDugme(!opcije.getOptionsButtonState());
		}
		else if(imeObjekta == "PranjeZubaDugme")
		{
			kontrolaProtokaKrozEkrane.PranjeZubaSoba();
		}
		else if(imeObjekta == "KupanjeDugme")
		{
			// SendMessage runs synchronously, so whatever ProveriEnergijuKupatilo sets is seen by
			// the checks below. Needing to pee wins over being dirty; with neither set, the tap
			// does nothing.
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
		else if(imeObjekta == "emmaDugme")
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriExternuIgru("com.mycatemma.virtualpet");
		}
		else if(imeObjekta == "dog2Dugme")
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriExternuIgru("com.myvirtualpetgames.mytalkingdog2");
		}
		else if(imeObjekta == "mashaDugme")
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriExternuIgru("com.emmathegardener.flowergardengames");
		}
		else if(imeObjekta == "ladyDogDugme")
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriExternuIgru("com.kimmysuperstarcat.virtualpet");
		}
	}

	/// <summary>
	/// on 0 is the press and stores arg. on 1 is the release; it ignores arg and uses the stored
	/// name. If that object is gone or has no Animator, nothing is set.
	/// </summary>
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

	string RaycastFunct3DCamera(Vector3 tach)
	{
		RaycastHit hit;
		// The ray comes from the screen point pushed 4.71 along z and reaches 30 units. With no
		// MainCamera assigned it reports no hit.
		if (MainCamera != null && Physics.Raycast(MainCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f), out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the name of the first HUD collider within 30 units of the ray, or an empty string
	/// when none is hit.
	/// </summary>
	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
