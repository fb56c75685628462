using UnityEngine;
using System.Collections;

// SKRIPTA KOJA KONTROLISE KADA JEDE HRANU

public class KuhinjaSoba : MonoBehaviour
{

	public PodesavanjeModela podModela;
	public DugmeSoba stanjeDugmeta;
	public GameObject[] dugmiciZaGasenjePriscreenShootu;
	public KontrolaAnimacija animacije;
	public Camera HudCamera;
	float granica = 1f;
	string pom = string.Empty;
	public Camera MainCamera;
	public GameObject efekatHrana;

	string rez2dKamera, rez3dKamera;
	public DecorKuhinja	logicKuhinja;
	public KontrolaEnergija energije;
	public KontrolaZvuka    kontrolaZvuka;
	public KontrolaHraneNova kontrolaHrane;
	public KontrolaProtokaKrozEkrane  kontrolaProtokaKrozEkrane;
	public FrizideriSvi    frizideri;
	public ScreenShotKontroler screenShootKontroler;
	public Animator[]      tanjiriAnim;

	bool PoceoSwipe;
	bool PoceoSwipePrazno;
	bool PoceoGlava;

	Vector3 PozicijaMisPocetna;
	Vector3 PozicijaMisKrajnja;
	float Sirina;



	bool poceoHrana;
	Vector3 pocetnaPozHrana;

	float razdaljinaOdUsta;

	public static bool trenutnoJeUKuhinji = false;

	Transform hranaJedna;

	public float[] vrednostiPozicijeUsta;
	public Transform pozicijaUsta;
	public Animator avatarAnim;
	bool neceDaJede;
	bool prekoGranice;
	float brzinaKretanja;

	public GameObject friziderDugme;
	float vremeZaMerenjeKlika;

	int brojacHambureg;
	float PozicijaPogledaHranaTanjir;
	bool lerpujPogled;
	public GameObject rukaZaHranu;


	void PodesiModel()
	{
		podModela.PodesiModelKuhinja();
		PodesiPozicijuUsta();

	}

	void PodesiPozicijuUsta()
	{
		int size = PlayerPrefs.GetInt("velicinaModela", 1);
		pozicijaUsta.localPosition = new Vector3(pozicijaUsta.localPosition.x, vrednostiPozicijeUsta[size-1], pozicijaUsta.localPosition.z);
	}

	void OnEnable()
	{
		trenutnoJeUKuhinji = true;
		RenderSettings.ambientLight = Color.white;

		stanjeDugmeta.PodesiStanjeDugmeta(true);
		logicKuhinja.SetNewElementsBadgeMainInterface();
		PodesiModel();
		if(Konstante.promenioOutFit)
		{
			Konstante.promenioOutFit = false;
			animacije.PromenioOutFit();
		}
		else if(Konstante.promenioDecorSobe)
		{
			Konstante.promenioDecorSobe = false;
			animacije.PromenioDekorSobe();

		}
		else if(Konstante.posleLevelUp){
			Konstante.posleLevelUp = false;
		}
		else
		{
			animacije.PustiIdle("promenaSobe");
		}
		PaliGasiTutorijal(true);

	}

	void OnDisable()
	{
		if(KontrolaEnergija.ubioIgru)
		{
			#if !UNITY_EDITOR
				return;
			#endif
		}	
			

		trenutnoJeUKuhinji = false;
		stanjeDugmeta.PodesiStanjeDugmeta(false);
		PlayerPrefs.Save();
		if(poceoHrana)
		{
			poceoHrana = false;
			hranaJedna.position = pocetnaPozHrana;
		}
		StopCoroutine("ZvukNaHranu");
		StopCoroutine("IspitajDaLiJeKlik");
		kontrolaZvuka.ZaustaviSveZvuke();

		energije.UgasiSveEfekteKadIzadjeIzKuhinje();
	}

	void Start()
	{
	 	logicKuhinja.GetActiveData();

		Sirina = Screen.width;
	

	}

	void Update()
	{
		if(Konstante.levelUpAktivan)
		{
			if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial) {
				if(Konstante.Chartboost)
				{
					if(GameObject.Find("Komunikacija") != null)
						GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}
			return;
		}
		if(lerpujPogled)
		{
			PozicijaPogledaHranaTanjir = Mathf.Lerp(PozicijaPogledaHranaTanjir, 0f, 0.2f);
			avatarAnim.SetFloat("PozicijaGlaveVodoravno", PozicijaPogledaHranaTanjir/-1.5f);
			avatarAnim.SetFloat("PozicijaGlaveUspravno", -0.5f);
			if(Mathf.Abs(PozicijaPogledaHranaTanjir) < 0.12f)
			{
				lerpujPogled = false;
				animacije.PustiIdle("pratiTanjire");
			}
		}	
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial) {
			if(Konstante.Chartboost)
			{
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
			else
			{
				if(!Konstante.dialogActive && !Konstante.drawerActive)
				{
					Debug.Log("ugasi igricu iz Kuhinje");
					kontrolaProtokaKrozEkrane.UpaliQuitDijalog();
				}
			}
		}


		if(Input.GetMouseButtonDown(0))
		{
			PaliGasiTutorijal(false);
			animacije.UgasiSlushanje();
			PozicijaMisPocetna = Input.mousePosition;

			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			rez3dKamera = RaycastFunct3DCamera(Input.mousePosition);

			AnimacijaDugmeta(rez2dKamera, 0);

			if(rez2dKamera == string.Empty)
			{
				if(rez3dKamera=="GlavaKol")
				{
					PoceoGlava = true;
				}
				else if(rez3dKamera=="GlavaKol")
				{
					PoceoSwipe = true;
				}
				else if(rez3dKamera==string.Empty)
				{
					PoceoSwipePrazno = true;
				}
			}
			else if (rez2dKamera.Contains("Hrana"))
			{
				vremeZaMerenjeKlika = Time.time;
				hranaJedna = GameObject.Find(rez2dKamera).transform;
				pocetnaPozHrana = hranaJedna.position;
				poceoHrana = true;
				PoceoJeHranu();
			}
		}

		if(poceoHrana)
		{

			hranaJedna.position = HudCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));

			Vector2 pozicijaGlave = new Vector2(pozicijaUsta.position.x, pozicijaUsta.position.y);
			Vector3 pozMisWorldSpace = HudCamera.ScreenToWorldPoint(Input.mousePosition);
			Vector2 pozicijaMiasWorld = new Vector2(pozMisWorldSpace.x, pozMisWorldSpace.y);

			float vektorSmerX =pozicijaMiasWorld.x - pozicijaGlave.x;
			float vektorSmerY =pozicijaMiasWorld.y - pozicijaGlave.y;

			razdaljinaOdUsta = Vector2.Distance(pozicijaGlave, pozicijaMiasWorld);


			avatarAnim.SetFloat("PozicijaGlaveVodoravno" ,vektorSmerX/-1.5f);
			avatarAnim.SetFloat("PozicijaGlaveUspravno" ,vektorSmerY/1.5f);

		}
		if(Input.GetMouseButtonUp(0))
		{

			PozicijaMisKrajnja = Input.mousePosition;

			string rez2dKameraKraj        = RaycastFunct2DCamera(Input.mousePosition);
			string rez3dKameraKraj        = RaycastFunct3DCamera(Input.mousePosition);


			if(poceoHrana)
			{
				ZavrshioJeHranu();
				poceoHrana = false;

			}
			else{

				if(rez2dKamera == string.Empty && !Konstante.animacijaLevelUpUToku)
				{
					if(PoceoSwipe)
					{
						ZavrshiSwipe();
					}
					else if(PoceoSwipePrazno)
					{
						ZavrshiSwipePrazno();
					}
					else if(PoceoGlava)	//Gleda dal je udario u glavu
					{
						Glava();
					}
					else if(rez3dKamera == rez3dKameraKraj)
					{
						KlikNa3DObjekat(rez3dKameraKraj);
					}
				}
				else if(rez2dKamera == rez2dKameraKraj)
				{
					KlikNa2DObjekat(rez2dKameraKraj);
				}
			}
			AnimacijaDugmeta(rez2dKamera, 1);

		}
	}


	bool ProveriDaLiHoceiMozeDaJede()
	{

		if(energije.VratiEnergijuKuhinja() >= 100 && !hranaJedna.name.Contains("HranaPotions"))
		{
			Debug.Log("ProveriDaLiHoceiMozeDaJede: false1");
			return false;
		}
		if(energije.VratiEnergijuKupatilo() <= 5 && !hranaJedna.name.Contains("HranaPotions"))
		{
			Debug.Log("ProveriDaLiHoceiMozeDaJede: false2");
			return false;
		}
		Debug.Log("ProveriDaLiHoceiMozeDaJede: true");
		return true;
	}

	void ZavrshiSwipePrazno()
	{
		PoceoSwipePrazno = false;
		PozicijaMisKrajnja = Input.mousePosition;
		if(IspitivanjeSvajpa())
		{
			if(PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina/5f)
			{
			}
			else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -Sirina / 5f)
			{
			}
		}

		
	}

	void PoceoJeHranu()
	{
		animacije.ZaustaviCekanje(0);
		animacije.PodigaoHranu();
		if(Konstante.pishkiMuSe && !hranaJedna.name.Contains("HranaPotions"))
				animacije.KadNeZeliNestoDaRadi();
		else{
			if(ProveriDaLiHoceiMozeDaJede())
			{
				avatarAnim.SetInteger("BrojAnimacije", 500);
			}
			else
			{
				kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija(131, 0.2f);
				avatarAnim.SetInteger("BrojAnimacije", 400);
			}
		}
		hranaJedna = GameObject.Find(rez2dKamera).transform;
		kontrolaHrane.AktivirajSenku(hranaJedna.gameObject, false);
		pocetnaPozHrana = hranaJedna.position;
	}

	void ZavrshioJeHranu()
	{


		if(razdaljinaOdUsta < .95f && ProveriDaLiHoceiMozeDaJede())
		{
			if(hranaJedna.name.Contains("HranaPotions"))
			{
				PojeoHranuSaImenom(hranaJedna.name);
				hranaJedna.position = pocetnaPozHrana;
				animacije.JedeKrace();
				Debug.Log("PojeoJeHranu generishi drugu ako ima");
				hranaJedna.gameObject.SetActive(false);
				kontrolaHrane.PojeoHranu(hranaJedna.name);
			}
			else
			{
				if(energije.VratiEnergijuKuhinja() < 100 && energije.VratiEnergijuKupatilo() > 5)
				{
					PojeoHranuSaImenom(hranaJedna.name);
					hranaJedna.position = pocetnaPozHrana;
					animacije.JedeKrace();
					Debug.Log("PojeoJeHranu generishi drugu ako ima " +pocetnaPozHrana);

					efekatHrana.SetActive(true);
					efekatHrana.transform.position = pocetnaPozHrana;
					hranaJedna.gameObject.SetActive(false);
					kontrolaHrane.PojeoHranu(hranaJedna.name);
					energije.SmanjiEnergijuKupatilo(16);
					energije.SmanjiEnergijuCistoceZuba(8);
					energije.SmanjiEnergijuCistoce(8);

				}
				else
				{
					Debug.Log("nije gladan");
				}
			}

		}
		else
		{
			animacije.PrekinuoHranu();
			hranaJedna.position = pocetnaPozHrana;
			kontrolaHrane.AktivirajSenku(hranaJedna.gameObject, true);
			Debug.Log("NijePojeoHranu");
		}
		neceDaJede = false;
	}

	void PojeoHranuSaImenom(string ime)
	{
		Debug.Log("PojeoHranuSaImenom " + ime);
		if(ime.Contains("HranaDrinks") || ime.Contains("HranaFast") || 
			ime.Contains("HranaFruits") || ime.Contains("HranaMeals") ||
			ime.Contains("HranaSweet")||ime.Contains("HranaVeggies"))
		{
			int idFoodStore = 0;
			int idFood = 0;
			if(ime.Contains("HranaDrinks"))
			{
				idFoodStore = 0;
				idFood = int.Parse(ime.Substring(11));
			}
			else if(ime.Contains("HranaFast"))
			{
				idFoodStore = 1;
				idFood = int.Parse(ime.Substring(9));
			}
			else if(ime.Contains("HranaFruits"))
			{
				idFoodStore = 2;
				idFood = int.Parse(ime.Substring(11));
			}
			else if(ime.Contains("HranaMeals"))
			{
				idFoodStore = 3;
				idFood = int.Parse(ime.Substring(10));
			}
			else if(ime.Contains("HranaSweet"))
			{
				idFoodStore = 4;
				idFood = int.Parse(ime.Substring(10));
			}
			else if(ime.Contains("HranaVeggies"))
			{
				idFoodStore = 5;
				idFood = int.Parse(ime.Substring(12));
			}
			energije.DodajEnergijuKuhinja(frizideri.VratiEnergijuTrenutneHrane(idFoodStore, idFood));
		}
		else if(ime == "HranaPotions0")
		{
			if(MisijeGlavnaKontrola.kontrolaMisija != null)
			{
				MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission29_Use_each_potion_once, 1, 0);
			}

			kontrolaZvuka.PustiZvukInterface(194);
			energije.PopioPotionHungry();
		}
		else if(ime == "HranaPotions1") //Baby
		{
			if(MisijeGlavnaKontrola.kontrolaMisija != null)
			{
				MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission29_Use_each_potion_once, 1, 1);
			}
			Debug.Log("Popio baby potion");
			SmanjiModelNaBaby();
		}
		else if(ime == "HranaPotions2") //Adult
		{
			PovecajModelnaAdult();
			if(MisijeGlavnaKontrola.kontrolaMisija != null)
			{
				MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission29_Use_each_potion_once, 1, 2);
			}
			Debug.Log("Popio adult potion");
		}
	
		if(Konstante.ImaNet)
		{
		}

	}

	void SmanjiModelNaBaby()
	{
		int sadasnjaVelicina = PlayerPrefs.GetInt("velicinaModela", 1);
		PlayerPrefs.SetInt("velicinaModela", 1);	//Da nebi mogao klikom da promenis velicinu, popila poison
		PlayerPrefs.SetInt("prethodnoSmanjenaNaLevel", Konstante.level);

		// efekat
		energije.PopioPotionBaby();
		kontrolaZvuka.PustiZvukInterface(192);
		podModela.LerpujVelicinuModela(sadasnjaVelicina);
		PodesiPozicijuUsta();
	}

	IEnumerator UcitajScenuZaDedu()
	{
		yield return new WaitForSeconds(2.3f);
	}

	void PovecajModelnaAdult()
	{
		int sadasnjaVelicina = PlayerPrefs.GetInt("velicinaModela", 1);
		PlayerPrefs.SetInt("velicinaModela", 6);	//Da nebi mogao klikom da promenis velicinu, popila poison
		PlayerPrefs.SetInt("prethodnoSmanjenaNaLevel", Konstante.level);

		//efekat
		energije.PopioPotionAdult();
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(191);
		podModela.LerpujVelicinuModela(sadasnjaVelicina);
		PlayerPrefs.SetString("PopioJednomAdult", "ssss");
		PodesiPozicijuUsta();

	}

	void KlikNa3DObjekat(string imeObjekta)
	{
		Debug.Log("Kuhinja Soba klika na : " + imeObjekta);
		if (imeObjekta == "GlavaKol")
		{
			animacije.SamoUdaracUGlavu();
		}
		else if (imeObjekta.Contains("Frizider"))
		{
			Debug.Log("Pusti neki zvuk za frizider");
		}
		else if(imeObjekta.Contains("Komoda"))
		{
			Debug.Log("Pusti neki zvuk za komodicu");
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{

		if(imeObjekta.Contains("Strelica"))
		{
			kontrolaZvuka.PustiZvukInterface(3);
		}
		if (imeObjekta == "DnevnaSobaDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSobuDnevnu();
			kontrolaZvuka.PustiZvukInterface(0);
		}
		else if (imeObjekta == "KuhinjaSobaDugme")
		{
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
		else if (imeObjekta == "ScreenshotDugme")
		{
			if(MisijeGlavnaKontrola.kontrolaMisija != null)
			{
				MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission61_Take_a_picture_of_your_pet_in_every_room, 1, 1);
			}
			kontrolaZvuka.PustiZvukInterface(1);
			screenShootKontroler.Slikaj();
					

		}
		else if (imeObjekta == "SlikajSeDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSlikanjeKameromSobu();
		}

		else if (imeObjekta == "CoinsHolderDugme")
		{ 
			kontrolaProtokaKrozEkrane.UpaliShopZaCoins();
		}
		else if (imeObjekta == "DiamondsHolderDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliShopZaDijamante();
		}
		else if (imeObjekta == "SettingsDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliLevelInfo();
		}
		else if (imeObjekta == "DressUpDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliDressUpSobu();
		}
		else if (imeObjekta == "DecorDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliDecorSobuKuhinju();
		}
		else if (imeObjekta == "WatchVideosDugme")
		{
			animacije.UgasiSlushanje();
		}
		else if (imeObjekta == "FreeShopDugme")
		{ 
			kontrolaProtokaKrozEkrane.UpaliShopZaDijamante();
		}
		else if (imeObjekta == "RecordVideosDugme")
		{
			animacije.UgasiSlushanje();

			animacije.PustiIdle("everyPlayRecord");
		}
		else if (imeObjekta == "FriziderDugme")
		{
			friziderDugme.GetComponent<Animator>().SetBool("treperiDugme", false);
			frizideri.PodesiPrviEkran(0);
			kontrolaProtokaKrozEkrane.UpaliFrizider();
		}
		else if(imeObjekta == "StrelicaLevoDugme")
		{
			PomeriLevo();
		}
		else if(imeObjekta == "StrelicaDesnoDugme")
		{
			PomeriDesno();
		}
		else if (imeObjekta == "DiscountDugme")
		{
			kontrolaProtokaKrozEkrane.UpaliSpecialOffer();
		}
		else if (imeObjekta =="OptionsDugme")
		{
			kontrolaProtokaKrozEkrane.UgasiSveBubblove();
			kontrolaProtokaKrozEkrane.UgasiSveBubbloveZaSpavacu();
			if(GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>().getOptionsButtonState())
			{
				GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>().OtvoriZatvoriOptionsDugme(false);
			}
			else
			{
				GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>().OtvoriZatvoriOptionsDugme(true);
			}
		}
		else if (imeObjekta == "GalleryDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			screenShootKontroler.Galerija();
		}
		else if(imeObjekta == "PranjeZubaDugme")
		{
			Debug.Log("Otvara pranje zuba sobu");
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
		else if(imeObjekta == "MisijeDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliMisijeEkran();
		}
		else if (imeObjekta == "FacebookEkranDugme")
		{
			kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtokaKrozEkrane.UpaliFacebookEkran();
		}
		else if(imeObjekta == "MisijeNotifikacija")
		{
			kontrolaProtokaKrozEkrane.UpaliMisijeEkran();
		}
		else if (imeObjekta.Contains("Prazno"))
		{
			frizideri.PodesiPrviEkran(0);
			kontrolaProtokaKrozEkrane.UpaliFrizider();
		}

		else if(imeObjekta == "emmaDugme")
		{
			OtvoriExternuIgru("com.mycatemma.virtualpet", "prazno");
		}
		else if(imeObjekta == "dog2Dugme")
		{
			OtvoriExternuIgru("com.galnelin.mytalkingdog2", "prazno");
		}
		else if(imeObjekta == "mashaDugme")
		{
			OtvoriExternuIgru("com.emmathegardener.flowergardengames", "prazno");
		}
		else if(imeObjekta == "ladyDogDugme")
		{
			OtvoriExternuIgru("com.kimmysuperstarcat.virtualpet", "prazno");
		}
		else if(imeObjekta == "closeBubbleDugme")
		{
			kontrolaProtokaKrozEkrane.UgasiSveBubblove();
			kontrolaProtokaKrozEkrane.UgasiSveBubbloveZaSpavacu();

		}
	}

	void OtvoriExternuIgru(string arg, string linkIOS){
		if(GameObject.Find("Komunikacija") != null)
		{
			if(GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(arg))
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OpenExtern(arg);

			}
			else{
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg);
			}
		}
		else
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg);

		}
	}

	void PomeriLevo()
	{
		for (int i = 0; i < tanjiriAnim.Length; i++)
		{
			tanjiriAnim[i].SetTrigger("idiLevo");
		}
		kontrolaHrane.StrelicaLevo();
		PozicijaPogledaHranaTanjir = -7f;
		if(Konstante.smorenJe || Konstante.gladanJe || Konstante.umoranJe)
		{
			avatarAnim.SetInteger("BrojAnimacije", 300);	
		}
		else
		{
			avatarAnim.SetInteger("BrojAnimacije", 200);	
		}
		lerpujPogled = true;
	}

	void PomeriDesno()
	{
		for (int i = 0; i < tanjiriAnim.Length; i++)
		{
			tanjiriAnim[i].SetTrigger("idiDesno");
		}
		kontrolaHrane.StrelicaDesno();
		PozicijaPogledaHranaTanjir = 7f;
		if(Konstante.smorenJe || Konstante.gladanJe || Konstante.umoranJe)
		{
			avatarAnim.SetInteger("BrojAnimacije", 300);	
		}
		else
		{
			avatarAnim.SetInteger("BrojAnimacije", 200);	
		}
		lerpujPogled = true;
	}


	public void Glava()
	{


		if(!IspitivanjeSvajpa())
		{
			animacije.KlikNaGlavu();

		}
		else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina / 5f)
		{
			animacije.KlikNaGlavu();
		}
		else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -Sirina / 5f)
		{
			animacije.KlikNaGlavu();
		}

		PoceoGlava = false;

	}

	  
	public void ZavrshiSwipe()
	{
		PozicijaMisKrajnja = Input.mousePosition;
		PoceoSwipe = false;
		if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina / 5f)
		{

			if(rez3dKamera == "GlavaKol")
			{
				animacije.KlikNaGlavu();
			}
			else{
				Debug.Log("Animacija:SwipeLevo");
			}

		}
		else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -Sirina / 5f)
		{

			if(rez3dKamera == "GlavaKol")
			{
				animacije.KlikNaGlavu();
			}
			else
			{
				Debug.Log("Animacija:SwipeDesno");
			}
		}
		else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y > Sirina / 5f)
		{
			Debug.Log("SWIPE DOLE");
		}
		else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y < -Sirina / 5f)
		{
			Debug.Log("SWIPE GORE");
		}
	}

	void AnimacijaDugmeta(string arg, int on)
	{
		if(on==0)
		{
			pom = arg;
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
			}
		}
		else
		{
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
			}
		}
	}



	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30))
		{
			//udario u nesto i vracam ime
			return hit.transform.name;
		}
		return string.Empty;
	}

	string RaycastFunct3DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = MainCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30))
		{
			//udario u nesto i vracam ime
			return hit.transform.name;
		}
		return string.Empty;
	}



	bool IspitivanjeSvajpa()
	{
		if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina / 5f)
		{
			return true;
		}
		else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -Sirina / 5f)
		{
			return true;
		}
		else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y > Sirina / 5f)
		{
			return true;
		}
		else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y < -Sirina / 5f)
		{
			return true;
		}
		return false;
	}

	void PaliGasiTutorijal(bool arg)
	{
		if(arg)
		{
			if(Konstante.gladanJe && kontrolaHrane.VratiBrojHrana() < 1)
			{
				rukaZaHranu.SetActive(arg);
			}
		}
		else
		{
			rukaZaHranu.SetActive(arg);

		}
	}
}
