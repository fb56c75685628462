/*
 * Runs the dialog shown before a video ad. It raises the shared dialog flag while open, and on
 * close it resets time scale to 1 and lowers the flag. Update maps Escape and completed taps on
 * named 3D colliders to actions. OK asks the NoveVideoReklame object to play video ads and then
 * closes all dialogs without animation. The close button only closes.
 */
using UnityEngine;

public class PreVideaDijalog : MonoBehaviour
{
    public KontrolaZvuka kontrolaZvuka;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;

    public Camera HudCamera;
    /// <summary>
    /// Object name hit at press time; a click needs the release to hit the same name.
    /// </summary>
    string rez2dKamera;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        Konstante.dialogActive = true;
    }

    void OnDisable()
    {
        // Restores normal time scale on close, whatever scale was set while the dialog was shown.
        Time.timeScale = 1;
        Konstante.dialogActive = false;
    }

    // Update is called once per frame
    void Update()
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
                    kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
                }
            }
        }

        // Release fires a click only when its hit name equals the one stored at press; the pressed
        // button is reset either way.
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
        // The close button here carries the same object name that the post-outro dialog uses for
        // its close button.
        kontrolaZvuka.PustiZvukInterface(0);
        if(imeObjekta == "xDugmePosleOutra")
        {
            kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
        }
        else if(imeObjekta == "OKDugme")
        {
            // The video request is sent first, and only if NoveVideoReklame exists; the dialogs
            // close even when it is absent.
            if(GameObject.Find("NoveVideoReklame") != null)
                GameObject.Find("NoveVideoReklame").SendMessage("PustiVideoReklame");

            kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
        }
        
    }

    string pom = string.Empty;
    /// <summary>
    /// pom records the pressed name so that release resets the same Animator even if the pointer
    /// moved.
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
    /// Returns the hit collider's name within 30 units, or an empty string on a miss.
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
