/*
 * Handles the screen that shows a Facebook friend. On enable, and on the Android back key, it
 * returns to a room chosen by the static izDressUp flag: the dress-up room when true, the previous
 * room otherwise. Unless a native interstitial is showing, Escape with Chartboost set only
 * dismisses that view.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

//Ova skripta govori sta da se desi u ekranu gde se prikazuje prijatelj sa facebooka
public class FacebookEkranPrikazPrijatelja : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and must be set before this screen is enabled; it
    /// starts false.
    /// </summary>
    public static bool izDressUp = false;
    public Camera HudCamera;
    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public CoinsKontroler kontrolaNovcica;
    public GameObject novciciZaSakupljanje;
    string rez2dKamera;
    bool ugasiKlik;
    bool ugasiNovice;
    public TextMesh brojLajkovaText;
    public TextMesh brojDislajkovaText;
    public GameObject dugmeLikeNekativno;
    public GameObject slikaPrikazanog;
    public Text levelPrikazanog;
    public Text imePrikazanog;

    void OnEnable()
    {
        if (izDressUp)
        {
            kontrolaProtoka.UpaliDressUpSobu();
        }
        else
        {
            kontrolaProtoka.UpaliPrethodnuSobu();
        }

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
                //Determinise od koje sobe se vraca
                if (izDressUp)
                {
                    kontrolaProtoka.UpaliDressUpSobu();
                }
                else
                {
                    kontrolaProtoka.UpaliPrethodnuSobu();
                }
            }
		}
    }
}
