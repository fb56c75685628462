/*
 * Runs a login dialog. While the dialog is enabled it keeps the shared Konstante.dialogActive flag
 * raised, and each frame it handles the back key. It also turns mouse presses on HUD objects into
 * button animations and clicks. A press raycasts from HudCamera and remembers the hit name. A
 * release raycasts again and clicks only when both names match, then releases the remembered
 * button.
 */
using UnityEngine;
using Facebook.Unity;

public class FaceLogInDijalog : MonoBehaviour
{
    public Camera HudCamera;
    string rez2dKamera;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    string pom = string.Empty;
    void Start()
    {
       
    }
    void OnEnable()
    {
        Konstante.dialogActive = true;
    }
    void OnDisable()
    {
        Konstante.dialogActive = false;
    }
    void Update()
    {
		// Unless a native interstitial is showing, Escape with Chartboost set only asks the
		// Komunikacija object to dismiss it; otherwise it closes all dialogs through
		// kontrolaProtoka.
		if( Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial){		//backButton pritisnut za Android
            if (Konstante.Chartboost)
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
            else
            {
                kontrolaProtoka.UgasiSveDijaloge();
            }
		}

		
		if(Input.GetMouseButtonDown(0)){
	
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera, 0);
			
		}else if( Input.GetMouseButtonUp(0) ){

            string x2D = RaycastFunct2DCamera(Input.mousePosition);

			// Pressing xDugme, dragging off and releasing on empty space gives x2D as an empty
			// string, so no click fires, yet the button animation is still released below.
			if(rez2dKamera == x2D){
				KlikNa2DObjekat(x2D);
			}
			
			AnimacijaDugmeta(rez2dKamera, 1);

		}
    }
    void KlikNa2DObjekat(string imeObjekta)
    {
        if (imeObjekta == "LogInButton")
        {
            // LogInButton only plays the interface sound here; no login call is made.
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
        }
        else if (imeObjekta == "xDugme")
        {
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
            kontrolaProtoka.UgasiSveDijaloge();
        }
    }
    //pritisnuto == 0 ---- nije pritisnuto == 1
    void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            pom = arg;

            if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
            {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
            }
        }
        else
        {
					// The release branch ignores arg and uses pom saved at press time, so it
					// resets the same button that was pressed.
					if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
            {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
            }
        }


    }

    string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit hit;

        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30.0f))
        {
            return hit.transform.name;

        }
        return string.Empty;
    }
}
