/*
 * Routes the game between its living rooms, decoration and activity rooms, full-screen screens,
 * dialogs and other scenes, and on Start decides what the player sees first. Start reads persisted
 * PlayerPrefs values and static flags on Konstante, clears the one-shot flags it acts on, and
 * opens a room or the mini-games screen. From the living room it then picks one entry from an
 * ordered chain of startup screens and dialogs, and may also fire the update dialog. Afterwards it
 * runs missions, then either the post-tutorial level-up or the tutorial mission, then the Facebook
 * buttons and the sticker badge. Room switches send the same index to ekrani3d and hudEkrani, and
 * Konstante.kojaSoba remembers the last living room so UpaliPrethodnuSobu can return to it.
 * UgasiSobe and PodesiPrePaljenjaDialoga stop animations, bubbles and optionally all sounds before
 * a screen or dialog opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;


public class KontrolaProtokaKrozEkrane : MonoBehaviour
{
    public KontrolaEkrana3D ekrani3d;
    public KontrolaEkranaHUD hudEkrani;
    public KontrolaFullScreenEkrana fullscreenEkrani;
    public KontrolaDijaloga dijalozi;
    public KontrolaAnimacija animacije;
    public KontrolaBubbles kontrolaBubbles;
    public KontrolaZvuka kojiZvuk;
    public LevelKontroler lvlKontroler;
    public CoinsKontroler coinsKontroler;
    public KontrolaDnevnihNagrada kontrolaDnagrada;
    public PodesavanjeModela podModela;
    public Drawer drawer;
    public GameObject ZajednickoZaSobe;
   
    public GameObject xmlParser;
  
    public GameObject loaderStikeri;
    public GameObject loaderManikir;
    public GameObject loaderSminkanje;
    public GameObject loaderPregled;
   


    public GameObject levelUpNovi;
    public FacebookEkran faceEkran;
    public GameObject fortuneCookie;
  
    public Text rewardText;
    public Text textStikeri;
    public GameObject dugmeZaInstallGame;
    public Text textIgre;
    public GameObject[] facebookLogInDugmici;
    public GameObject dressFaceDugme;
    public GameObject[] facebookPoljaShop;

    public GameObject notifStikeri;
    public TextMesh notifStikeriText;

    /// <summary>
    /// Sticker page numbers indexed by the StoneName value, e.g. SeaStone (3) maps to page 5 and
    /// FruitStone (0) to page 1.
    /// </summary>
    int[] brojeviStranaZaStikere = new int[]{1,2,4,5,6};
    /// <summary>
    /// Runs only on the first launch, when the marker key is absent. It seeds the exit time with
    /// now and the daily-task time with now minus 23:59:56, which is four seconds short of a full
    /// day.
    /// </summary>
    private void Awake(){
        if (!PlayerPrefs.HasKey("PrviPutSetujVreme")) {
            PlayerPrefs.SetString("PrviPutSetujVreme", "sss");
            // DateTime values are stored as the string form of ToBinary; Start reads them back
            // with Convert.ToInt64 and DateTime.FromBinary.
            PlayerPrefs.SetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString());
            PlayerPrefs.SetString("StaroVremeDnevniZadatak", System.DateTime.Now.Subtract(new TimeSpan(23,59,56)).ToBinary().ToString()); //kada ga samo podesim na danasnje ili prvo startovanje
            Debug.Log("PrvuiPutPodesiVreme");
        }
        
    }
    /// <summary>
    /// Order matters here: statics are reset, daily rewards are prepared, one room or screen is
    /// opened, and then missions, level-up, Facebook buttons and sticker badge are refreshed
    /// against that state.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        PodesiNaPocetkuTapTheColor.prikazaoTut = false;
        Konstante.RasteSad = false;
        Konstante.toTiredIzMiniGames = false;
        Konstante.prethodnaSoba = 0;


        DateTime thisDay = System.DateTime.Now;

        // If the key is missing the default is the current time, so the gap comes out as zero days
        // and the seven-day reward cannot trigger.
        Int64 retVal = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString()));
        DateTime sinceLastTime = DateTime.FromBinary(retVal);
        TimeSpan ts = thisDay.Subtract(sinceLastTime);
        // The int cast truncates, so 6.9 days away gives 6 and misses the seven-day reward; only a
        // full seven days or more counts.
        int proceoDana = (int)ts.TotalDays;

        Debug.Log("_______________________Sesija je _______________________" + PlayerPrefs.GetInt("Sesija"));
        Debug.Log("_______________________Da li treba volume ekran_______________________ "+ Konstante.upaliVolumeEkran);
        Debug.Log("_______________________Razlika u danima je_______________________ " + proceoDana);
        Debug.Log("_______________________Vracam se iz mini igrica_______________________ " + Konstante.izMiniIgrica);
        // Daily rewards are prepared on every start, before any branch decides which screen
        // appears.
        kontrolaDnagrada.PodesiDnevneNagrade();



        // Returning from a mini game reopens the mini-games screen instead of a room. The flag is
        // cleared first so the next start of this scene takes the normal path.
        if (Konstante.izMiniIgrica)
        {

            Resources.UnloadUnusedAssets();
            Konstante.izMiniIgrica = false;
            UpaliMiniGames();
        }
        else
        {
            // Entry room precedence: a sleeping avatar saved in PlayerPrefs wins, then a pending
            // toothbrushing return, then a manicure return; otherwise the living room.
            if (PlayerPrefs.GetString("OstavljenDaSpava") == "da")
            {
                Konstante.spavaAvatar = true;
                UpaliSobuSpavacu();
            }
            else if (Konstante.uPranjeZubaJe)
            {
                Konstante.uPranjeZubaJe = false;
                UpaliSobuKupatilo();
            }
            else if (Konstante.BioUManikir)
            {
                Konstante.BioUManikir = false;
                UpaliDressUpSobu();
            }
            else
            {
                UpaliSobuDnevnu();


                // At most one branch of this chain runs, checked in this order: microphone, daily
                // rewards, coin shop, diamond shop, seven-day reward, session-4 rating, volume. A
                // pending post-tutorial level-up suppresses the microphone, daily-rewards and
                // volume entries.
                if (Konstante.upaliMikrofonGlavnaScena && !Konstante.upaliDnevnenagradeEkran && !Konstante.omoguciLevelUpPosleTutorijala)
                {
                    Konstante.upaliMikrofonGlavnaScena = false;
                    Konstante.upaljenMikrofonEkranGlavnaScena = true;
                    UpaliMikrofonEkranIOS();
                }
                else if (Konstante.upaliDnevnenagradeEkran && !Konstante.omoguciLevelUpPosleTutorijala && Konstante.prviputMainScene)
                {
                    Konstante.upaliDnevnenagradeEkran = false;
                    UpaliDnevneNagradeEkran();
                }
                else if (Konstante.upaliShopIzBojanke)
                {
                    UpaliShopZaCoins();
                }
                else if (Konstante.upaliShopIzStikera)
                {
                    UpaliShopZaDijamante();
                }
                else if (proceoDana >= 7)
                {

                    // Example: returning after 8 days adds 200 coins and the reward dialog shows
                    // "+200".
                    coinsKontroler.PovecajBrojKoina(200);

                    PodesiRewardDijalog(200);
                }
                //RATE U 4 sesiji
                else if (PlayerPrefs.GetInt("Sesija") == 4)
                {
                    UpaliRate1Dijalog();
                    // The counter moves to 5 so this branch no longer matches on later starts
                    // unless the value is set back to 4.
                    PlayerPrefs.SetInt("Sesija", 5);

                }
                else if (Konstante.upaliVolumeEkran && !Konstante.omoguciLevelUpPosleTutorijala)
                {
                    Konstante.upaliVolumeEkran = false;
                    // The volume flag is cleared even when the dialog is skipped; the PlayerPrefs
                    // marker limits the dialog to one showing per install.
                    if (!PlayerPrefs.HasKey("PrikazaoVolumeDijalog"))
                    {
                    	PlayerPrefs.SetString("PrikazaoVolumeDijalog", "ssss");
                    	UpaliVolumeDijalog();
                    }
                }

                // This check sits outside the else-if chain, so the update dialog can follow
                // whichever startup dialog was chosen above.
                if (Konstante.imaUpdate && !Konstante.omoguciLevelUpPosleTutorijala)
                {
                    Konstante.imaUpdate = false;
                    UpaliUpdateDostupanDialog();
                }
            }

            // Reset only on the room path; the mini-games path leaves prviputMainScene as it was.
            Konstante.prviputMainScene = false;
        }
        // Missions are set up on both paths, after the room or screen has been chosen.
        MisijeGlavnaKontrola.kontrolaMisija.PodesiMisije();

        // A pending post-tutorial level-up raises the level once and clears the flag. On every
        // other start the tutorial mission is reported with progress 1.
        if (Konstante.omoguciLevelUpPosleTutorijala)
        {
            Debug.Log("Konstante.omoguciLevelUpPosleTutorijala=true");
            Konstante.omoguciLevelUpPosleTutorijala = false;

            lvlKontroler.PovecavaLevelPosleTutoriala();
        }
        else
        {
            
	        Debug.Log("!!!!! USAO GDE TREBA !!!!!");
	        if (MisijeGlavnaKontrola.kontrolaMisija != null)
	        {
	            MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission0_Go_through_the_tutorial, 1);
	        }

        }

        // Runs last so the sticker badge reflects PlayerPrefs regardless of which room or screen
        // was opened.
        ProveriFacebookLogIn();
        OsveziBrojStikera();

    }

    /// <summary>
    /// Hides only the HUD and 3D layers; sounds, bubbles and ZajednickoZaSobe are left as they are.
    /// </summary>
    public void UgasiSve2di3DSobe()
    {
        hudEkrani.UgasiSve();
        ekrani3d.UgasiSve();
    }
    /// <summary>
    /// Listening and waiting animations are stopped before scene 15 is loaded, which replaces this
    /// scene.
    /// </summary>
    public void PranjeZubaSoba()
    {

        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        SceneManager.LoadScene(15);

    }
    /// <summary>
    /// Level-up view: the model is positioned and room 11 is shown in 3D, while the HUD is hidden
    /// completely and dialogs are closed through UgasiDijalogeIzKrpelja. kojaSoba is not changed,
    /// so UpaliPrethodnuSobu afterwards returns to the last living room.
    /// </summary>
    public void UpaliSobuDnevnuZaLevelUp()
    {
        UgasiSveBubblove();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        fullscreenEkrani.UgasiSveEkrane();
        ZajednickoZaSobe.SetActive(false);

        podModela.PodesiModelZaLevelUp();
        ekrani3d.PromeniSobu(11);
        hudEkrani.UgasiSve();
		UgasiSveDijalogeBezPustanjeAnimcije();

    }
    /// <summary>
    /// The four living rooms (0 to 3) follow the same steps. prethodnaSoba must be assigned before
    /// kojaSoba is overwritten, and both layers receive the same room index.
    /// </summary>
    public void UpaliSobuDnevnu()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        ZajednickoZaSobe.SetActive(true);
        Konstante.prethodnaSoba = Konstante.kojaSoba;
        Konstante.kojaSoba = 0;


        ekrani3d.PromeniSobu(0);
        hudEkrani.PromeniSobu(0);
    }
    public void UpaliSobuKuhinju()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        ZajednickoZaSobe.SetActive(true);
        Konstante.prethodnaSoba = Konstante.kojaSoba;
        Konstante.kojaSoba = 1;

        ekrani3d.PromeniSobu(1);
        hudEkrani.PromeniSobu(1);
    }
    public void UpaliSobuKupatilo()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        ZajednickoZaSobe.SetActive(true);
        Konstante.prethodnaSoba = Konstante.kojaSoba;
        Konstante.kojaSoba = 2;

        ekrani3d.PromeniSobu(2);
        hudEkrani.PromeniSobu(2);
    }
    public void UpaliSobuSpavacu()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        ZajednickoZaSobe.SetActive(true);
        Konstante.prethodnaSoba = Konstante.kojaSoba;
        Konstante.kojaSoba = 3;

        ekrani3d.PromeniSobu(3);
        hudEkrani.PromeniSobu(3);
    }

    /// <summary>
    /// The sticker, manicure, makeup and checkup entries only activate loader objects; the rooms do
    /// not change here.
    /// </summary>
    public void UpaliSobuStikeri()
    {
        Debug.Log("UpaliSobuStikeri");
        loaderStikeri.SetActive(true);
    }
    public void UpaliManikir()
    {
        loaderManikir.SetActive(true);
    }
    public void UpaliSminkanje()
    {
        loaderSminkanje.SetActive(true);
    }
   
    /// <summary>
    /// Below the maximum level, the checkup opens only if PlayerPrefs lacks a key for the current
    /// level, e.g. "Ordinacija3" at level 3. At or above the maximum level it always opens.
    /// </summary>
    public void UpaliPregled()
    {
    	if(Konstante.level < Konstante.maksimalniLevel){
    		if(!PlayerPrefs.HasKey("Ordinacija"+Konstante.level)){
    			loaderPregled.SetActive(true);
    		}
    	}else{
    		loaderPregled.SetActive(true);
    	}
        
    }



    public void UpaliSobuFidget()
    {
        Debug.Log("UpaliSobuFidget");


        SceneManager.LoadScene(14);
    }
  
    ///DECORATION//
    public void UpaliDecorSobuDnevnu()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);

        ekrani3d.PromeniSobu(4);
        hudEkrani.PromeniSobu(4);
    }
    public void UpaliDecorSobuKuhinju()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);
        ekrani3d.PromeniSobu(5);
        hudEkrani.PromeniSobu(5);
    }
    public void UpaliDecorSobuKupatilo()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);
        ekrani3d.PromeniSobu(6);
        hudEkrani.PromeniSobu(6);
    }
    public void UpaliDecorSobuSpavacu()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);
        ekrani3d.PromeniSobu(7);
        hudEkrani.PromeniSobu(7);
    }
    public void UpaliDressUpSobu()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);
        ekrani3d.PromeniSobu(10);
        hudEkrani.PromeniSobu(10);
    }
    public void UpaliMusicPlayerSobu()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);
        ekrani3d.PromeniSobu(12);
        hudEkrani.PromeniSobu(12);
    }


    ///DECORATION//


    public void UpaliSlikanjeKameromSobu()
    {
        UgasiSveBubblove();

    }

    /// <summary>
    /// Unlike the decoration rooms, bathing records kojaSoba = 9. A later UpaliPrethodnuSobu
    /// therefore reopens room 9 and, since 9 is not below 4, keeps ZajednickoZaSobe hidden.
    /// </summary>
    public void UpaliKupanjeSobu()
    {
        UgasiSveBubblove();

        fullscreenEkrani.UgasiSveEkrane();

        ZajednickoZaSobe.SetActive(false);
        Konstante.prethodnaSoba = Konstante.kojaSoba;
        Konstante.kojaSoba = 9;
        ekrani3d.PromeniSobu(9);
        hudEkrani.PromeniSobu(9);
    }

    public void UpaliSobuGdePisa()
    {
        UgasiSveBubblove();
        fullscreenEkrani.UgasiSveEkrane();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);

        ZajednickoZaSobe.SetActive(false);

        ekrani3d.PromeniSobu(8);
        hudEkrani.PromeniSobu(8);
    }


    /// <summary>
    /// Full teardown before a full-screen screen: it stops animation sounds, listening and waiting
    /// animations, bubbles, shared room objects and both room layers. The flag decides whether all
    /// other sounds stop as well.
    /// </summary>
    void UgasiSobe(bool ugasiSveZvuke)
    {
        Debug.Log("Ugasi sve sobe kontrola protoka");
        kojiZvuk.ZaustaviZvukeZaAnimacije();
        if (ugasiSveZvuke){kojiZvuk.ZaustaviSveZvuke();}
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        UgasiSveBubblove();
        ZajednickoZaSobe.SetActive(false);
        ekrani3d.UgasiSve();
        hudEkrani.UgasiSve();
    }


    /// <summary>
    /// Reopens kojaSoba, the last recorded room, not prethodnaSoba. Example: UpaliSobuKuhinju then
    /// UpaliDecorSobuKuhinju leaves kojaSoba at 1, so this returns to the kitchen with shared
    /// objects shown, because only indexes 0 to 3 show them.
    /// </summary>
    public void UpaliPrethodnuSobu()
    {
        kojiZvuk.ZaustaviZvukeZaAnimacije();
        fullscreenEkrani.UgasiSveEkrane();
        if (Konstante.kojaSoba < 4)
        {

            ZajednickoZaSobe.SetActive(true);

        }
        Debug.Log(" Prethodna SOBA JE  " + Konstante.kojaSoba);

        ekrani3d.PromeniSobu(Konstante.kojaSoba);
        hudEkrani.PromeniSobu(Konstante.kojaSoba);
    }

    #region FULL SCREEN EKRANI
    /// <summary>
    /// Dialog openers share one pattern: first PodesiPrePaljenjaDialoga, then PrikaziDijalog with
    /// the dialog index. Passing true also silences all sounds.
    /// </summary>
    public void UpaliSaveGameEkran () 
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(28);
    }
	

	public void UpaliLoadGameEkran () 
	{
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(29);
	}
    /// <summary>
    /// Settings and level info both open the same drawer.
    /// </summary>
    public void UpaliSettings()
    {
        UpaliDrawer();

    }
    
    /// <summary>
    /// Everything, including all sounds, is stopped before scene 13 replaces this one.
    /// </summary>
    public void UpaliHowToPlay()
    {
        UgasiSobe(true);

        SceneManager.LoadScene(13);
    }
    public void UpaliLeagalandSupport()
    {
    }
    public void UpaliCredits()
    {




        // Credits and the fortune-cookie share both use full-screen screen 11; credits also stops
        // all sounds.
        UgasiSobe(true);
        fullscreenEkrani.UkljuciEkran(11);

    }
    public void UpaliShare()
    {

        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(7);

    }
    public void UpaliSubscribeEkran()
    {
        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(19);
    }
    public void UpaliLevelUp()
    {
        // Both bubble sets are hidden before the level-up object appears; UpaliLevelUpMaxNivoi
        // activates the same object without touching bubbles.
        SkloniObeBubble();
        levelUpNovi.SetActive(true);
       
    }
    public void UpaliLevelUpMaxNivoi()
    {
        levelUpNovi.SetActive(true);
        
    }
    public void UpaliWheelOfFortuneEkran()
    {
        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(13);
    }
    public void UpaliLevelInfo()
    {
        UpaliDrawer();
    }

    /// <summary>
    /// The drawer is located through the object named "LevelDugme". It opens only when the first
    /// child of the first child of that button's parent is inactive in the hierarchy, which means
    /// the drawer is not already open. In that case the parent's Animator "param" is set to 1 and
    /// PaliDrawer is called on that grandchild. If the button is missing, the method only logs.
    /// </summary>
    public void UpaliDrawer()
    {
        Debug.Log("UpaliDrawer");
        UgasiSveBubblove();
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        GameObject dugmeZaDrawelLevel = GameObject.Find("LevelDugme");
        if (dugmeZaDrawelLevel != null)
        {

            if (!dugmeZaDrawelLevel.transform.parent.GetChild(0).GetChild(0).gameObject.activeInHierarchy)
            {
                dugmeZaDrawelLevel.transform.parent.GetComponent<Animator>().SetInteger("param", 1);
                dugmeZaDrawelLevel.transform.parent.GetChild(0).GetChild(0).transform.GetComponent<Drawer>().PaliDrawer();
            }
        }
        else { Debug.Log("Level Dugme == null"); }
       
    }

    public void UpaliMiniGames()
    {

        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(4);

    }

    public void UpaliFrizider()
    {
       
            UgasiSobe(false);
            fullscreenEkrani.UkljuciEkran(9);

    }

    /// <summary>
    /// All three shop entries open full-screen screen 6, and the Konstante pair selects the tab:
    /// coinsShop=true and diamondsShop=false gives coins, false/true gives diamonds, and
    /// false/false gives premium.
    /// </summary>
    public void UpaliShopZaCoins()
    {
        Konstante.coinsShop = true;
        Konstante.diamondsShop = false;

        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(6);
    }
    public void UpaliShopZaDijamante()
    {
        Konstante.coinsShop = false;
        Konstante.diamondsShop = true;

        
        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(6);
    }

    public void UpaliShopZaPremium()
    {
        Konstante.coinsShop = false;
        Konstante.diamondsShop = false;
       

        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(6);
    }

    public void UpaliFacebookEkran()
    {
        faceEkran.PrikaziEkran();
    }

    public void UpaliFacebookEkranPrikazModela()
    {
    }

    public void UpaliOdabirJezika()
    {
    }
    public void UpaliSpecialOffer()
    {
        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(18);
    }

    /// <summary>
    /// PrikaziMisije runs after screen 14 is enabled, so it fills a visible screen.
    /// </summary>
    public void UpaliMisijeEkran()
    {
        UgasiSobe(true);
        fullscreenEkrani.UkljuciEkran(14);
        MisijeGlavnaKontrola.kontrolaMisija.PrikaziMisije();
    }
    public void UpaliDnevneNagradeEkran()
    {
        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(10);
    }

    /// <summary>
    /// The start time and played flag are stored in statics before scene 3 loads; they carry across
    /// the scene change.
    /// </summary>
    public void UpaliBojanke()
    {
        Konstante.vremePaljenjaBojankice = Time.time;
        Konstante.igraoBojankice = true;
        SceneManager.LoadScene(3);
    }

    public void UhvatiSlikuZaFortuneCookie()
    {
        fortuneCookie.SetActive(true);
       

    }
    public void UpaliShareSlikeFortuneCookie()
    {
        UgasiSobe(false);
        fullscreenEkrani.UkljuciEkran(11);
    }

    #endregion

    #region Dijalozi


    public void UpaliDijalogPreVidea()
    {
        dijalozi.PrikaziDijalog(38);
    }

    public void UpaliDijalogDaCePonovoDaZatrudni()
    {
        dijalozi.PrikaziDijalog(37);
    }
    public void UpaliMusicTutorialDijalog()
    {
        dijalozi.PrikaziDijalog(33);
    }

    public void UpaliRewardDoubledDijalog()
    {
        dijalozi.PrikaziDijalog(32);
    }

    public void UpaliUnlockNowDijalog()
    {
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(31);
    }

    public void UpaliMenjacnicuDijalog()
    {
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(30);
    }

    public void UpaliMikrofonEkranIOS () {
		PodesiPrePaljenjaDialoga(true);
		dijalozi.PrikaziDijalog(21);
	}

    public void OverwriteDijalog ()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(22);
    }

    public void AreYouSureDijalog ()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(23);
    }

    public void UpaliDeletePhotoDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(20);

    }
    public void UpaliFacebookLogInDijalog()
    {
    }
    public void UpaliAboutDeveloperDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(16);

    }

    public void UpaliSaveLoadDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(17);

    }
    public void UpaliPromoCodesDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(19);

    }
    /// <summary>
    /// Lighter than UgasiSobe: the room, HUD and animation sounds stay on. Only listening and
    /// waiting animations and bubbles stop, plus all sounds when the flag is true.
    /// </summary>
    void PodesiPrePaljenjaDialoga(bool ugasiSveZvuke)
    {
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        UgasiSveBubblove();

        if (ugasiSveZvuke){kojiZvuk.ZaustaviSveZvuke();}
    }


    public void GreskaUSnimanjuNaClaud()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(24);

    }
    public void ProveriNetIliClaud()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(25);

    }
    public void UspesnoSnimljenoNaClaud()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(26);

    }

    public void UpaliRate1Dijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(34);

    }
    public void UpaliRate2Dijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(35);

    }
    public void UpaliTellUsWhyDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(36);

    }
    public void UpaliToTiredDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(9);

    }
    public void UpaliNotEnoughCoinsDijalog()
    {
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(10);

    }

    public void UpaliLockedUntilLevelDijalog()
    {
        PodesiPrePaljenjaDialoga(true);

    }
    public void UpaliWatchVideoDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(5);

    }
    public void UpaliVolumeDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(11);

    }
    public void UpaliQuitDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(12);

    }

    public void UpaliUpdateDostupanDialog()
    {
        PodesiPrePaljenjaDialoga(true);
    }

    /// <summary>
    /// Both sleep-timer dialogs hide ZajednickoZaSobe; UpaliZajednickoZaSobeZbogSpavanja shows it
    /// again.
    /// </summary>
    public void UpaliSleepTajmerDijalogNormal()
    {
        ZajednickoZaSobe.SetActive(false);
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(5);
    }
    public void UpaliSleepTajmerDijalogBezDijamanta()
    {
        ZajednickoZaSobe.SetActive(false);
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(6);
    }

    public void UpaliFollowPonude()
    {
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(3);
    }

    public void UpaliSharePonude()
    {
       PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(2);
    }
    public void UpaliSpecialOfferDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
    }

    public void UgasiSveDijaloge()
    {
        dijalozi.UgasiDijaloge();
    }

    /// <summary>
    /// Closes dialogs through the dialog controller's alternate close path, which
    /// UpaliSobuDnevnuZaLevelUp uses instead of UgasiDijaloge.
    /// </summary>
    public void UgasiSveDijalogeBezPustanjeAnimcije()
    {
        dijalozi.UgasiDijalogeIzKrpelja();
    }

    public void UpaliZajednickoZaSobeZbogSpavanja()
    {
        ZajednickoZaSobe.SetActive(true);
    }
    public void UpaliRewardDijalog()
    {

        PodesiPrePaljenjaDialoga(true);
        dijalozi.PrikaziDijalog(4);

    }

    /// <summary>
    /// Example: an argument of 200 sets the reward label to "+200" before the reward dialog (index
    /// 4) opens.
    /// </summary>
    public void PodesiRewardDijalog(int vrednost)
    {
        rewardText.text = "+" + vrednost;
        UpaliRewardDijalog();
    }

    /// <summary>
    /// Preparation runs every time, but the dialog is scheduled only while PlayerPrefs lacks
    /// "NotifDijalogPrikazan". The coroutine is started by name, so its method name must stay
    /// UpaliDijalog.
    /// </summary>
    public void UpaliPermisujuNotifikacijeDijalog()
    {
        PodesiPrePaljenjaDialoga(true);
        if (!PlayerPrefs.HasKey("NotifDijalogPrikazan"))
        {
            StartCoroutine("UpaliDijalog");
        }


    }

    /// <summary>
    /// Waits 0.1 s, then shows dialog 27 on top of any open dialogs without closing them.
    /// </summary>
    IEnumerator UpaliDijalog()
    {
        yield return new WaitForSeconds(.1f);
        dijalozi.PrikaziDijalogBezGasenjaOstalih(27);
    }

    public void KameraPermisijaDijalog1()
    {
        PodesiPrePaljenjaDialoga(false);
    }

    public void KameraPermisijaDijalog2()
    {
        PodesiPrePaljenjaDialoga(false);
    }


    public void PromenaJezikaDijalog()
    {
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(0);
    }

    public void LegalSupportDijalog()
    {
        PodesiPrePaljenjaDialoga(false);
        dijalozi.PrikaziDijalog(1);
    }

    public void UpaliPraznaGalerijaDijalog()
    {
        Debug.Log("Prazna Galerija Dijalog");
    }
	// Stone n indexes brojeviStranaZaStikere. AreYouYears (DayType.InstallGame1) is arg 1.
	public enum StoneName { FruitStone, SportsStone, AlphabetStone, SeaStone, NatureStone }
	/// <summary>
	/// The explicit values 1 and 2 are what DijalogZaInstallGame compares against; any value other
	/// than 1 takes the second app-name text.
	/// </summary>
	public enum InstallGame { AreYouYears = 1, Espion = 2 }
	/// <summary>
	/// The stone picks a page, which is stored in DijalogZaGameStone.pageNum and also written into
	/// interface text 214. Example: SportsStone (1) maps to page 2, so "[1]" becomes "2". For
	/// Arabic, every bare "1" character in the text is replaced instead.
	/// </summary>
	public void PrikaziDijalogZaGameStone(StoneName kamen)
	{
		int arg = (int)kamen;
        DijalogZaGameStone.pageNum = brojeviStranaZaStikere[arg];
		string ins = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(214);
		string fin;
        if(PlayerPrefs.GetString("jezik", "Engleski") != "Arapski"){
        	fin = ins.Replace("[1]", (brojeviStranaZaStikere[arg]).ToString());
        }else{
            fin = ins.Replace("1", (brojeviStranaZaStikere[arg]).ToString());
        }
		textStikeri.text = fin;
		PodesiPrePaljenjaDialoga(false);
	    dijalozi.PrikaziDijalog(14);
	}

	/// <summary>
	/// The app name comes from interface text 177 for AreYouYears or 179 otherwise. Template 213 is
	/// first written into textIgre and then read back to replace the app-name placeholder; for
	/// Arabic the placeholder has no brackets. The install button is renamed "InstallDugme1" or
	/// "InstallDugme2" after the chosen value.
	/// </summary>
	public void DijalogZaInstallGame(InstallGame igra)
	{
		int arg = (int)igra;
		string appName;
		if(arg == 1){
			appName = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(177);
		}else{
			appName = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(179);
		}

        textIgre.text = xmlParser.GetComponent<xmlParserKojiVracaTekst>().VratiMiTekstInterfejs(213);
        string finalText;
        if(PlayerPrefs.GetString("jezik", "Engleski") != "Arapski"){
            finalText = textIgre.text.Replace("[APP NAME]", appName);
        }else{
            finalText = textIgre.text.Replace("APP NAME", appName);
        }
        textIgre.text = finalText;
       dugmeZaInstallGame.name = "InstallDugme" + arg.ToString();
       PodesiPrePaljenjaDialoga(false);
       dijalozi.PrikaziDijalog(13);

       

	}

    //BUBBLES
    public void UgasiSveBubblove()
    {
        // When kontrolaBubbles is unassigned this does nothing, so room and dialog helpers still
        // run. UpaliBubble and UpaliBubbleZaSpavacu have no such check.
        if (kontrolaBubbles != null)
        {
            kontrolaBubbles.UgasiSveBubbles();
        }

    }

    public void UpaliBubble(int arg)
    {
        kontrolaBubbles.UpaliBubble(arg);
    }

    public void UpaliBubbleZaSpavacu(int arg)
    {
        kontrolaBubbles.UpaliBubbleZaSpavacu(arg);
    }
    public void UgasiSveBubbloveZaSpavacu()
    {
        if (kontrolaBubbles != null)
        {
            kontrolaBubbles.UgasiSveBubblesZaSpavacu();
        }

    }

    public void UpaliZvukReward()
    {
        kojiZvuk.PustiZvuk(24);
    }

    /// <summary>
    /// Hides both the normal bubbles and the sleeping-room bubbles, each behind its own null check.
    /// </summary>
    public void SkloniObeBubble()
    {
        if (kontrolaBubbles != null)
        {
            kontrolaBubbles.UgasiSveBubbles();
        }
        if (kontrolaBubbles != null)
        {
            kontrolaBubbles.UgasiSveBubblesZaSpavacu();
        }
    }
    public void OsveziPosleKupovine(bool fullGame)
    {

        // After a purchase the player returns to the living room through the normal room-switch
        // path.
        UpaliSobuDnevnu();
            
    }

    public void ZabraniKlikNaInputField(bool zabrani)
    {
        // The input is hidden when zabrani is true and shown when it is false, through the Drawer
        // singleton.
        Drawer.returnInstance().input.gameObject.SetActive(!zabrani);
    }

	
	public void UpaliDugmeZaGledanjePrijatelja()
	{
	}

    /// <summary>
    /// Called on every Start; it hides the first three login buttons and the dress face button, so
    /// the array needs at least three entries.
    /// </summary>
    public void ProveriFacebookLogIn()
    {
        facebookLogInDugmici[0].SetActive(false);
        facebookLogInDugmici[1].SetActive(false);
        facebookLogInDugmici[2].SetActive(false);
        dressFaceDugme.SetActive(false);
    }

    /// <summary>
    /// Adds one unopened pack to the persisted count and refreshes the badge immediately.
    /// </summary>
    public void DodajKesicuStikera()
    {
        int brojStikera = PlayerPrefs.GetInt("NeotvoreniStikeri", 0);
        brojStikera++;
        PlayerPrefs.SetInt("NeotvoreniStikeri", brojStikera);
        OsveziBrojStikera();
    }

    /// <summary>
    /// Adds count as given to the persisted total, e.g. 2 packs on top of 3 stores 5, then
    /// refreshes the badge.
    /// </summary>
    public void DodajKesicuStikera(int count)
    {
        Debug.Log("DodajKesicuStikera: "+ count);
        int brojStikera = PlayerPrefs.GetInt("NeotvoreniStikeri", 0);
        brojStikera = brojStikera + count;
        PlayerPrefs.SetInt("NeotvoreniStikeri", brojStikera);
        OsveziBrojStikera();
    }

    public void OsveziBrojStikera()
    {
        Debug.Log("!!!!! Kontrola protoka kroz ekrane - Osvezi Broj Stikera !!!!!");
        int brojStikera = PlayerPrefs.GetInt("NeotvoreniStikeri", 0);
        // The badge hides only when the count is exactly 0; any other stored value is shown as its
        // number.
        if (brojStikera == 0)
        {
            Debug.Log("!!!!! Kontrola protoka kroz ekrane - Gasi Notifikaciju Stikeri !!!!!");
            notifStikeri.SetActive(false); 
        }
        else
        {
            Debug.Log("!!!!! Kontrola protoka kroz ekrane - Pali Notifikaciju Stikeri !!!!!");
            notifStikeri.SetActive(true);
            notifStikeriText.text = brojStikera.ToString();
        }
    }

    public void PodesiPosleLogOut() {
    }

    /// <summary>
    /// Only waits half a second and then ends.
    /// </summary>
    IEnumerator ProveriLogOut() {
        
        yield return new WaitForSeconds(0.5f);
        
    }

    
   
    

    #endregion
}
