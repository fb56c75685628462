/*
 * Runs the dialog shown after the outro. On enable it records in PlayerPrefs that the dialog has
 * been shown and raises the shared dialog flag. On disable it restores normal time scale and
 * lowers the flag. Update maps Escape and completed taps on named 3D colliders to closing all
 * dialogs without the close animation. A tap completes only when press and release hit the same
 * object.
 */
using UnityEngine;

public class PosleOutraDijalog : MonoBehaviour
{
    public KontrolaZvuka kontrolaZvuka;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;

    public Camera HudCamera;
    /// <summary>
    /// Object name hit at press time, compared with the name hit at release.
    /// </summary>
    string rez2dKamera;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        // The key is written on every enable, so after the first showing it already holds this
        // value.
        PlayerPrefs.SetString("prikazanDijalogPosleOutroa", "aha");
        Konstante.dialogActive = true;
    }

    void OnDisable()
    {
        // Resets time scale to 1 on close, so the game runs at normal speed whatever scale was in
        // effect while the dialog was open.
        Time.timeScale = 1;
        Konstante.dialogActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is skipped while a native interstitial is up; with Chartboost on it only asks
        // Komunikacija to dismiss the ad, otherwise it closes dialogs without animation.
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

        // Press stores and animates the hit object; release clicks only on a matching name and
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

    /// <summary>
    /// Both the close button and OK close the dialogs in the same way, and the click sound plays
    /// for every completed tap.
    /// </summary>
    void KlikNa2DObjekat(string imeObjekta)
    {
        kontrolaZvuka.PustiZvukInterface(0);
        if(imeObjekta == "xDugmePosleOutra")
        {
            kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
        }
        else if(imeObjekta == "OKDugme")
        {
            kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
        }
        
    }

    string pom = string.Empty;
    /// <summary>
    /// Release resets pom, the name stored at press, and ignores arg; missing objects or Animators
    /// are skipped.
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
    /// Returns the name of a 3D collider hit within 30 units of HudCamera along the pointer ray, or
    /// an empty string.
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
