using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using System.Collections.Generic;

/// <summary>
/// Full-screen native ad overlay. While it is active, game time is frozen, sound is muted and the
/// banner is hidden. Disabling the object is the only way out, and OnDisable undoes all of it.
/// </summary>
public class NativeInterstitialController : MonoBehaviour {


	public Camera HudCamera;
	string rez2dKamera;

	[Header ("NativeObjectsDijalog1")]
	public Image slikaNative;
	public Image slikaBigNative;
	public Text callToActionTXT;
	public Text titleTXT;
	public Text descriptionTXT;
	public GameObject closeDugme;//x dugme koje zatvara dijalog, potrebno je za google unity implementaciju
	public GameObject ctaButton;//Dugme koje prima eventove od google-a, potrebno je da bude odredjene velicine kako bi se namestila slika u njemu kroz script, u zavisnosti od formuta koju slika pusta(vertikalni ili horizontalni)
	public GameObject adChoiceButton;
	[Header ("NativeObjectsDijalog2")]
	public Image slikaNative2;
	public Image slikaBigNative2;
	public Text callToActionTXTd2;
	public Text titleTXTd2;
	public Text descriptionTXTd2;
	public GameObject closeDugmed2;//x dugme koje zatvara dijalog, potrebno je za google unity implementaciju
	public GameObject ctaButton2;//Dugme koje prima eventove od google-a, potrebno je da bude odredjene velicine kako bi se namestila slika u njemu kroz script, u zavisnosti od formuta koju slika pusta(vertikalni ili horizontalni)
	public GameObject adChoiceButton2;
	/// <summary>
	/// Index 0 must be the dialog layout and index 1 the fullscreen layout. PodesiDijalog1/2 and
	/// UgasiDijaloge address them by those fixed indexes.
	/// </summary>
	public GameObject[] dijalozi;//niz dijaloga, 0 je dijalog1, 1 je dijalog2, neophodno je da se biraju redom
	/// <summary>
	/// 1 means dialog 1 was shown. OnDisable treats any other value as dialog 2 and reloads that
	/// ad.
	/// </summary>
	int prikazanDijalog;
	bool vratiZvuk;
	float prethodniVolume;
	Komunikacija kom;
	public NativeInterstitialData dijalogData1;
	public NativeInterstitialData dijalogData2;
	/// <summary>
	/// Only the width/height ratio of the frame matters for fitting. With 923x512 the ratio is
	/// about 1.80.
	/// </summary>
	[SerializeField]
	private float visinaBigImage = 512;//ovde se moze promeniti osnovna velicina slke dokle god odnos sto ostaje isti. Ovde se postavlja visina odd koje krecu kalkulacije za podesavanje
	[SerializeField]
	private float sirinaBigImage = 923;//ovde se moze promeniti osnovna velicina slke dokle god odnos sto ostaje isti. Ovde se postavlja sirina od koje krecu kalkulacije za podesavanje
	[SerializeField]
	private float visinaBigImage2 = 642;//ovde se moze promeniti osnovna velicina slke dokle god odnos sto ostaje isti. Ovde se postavlja visina odd koje krecu kalkulacije za podesavanje
	[SerializeField]
	private float sirinaBigImage2 = 1536;//ovde se moze promeniti osnovna velicina slke dokle god odnos sto ostaje isti. Ovde se postavlja sirina od koje krecu kalkulacije za podesavanje
	private float t;
	private float temp_za_timescale = 1f;
	private bool ponovi = true;
	string pom = string.Empty;


	static void TestirajImplementaciju(){
	}

	void OnEnable(){
		Loguj ( "***** KONTROLER nativeInterstitial OnEnable" );
		// Without Komunikacija there is no ad texture to show. The overlay turns itself off before
		// touching timeScale or volume, so OnDisable's early return has nothing to restore.
		if (GameObject.Find ("Komunikacija") != null) {
			kom = GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ();
		}
		if(kom == null){
			this.gameObject.SetActive (false);
			return;
		}
		// The previous timeScale is stored so OnDisable can put it back instead of forcing 1.
		temp_za_timescale = Time.timeScale;
		Time.timeScale = 0;
		Konstante.prikazanNativeInterstitial = true;
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().UgasiBanerBojanke ( "TurnOffBanner" );//sakrij banner
		}
		UkljuciX ();
		// The volume is saved before muting; OnDisable restores exactly this value.
		prethodniVolume = AudioListener.volume;
		AudioListener.volume = 0;
		ponovi = true;
		TestirajImplementaciju ();
		// This may disable the object again, in which case OnDisable runs straight away and
		// restores time and sound.
		UpaliOdgovarajuciDijalog();
		Loguj ( "***** KONTROLER nativeInterstitial OnEnable Kraj" );
	}
	void UpaliOdgovarajuciDijalog(){
		// Picks a random layout only when both ads are fully loaded with their big image;
		// otherwise it uses whichever one is ready.
		if (dijalogData1.SpremnaReklamaSaSlikom () && dijalogData2.SpremnaReklamaSaSlikom ()) {//ako imam obe reklame sa slikom
			UpaliRandomDijalog ();
		}else if(dijalogData2.SpremnaReklamaSaSlikom ()){//ako je dijalog2 reklama sa slikom
			PodesiDijalog2 ();
		}else if(dijalogData1.SpremnaReklamaSaSlikom ()){//ako je dijalog1 reklama sa slikom
			PodesiDijalog1 ();
		}else{
			Loguj ( "reklama se prikazala pa ugasila" );
			this.gameObject.SetActive (false);//ova forma reklame je mrtva pa je ugasi
		}
	}
	void UpaliRandomDijalog(){
		Loguj ( "nativeInterstitial bira jedan od dva sa slikom" );
		// Random.Range with ints excludes 100, so 0..19 (20 of 100 values) picks dialog 1.
		int rand = Random.Range (0,100);
		if (rand < 20) {//20% sance za dijalog1
			PodesiDijalog1 ();
		}else{//80% sance za dijalog2
			PodesiDijalog2 ();
		}
	}





	void PodesiDijalog1(){
		Loguj ( "***** KONTROLER nativeInterstitial PodesiDijalog1 " );
		prikazanDijalog = 1;
		// This flag makes the global Physics wrapper reject raycasts, which blocks game clicks
		// underneath the overlay.
		Konstante.Chartboost = true;
		titleTXT.text = dijalogData1.adtitleFaceInterstitial;//ovde stavi title
		callToActionTXT.text = dijalogData1.adCalltoActionFaceInterstitial;//ovde stavi cta
		descriptionTXT.text = dijalogData1.adDescriptionInterstitial;
		slikaNative.sprite = Sprite.Create (kom.logoNativeInterstitialDialog, new Rect (0.0f, 0.0f, kom.logoNativeInterstitialDialog.width, kom.logoNativeInterstitialDialog.height), new Vector2 (0.5f, 0.5f));
		// Fits the ad picture inside the frame while keeping its aspect ratio. Example with a
		// 923x512 frame (ratio about 1.80): a 1000x1000 picture (ratio 1) is narrower, so it gets
		// 512x512. A 1200x400 picture (ratio 3) is wider, so it gets 923x307.
		float odnosPodlogeSlike = sirinaBigImage/visinaBigImage;
		float odnosSlikeBigNative = (float)kom.textureNativeInterstitialDialog.width/(float)kom.textureNativeInterstitialDialog.height;
		slikaBigNative.sprite = Sprite.Create (kom.textureNativeInterstitialDialog, new Rect (0.0f, 0.0f, kom.textureNativeInterstitialDialog.width, kom.textureNativeInterstitialDialog.height), new Vector2 (0.5f, 0.5f));
		if(odnosSlikeBigNative < odnosPodlogeSlike){//podesava se velicina sirine, u zavisnos od podloge na koju se slika posc
			int velicinaPix = (int)(visinaBigImage * odnosSlikeBigNative);
			slikaBigNative.GetComponent<RectTransform>().sizeDelta = new Vector2 (velicinaPix,visinaBigImage);
		}else{//podesava se velicina visine
			int velicinaPIx = (int)(sirinaBigImage/odnosSlikeBigNative);
			slikaBigNative.GetComponent<RectTransform>().sizeDelta = new Vector2 (sirinaBigImage,velicinaPIx);
		}
		// The assets are registered after the texts and sprites are set, so the clickable objects
		// already hold the ad content.
		if(!kom.RegisterAssetsNativeInterstitialDialog (ctaButton,slikaNative.gameObject,titleTXT.gameObject,descriptionTXT.gameObject,slikaBigNative.gameObject,adChoiceButton)){//ako dodje do eroeja jer prazna reklama u kom skripti da je ugasi
			this.gameObject.SetActive (false);
			return;
		}
		dijalozi [0].SetActive (true);
		Loguj ( "***** KONTROLER nativeInterstitial PodesiDijalog1 Kraj " );
	}
	void PodesiDijalog2(){
		Debug.Log ( "***** KONTROLER nativeInterstitial PodesiDijalog2 " );
		prikazanDijalog = 2;
		Konstante.Chartboost = true;
		titleTXTd2.text = dijalogData2.adtitleFaceInterstitial;//ovde stavi title
		callToActionTXTd2.text = dijalogData2.adCalltoActionFaceInterstitial;//ovde stavi cta
		descriptionTXTd2.text = dijalogData2.adDescriptionInterstitial;
		slikaNative2.sprite = Sprite.Create (kom.logoNativeInterstitialFullscreen, new Rect (0.0f, 0.0f, kom.logoNativeInterstitialFullscreen.width, kom.logoNativeInterstitialFullscreen.height), new Vector2 (0.5f, 0.5f));
		// Same fitting as dialog 1, against a 1536x642 frame (ratio about 2.39).
		float odnosPodlogeSlike = sirinaBigImage2/visinaBigImage2;
		float odnosSlikeBigNative = (float)kom.textureNativeInterstitialFullscreen.width/(float)kom.textureNativeInterstitialFullscreen.height;
		slikaBigNative2.sprite = Sprite.Create (kom.textureNativeInterstitialFullscreen, new Rect (0.0f, 0.0f, kom.textureNativeInterstitialFullscreen.width, kom.textureNativeInterstitialFullscreen.height), new Vector2 (0.5f, 0.5f));
		if(odnosSlikeBigNative < odnosPodlogeSlike){//podesava se velicina sirine, u zavisnos od podloge na koju se slika posc
			int velicinaPix = (int)(visinaBigImage2 * odnosSlikeBigNative);
			slikaBigNative2.GetComponent<RectTransform>().sizeDelta = new Vector2 (velicinaPix,visinaBigImage2);
		}else{//podesava se velicina visine
			int velicinaPIx = (int)(sirinaBigImage2/odnosSlikeBigNative);
			slikaBigNative2.GetComponent<RectTransform>().sizeDelta = new Vector2 (sirinaBigImage2,velicinaPIx);
		}
		if(!kom.RegisterAssetsNativeInterstitialFullscreen (ctaButton2.gameObject,slikaNative2.gameObject,titleTXTd2.gameObject,descriptionTXTd2.gameObject,slikaBigNative2.gameObject,adChoiceButton2)){//ako dodje do eroeja jer prazna reklama u kom skripti da je ugasi
			this.gameObject.SetActive (false);
			return;
		}
		dijalozi [1].SetActive (true);
		Loguj ( "***** KONTROLER nativeInterstitial PodesiDijalog2 Kraj " );
	}
	void UkljuciX(){
		closeDugme.SetActive (true);
		closeDugmed2.SetActive (true);
	}
	void UgasiDijaloge(){
		dijalozi [0].SetActive (false);
		dijalozi [1].SetActive (false);
	}


	/// <summary>
	/// Skipped when Komunikacija was never found, because OnEnable then changed nothing.
	/// </summary>
	void OnDisable(){
		if(kom == null){
			return;
		}
		kom.RazneFunkcije ( "TEST2" );
		Time.timeScale = temp_za_timescale;
		Konstante.prikazanNativeInterstitial = false;
		AudioListener.volume = prethodniVolume;
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().ZakasniChartboost ();
		}
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().PrikazaoInterstitialReklamu ( "aa" );
		}
		// The shown ad's big-image flag is cleared so SpremnaReklamaSaSlikom rejects it until a
		// new ad is loaded.
		if (prikazanDijalog == 1) {
			dijalogData1.imaVelikuSlikuNativeIntersititial = false;//zatvaranje dijaloga
			if (GameObject.Find ("Komunikacija") != null) {
				GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().UcitajNoviNativeInterstitialAd ();
			}
		}else{
			dijalogData2.imaVelikuSlikuNativeIntersititial = false;//zatvaranje dijaloga
			if (GameObject.Find ("Komunikacija") != null) {
				GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().UcitajNoviNativeInterstitialAd2 ();
			}
		}
		UgasiDijaloge ();
	}

	void Update(){
		// Back closes through the same delayed Exit as a tap. Stopping first keeps only one
		// pending close.
		if(Input.GetKeyUp(KeyCode.Escape)){
			StopCoroutine ( "Exit" );
			StartCoroutine ( "Exit" );
		}

		// A tap counts only when press and release hit the object with the same name, so dragging
		// off a button cancels it.
		if (Input.GetMouseButtonDown (0)) {//down
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
			Loguj ( "KlikNa2DObjekat DOWN native ad: " + rez2dKamera );
			AnimacijaDugmeta ( rez2dKamera, 0 );
		} else {
			if (Input.GetMouseButtonUp (0)) {//up
				string rez = RaycastFunct2DCamera (Input.mousePosition);
				if (rez2dKamera == rez) {
					KlikNa2DObjekat (rez);
				}
				AnimacijaDugmeta ( rez2dKamera, 1 );
			}
		}
	}
	void Loguj(string s){
		UnityEngine.Debug.Log (s);
	}
	/// <summary>
	/// Realtime wait is required: timeScale is 0 here, so a scaled WaitForSeconds would never
	/// finish.
	/// </summary>
	IEnumerator Exit(){
		yield return new WaitForSecondsRealtime ( 0.3f );
		gameObject.SetActive ( false );
	}

	/// <summary>
	/// Objects are identified by GameObject name, so renaming any of them in the scene breaks the
	/// matching below.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta){
		Loguj ( "KlikNa2DObjekat UP native ad: " + imeObjekta );
		if (imeObjekta == "xDugmeNativeInterstitial") {//ugasi sve
			Loguj ( "zatvara native ad" );
			this.gameObject.SetActive (false);
		}else if(imeObjekta == "Install1Dugme" || imeObjekta == "bigImage1DijalogSaSlikom" || imeObjekta == "logoImage1DijalogSaSlikom" || imeObjekta == "TittleText1DijalogSaSlikom" || imeObjekta == "DescriptionText1DijalogSaSlikom"){//cta1
			OtvoriNativeAd ();
		}else if(imeObjekta == "Install2Dugme" || imeObjekta == "bigImage2Fullscreen" || imeObjekta == "logoImage2Fullscreen" || imeObjekta == "TittleText2Fullscreen" || imeObjekta == "DescriptionText2Fullscreen"){//cta2
			OtvoriNativeAd2 ();
		}
	}

	public void ZatvoriSve(){
		Loguj ( "***** KONTROLER nativeInterstitial ZatvoriSve " );
		Loguj ( "zatvara native ad" );
		this.gameObject.SetActive (false);
	}
	public void KlikNaAdchoice(){
		Loguj ( "otvara adchoices1" );
	}
	public void KlikNaAdchoice2(){
		Loguj ( "otvara adchoices2" );
	}
	public void OtvoriNativeAd(){
		Loguj ( "OtvoriNativeAd" );
		// Clicking the ad triggers the delayed close, and the 0.3 s gives the button animation
		// time to play.
		ponovi = false;
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().OtvoriNativeInterstitialAd ();
		}
		Loguj ( "klik na native ad" );
		StopCoroutine ( "Exit" );
		StartCoroutine ( "Exit" );
	}
	public void OtvoriNativeAd2(){
		Loguj ( "OtvoriNativeAd2" );
		ponovi = false;
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().OtvoriNativeInterstitialAd2 ();
		}
		Loguj ( "klik na native ad2" );
		StopCoroutine ( "Exit" );
		StartCoroutine ( "Exit" );
	}

	void AnimacijaDugmeta(string arg, int on){
		if (on == 0) {
			// The pressed object's name is kept so the release resets the same Animator even if
			// the pointer moved elsewhere.
			pom = arg;
			if (GameObject.Find ( pom ) != null) {
				if (GameObject.Find ( pom ).GetComponent<Animator> () != null) {
					GameObject.Find ( pom ).GetComponent<Animator> ().SetBool ( "dugmePritisnuto", true );
				}
			}
		} else {
			if (GameObject.Find ( pom ) != null) {
				if (GameObject.Find ( pom ).GetComponent<Animator> () != null) {
					GameObject.Find ( pom ).GetComponent<Animator> ().SetBool ( "dugmePritisnuto", false );
				}
			}
		}
	}
	/// <summary>
	/// Returns the hit object's name, or an empty string on a miss. The empty string also matches
	/// an empty press, which then does nothing in KlikNa2DObjekat.
	/// </summary>
	string RaycastFunct2DCamera( Vector3 tach ){
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay ( tach + Vector3.forward * 4.71f );
		// Fully qualified so it bypasses the global Physics wrapper, which returns false while
		// Konstante.Chartboost is set, as it is during the ad.
		if (UnityEngine.Physics.Raycast ( ray, out hit, 30.0f )) {
			return hit.transform.name;
		} else {
			return string.Empty;
		}
	}
}
