/*
 * Asks whether to overwrite an existing save. Update turns Escape and completed taps into actions,
 * and a tap only counts when the same named 3D collider is under the pointer at press and at
 * release. Every button returns to the save-game screen through kontrolaProtoka, and only the yes
 * button first calls SaveGameSkripta to overwrite.
 */
using UnityEngine;

public class OverWriteDijalog : MonoBehaviour
{
    /// <summary>
    /// Camera that casts the tap rays; button colliders must lie within 30 units along the ray.
    /// </summary>
    public Camera HudCamera;
    string rez2dKamera;
    
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    /// <summary>
    /// Save screen whose OverWrajtuj performs the overwrite when the user confirms.
    /// </summary>
    public SaveGameEkran SaveGameSkripta;

    // Use this for initialization
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {
        // Escape is ignored while a native interstitial is shown, and with Chartboost on it only
        // asks Komunikacija to dismiss the ad.
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            if(!Konstante.prikazanNativeInterstitial)
            {
                if(Konstante.Chartboost)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
                else
                {
                    kontrolaProtoka.UgasiSveDijaloge();
                }
            }
        }

        // A click fires only when press and release hit the same object name; the pressed button's
        // animation is reset on every release.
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
        // Uses the static KontrolaZvuka instance, not a serialized field, for the click sound.
        KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
        if(imeObjekta == "xDugme")
        {
            kontrolaProtoka.UpaliSaveGameEkran();
        }
        else if(imeObjekta == "YesDugme")
        {
            // Overwrite runs before the save screen is reopened, so that screen is shown after the
            // change.
            SaveGameSkripta.OverWrajtuj();
            kontrolaProtoka.UpaliSaveGameEkran();
        }
        else if(imeObjekta == "NoDugme")
        {
            kontrolaProtoka.UpaliSaveGameEkran();
        }
        
    }

    string pom = string.Empty;
    /// <summary>
    /// pom keeps the pressed name so that release resets that same button's Animator flag, whatever
    /// lies under the pointer at release.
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
    /// Returns the hit collider's name within 30 units, or an empty string when nothing is hit.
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
