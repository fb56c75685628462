/*
 * Drives a slide-in Facebook drawer. PrikaziEkran and ZatvoriEkran set the drawer Animator's param
 * to 1 and 2 and keep Konstante.drawerActive in step. Update handles the back key and the same
 * press/release raycast scheme as the login dialog, passing matching hits to KlikNa2DObjekat.
 * Outside calls to AktivanSlajder raise aktivanSlajder during a scroll drag, which blocks clicks
 * until shortly after the drag ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;//Da bi se koristio ScrollRect
using Facebook.Unity;

//Ova skripta govori sta da se desi klikom na dugme u FacebookEkranu
public class FacebookEkran : MonoBehaviour
{
    public Camera HudCamera;
    string rez2dKamera;
    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public Animator drawerAnim;
    /// <summary>
    /// Set only by PrikaziEkran and ZatvoriEkran; Escape closes the drawer only while it is true.
    /// </summary>
    bool prikazanEkran;
    public ScrollRect scroll;
    /// <summary>
    /// True while the friends list is dragged and for 0.1 s afterwards, so releasing a drag over a
    /// button does not click it.
    /// </summary>
    bool aktivanSlajder;
    void Start()
    {
       
    }
    public void PrikaziEkran()
    {
        prikazanEkran = true;
        drawerAnim.SetInteger("param", 1);
        aktivanSlajder = false;
        Konstante.drawerActive = true;
    }
    public void ZatvoriEkran()
    {
        GameObject.Find("AnimationKontroler").SendMessage("PustiIdle", "fbClose"); 
        prikazanEkran = false;
        Konstante.drawerActive = false;
        drawerAnim.SetInteger("param", 2);
    }
    public void AktivanSlajder(bool arg)
    {
        if (arg)
        {
            // The coroutine is started and stopped by its string name, which StopCoroutine(string)
            // needs to find it. Stopping first keeps at most one pending unblock, so a new drag
            // cancels the previous drag's unblock.
            StopCoroutine("OdblokirajKlik");
            aktivanSlajder = arg;

        }
        else
        {
            StopCoroutine("OdblokirajKlik");

            StartCoroutine("OdblokirajKlik");

        }
    }
    IEnumerator OdblokirajKlik()
    {
        yield return new WaitForSeconds(.1f);
        aktivanSlajder = false;
    }
    // Update is called once per frame
    void Update()
    {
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
                if (prikazanEkran)
                {
                    ZatvoriEkran();
                }
            }
		}

		
		if(Input.GetMouseButtonDown(0)){
	
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera, 0);
			
		}else if( Input.GetMouseButtonUp(0) ){

            string x2D = RaycastFunct2DCamera(Input.mousePosition);

			// A click needs the same object under the pointer at press and release and no active
			// or just-ended scroll drag.
			if(rez2dKamera == x2D && !aktivanSlajder){
				KlikNa2DObjekat(x2D);
			}
			
			AnimacijaDugmeta(rez2dKamera, 1);

		}
    }
    //Zove se kada se ispusti mis u Update a kamera i objekat u kadru su isti
    void KlikNa2DObjekat(string imeObjekta)
    {
        if (imeObjekta == "xButtonFacebook" || imeObjekta == "IspredGlavneKamereFB")
        {
            ZatvoriEkran();
        }
        else if (imeObjekta.Contains("DugmeFacebook"))
        {
            ZatvoriEkran();
        }
        else if (imeObjekta == "DugmeInvite")
        {
        }
        else if (imeObjekta == "StrelicaFriendsGoreDugme")
        {
            // The up arrow lowers the content's anchored y by 100 (250 becomes 150) and the down
            // arrow raises it by 100. Nothing clamps it here, so the ScrollRect's movement type
            // decides what happens past the ends.
            scroll.content.anchoredPosition = new Vector2(scroll.content.anchoredPosition.x, scroll.content.anchoredPosition.y - 100);//Scroll sadržaja za 100 px
        }
        else if (imeObjekta == "StrelicaFriendsDoleDugme")
        {
            scroll.content.anchoredPosition = new Vector2(scroll.content.anchoredPosition.x, scroll.content.anchoredPosition.y + 100);//Scroll sadržaja za 100 px
        }
    }
    //pritisnuto == 0 ---- nije pritisnuto == 1
    string pom = string.Empty;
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
    /// <summary>
    /// Same ray and 30-unit range as RaycastFunct2DCamera, also cast through HudCamera.
    /// </summary>
    string RaycastFunct3DCamera(Vector3 tach)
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
