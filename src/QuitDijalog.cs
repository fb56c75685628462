/*
 * Asks whether to leave the game. The shared dialog flag is raised while the dialog is enabled.
 * Update maps Escape and completed taps on named 3D colliders to actions. The close and no buttons
 * only close all dialogs. Yes closes them and then asks the energy controller to quit.
 */
using UnityEngine;

public class QuitDijalog : MonoBehaviour
{
    public Camera HudCamera;
    string rez2dKamera;
    
    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    /// <summary>
    /// Controller whose IzlaziIzIgreSigurno is called when the user confirms quitting.
    /// </summary>
    public KontrolaEnergija energije;


    // Use this for initialization
    void Start()
    {
        
    }

    void OnEnable()
    {
        // Raised on enable and lowered on disable, so the flag tracks whether this dialog is
        // enabled.
        Konstante.dialogActive = true;
    }

    void OnDisable()
    {
        Konstante.dialogActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape closes the dialogs unless a native interstitial is up; with Chartboost on it only
        // asks Komunikacija to dismiss that ad.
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

        // The name hit at press is kept, and a click happens only if release hits the same name;
        // the pressed animation is always reset on release.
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
        // The click sound plays for any completed tap, even one whose name matches no button.
        kojiZvuk.PustiZvukInterface(0);
        if(imeObjekta == "xDugme")
        {
            kontrolaProtoka.UgasiSveDijaloge();
        }
        else if(imeObjekta == "YesDugme")
        {
            // Dialogs are closed before the quit call, so the exit path starts with no dialog
            // open.
            kontrolaProtoka.UgasiSveDijaloge();
            energije.IzlaziIzIgreSigurno();
        }
        else if(imeObjekta == "NoDugme")
        {
            kontrolaProtoka.UgasiSveDijaloge();
        }
        
    }

    string pom = string.Empty;
    /// <summary>
    /// Release resets the Animator of pom, the name saved at press, not that of arg.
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
    /// Gives the name of the 3D collider hit within 30 units along the pointer ray, or an empty
    /// string.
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
