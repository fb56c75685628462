using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen that may offer an interstitial ad before the intro plays.
/// </summary>
public class LoaderPreUlazneReklame : MonoBehaviour {

    public Camera HudCamera; // HUD camera - kamera za UI 
    private string rez2dKamera;  // 2D pomocne stvari za implementaciju raycast-a na hudu 

    private float time;

    Komunikacija kom;

    public GameObject intro;
    public GameObject ContinueButton;
    public GameObject LoaderParent;

    public UnityEngine.UI.Image loaderBar;
    public UnityEngine.UI.Image loaderBarLazni;
    private float procenat; // procenat ucitavanja
    private float procenat_lazni; // procenat ucitavanja - lazni
    
    private bool proveraReklama;

    private int i_test = 1;
    /// <summary>
    /// The bar's right offset runs from -360 at 0% to -96 at 100% (-360+264).
    /// </summary>
    private float levo = 360f;
    private float koef = 264f;

    private string pom = string.Empty;

    void Start()// pri instantiranju scene, pokusavamo da pronadjemo komunikaciju sa androidom...
    {
        

        // control komunikacija...
        if (GameObject.Find("Komunikacija") != null)
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();

        // When there is no Android bridge, the intro starts at once with no loader or ad.
        if (kom == null)
        {
            ActivateIntro();
        }
        else
        {
            kom.PokrenutUnityPreloader();
            LoaderParent.SetActive(true);
        }
    }//Start

    private void ActivateIntro()
    {
        intro.SetActive(true);
        // Disables this object, which also stops Update.
        this.gameObject.SetActive(false);
    }//ActivateIntro

    // za android: povratna informacija da je interstitial proveren i da se u najgorem slucaju ukljucuje dugme za prelazak u sledecu scenu
    private void AktivirajContinueDugme()// kraj kursora za ucitavanje, postavi indikator T da je sve zavrseno i dugme za prikaz
    {
        LoaderParent.SetActive(false);
        ContinueButton.SetActive(true);


    }//AktivirajContinueDugme

    private void ProveriReklame()
    {
        if(kom && kom.IsInterstitialAvailable())
        {
            AktivirajContinueDugme();
        }
        else
        {
            ActivateIntro();
        }
    }

    private void KlikNa2DObjekat(string imeObjekta)
    {
        if (imeObjekta == "ContinueDugme") // zavrsetak cutscen-a otvara mogucnost da se klikne na dugme za nastavak igrice, koristi se on i ne treba vise sa count-om nego da se samo klikne na dugme
        {
            
            ContinueButton.SetActive(false);
            // Assumes kom is set; this button only appears after ProveriReklame found an ad
            // through kom.
            kom.Reklame("Ulaz");
            // Restarting the coroutine makes a double tap schedule only one intro.
            StopCoroutine("ActivIntro");
            StartCoroutine("ActivIntro");
        }

    }

    private IEnumerator ActivIntro()
    {
        yield return new WaitForSeconds(1f);
        ActivateIntro();
    }

    void Update()
    {
        // At 0.2 per second the fake bar fills in 5 seconds.
        procenat_lazni += Time.deltaTime * 0.2f;
        procenat_lazni = Mathf.Clamp(procenat_lazni, 0, 1);

        if (procenat_lazni <= 1)
            loaderBarLazni.rectTransform.offsetMax = new Vector2(-(levo) + procenat_lazni * koef, loaderBar.rectTransform.offsetMax.y);


        // The clamp makes reaching exactly 1 reliable, and the flag makes the ad check run once.
        if (procenat_lazni == 1 && !proveraReklama) // provera za kraj kursora za ucitavanje - kada je bar do kraja pomeren i da se kursor za laodovanje sklanja
        {
            proveraReklama = true;
            ProveriReklame();
        }


        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            string tap = RaycastFunct2DCamera(Input.mousePosition);
            // It counts as a click only when press and release hit the same object.
            if (rez2dKamera == tap)
            {
                KlikNa2DObjekat(tap);
            }//if
            AnimacijaDugmeta(rez2dKamera, 1);


        }//else if

    }

    /// <summary>
    /// on 0 presses the named object; any other value releases the last pressed object that was
    /// stored in pom.
    /// </summary>
    private void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            pom = arg;
            if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
        }
        else
        {
            if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
        }


    }//AnimacijaDugmeta

    private string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit hit;
        // Shifts the point 4.71 units forward before building the ray; only hits within 30 units
        // count.
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);

        if (Physics.Raycast(ray, out hit, 30))
        {
            return hit.transform.name;
        }

        return string.Empty;

    }//RaycastFunct

}
