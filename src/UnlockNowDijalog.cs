/*
 * Runs the unlock-now dialog. On enable it marks a dialog as active and fills the locked message
 * with the static level number and the diamond price from Konstante; on disable it clears the
 * flag. Update turns a press and release on the same HUD object into a click. The buy button
 * unlocks the dress-up item when enough diamonds are owned, and otherwise opens the diamond shop.
 */
using Assets.MyCatSleep.Scripts;
using UnityEngine;
using UnityEngine.UI;

public class UnlockNowDijalog : MonoBehaviour
{
   public Camera HudCamera;
    string rez2dKamera;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public Text tradeText;
    public Text diamondsText;
    public Text lockedText;
    public GameObject dressUpSoba;
    public GameObject dnevnaSoba;
    public GameObject kuhinjaSoba;
    public GameObject kupatiloSoba;
    public GameObject spavacaSoba;
    /// <summary>
    /// Read on enable, so it must be set before the dialog is activated for the message to show the
    /// right level.
    /// </summary>
    public static int kojiLevel;
    public xmlParserKojiVracaTekst xmlParser;

    void Start()
    {

    }

    void OnEnable()
    {

        Konstante.dialogActive = true;
        lockedText.text = xmlParser.VratiMiTekstInterfejs(355);
        Debug.Log("Broj koina koji fale do cene: " + Konstante.brojDijamanataZaUnlockNow);
        // If no language is saved, "Engleski" is assumed. Arabic text uses a bare X placeholder,
        // while other languages use "[X]". For example, with kojiLevel 7 the "[X]" becomes "7".
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        if (jezik == "Arapski")
        {
            lockedText.text = lockedText.text.Replace("X", kojiLevel.ToString());
        }
        else
        {
            lockedText.text = lockedText.text.Replace("[X]", kojiLevel.ToString());
        }

        diamondsText.text = Konstante.brojDijamanataZaUnlockNow.ToString();
    }

    void OnDisable()
    {

        Konstante.dialogActive = false;
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Konstante.prikazanNativeInterstitial == false)
            {
                if (Konstante.Chartboost)
                {
                    if (GameObject.Find("Komunikacija") != null)
                    {
                        GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                    }
                }
                else
                {
                    // Escape clears the shop-from-fridge flag and closes all dialogs without
                    // animation.
                    Konstante.shopIzFrizidera = false;
                    kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
                }
            }

        }

        if (Input.GetMouseButtonDown(0))
        {

            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else if (Input.GetMouseButtonUp(0))
        {


            var vratio2d = RaycastFunct2DCamera(Input.mousePosition);

            // A click counts only when press and release hit the same HUD object.
            if (rez2dKamera == vratio2d)
            {
                KlikNa2DObjekat(vratio2d);
            }
            AnimacijaDugmeta(rez2dKamera, 1);



        }

    }
    void KlikNa2DObjekat(string imeObjekta)
    {

        if (imeObjekta == "xDugmeMenjacnica")
        {
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
            kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
        }
        else if (imeObjekta == "BuyDugme")
        {
            KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
            // Buying needs the price to be at most the diamonds owned. For example, a price of 30
            // with 30 owned buys, while 29 owned opens the shop.
            if(Konstante.brojDijamanataZaUnlockNow <= Konstante.brojDijamanata)
            {
                // The item is unlocked only when the dress-up room is active. The dialog closes in
                // both cases.
                if (dressUpSoba.activeInHierarchy)
                {
                    dressUpSoba.GetComponent<DressUpSoba>().UnlockNowItem();
                }
                kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
            }
            else
            {
                // The flag is set before the shop opens so the shop knows it came from dress-up.
                Konstante.shopIzDressUp = true;
                kontrolaProtoka.UpaliShopZaDijamante();
                kontrolaProtoka.UgasiSveDijalogeBezPustanjeAnimcije();
            }
        }

    }
    string pom = string.Empty;
    void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            // The pressed name is kept so that release resets the same button's animation.
            pom = arg;
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
                }

            }


        }
        else
        {
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
                }

            }
        }

    }
    string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30f))
        {

            return hit.transform.name;
        }




        return string.Empty;
    }
}
