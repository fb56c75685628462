/*
 * Fills a native ad bubble each time it is enabled and turns taps on it into ad actions. OnEnable
 * copies the title and call-to-action from Konstante, builds the icon from the Komunikacija
 * object's texture and registers the views with that object; OnDisable asks it to load the next
 * bubble ad. Update raycasts from HudCamera on press and on release, and a tap counts only when
 * both hit the same object name. KlikNa2DObjekat then opens the ad, opens the AdChoices link or
 * closes every bubble.
 */
using UnityEngine;
using UnityEngine.UI;

public class PodesiBubbleZaNativeAd : MonoBehaviour {


	public Camera HudCamera;
	/// <summary>
	/// Name of the object hit on press, or empty if nothing was hit; it is compared with the hit on
	/// release.
	/// </summary>
	string rez2dKamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	public Text callToActionTXT;
	public Text titleTXT;
	public Image ikonica;
	public GameObject ctaButton;
	public GameObject adchoicesBtn;
	/// <summary>
	/// Sprite made in the last OnEnable, kept so it can be destroyed before the next one is built.
	/// </summary>
	Sprite napravljenaIkonica;
	 
	void OnDisable ()
	{
		

		if (GameObject.Find ("Komunikacija")!=null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija>().UcitajNoviBubbleAd ();
		}
	}

	void OnEnable()
	{

		Komunikacija comm = null;

		if (GameObject.Find ("Komunikacija")!=null) {
			comm = GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ();
		}

		// With no Komunikacija object the bubble keeps whatever title, text and icon it had
		// before.
		if (comm == null) {
			return;
		}


		titleTXT.text = Konstante.adtitleFace;
		callToActionTXT.text = Konstante.adCalltoActionFace;

		// Builds a new sprite each enable, pivot centred, covering the whole ad texture; the one
		// built before is destroyed.
		if (napravljenaIkonica != null) Destroy (napravljenaIkonica);
		ikonica.sprite =napravljenaIkonica =Sprite.Create (comm.textureNativeBubble, new Rect (0, 0, comm.textureNativeBubble.width, comm.textureNativeBubble.height), new Vector2 (0.5f, 0.5f));
		
		// If registration fails, every bubble is hidden in both room sets and no impression is
		// reported.
		if (!comm.RegisterAssetsNativeBubble (ctaButton,ikonica.gameObject,titleTXT.gameObject, null, adchoicesBtn)) {
			kontrolaProtoka.UgasiSveBubblove ();
			kontrolaProtoka.UgasiSveBubbloveZaSpavacu ();
			return;
		}

		if (GameObject.Find ("Komunikacija")!=null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().PrikazanNativeBubbleAd ();
		}
	}

	
	// Update is called once per frame
	void Update () {

		// Press and release come in different frames, so rez2dKamera carries the press result
		// between them.
		if (Input.GetMouseButtonDown(0))
		{
			rez2dKamera= RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera,0);
		}
		else	if (Input.GetMouseButtonUp(0))
		{
			string rez=RaycastFunct2DCamera(Input.mousePosition);
			
			// A press on nativeAdDugme released over empty space gives no click, but the press
			// animation is still reset below.
			if (rez2dKamera==rez)
			{
				KlikNa2DObjekat (rez);
			}
			
			AnimacijaDugmeta(rez2dKamera,1);
			
		}
	
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		Debug.Log ("Klikce na: "+imeObjekta);
		
		if (imeObjekta == "nativeAdDugme" || imeObjekta == "IconOglasa" || imeObjekta == "TextOglasa") {
			if (GameObject.Find ("Komunikacija")!=null) {
				GameObject.Find ("Komunikacija").GetComponent<Komunikacija>().OtvoriNativeAd ();
				// The bubbles are hidden 0.3 seconds after the ad is opened, through UgasiOglas.
				Invoke("UgasiOglas",0.3f);

			}
			
		} else if (imeObjekta == "adchoiceDugme") {
			
			Application.OpenURL(Konstante.adAdChoiceUrl);
			
		} else if (imeObjekta == "closeBubbleDugme") {
						
			// Closing hides the bubbles in both room sets and makes no call to Komunikacija.
			kontrolaProtoka.UgasiSveBubblove();
			kontrolaProtoka.UgasiSveBubbloveZaSpavacu();
		}
		
		
	}

	void UgasiOglas()
	{
		kontrolaProtoka.UgasiSveBubblove ();
		kontrolaProtoka.UgasiSveBubbloveZaSpavacu ();
	}

	 /// <summary>
	 /// Name pressed last; on release the animator of this object is reset, not that of the object
	 /// under the pointer.
	 /// </summary>
	 string pom=string.Empty;
	void AnimacijaDugmeta(string arg, int on)
	{

		
		if (on == 0) {
			
			pom = arg;
			if (GameObject.Find (pom) != null) {
				if (GameObject.Find (pom).GetComponent<Animator> () != null) {
					GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", true);
				}
			}
		} else {
			if (GameObject.Find (pom) != null) {
				
				if (GameObject.Find (pom).GetComponent<Animator> () != null) {
					
					GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", false);
				}
			}
		}	
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		
		RaycastHit hit;
		
		// Returns the name of the first collider's transform within 30 units, or an empty string;
		// an empty press and an empty release match, so KlikNa2DObjekat gets "" and does nothing.
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		
		if (Physics.Raycast(ray, out hit,30f))
		{			
			return hit.transform.name;		
		}
		else return string.Empty;
		
	}
}
