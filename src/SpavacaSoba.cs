/*
 * Runs the bedroom screen. On enable it reads a saved preference to learn whether the pet was left
 * sleeping, and sets lighting, sleep timer, video-ad box, stars and animation to match. Each frame
 * it turns a press and release on the same object into a click, raycasting through the HUD camera
 * first and the main camera second. It then routes the hit object's name to room changes, shops,
 * settings, the lamp or external-app buttons. A lamp click while lit starts the Zaspi coroutine,
 * and a lamp click while dark wakes the pet. The static Konstante flags are state this class
 * shares with other screens.
 */
using Assets.MyCatSleep.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpavacaSoba : MonoBehaviour
{
   public PodesavanjeModela podModel;
    public KontrolaAnimacija animacije;
    public Camera HudCamera;
    public Camera MainCamera;
    public DecorSpavaca logicSpavaca;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public KontrolaTajmeraSpavanje kontrolaTajmeraSpavanje;
    public ScreenShotKontroler screenShootKontroler;
    public CoinsKontroler kontrolaNovcica;
    public KontrolaEnergija energije;
    public KontrolaZvuka zvuci;
    public DugmeSoba stanjeDugmeta;
    public GameObject zvezdiceSpavanje;
    /// <summary>
    /// Name of the object hit on press. Update compares it with the name hit on release, so a click
    /// counts only if both hit the same object.
    /// </summary>
    string rez2dKamera;
    string rez3dKamera;
    /// <summary>
    /// True while the ambient light is gray. It decides which branch KlikNaLampu takes, dimming or
    /// lighting the room.
    /// </summary>
    bool UgasenoSvetlo =false;
    bool drziPristisnuto = false;
    /// <summary>
    /// While true, KlikNa2DObjekat ignores every button except the diamond, external-app and
    /// close-bubble buttons. It is set whenever the pet goes to sleep.
    /// </summary>
    bool OnemoguciKlik = false;
    float Sirina;
    Vector3 PozicijaMisPocetna;
    Vector3 PozicijaMisKrajnja;
    public GameObject kutijaVideoReklame;
    public GameObject dugmeVideoReklame;
    /// <summary>
    /// Whether the five-second wait before re-showing a bubble is running. The deadline is kept in
    /// t.
    /// </summary>
    bool meri5Sekunde = false;
    /// <summary>
    /// Set by UpaliBubble when the native interstitial object is active and the bubble cannot be
    /// shown yet. Update then retries once per second.
    /// </summary>
    bool proveravajNativeInterstitial = false;
    /// <summary>
    /// Deadline in Time.time seconds. The one-second retry and the five-second bubble wait both use
    /// it.
    /// </summary>
    float t;
    public GameObject rukaZaLampu;

    void PodesiModel()
    {
        podModel.PodesiModelSpavaca();
    }

    void OnEnable()
    {
        // The ad box is switched on first so that ProveriSpavanje can hide it again when it finds
        // the pet still asleep.
        AktivirajDugmeKutijuVideoReklame(true);
        stanjeDugmeta.PodesiStanjeDugmeta(true);
        logicSpavaca.SetNewElementsBadgeMainInterface();
        PodesiModel();
        // Both locks are reset so that the saved sleep state alone decides them in
        // ProveriSpavanje.
        OnemoguciKlik = false;
        UgasenoSvetlo = false;
        ProveriSpavanje();
        // The tutorial hand is shown only when PaliGasiTutorijal's conditions hold (tired, awake,
        // no toilet need).
        PaliGasiTutorijal(true);
    }

    void OnDisable()
    {
        // When KontrolaEnergija.ubioIgru is set, all teardown below is skipped.
        if (KontrolaEnergija.ubioIgru)
            return;
        UgasiBubble();
        if(kutijaVideoReklame!= null)
        AktivirajDugmeKutijuVideoReklame(false);
        stanjeDugmeta.PodesiStanjeDugmeta(false);
        // Restores normal light so the next screen is not left dimmed.
        RenderSettings.ambientLight = Color.white;
        // If the pet is awake, "ne" is saved so the next enable starts awake. A sleeping pet keeps
        // the "da" written by Zaspi.
        if(Konstante.spavaAvatar == false)
        {
            PlayerPrefs.SetString("OstavljenDaSpava", "ne");
        }
        if (zvezdiceSpavanje != null)
        {
            zvezdiceSpavanje.SetActive(false);
        }
        animacije.StopirajKoritinuKodPrekidaSpavanja();
        // The coroutines are stopped by name because they are started with the string overload.
        StopCoroutine("Zaspi");
        StopCoroutine("ZaspiSam");

    }

    void Start()
    {
        Sirina = Screen.width;
        logicSpavaca.GetActiveData();
    }

    void ProveriSpavanje()
    {
        // Only the exact value "da" means sleeping. A missing key returns an empty string, so a
        // first run counts as awake.
        if (PlayerPrefs.GetString("OstavljenDaSpava") == "da")
        {
            Konstante.spavaAvatar = true;

        }
        else
        {
            Konstante.spavaAvatar = false;
        }
        
        UgasiBubble();
        OnemoguciKlik = false;

        if (Konstante.spavaAvatar)
        {
            Debug.Log("Usao Ovde1");
            // Energy reached 100 while the pet slept. The pet is woken with NaspavaoSe, but the
            // light stays gray and UgasenoSvetlo is true, so the next lamp click relights the
            // room.
            if (energije.VratiEnergijuSpavaca() >= 100f)
            {
                Debug.Log("Usao Ovde1 1");
                AktivirajDugmeKutijuVideoReklame(true);
                kontrolaTajmeraSpavanje.UkljuciTajmer(false);
                if (zvezdiceSpavanje != null)
                {
                    zvezdiceSpavanje.SetActive(false);
                }
                RenderSettings.ambientLight = Color.gray;
                Konstante.spavaAvatar = false;
                UgasenoSvetlo = true;
                animacije.NaspavaoSe();
            }
            else
            {
                // Still below 100, so the pet resumes sleeping. Clicks are locked, the ad box is
                // hidden, the timer runs and the loop animation, bubble and stars are restored.
                Debug.Log("Usao Ovde1 2");
                OnemoguciKlik = true;
                RenderSettings.ambientLight = Color.gray;
                Konstante.spavaAvatar = true;
                UgasenoSvetlo = true;
                AktivirajDugmeKutijuVideoReklame(false);

                kontrolaTajmeraSpavanje.UkljuciTajmer(true);
                animacije.SpavaLoop();



                UpaliBubble();
                if (zvezdiceSpavanje != null)
                {
                    zvezdiceSpavanje.SetActive(true);
                }
            }



        }
        else
        {
            // When the pet is awake, exactly 100 energy plays idle. Otherwise the pending flags
            // are checked in order (outfit, decor, level-up), and only the first set flag is
            // consumed on this call.
            if (energije.VratiEnergijuSpavaca() == 100f)
            {
                Debug.Log("Usao Ovde2");
                AktivirajDugmeKutijuVideoReklame(true);
                kontrolaTajmeraSpavanje.UkljuciTajmer(false);
                RenderSettings.ambientLight = Color.white;
                if (zvezdiceSpavanje != null)
                {
                    zvezdiceSpavanje.SetActive(false);
                }
                animacije.PustiIdle("promenaSobe");
            }
            else
            {
                Debug.Log("Usao Ovde3");
                if (zvezdiceSpavanje != null)
                {
                    zvezdiceSpavanje.SetActive(false);
                }
                AktivirajDugmeKutijuVideoReklame(true);
                kontrolaTajmeraSpavanje.UkljuciTajmer(false);
                if (Konstante.promenioOutFit)
                {
                    Konstante.promenioOutFit = false;
                    animacije.PromenioOutFit();
                }
                else if (Konstante.promenioDecorSobe)
                {
                    Konstante.promenioDecorSobe = false;
                    animacije.PromenioDekorSobe();
                }
                else if (Konstante.posleLevelUp)
                {
                    // After a level-up the flag is cleared and no animation is started here.
                    Konstante.posleLevelUp = false;
                }
                else
                {
                    animacije.PustiIdle("promenaSobe");
                }
            }


        }

        Debug.Log("Provera Spavaanje "+Konstante.spavaAvatar);
    }
    
    void Update()
    {
        // While a level-up is active, only Escape for ad dismissal is handled. Clicks and both
        // bubble timers are skipped by the early return.
        if (Konstante.levelUpAktivan)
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
                }

            }
            return;
        }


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
                    // Escape opens the quit dialog only when no dialog or drawer is open.
                    if (Konstante.dialogActive == false && Konstante.drawerActive == false)
                    {

                        Debug.Log("ugasi igricu iz Kuhinje");
                        kontrolaProtoka.UpaliQuitDijalog();
                    }


                }
            }

        }

        // On press, the tutorial hand is hidden and both raycasts are recorded for comparison on
        // release.
        if (Input.GetMouseButtonDown(0))
        {
            PaliGasiTutorijal(false);

            animacije.UgasiSlushanje();
            PozicijaMisPocetna = Input.mousePosition;
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            rez3dKamera = RaycastFunct3DCamera(Input.mousePosition);
            // An empty string means the HUD ray hit nothing, so no button animates.
            if (rez2dKamera != string.Empty)
            {
                AnimacijaDugmeta(rez2dKamera, 0);
            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            PozicijaMisKrajnja = Input.mousePosition;

            string vratio2d = RaycastFunct2DCamera(Input.mousePosition);
            string vratio3d = RaycastFunct3DCamera(Input.mousePosition);



            // The HUD wins. If the press hit a HUD object, a release on that same object clicks it
            // and the 3D scene is ignored. The 3D path runs only when the press missed the HUD.
            // Example: press and release both on "LampaCol" with nothing on the HUD calls
            // KlikNa3DObjekat("LampaCol"). If both 3D raycasts miss, the empty names still match
            // but select no action.
            if (rez2dKamera != string.Empty)
            {
                if (rez2dKamera == vratio2d)
                {
                    KlikNa2DObjekat(vratio2d);
                }
                AnimacijaDugmeta(rez2dKamera, 1);
            }
            else
            {
                if (rez3dKamera == vratio3d)
                {
                    if (Konstante.zabranaKlika == false)
                        KlikNa3DObjekat(vratio3d);

                }

            }
        }

        // Retries showing the bubble once per second for as long as the interstitial object blocks
        // it.
        if (proveravajNativeInterstitial)
        {
            if (t < Time.time)
            {


                t = Time.time + 1f;
                UpaliBubble();
            }
        }




        // While the pet sleeps and no bubble is shown, the first frame arms t, and the first frame
        // past it calls UpaliBubble. Example: arming at Time.time 12.0 sets t to 17.0, so the
        // bubble returns on the first frame after 17.0.
        if (Konstante.spavaAvatar)
        {
            if (Konstante.aktivanBubble == false && proveravajNativeInterstitial == false)
            {
                if (meri5Sekunde == false)
                {
                    meri5Sekunde = true;
                    t = Time.time + 5f;

                }
                else
                {
                    if (t < Time.time)
                    {
                        meri5Sekunde = false;
                        UpaliBubble();
                    }

                }

            }
        }

        

    }

   


    void KlikNaLampu()
    {
        if (UgasenoSvetlo == false)
        {
            zvuci.PustiZvukInterface(11);
            // The pet falls asleep only when energy is below 100 and Konstante.pishkiMuSe is
            // false. Otherwise the lamp only dims the room.
            if (energije.VratiEnergijuSpavaca() < 100f && Konstante.pishkiMuSe == false)
            {
                StartCoroutine("Zaspi");
            }
            else
            {
                RenderSettings.ambientLight = Color.gray;
                UgasenoSvetlo = true;
            }
            // The ad request is made only once the NotifDijalogPrikazan key exists.
            if (PlayerPrefs.HasKey("NotifDijalogPrikazan"))
            {
                PozoviReklame();
            }
        }
        else
        {

            zvuci.PustiZvukInterface(12);
            RenderSettings.ambientLight = Color.white;
            UgasenoSvetlo = false;
            if (zvezdiceSpavanje != null)
            {
                zvezdiceSpavanje.SetActive(false);
            }
            // Turning the light on wakes a sleeping pet. Energy below 10 plays NijeSeNaspavao,
            // anything else plays NaspavaoSe. For example, 5 plays the first and 40 plays the
            // second.
            if (Konstante.spavaAvatar)
            {
                StopCoroutine("Zaspi");
                Konstante.spavaAvatar = false;
                OnemoguciKlik = false;
                AktivirajDugmeKutijuVideoReklame(true);
                kontrolaTajmeraSpavanje.UkljuciTajmer(false);
                if (energije.VratiEnergijuSpavaca() < 10f)
                {
                    animacije.NijeSeNaspavao();
                }
                else
                {
                    animacije.NaspavaoSe();
                }

                PlayerPrefs.SetString("OstavljenDaSpava", "ne");
            }
        }

    }
    /// <summary>
    /// Sleep state, gray light and the "da" preference are set at once, so OnDisable and the next
    /// OnEnable see a sleeping pet. The stars and bubble wait three seconds, and the wake paths
    /// stop this coroutine by name, which cancels them if the pet wakes first.
    /// </summary>
    IEnumerator Zaspi()
    {
        Debug.Log("Pozvao Zaspi Korutinu");
        RenderSettings.ambientLight = Color.gray;
        PlayerPrefs.SetString("OstavljenDaSpava", "da");
        UgasenoSvetlo = true;
        Konstante.spavaAvatar = true;
        OnemoguciKlik = true;
        AktivirajDugmeKutijuVideoReklame(false);
        kontrolaTajmeraSpavanje.UkljuciTajmer(true);
        animacije.PripremaSpavanja();
        yield return new WaitForSeconds(3f);
        if (zvezdiceSpavanje != null)
        {
            zvezdiceSpavanje.SetActive(true);
        }

        UpaliBubble();
    }

    void UgasiBubble()
    {
        kontrolaProtoka.UgasiSveBubbloveZaSpavacu();
    }

    void UpaliBubble()
    {
        // The native-ad path shows bubble 4 unless the interstitial object is active, in which
        // case it sets the retry flag. If no Komunikacija object exists, nothing happens on this
        // path.
        if (Konstante.imaNativeAd && PlayerPrefs.HasKey("BlokirajReklame") == false)
        {
            if(GameObject.Find("Komunikacija")!= null)
            {
                if(GameObject.Find("Komunikacija").GetComponent<Komunikacija>().nativeInterstitialObject.activeInHierarchy == false)
                {
                    proveravajNativeInterstitial = false;
                    kontrolaProtoka.UpaliBubbleZaSpavacu(4);
                }
                else
                {
                    proveravajNativeInterstitial = true;
                }
            }
        }
        else
        {
            proveravajNativeInterstitial = false;
            // The external-app path shows the bubble for the first app that is not installed (0 to
            // 3). When "nema" is returned, no bubble is shown.
            string vratio = ProveriBubbleZaEksterneIgre();
            if (vratio == "emma")
            {
                kontrolaProtoka.UpaliBubbleZaSpavacu(0);
            }
            else if (vratio == "dog1")
            {
                kontrolaProtoka.UpaliBubbleZaSpavacu(1);
            }
            else if (vratio == "dog2")
            {
                kontrolaProtoka.UpaliBubbleZaSpavacu(2);
            }
            else if (vratio == "ladydog")
            {
                kontrolaProtoka.UpaliBubbleZaSpavacu(3);
            }
        }





    }
    string ProveriBubbleZaEksterneIgre()
    {
        // Apps are checked in a fixed order, and the first one not installed decides the result.
        // When all are installed, "nema" is returned. Without a Komunikacija object, "emma" is
        // returned.
        if (GameObject.Find("Komunikacija") != null)
        {
            if (GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.mycatemma.virtualpet") == false)
            {
                return "emma";
            }
            else if (GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.emmathegardener.flowergardengames") == false)
            {
                return "dog1";
            }
            else if (GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.myvirtualpetgames.mytalkingdog2") == false)
            {
                return "dog2";
            }
            else if (GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.kimmysuperstarcat.virtualpet") == false)
            {
                return "ladydog";
            }
            else
            {
                return "nema";
            }

            
        }
        else
        {
            return "emma";
        }

    }
  

    void KlikNa3DObjekat(string imeObjekta)
    {
        if (Konstante.zabranaKlika == false)
        {



            // Dispatches the 3D hit by object name. Any other name, including an empty one, does
            // nothing.
            if (imeObjekta == "LampaCol")
            {
                if (Konstante.zabranaKlika == false)
                {
                    Debug.Log("Kliknuo na lampu");
                    KlikNaLampu();
                }
            }
            else if (imeObjekta == "MVPDugme")
            {

                if (Konstante.zabranaKlika == false)
                {



                    OtvoriExternuIgru("com.myvirtualpetgame.talkingpet", "prazno");
                }

            }
            else if (imeObjekta == "EmmaDugme")
            {
                if (Konstante.zabranaKlika == false)
                {

                    OtvoriExternuIgru("com.mycatemma.virtualpet", "prazno");
                }

            }

        }
    }
    void OtvoriExternuIgru(string arg)
    {
        // An installed app is opened directly. Otherwise the store page for that package id opens,
        // and the store page is also used when no Komunikacija object exists.
        if (GameObject.Find("Komunikacija") != null)
        {
            if (GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(arg) == true)
            {
                GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OpenExtern(arg);
            }
            else
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg.ToString());
            }
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg.ToString());
        }





    }
    void KlikNa2DObjekat(string imeObjekta)
    {

        
        // While clicks are locked during sleep, only these names get through.
        if (OnemoguciKlik == true && imeObjekta != "DijamantDugme" && imeObjekta != "emmaDugme" && imeObjekta != "dog2Dugme" && imeObjekta != "mashaDugme" && imeObjekta != "ladyDogDugme" && imeObjekta != "closeBubbleDugme")
        {
            return;
        }
        // All sounds are stopped before the click sound, except for the external-app and
        // close-bubble buttons.
        if ((imeObjekta != "emmaDugme" && imeObjekta != "dog2Dugme" && imeObjekta != "mashaDugme" && imeObjekta != "ladyDogDugme" && imeObjekta != "closeBubbleDugme"))
            zvuci.ZaustaviSveZvuke();


        if (imeObjekta == "ScreenshotDugme")
        {
            zvuci.PustiZvukInterface(1);
        }
        else
        {
            zvuci.PustiZvukInterface(0);
        }


        if (imeObjekta == "DnevnaSobaDugme")
        {
            ProbudiAvataraKadMenjasSobu();

            kontrolaProtoka.UpaliSobuDnevnu();


        }
        else if (imeObjekta == "KupatiloSobaDugme")
        {
            ProbudiAvataraKadMenjasSobu();

            kontrolaProtoka.UpaliSobuKupatilo();

        }
        else if (imeObjekta == "KuhinjaSobaDugme")
        {
            ProbudiAvataraKadMenjasSobu();

            kontrolaProtoka.UpaliSobuKuhinju();

        }
        else if (imeObjekta == "PregledSobaDugme")
        {

            kontrolaProtoka.UpaliPregled();
        }
        else if (imeObjekta == "StikeriSobaDugme")
        {

            kontrolaProtoka.UpaliSobuStikeri();
        }
        else if (imeObjekta == "LevelDugme")
        {

            kontrolaProtoka.UpaliLevelInfo();
        }
        else if (imeObjekta == "ScreenshotDugme")
        {

            // Mission progress is reported before the capture whenever the mission controller
            // exists.
            if (MisijeGlavnaKontrola.kontrolaMisija != null)
            {
                MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission61_Take_a_picture_of_your_pet_in_every_room, 1, 3);
            }
            screenShootKontroler.Slikaj();
        }
        else if (imeObjekta == "CoinsHolderDugme")
        {

            kontrolaProtoka.UpaliShopZaCoins();
        }
        else if (imeObjekta == "DiamondsHolderDugme")
        {

            kontrolaProtoka.UpaliShopZaDijamante();
        }
        else if (imeObjekta == "SettingsDugme")
        {

            kontrolaProtoka.UpaliSettings();
        }
        else if (imeObjekta == "DressUpDugme")
        {
            ProbudiAvataraKadMenjasSobu();

            kontrolaProtoka.UpaliDressUpSobu();

        }
        else if (imeObjekta == "DecorDugme")
        {


            kontrolaProtoka.UpaliDecorSobuSpavacu();
        }
        else if (imeObjekta == "OptionsDugme")
        {
            kontrolaProtoka.UgasiSveBubblove();
            kontrolaProtoka.UgasiSveBubbloveZaSpavacu();
            // Toggles the options panel by reading its current open state and requesting the
            // opposite.
            if (GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>().getOptionsButtonState() == true)
            {
                GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>().OtvoriZatvoriOptionsDugme(false);
            }
            else
            {
                GameObject.Find("OptionsDugme").transform.GetComponent<OptionsButton>().OtvoriZatvoriOptionsDugme(true);
            }

        }
        else if (imeObjekta == "PranjeZubaDugme")
        {

            Debug.Log("Otvara pranje zuba sobu");
            kontrolaProtoka.PranjeZubaSoba();

        }
        else if (imeObjekta == "KupanjeDugme")
        {


            // The energy object is asked to update the bathroom needs before the flags are read. A
            // toilet need takes priority over a bath, and when neither flag is set the button does
            // nothing.
            GameObject.Find("KontrolaEnergija").SendMessage("ProveriEnergijuKupatilo");
            if (Konstante.pishkiMuSe)
            {
                kontrolaProtoka.UpaliSobuGdePisa();
            }
            else if (Konstante.prljavJe)
            {
                kontrolaProtoka.UpaliKupanjeSobu();
            }
        }
        else if (imeObjekta == "BojankaDugme")
        {

            kontrolaProtoka.UpaliBojanke();
        }
        else if (imeObjekta == "MiniGamesDugme")
        {

            kontrolaProtoka.UpaliMiniGames();
        }
        else if (imeObjekta == "MisijeDugme")
        {

            kontrolaProtoka.UpaliMisijeEkran();
        }
        else if (imeObjekta == "FacebookEkranDugme")
        {

            kontrolaProtoka.UpaliFacebookEkran();
        }
        else if (imeObjekta == "FreeShopDugme")
        {

            kontrolaProtoka.UpaliShopZaDijamante();
        }
        else if (imeObjekta == "MisijeNotifikacija")
        {
            kontrolaProtoka.UpaliMisijeEkran();
        }
        else if (imeObjekta == "emmaDugme")
        {

            OtvoriExternuIgru("com.mycatemma.virtualpet", "prazno");
        }
        else if (imeObjekta == "dog2Dugme")
        {

            OtvoriExternuIgru("com.myvirtualpetgames.mytalkingdog2", "prazno");
        }

        else if (imeObjekta == "mashaDugme")
        {

            OtvoriExternuIgru("com.emmathegardener.flowergardengames", "prazno");
        }
        else if (imeObjekta == "ladyDogDugme")
        {

            OtvoriExternuIgru("com.kimmysuperstarcat.virtualpet", "prazno");
        }

        else if (imeObjekta == "DijamantDugme")
            kontrolaProtoka.UpaliSleepTajmerDijalogNormal();
        else if (imeObjekta == "closeBubbleDugme")
        {
            kontrolaProtoka.UgasiSveBubblove();
            kontrolaProtoka.UgasiSveBubbloveZaSpavacu();
        }
    }
    /// <summary>
    /// Same flow as the single-argument overload: open the app if installed, otherwise open the
    /// store page for arg.
    /// </summary>
    void OtvoriExternuIgru(string arg,string linkIOS)
    {
        if (GameObject.Find("Komunikacija") != null)
        {
            if (GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(arg) == true)
            {
                GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OpenExtern(arg);
            }
            else
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg.ToString());
            }
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg.ToString());
        }





    }
    /// <summary>
    /// Called from outside when energy is full. It reuses the potion wake path.
    /// </summary>
    public void ProbudiAvataraKadJeEnergijaPuna()
    {
        ProbudiAvataraKadPopijePotion();
    }
    void ProbudiAvataraKadPopijePotion()
    {
        AktivirajDugmeKutijuVideoReklame(true);
        kontrolaTajmeraSpavanje.UkljuciTajmer(false);
        StopCoroutine("Zaspi");
        RenderSettings.ambientLight = Color.white;
        UgasenoSvetlo = false;
        PlayerPrefs.SetString("OstavljenDaSpava", "ne");
        // The wake animation plays only if the pet was actually sleeping and no level-up is
        // active. The state is still reset in every case.
        if(Konstante.spavaAvatar && Konstante.levelUpAktivan == false)
        {
            animacije.NaspavaoSe();
        }
        Konstante.spavaAvatar = false;
        OnemoguciKlik = false;
        if (zvezdiceSpavanje != null)
        {
            zvezdiceSpavanje.SetActive(false);
        }
    }
    void ProbudiAvataraKadMenjasSobu()
    {
    }
    void PozoviReklame()
    {
        if (GameObject.Find("Komunikacija") != null)
        {
            GameObject.Find("Komunikacija").SendMessage("Reklame", "sleep");
        }

    }
    /// <summary>
    /// The video-ad box and its button are always shown or hidden together.
    /// </summary>
    void AktivirajDugmeKutijuVideoReklame(bool aktiviraj)
    {
        kutijaVideoReklame.SetActive(aktiviraj);
        dugmeVideoReklame.SetActive(aktiviraj);
    }
    string pom = string.Empty;
    void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            // The pressed name is remembered so that release resets the same button even if the
            // pointer has moved off it.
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
        // The screen point is shifted along z before building the ray, and hits are limited to 30
        // units. The hit transform's name is returned, or an empty string on a miss.
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30f))
        {

            return hit.transform.name;
        }




        return string.Empty;
    }
    string RaycastFunct3DCamera(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = MainCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30f))
        {

            return hit.transform.name;
        }




        return string.Empty;
    }

    void PaliGasiTutorijal(bool arg)
    {
        if (arg)
        {
            // The hand appears only when the pet is tired, awake and has no toilet need. Hiding it
            // is unconditional.
            if(Konstante.umoranJe && Konstante.spavaAvatar == false && Konstante.pishkiMuSe == false)
            rukaZaLampu.SetActive(arg);
        }
        else
        {
            
            rukaZaLampu.SetActive(arg);
        }
    }
   
}
