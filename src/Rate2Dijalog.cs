/*
 * Runs the second step of the rating flow. On enable it loads a localized template, inserts a
 * per-language character name, and reflows the result. Update maps Escape and completed taps on
 * named 3D colliders to actions. Five stars logs an event, sends the rate request, and closes all
 * dialogs. Four or less logs an event and opens the tell-us-why dialog. The decline button logs an
 * event and closes.
 */
using UnityEngine;

public class Rate2Dijalog : MonoBehaviour
{
    public Camera HudCamera;
    /// <summary>
    /// Name hit when the press began; the release must hit the same name for a click.
    /// </summary>
    string rez2dKamera;
    
    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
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
        // This initial value is replaced in every branch of the switch below.
        text = "Emma";

        textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(334);
       

        string noviTekst = string.Empty;
        string ime = PlayerPrefs.GetString("jezik", "Engleski");
        // The language stored under "jezik" picks the inserted name; any language not listed falls
        // to the default, as does the "Engleski" fallback used when nothing is stored.
        switch(ime)
        {
            case "Japanski":
                text = "エマ";
                break;
            
            case "Kineski":
               
                text = "玛";
                break;
            
            case "Vijetnamski":
                text = "Mèo";
                break;
            
            case "Tajlandski":
                text = "เอมม่";
                break;
            
            case "Hrvatski":
                text = "Ema";
                break;
            
            case "Srpski":
                text = "Ema";
                break;
            
            case "Ruski":
                text = "Эмма";
                break;
            
            case "Arapski":
                text = "القطة";
                break;
            
            default:
                text = "Emma";
                break;

        }

        // Arabic matches the placeholder without brackets, and other languages with them. For
        // example, "Rate [CHARACTER NAME]" becomes "Rate Emma" in the default case. A template
        // without the matching form is left as it is.
        if(ime == "Arapski")
        {
            noviTekst = textIgre.text.ToString().Replace("CHARACTER NAME",text);
        }
        else
        {
            noviTekst = textIgre.text.ToString().Replace("[CHARACTER NAME]",text);
        }

        // Logs the template before substitution, followed by the chosen name.
        Debug.Log("text : " + textIgre.text + " a noviTekst : " + text);
        textIgre.text = noviTekst;

        // Reflowing runs on the substituted text through the WrapText component on xmlParser's
        // GameObject.
        textIgre.text = xmlParser.GetComponent<WrapText>().SrediDuzinuTekstaCookie(textIgre.text.ToString());
    }

    void OnDisable()
    {
        Konstante.dialogActive = false;
    }

	// Update is called once per frame
	void Update ()
    {
        // Escape is skipped while a native interstitial is up; with Chartboost on it only asks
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

        // Press records and animates the hit object; release clicks only on the same name and
        // always resets the pressed button.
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
        if(imeObjekta == "5Stars_Button")
        {
            // The event and the rate request go together and are both skipped when Komunikacija is
            // missing; the dialogs close either way.
            if(GameObject.Find("Komunikacija") != null)
            {
                GameObject.Find("Komunikacija").SendMessage("LogujFirebase","Rate_5_stars_on_Google_Play");
                GameObject.Find("Komunikacija").SendMessage("RazneFunkcije","RateUS");
            }

            

            kontrolaProtoka.UgasiSveDijaloge();
        }
        else if(imeObjekta == "4OrLess_Button")
        {
            if(GameObject.Find("Komunikacija") != null)
            GameObject.Find("Komunikacija").SendMessage("LogujFirebase","Rate_4_or_less_stars");
            // Instead of closing, this hands over to the tell-us-why dialog through
            // kontrolaProtoka.
            kontrolaProtoka.UpaliTellUsWhyDijalog();
        }
        else if(imeObjekta == "iDontWantToSay_Button")
        {
            if(GameObject.Find("Komunikacija") != null)
            GameObject.Find("Komunikacija").SendMessage("LogujFirebase","Rate_dont_want_to_say_stars");
            kontrolaProtoka.UgasiSveDijaloge();
        }
        
    }

    string pom = string.Empty;
    /// <summary>
    /// pom keeps the pressed name so that release resets that button even if the pointer has moved
    /// off it.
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
    /// Returns the name of the 3D collider hit within 30 units of HudCamera along the pointer ray,
    /// or an empty string.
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
