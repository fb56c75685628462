/*
 * Controls the bathing scene. On enable it resets state, records where the soap and shower start,
 * marks the character dirty if cleanliness energy is below 10, and starts the hand-hint schedule.
 * In Update, pressing "Sapunce" drags the soap, which spawns foam under drzacPene while inside a
 * screen area. Pressing "TUSSS" drags the shower with water on. A held press on empty space makes
 * the head follow the finger. Releasing puts the tools back, marks the character soaped if foam
 * exists, and finishes the wash when a rinse ends with no foam left. Dirty characters earn coins
 * once for soaping and once for rinsing. OnDisable destroys the foam and restores the tool poses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

public class TusiranjeSoba : MonoBehaviour {
		
	public DressCharacter dressCharacter;
	/// <summary>
	/// When set, soaping needs more than 35 foam pieces instead of 20 before coins are paid.
	/// </summary>
	public bool velikoKuceTusiranje = false;

	public Camera HudCamera, MainCamera;
	public PodesavanjeModela podModel;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public KontrolaAnimacija animacije;
	public KontrolaEnergija energije;
	public KontrolaZvuka kontrolaZvuka;
	public ScreenShotKontroler screenShootKontroler;
	public Transform SapunCeoTransform;
	public GameObject[] penaPrefab;
	public GameObject vodaTus;
	[SerializeField]
	public Transform drzacPene;
	public Transform TusCeoTransform;
	string rez2dKamera, rez3dKamera;
	
	/// <summary>
	/// drziPristisnuto is true while a press on empty space, made before soaping, is held.
	/// </summary>
	bool drziPristisnuto = false, OnemoguciKlik;
	bool PoceoSapun=false;
	bool PoceoTus=false;
	/// <summary>
	/// True while the soap is outside the foam area. It selects the soap's tilt and is cleared when
	/// foam spawns.
	/// </summary>
	bool SundjerVan;
	Vector3 PozicijaMisPocetna, PozicijaMisKrajnja, PozicijaKlika;
	Vector3 pocetnaPozSapun;
	Vector3 pocetnaPozTus;
	/// <summary>
	/// Set when the soap is released with at least one foam piece present. Cleared when a rinse
	/// ends with zero pieces left.
	/// </summary>
	bool nasapunjan = false;
	float Sirina;
	Quaternion pocetRot;
	float brzinaKretanja;
	bool prekoGranice = false;
	public DecorKupatilo logicKupatilo;
	bool prljavJe;
	int brojac;
	/// <summary>
	/// The foam area is x in (-4.5, 4.5) and y in (-22, -3.5), in soap world position.
	/// </summary>
	float maxVisinaPena = -3.5f;
	float minVisinaPena = -22;
	float granica = 0.5f;
	bool dodatiNovcicZaTusiranje;
	bool pratiGlavom;
	public Transform pozicijaUsta;
	bool dodajNovciceZaSapun;
	public GameObject novcicEfekat;
	public CoinsKontroler kontrolaNovcica;
	public GameObject Hand1;
	public GameObject Hand2;
	/// <summary>
	/// Once true, ActivateHand shows nothing until the next OnEnable.
	/// </summary>
	private bool washed = false;
	private bool activateHand = false;
	private float timeStep = 5f;
	private string pom = string.Empty;
	
	public bool VratiDaLiJensapunjan()
	{
		return nasapunjan;
	}

	private void PodigniModelZaTushiranje()
	{
		podModel.PodesiModelIznadTushiranje();
	}

	private void PodesiModel()
	{
		podModel.PodesiModelTusiranje();
	}

	void OnEnable () {
		novcicEfekat.SetActive(false);
		dressCharacter.DisableAllEllementsForShower();
		washed = false;
		DeactivateHands();
		StartCoroutine("ScheduleHandActivation");
		dodatiNovcicZaTusiranje = false;
		dodajNovciceZaSapun = false;
		PoceoSapun=false;
		PoceoTus=false;
		vodaTus.SetActive(false);
		nasapunjan = false;
		SundjerVan = false;
		RenderSettings.ambientLight = new Color(1f, 1f, 1f);
		
		logicKupatilo.GetActiveData();

		PodesiModel();

		// Start poses are captured after PodesiModel, so OnDisable and release restore them.
		pocetnaPozSapun = SapunCeoTransform.position;
		pocetRot = SapunCeoTransform.rotation;

		pocetnaPozTus = TusCeoTransform.position;

		animacije.PustiIdle("tusiranjeSoba");

		// Example: energy 9 makes prljavJe true and allows coin rewards; energy 10 allows none.
		if(energije.VratiEnergijuCistoce() < 10)
		{
			prljavJe = true;	
		}else
		{
			prljavJe = false;
		}

	}
	
	private void OnDisable()
	{
		dressCharacter.GetActiveData();

		if(drzacPene != null)
		{
			if(drzacPene.childCount > 0)
			{
				// Destroy is deferred to the end of the frame, so childCount and the child indexes
				// stay stable during this loop.
				for(int i = 0; i < drzacPene.childCount;i++)
				{
					if(drzacPene.GetChild(i) != null)
					{
						Destroy(drzacPene.GetChild(i).gameObject);
					}
				}
			}
		}
		else
		{
			nasapunjan = false;
		}
		
		if(SapunCeoTransform != null)
		{
			SapunCeoTransform.position = pocetnaPozSapun;
			SapunCeoTransform.rotation = pocetRot;
		}
		
		if(TusCeoTransform != null)
		{
			TusCeoTransform.position = pocetnaPozTus;
		}

	}
	
	void Start () {
		Sirina = Screen.width;
	}
	
	// Update is called once per frame

	void Update ()
	{
		if(PoceoSapun)
		{

			Vector3 trenutna = SapunCeoTransform.position;

			// The soap follows the cursor, projected at a fixed depth from Camera.main, with z
			// pinned.
			Vector3 destination = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 86.38271f));

			float pozicijaX = destination.x;

			float pozicijaY = destination.y;

			SapunCeoTransform.position = new Vector3(pozicijaX,pozicijaY, 66.29999f);

			// One tilt is used outside the foam area; inside it, the tilt depends on which side of
			// x = 1 the soap is. Lerp at 0.1 per frame eases toward it.
			Quaternion azuriraniQ = Quaternion.Euler(90f, 45f, 0f);

			if(SundjerVan)
			{
				azuriraniQ = Quaternion.Euler(348.6f, 191.2015f, 90.00001f);
			}else
			{
				
				if(SapunCeoTransform.position.x < 1f)
				{
					azuriraniQ = Quaternion.Euler(349.7001f, 199.9f, 102.6f);
				}else
				{
					azuriraniQ = Quaternion.Euler(341.4028f, 149.5203f, 98.85759f);
				}


			}

			SapunCeoTransform.rotation = Quaternion.Lerp(SapunCeoTransform.rotation,azuriraniQ, 0.1f);

			// Distance per second scaled by 0.05. Only its sign is used, meaning the soap moved
			// this frame.
			brzinaKretanja = 0.05f * (Vector3.Distance(SapunCeoTransform.position , trenutna))/Time.deltaTime;

			if(SapunCeoTransform.position.x > -4.5f)
			{
				if(SapunCeoTransform.position.x < 4.5f)
				{
					if(SapunCeoTransform.position.y > minVisinaPena)
					{
						if(SapunCeoTransform.position.y < maxVisinaPena)
						{
							// Counts frames inside the area. Every 10th frame with movement spawns
							// one piece, up to 100. At 60 fps that is at most 6 per second.
							// Random.Range(0,4) picks an index from 0 to 3, so penaPrefab needs at
							// least four entries.
							brojac++;
							if(brojac % 10 == 0)
							{
								if(brzinaKretanja > 0)
								{
									if(drzacPene.childCount < 100)
									{
										SundjerVan = false;
										GameObject novaPena;
										int indeksPene = UnityEngine.Random.Range(0,4);

										novaPena = (GameObject)Instantiate(penaPrefab[indeksPene], new Vector3(SapunCeoTransform.position.x,SapunCeoTransform.position.y, drzacPene.position.z), azuriraniQ);
										
										novaPena.transform.parent = drzacPene;
										
										// Each piece sits 8 units below the soap, at the holder's
										// depth.
										novaPena.transform.position = new Vector3(novaPena.transform.position.x, novaPena.transform.position.y - 8f, drzacPene.transform.position.z);

										float velicinaTrokutica = UnityEngine.Random.Range(3.5f, 4.5f);
										
										novaPena.transform.GetChild(0).localScale = new Vector3(velicinaTrokutica, velicinaTrokutica, velicinaTrokutica);

										kontrolaZvuka.PustiLoop(29);
									}
								}

							}
						}else
						{
							SundjerVan = true;
							kontrolaZvuka.ZaustaviJedanZvuk(29);
						}
					}else
					{
						SundjerVan = true;
						kontrolaZvuka.ZaustaviJedanZvuk(29);
					}
				}else
				{
					SundjerVan = true;
					kontrolaZvuka.ZaustaviJedanZvuk(29);
				}
			}else
			{
				SundjerVan = true;
				kontrolaZvuka.ZaustaviJedanZvuk(29);
			}


		}else if(PoceoTus)
		{
			// The shower follows the cursor, clamped to x in [-6, 6] and y in [-3, 3].
			Vector3 destination = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 124.9336f));

			float pozicijaX = destination.x;
			pozicijaX = Mathf.Clamp(pozicijaX, -6f,6f);

			float pozicijaY = destination.y;
			pozicijaY = Mathf.Clamp(pozicijaY, -3f,3f);

			TusCeoTransform.position = new Vector3(pozicijaX,pozicijaY, 108.3f);
		}

		if (Input.GetKeyUp (KeyCode.Escape) && !Konstante.prikazanNativeInterstitial) {
			if(Konstante.Chartboost)
			{
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}else
			{
				// If the share screen is active, Escape closes it; otherwise it leaves for the
				// bathroom room.
				if(GameObject.Find("7ShareSlikeEkran") != null && GameObject.Find("7ShareSlikeEkran").activeInHierarchy)
				{
					if(GameObject.Find("TakeScreenShotDrugeScene") != null)
					{
						GameObject.Find("TakeScreenShotDrugeScene").SendMessage("UgasiShareEkran","dsds");
					}
				}else
				{
					UpaliKupatiloSobu();
				}
			}
		}


		if (Input.GetMouseButtonDown(0)&& !OnemoguciKlik) {
			
			// Any press hides the hands and stops the schedule; release restarts it.
			DeactivateHandAndStopSchedule();

			PozicijaMisPocetna =Input.mousePosition;

			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			rez3dKamera = RaycastFunct3DCamera(Input.mousePosition);

			// saznaj sto je u hit 
			if (rez2dKamera == string.Empty) {

				if (rez3dKamera == "Sapunce")
				{
					pocetnaPozSapun = SapunCeoTransform.position;
					pocetRot = SapunCeoTransform.rotation;

					kontrolaZvuka.ZaustaviSveZvuke();
					PoceoSapun = true;
					
					PoceoSapunF();
				}else if(rez3dKamera == "TUSSS")
				{
					pocetnaPozTus = TusCeoTransform.position;

					kontrolaZvuka.ZaustaviSveZvuke();

					PoceoTus = true;
					
					PodigniModelZaTushiranje();
					PranjeKrece();
					vodaTus.SetActive(true);

					kontrolaZvuka.PustiLoop(30);
					
					
				}else if (rez3dKamera == string.Empty && !nasapunjan) {
					StartCoroutine("CekajPaPokreniPratiGlavom");
					drziPristisnuto = true;
				}

				
			}else {
				AnimacijaDugmeta(rez2dKamera,0);
			}
			
		} else if (Input.GetMouseButtonUp(0) && !OnemoguciKlik) {

			StartCoroutine("ScheduleHandActivation");
			PozicijaMisKrajnja =Input.mousePosition;

			string rezZaPustanje2D = RaycastFunct2DCamera(Input.mousePosition);
			string rezZaPustanje3D = RaycastFunct3DCamera(Input.mousePosition);

			if(drziPristisnuto)
			{
				drziPristisnuto = false;
			}
			
			// saznaj sto je u hit 
			if (rez2dKamera == string.Empty) {

				if(PoceoSapun)
				{
					PoceoSapun = false;
					SapunCeoTransform.position = pocetnaPozSapun;
					SapunCeoTransform.rotation = pocetRot;
					if(drzacPene.childCount > 0)
					{
						nasapunjan = true;
					}

					kontrolaZvuka.ZaustaviJedanZvuk(29);

					CancelInvoke("ProveriSapunZa4Sek");

					animacije.ResetujIdleBrojace();
					animacije.PustiIdle("Zavrsio Sapun");
				}else if(PoceoTus)
				{
					
					PoceoTus = false;
					
					PodesiModel();
					TusCeoTransform.position = pocetnaPozTus;
					vodaTus.SetActive(false);

					kontrolaZvuka.ZaustaviJedanZvuk(30);

					// A rinse counts as finished only if the character was soaped and no foam is
					// left; otherwise it is treated as an interruption.
					if(drzacPene.childCount <= 0 && nasapunjan)
					{
						
						nasapunjan = false;
						
						PranjeOpran();
					}else
					{
						
						PranjeStao();
					}
					
					
				}else if(pratiGlavom)
				{
					Debug.Log("kraj pratiGlavom");
					pratiGlavom = false;
					animacije.PustiIdle("PratioGlavom");
				}else if(rez3dKamera == rezZaPustanje3D)//ovaj else if je zadnji
				{
					Debug.Log("Poziva klik na 3d objekat");
					KlikNa3DObjekat(rezZaPustanje3D);
				}
				
				
			}else {
				
				if (rez2dKamera == rezZaPustanje2D)
				{
					KlikNa2DObjekat(rezZaPustanje2D);
				}
				
				AnimacijaDugmeta(rez2dKamera,1);
			}
		}

		//hendlovanje drzanja na jednom mestu
		if(drziPristisnuto)
		{
			Vector2 pozUsta = new Vector2(pozicijaUsta.position.x,pozicijaUsta.position.y);
			
			Vector3 pomVect =  HudCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x - 0.0f, Input.mousePosition.y - 0.0f, 117.5f));
			
			Vector2 pozMis = new Vector2(pomVect.x, pomVect.y);
			Debug.Log("pozUsta : " + pozUsta.x.ToString());
			Debug.Log("pozMis : " + pozMis.x.ToString());
			
			float nx = pozMis.x - pozUsta.x;
			float ny = pozMis.y - pozUsta.y;
			
			Debug.Log("X: " + nx);
			Debug.Log("Y: " + ny);
			
			
			animacije.PratiPrstVod(nx/1.5f);
			animacije.PratiPrstUsp(ny/1.5f);

		}else if(PoceoTus)
		{
			// Pays the rinse reward once per enable, when all foam is gone after soaping a dirty
			// character.
			if(drzacPene.childCount <= 0 && prljavJe && nasapunjan && !dodatiNovcicZaTusiranje)
			{
				
				dodatiNovcicZaTusiranje = true;
				DodajNovcice();
				
			}
		}else if(PoceoSapun)
		{
			if(velikoKuceTusiranje)
			{
				if(drzacPene.childCount > 35 && prljavJe && !dodajNovciceZaSapun)
				{
					
					dodajNovciceZaSapun = true;
					DodajNovcice();
					
				}
			}else
			{
				if(drzacPene.childCount > 20 && prljavJe && !dodajNovciceZaSapun)
				{
					
					dodajNovciceZaSapun = true;
					DodajNovcice();
					
				}
			}

		}
		
	}//update
	
	/// <summary>
	/// A head click reacts only when no foam remains and Konstante.zabranaKlika is false.
	/// </summary>
	void KlikNa3DObjekat(string imeObjekta) {

		if (!Konstante.zabranaKlika)
		{
			if (imeObjekta == "GlavaColider" && drzacPene.childCount == 0)
			{
				Debug.Log("Poziva KlikNaGlavu");
				animacije.KlikNaGlavu();
			}
		}
		
		
	}//klik na 3D
	
	/// <summary>
	/// Klik2dObjekat
	/// u ovoj funkciji kontrolise se sve funkcionalnosti koje se dobijaju klikom na 2d objekat.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta) {
		
		if(imeObjekta == "CloseDuggme")
		{
			
			UpaliKupatiloSobu();
			
			
		}else if (imeObjekta == "ScreenshotDugme")
		{
			animacije.PustiIdle(string.Empty);
			kontrolaZvuka.PustiZvukInterface(1);
			screenShootKontroler.Slikaj();
		}
		else if (imeObjekta == "DiamondsHolderDugme")
		{
			animacije.PustiIdle(string.Empty);
			kontrolaZvuka.PustiZvukInterface(1);
			kontrolaProtoka.UpaliShopZaDijamante();
		}else if(imeObjekta == "CoinsHolderDugme")
		{
			animacije.PustiIdle(string.Empty);
			kontrolaZvuka.PustiZvukInterface(1);
			kontrolaProtoka.UpaliShopZaCoins();
		}
	}//klik na 2d...


	void PoceoSapunF()
	{
		animacije.TrljaSapunom();
	}

	void PranjeKrece()
	{
		animacije.TusiraSe();
		energije.KrecePranje();
	}

	void PranjeStao()
	{
		animacije.PrekinuoTusiranjeIliSapunjanje();
	}

	void PranjeOpran()
	{

		if(GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("SkiniSminkuSkroz");
		}


		animacije.KadSeOkupa();
		energije.Opran();
		washed = true;
		DeactivateHands();
	}

	/// <summary>
	/// Adds 10 coins and shows the effect, which is hidden again only in OnEnable.
	/// </summary>
	void DodajNovcice()
	{
		novcicEfekat.SetActive(true);
		kontrolaNovcica.PovecajBrojKoina(10);
	
	}

	void UpaliKupatiloSobu()
	{
		if(GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().Reklame("shower_room");
		}
		kontrolaZvuka.ZaustaviSveZvuke();
		kontrolaZvuka.PustiZvukInterface(0);
		kontrolaProtoka.UpaliSobuKupatilo();
	}

	/// <summary>
	/// Shows Hand2 when the shower is active and the character is soaped, otherwise Hand1; after
	/// washing it shows neither.
	/// </summary>
	void ActivateHand()
	{
		if(!washed)
		{
			if(TusCeoTransform.gameObject.activeInHierarchy && nasapunjan)
			{
				ActivateHand2();
			}else
			{
				ActivateHand1();
			}
		}
	}
	void DeactivateHands()
	{
		Hand1.SetActive(false);
		Hand2.SetActive(false);
	}
	void ActivateHand1()
	{
		Hand1.SetActive(true);
	}
	void ActivateHand2()
	{
		Hand2.SetActive(true);
	}

	/// <summary>
	/// Timeline: show at 5 s, hide at 12 s, show at 23 s, hide at 30 s, and so on. It is started by
	/// name so StopCoroutine by name can end it.
	/// </summary>
	IEnumerator ScheduleHandActivation()
	{
		timeStep = 5;
		yield return new WaitForSeconds(timeStep);
		timeStep = 11;
		ActivateHand();
		while(true)
		{
			yield return new WaitForSeconds(7);
			DeactivateHands();
			yield return new WaitForSeconds(timeStep);
			ActivateHand();
		}
	}
	void DeactivateHandAndStopSchedule()
	{
		DeactivateHands();
		StopCoroutine("ScheduleHandActivation");
	}

	void AnimacijaDugmeta(string arg, Int32 on)
	{
		if(on == 0)
		{
			pom = arg;
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
				}
			}

		}else
		{
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
				}
			}
			
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		
		RaycastHit hit;
		
		
		Ray ray = (HudCamera).ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (ray, out hit, 30)){	
			return hit.transform.name;
		}else{
			return string.Empty;
		}

	}
	
	/// <summary>
	/// Unlike the HUD ray, this ray from MainCamera has no distance limit.
	/// </summary>
	string RaycastFunct3DCamera(Vector3 tach)
	{
		RaycastHit hit;

		Ray ray = (MainCamera).ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (ray, out hit)){	
			return hit.transform.name;
		}else{
			return string.Empty;
		}
	}

	/// <summary>
	/// After 0.3 s, if the press is still held, head-following starts. The animation argument
	/// depends on which flag is set, with gladanJe checked first.
	/// </summary>
	IEnumerator CekajPaPokreniPratiGlavom()
	{
		yield return new WaitForSeconds(0.3f);

		if(drziPristisnuto)
		{
			pratiGlavom =true;
			animacije.ZaustaviCekanje(0);
			
			if(Konstante.gladanJe)
			{
				animacije.PustiAnimZaPracenjePrstom(400);
			}else if(Konstante.smorenJe)
			{
				animacije.PustiAnimZaPracenjePrstom(300);
			}else
			{
				animacije.PustiAnimZaPracenjePrstom(200);
			}
			Debug.Log("Drzi Pritisnuto na Prazno");
		}



	}


}
