/*
 * Opens the rating flow by asking whether the player likes the game. On enable it builds the
 * localized question with the game name inserted, reflows it, and logs an analytics event through
 * Komunikacija. Update maps Escape and completed taps on named 3D colliders to actions. No logs a
 * dislike and closes all dialogs. Yes logs a like and moves on to the second rating dialog through
 * kontrolaProtoka.
 */
using UnityEngine;

public class Rate1Dijalog : MonoBehaviour
{
    public Camera HudCamera;
    /// <summary>
    /// Name hit at press; compared with the release hit to decide whether a tap completed.
    /// </summary>
    string rez2dKamera;
    
    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    /// <summary>
    /// Supplies localized strings by key, and its GameObject carries the WrapText component as
    /// well.
    /// </summary>
    public xmlParserKojiVracaTekst xmlParser;

    public TextMesh textIgre;

	// Use this for initialization
	void Start ()
    {
	
	}

    void OnEnable()
    {
        Konstante.dialogActive = true;
        string text = string.Empty;
        // Key 358 yields the name inserted into the question; key 333 yields the question
        // template.
        text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(358);
       
        textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(333);
       
        string noviTekst = string.Empty;
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        // For Arabic the placeholder is matched without brackets, and for other languages with
        // them. For example, "Do you like [GAME NAME]?" with name "X" becomes "Do you like X?".
        // The match is case-sensitive and upper-case, so other spellings stay unchanged.
        if(jezik == "Arapski")
        {
            noviTekst = textIgre.text.ToString().Replace("GAME NAME",text);
        }
        else
        {
            noviTekst = textIgre.text.ToString().Replace("[GAME NAME]",text);
        }
        
        // Logs the template before substitution, followed by the inserted name.
        Debug.Log("text : " + textIgre.text + " a noviTekst : " + text);
        textIgre.text = noviTekst;

        // Reflowing follows substitution, so the wrapped length includes the inserted name.
        textIgre.text = xmlParser.GetComponent<WrapText>().SrediDuzinuTekstaCookie(textIgre.text.ToString());

        // The shown event is logged only when Komunikacija exists.
        if(GameObject.Find("Komunikacija") != null)
        GameObject.Find("Komunikacija").SendMessage("LogujFirebase","Rate_Do_You_Like");

	}

    void OnDisable()
    {
        Konstante.dialogActive = false;
    }

	// Update is called once per frame
	void Update ()
    {
        // Escape is ignored while a native interstitial is up; with Chartboost on it only asks
        // Komunikacija to dismiss the ad.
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

        // A click needs press and release on the same object name; the pressed button's animation
        // is reset on every release.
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

    void KlikNa2DObjekat(string imeObjekta)
    {
        kojiZvuk.PustiZvukInterface(0);
        if(imeObjekta == "xDugme")
        {
            kontrolaProtoka.UgasiSveDijaloge();
        }
        else if(imeObjekta == "NoDugme")
        {
            if(GameObject.Find("Komunikacija") != null)
                GameObject.Find("Komunikacija").SendMessage("LogujFirebase","Rate_I_dont_like");
            kontrolaProtoka.UgasiSveDijaloge();
        }
        else if(imeObjekta == "YesDugme")
        {
            // The like is logged before the second rating dialog opens, and only when Komunikacija
            // exists.
            if(GameObject.Find("Komunikacija") != null)
                GameObject.Find("Komunikacija").SendMessage("LogujFirebase","Rate_I_like");
            kontrolaProtoka.UpaliRate2Dijalog();
        }
        
    }

    string pom = string.Empty;
    /// <summary>
    /// Press stores the name in pom, and release resets pom's Animator flag regardless of arg.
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
    /// Returns the name of the 3D collider hit within 30 units, or an empty string when none is
    /// hit.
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
