/*
 * Shows the rate-us prompt: on enable it picks one of two layouts, logs that the prompt was shown,
 * and fills two texts with store-specific, localized wording. Update turns Escape and pointer taps
 * into actions. A tap counts only when the same named object is under the pointer at press and at
 * release. Buttons are recognised purely by the name of the 3D collider hit from HudCamera. Both
 * closing the dialog and opening the store go through kontrolaProtoka and the scene object named
 * Komunikacija.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoviRateDijalog : MonoBehaviour
{
    /// <summary>
    /// Camera that casts the tap rays; button colliders must lie within 30 units of it along the
    /// ray to be found.
    /// </summary>
    public Camera HudCamera;
    /// <summary>
    /// Name of the object hit when the press started, or empty if nothing was hit; on release it is
    /// compared with the object hit then.
    /// </summary>
    string rez2dKamera;
    
    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    /// <summary>
    /// Supplies localized strings by numeric key, and its GameObject also carries the WrapText
    /// component used to reflow textIgre.
    /// </summary>
    public xmlParserKojiVracaTekst xmlParser;

    public TextMesh textIgre;

    public Text textIgre2;

    public GameObject verzijaA;

    public GameObject verzijaB;

    bool verzijaAAktivna = true;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        if(Random.Range(0,100) < 50)
        {
            verzijaAAktivna = true;
        }
        else
        {
            verzijaAAktivna = false;
        }
        verzijaAAktivna = false;

        // Exactly one of the two layouts is active: verzijaA when the flag is true, otherwise
        // verzijaB.
        verzijaA.SetActive(verzijaAAktivna);
        verzijaB.SetActive(!verzijaAAktivna);
        
        // The shown event is logged only when a Komunikacija object exists; without one the dialog
        // still opens, just unlogged.
        if(GameObject.Find("Komunikacija") != null)
            GameObject.Find ("Komunikacija").SendMessage ("LogujFlurryDogadjaj", "rate_us_dijalog_prikazan");
        // Shared static flag raised while the dialog is open; OnDisable lowers it again.
        Konstante.dialogActive = true;
        string text = string.Empty;
        // Key 358 yields the string that replaces the game-name placeholder below.
        text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(358);

        // Each store pairs a key for textIgre2 with a key for textIgre: Google and GooglePlayPro
        // use 283 and 208, Windows 285 and 210, Amazon 286 and 209, and any other store 284 and
        // 209.
        int dohvatiVrednost = 283;
        if(Konstante.tipStora == Konstante.TipStora.Google || Konstante.tipStora == Konstante.TipStora.GooglePlayPro)
        {
            dohvatiVrednost = 283;
            textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(208);
        }
        else if(Konstante.tipStora == Konstante.TipStora.Windows)
        {
            dohvatiVrednost = 285;
            textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(210);
        }
        else if(Konstante.tipStora == Konstante.TipStora.Amazon)
        {
            dohvatiVrednost = 286;
            textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(209);
        }
        else
        {
            dohvatiVrednost = 284;
            textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(209);
        }

        string noviTekst = string.Empty;
        string ime = PlayerPrefs.GetString("jezik", "Engleski");
        // For Arabic the placeholder has no brackets; for any other language it is bracketed. For
        // example, with text "X", "Rate [Game Name]" becomes "Rate X". A template lacking the
        // matching form is left unchanged.
        if(ime == "Arapski")
        {
            noviTekst = textIgre.text.ToString().Replace("Game Name",text);
        }
        else
        {
            noviTekst = textIgre.text.ToString().Replace("[Game Name]",text);
        }
        textIgre.text = noviTekst;

        // Reflowing runs after substitution, so the wrapper sees the inserted name and not the
        // placeholder.
        textIgre.text = xmlParser.GetComponent<WrapText>().SrediDuzinuTekstaCookie(textIgre.text.ToString());

        // The second label is read through the xmlParserUIText component on this same object,
        // using the key picked by store above.
        textIgre2.text = this.GetComponent<xmlParserUIText>().VratiMiTekst (dohvatiVrednost);

    }

    void OnDisable()
    {
        Konstante.dialogActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape does nothing while a native interstitial is shown; with Chartboost on it asks
        // Komunikacija to dismiss that ad instead of closing the dialog.
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            if(!Konstante.prikazanNativeInterstitial)
            {
                if(Konstante.Chartboost)
                {
                    if(GameObject.Find("Komunikacija") != null) 
                        GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");

                }
                else
                {
                    kontrolaProtoka.UgasiSveDijaloge();
                }
            }
        }

        // Press records and animates the hit object. Release re-casts and acts only if the name
        // matches. For example, pressing OkDugme and releasing over empty space gives "OkDugme"
        // and "" and fires no click, but the button animation is still reset.
        if(Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else if(Input.GetMouseButtonUp(0))
        {
            string tap = RaycastFunct2DCamera(Input.mousePosition);
            if(rez2dKamera == tap)
            {
                KlikNa2DObjekat(tap);
            }
            AnimacijaDugmeta(rez2dKamera, 1);
        }
    }

    /// <summary>
    /// Plays the interface click for every completed tap, including one whose name matches no
    /// button, then branches on the collider name.
    /// </summary>
    void KlikNa2DObjekat(string imeObjekta)
    {
        kojiZvuk.PustiZvukInterface(0);
        if(imeObjekta == "xDugme")
        {
            kontrolaProtoka.UgasiSveDijaloge();
        }
        else if(imeObjekta == "OkDugme")
        {
            // The rate request and the analytics event are sent before the dialogs close, each
            // only if Komunikacija exists.
            if(GameObject.Find("Komunikacija") != null)
                GameObject.Find("Komunikacija").SendMessage("RazneFunkcije","RateUS");

            if(GameObject.Find("Komunikacija") != null)
                GameObject.Find("Komunikacija").SendMessage ("LogujFlurryDogadjaj", "rate_us_dijalog_otisao_na_GP");

            kontrolaProtoka.UgasiSveDijaloge();
        }
        
    }


    string pom = string.Empty;
    /// <summary>
    /// Press (on 0) stores arg in pom. Release ignores arg and resets pom, so the button that went
    /// down is the one that comes back up even if the pointer moved. The Animator flag is touched
    /// only when the object and its Animator are both found.
    /// </summary>
    void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            pom = arg;
            if ((GameObject.Find(pom) != null) && (GameObject.Find(pom).GetComponent<Animator>() != null))
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
        }
        else
        {
            if ((GameObject.Find(pom) != null) && (GameObject.Find(pom).GetComponent<Animator>() != null))
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
        }
        
    }

    /// <summary>
    /// Returns the name of the first 3D collider hit within 30 units along the ray through the
    /// pointer pixel, or an empty string when nothing is hit.
    /// </summary>
    string RaycastFunct2DCamera(Vector3 tach)
    {
        //2D
        RaycastHit hit;

        Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward) * (30.0f - 25.29f));
        
        if (Physics.Raycast(ray, out hit, 30.0f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }


}
