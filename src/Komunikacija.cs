using UnityEngine;
using System.Collections;
using System.IO;using System.Collections.Generic;
using System;


using UnityEngine.UI;
using ArabicSupport;
using System.Xml;using System.Text.RegularExpressions;
using System.Linq;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using GoogleMobileAds;

public class Komunikacija : MonoBehaviour {

    bool poceoUcitavanjeScene = false;
    bool pauza=false;

    public GameObject loader;
        public Texture2D watermark;
    public GameObject mikrofonEkranAndroid;
    public GameObject mikrofonEkranAndroid2;

    [Header("Samo za iOS")]
    public GameObject xmlObjekat;
    public GameObject mikrofonEkran;
    bool upaliMikrofon;

    
    public static bool inicijalnoProsao = false;
	public static bool inicijalnoProsao2 = false;

	public GameObject nativeInterstitialObject;

    bool pozvanInApp;
    public GPlaySkripta gplaySkripta;

    public NativeInterstitialData interstitialData1;
    public NativeInterstitialData interstitialData2;

    public void TrenutnaVerzijaIgre(string arg)
    {
        int verzija = int.Parse(arg);
        Konstante.trenutnaVerzijaIgre = verzija;
        gameObject.GetComponent<ForcedUpdateHelper>().InitializeUpdateCheck();
    }
    void Start()
    {
	    SceneManager.sceneLoaded+=ucitanaScena;
        DontDestroyOnLoad(gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        OtkaziNotifikacije();

        InicijalizujNativeSve();

        pauza = true;
        pozvanInApp = false;
      
        PodesiNaPocetku();
        ProveriNet();

        ProveraDozvola();

      PodesiShopInstalirane();
      SnimiFajloveSaClauda();
    }
	
    public void PostStart() {

        Invoke("UcitajGlavnuScenuIzUnity", .5f);

        PozoviEclipse("PokrenutUnityZaPaljenjeIgre", "ssss");
        Application.targetFrameRate = 300;
    }

    public void PokrenutUnityPreloader() {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("PokrenutUnityPreloader");
            }
        }
    }

	void OnLevelWasLoaded(int buildIndex)
    {

    }

	void ucitanaScena(Scene level, LoadSceneMode mode){
		Debug.Log("Ucitana Scena: ------------_______________"+level.buildIndex);

		if (level.buildIndex == 2){
			if(!inicijalnoProsao){
                ProveriVideoReklame("sss");

				inicijalnoProsao=true;
				Debug.Log("_________________------------Sigurno je Ucitana Scena: ------------_______________"+level.buildIndex);
				PozoviEclipse("UcitanaGlavnaScena", "ssss");


                if(!PlayerPrefs.HasKey("PozoviAutoSave")){

                     PlayerPrefs.SetString("PozoviAutoSave", "sss");
                     PozoviAutosave();
                }
               

				Application.targetFrameRate = 300;
				
			}
		}else if(level.buildIndex == 1){
			if(!inicijalnoProsao2){
				Debug.Log("_________________------------Sigurno je Ucitana Scena: ------------_______________"+level.buildIndex);
				inicijalnoProsao2=true;

					RazneFunkcije("UcitajNativeADObican");
            }
          
			
		}
	}

    void UcitajGlavnuScenuIzUnity(){

        if(!poceoUcitavanjeScene)
        	{
        		Debug.Log("***************** UcitajGlavnuScenuIzUnity *************** ");

         PodesiJezik("Engleski");
        UpaliIgru("sadsa");
        	}
    }

    public void PrikaziMic(string arg)
    {
       	poceoUcitavanjeScene = true;

        if (arg == "prikazi") {
            upaliMikrofon = true;
        } else {
            upaliMikrofon = false;
        }
    }
    
    
    public void PrikaziMicGlavnaScena(string arg)
    {
        poceoUcitavanjeScene = true;

        if (arg == "prikazi") {
            Konstante.upaliMikrofonGlavnaScena = true;
        } else {
            Konstante.upaliMikrofonGlavnaScena = false;
        }
    }
    
    
    public void PodesiJezik(string jezik)
    {
        poceoUcitavanjeScene = true;
        Debug.Log("***************** PODESSAVAM JEZIK IZ ECLIPSA *************** " + jezik);


        if (!PlayerPrefs.HasKey("jezik"))
        {
            PlayerPrefs.SetString("jezik", jezik);
        }

        if (xmlObjekat != null)
        {
            xmlObjekat.SetActive(true);
        }
    }



    public void UpaliIgru(string pom)
    {
        Debug.Log("***************** UPALI IGRU pom : " + pom + " ***************");
        
        poceoUcitavanjeScene = true;

        Konstante.moguNotifikacije = true;

        if (pom == "pali")
        {
            if (PlayerPrefs.GetInt("Sesija") != 1)
            {
                Konstante.upaliVolumeEkran = true;
            }
            else
            {
                Konstante.upaliVolumeEkran = false;
            }
        }else{
            Konstante.upaliVolumeEkran = false;

        }



    }

    void PodesiNaPocetku()
    {
        Debug.Log("***************** PODESSAVAM NA POCETKU ***************");
        int sesija = PlayerPrefs.GetInt("Sesija", 0);

        int sesNext = sesija;

        if (sesija != 4)
        {
            sesNext++;
        }

        PlayerPrefs.SetInt("Sesija", sesNext);



         if (!PlayerPrefs.HasKey("PrviPut"))
        {
            PlayerPrefs.SetString("VremePrvogPaljenjaRetention", DateTime.Now.ToBinary().ToString());
             PlayerPrefs.SetString("PrviPut", "sad");
             PlayerPrefs.SetInt("TrenutniLevel", 1);
             PlayerPrefs.SetInt("MuzikaOn", 1);
             PlayerPrefs.SetInt("NotificationOn", 1);

            DateTime datum = DateTime.Now;
            string rodjendan = datum.ToShortDateString();
            PlayerPrefs.SetString("datumRodjenja", rodjendan);

            PlayerPrefs.SetString("OstavljenDaSpava", "ne");
        }else{

            DateTime timeNow = DateTime.Now;
            long temp = System.Convert.ToInt64(PlayerPrefs.GetString("VremePrvogPaljenjaRetention", DateTime.Now.ToBinary().ToString()));
            DateTime oldDate = DateTime.FromBinary(temp);

            TimeSpan difference = timeNow.Subtract(oldDate);

            Int32 daysTotal=(Int32)difference.TotalDays;

            if(daysTotal>=7){
                LogujFlurryDogadjaj("7_days_retention");
            }
        
        }
    }


    public void PodesiBalans(string verzija) {
        
        if (!PlayerPrefs.HasKey("podesenaVerzijaAB")) {
            PlayerPrefs.SetString("podesenaVerzijaAB", "aaa");
            PlayerPrefs.SetInt("brojKoina", 1800);
            PlayerPrefs.SetInt("brojDijamanata", 80);


        }
    }



    private void ProveraDozvola()
    {
        //Default je true
        if (PlayerPrefs.GetInt("NotificationOn", 1) == 1)
        {
            Konstante.notifDozvojene = true;
        }
        else
        {
            Konstante.notifDozvojene = false;
        }

        if (PlayerPrefs.GetInt("MuzikaOn", 1) == 1)
        {
            AudioListener.volume = 1;
            Konstante.muzika = true;
        }
        else
        {

            AudioListener.volume = 0;
            Konstante.muzika = false;
        }
    }


    public void Prikazan_Chartboost(string pom)
    {
        if (pom == "prikazan")
        {
            Konstante.Chartboost = true;
        }
        else
        {
            Konstante.Chartboost = false;
        }
    }

    public void ZakasniChartboost()
    {
        Invoke("SklonjenCH", .2f);
    }

    void SklonjenCH()
    {
        Konstante.Chartboost = false;
    }

    public void SkloniChartboost()
    {
        PozoviEclipse("SkloniChartboost", "sss");
    }


    public bool IsInterstitialAvailable()
    {
		if (IsRegularInterstitialLoaded() || interstitialData1.SpremnaReklamaSaSlikom() || interstitialData2.SpremnaReklamaSaSlikom())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private bool IsRegularInterstitialLoaded()
    {
        return interstitialLoaded;
    }

    bool interstitialLoaded = false;

    //OVO JE RELOAD INTERSTITIALA
    public void UcitanInterstitial(string s) {
        interstitialLoaded = true;
    }

    public bool ProveriSpremnostNativeInterstitial() {
        bool spremna = false;
        if (interstitialData1.SpremnaReklamaSaSlikom()) {
            spremna = true;
        } else {
            UcitajNoviNativeInterstitialAd();
        }

        if (interstitialData2.SpremnaReklamaSaSlikom()) {
            spremna = true;
        } else {
            UcitajNoviNativeInterstitialAd2();
        }


        return spremna;
    }

    string arg_za_reklame = "";

    public void Reklame(string arg)
    {
        int scena_index = SceneManager.GetActiveScene().buildIndex;

        string lokacija = arg;
        if(scena_index == 4){
            lokacija = "Juicy_Splash";
        }else if(scena_index == 5){
            lokacija = "Tic_Tac_Toe";
        }else if(scena_index == 6){
            lokacija = "Clash_of_Pets";
        }else if(scena_index == 7){
            lokacija = "Catch_the_Cake";
        }else if(scena_index == 8){
            lokacija = "Color_Switch";
        }else if(scena_index == 9){
            lokacija = "Draw_Lines";
        }
        
        arg = lokacija;

        arg_za_reklame = arg;

        if (!PlayerPrefs.HasKey("BlokirajReklame"))
        {
            Debug.Log("Reklame iz Unitija sa arg: " + arg + " a blokiraj reklame je FALSE");

        }
        else
        {
            Debug.Log("Reklame iz Unitija sa arg: " + arg + " a blokiraj reklame je TRUE");

        }

        if ((!PlayerPrefs.HasKey("BlokirajReklame")) && VremenskaBlokadaReklama())
        {
            PozoviEclipse("ChartboostReklame", arg);
        
        }



    }

    
    
    
    public void ReklamePosleChartBoosta(string arg)
    {
        arg = arg_za_reklame;
        if (ProveriSpremnostNativeInterstitial()) {
			native_lokacija = arg;
			LogujFirebase ("Int_all_imp");	
			LogujFirebase("Int_"+native_lokacija+"_nt_imp");
	        nativeInterstitialObject.SetActive(true);
			
		} else {

			Debug.Log("NIJE SPREMAN NATIVE INTERSTITIAL");
 
			Debug.Log("Reklame iz Unitija sa arg: " + arg);
			Konstante.moguNotifikacije = false;
			interstitialLoaded = false;
    		PozoviEclipse("Reklame", arg);
		} 
    }

    public void PrikazaoInterstitialReklamu(string arg)  {
        vremeZadnjePrikazaReklame = Time.realtimeSinceStartup;
        UpaliZvukZaVideoReklame("sss");



    }

    float vremeZadnjePrikazaReklame = -100f;

    bool VremenskaBlokadaReklama()
    {

        if (Time.realtimeSinceStartup - vremeZadnjePrikazaReklame >30)
        {
            Debug.Log("VREMENSKA BLOKADA REKLAMA TRUE");
            return true;
        }
        else
        {
            Debug.Log("VREMENSKA BLOKADA REKLAMA FALSE");
            return false;
        }
    }
    
    public void UpaliBanerBojanke(string arg)
    {
        RazneFunkcije("PrikaziBanerBojanka");
    }
    
    public void UgasiBanerBojanke(string arg)
    {
        RazneFunkcije("SkloniBanerBojanka");
    }
    
    
    
    public void PrikaziInterstitalReklamu(string s)
    {
        Debug.Log("dodata reklama");
    }



    public void ProveriVideoReklame(string arg)
    {
        PozoviEclipse("ProveraVideoReklama", arg);
        
    }

    public void ProverioVideoReklame(string arg)
    {
        if (arg == "ima")
        {
            Konstante.imaVideoReklame = true;
        }
        else
        {
            Konstante.imaVideoReklame = false;
        }
    }


    GameObject kutijaZaVideoReklame;
    public void ProveriIronsourceVideo(GameObject kutija)
    {
        kutijaZaVideoReklame = kutija;
        PozoviEclipse("ProveriIronsourceVideo", "hmmm");

    }


    public void TipVideoReklameJe(string tip)
    {
        if (kutijaZaVideoReklame != null)
        {
            kutijaZaVideoReklame.SendMessage("ImaAdmobVideoPrikaziDijalog", "asdasd", SendMessageOptions.DontRequireReceiver);
        }
    }

    string lokacijaVideoReklame = "";

    public void PustiVideoReklame(string arg)
    {
        LogujFirebase("rewarded_all_start");
        lokacijaVideoReklame = arg;
        // A video closed before its end gets no reply: its place's flag must not take this video's reward.
        Konstante.pustenVideoZaDressUp = Konstante.pustenVideoZaHranu = Konstante.pustenVideoZaDoubleReward = Konstante.pustenVideoZaSkipSleep = false;

        if (arg.Contains("minigames"))
        {
            Konstante.pustenVideoIzMiniIgrica = true;
            LogujStartVideoReklameMiniGames(arg);
        }else if (arg == "dressup")
        {
            Konstante.pustenVideoZaDressUp = true;
            LogujFirebase("rw_dress_up_start");
        }else if (arg == "food")
        {
            Konstante.pustenVideoZaHranu = true;
            LogujFirebase("rw_food_start");
        }else if(arg == "reward"){
            Konstante.pustenVideoZaDoubleReward = true;
            LogujFirebase("rw_level_up_start");
        }else if(arg == "tocakSrece"){
            LogujFirebase("rw_spin_again_start");
        }else if(arg == "skipSleep"){
            Konstante.pustenVideoZaSkipSleep = true;
            LogujFirebase("rw_skip_sleep_start");
        }else if(arg == "shopCoins"){
            LogujFirebase("rw_shop_coins_start");
        }else if(arg == "shopDiamonds"){
            LogujFirebase("rw_shop_diamonds_start");
        }else if(arg == "kutija"){
            LogujFirebase("rw_giftbox_start");
        }else if(arg == "dugme_spin"){
            LogujFirebase("rw_giftbox_start");
        }else
        {
            LogujFirebase("rw_"+arg+"_start");
        }

        Konstante.moguNotifikacije = false;
        PozoviEclipse("PustiVideoReklame", arg);
        
    }
    
    public void OdgledaoVideoReklame(string arg)
    {
        LogujFirebase("rewarded_all_done");

        if (lokacijaVideoReklame == "shopCoins" )
        {
            LogujFirebase("rw_shop_coins_done");
        }
        else if (lokacijaVideoReklame == "shopDiamonds")
        {
            LogujFirebase("rw_shop_diamonds_done");
        }else if (lokacijaVideoReklame == "kutija")
        {
            LogujFirebase("rw_giftbox_done");
        }else if (lokacijaVideoReklame == "tocakSrece")
        {
            LogujFirebase("rw_spin_again_done");
        }else if (lokacijaVideoReklame == "dressup")
        {
            LogujFirebase("rw_dress_up_done");
        }else if (lokacijaVideoReklame == "food")
        {
            LogujFirebase("rw_food_done");
        }else if (lokacijaVideoReklame == "reward")
        {
            LogujFirebase("rw_level_up_done");
        }else if (lokacijaVideoReklame == "skipSleep")
        {
            LogujFirebase("rw_skip_sleep_done");
        }
        else if (lokacijaVideoReklame == "dugme_spin")
        {
            LogujFirebase("rw_dugme_spin_done");
        }else if(!lokacijaVideoReklame.Contains("minigames"))
        {
            LogujFirebase("rw_"+arg+"_done");
        }

        if (Konstante.pustenVideoZaDressUp)
        {
            Konstante.pustenVideoZaDressUp = false;
            if (GameObject.Find("10ChangeDressUp") != null)
            {
                GameObject.Find("10ChangeDressUp").GetComponent<DressUpSoba>().OdgledaoVideoZaItem();
            }
        }else if (Konstante.pustenVideoZaHranu)
        {
            Konstante.pustenVideoZaHranu = false;
            if (GameObject.Find("9ShopFrizideriSviEkran") != null)
            {
                GameObject.Find("9ShopFrizideriSviEkran").GetComponent<FrizideriSvi>().OdgledaoVideoHrana();
            }
        }else if (Konstante.pustenVideoZaDoubleReward)
        {
            Konstante.pustenVideoZaDoubleReward = false;
            if (GameObject.Find("ItemsContoller") != null)
            {
                GameObject.Find("ItemsContoller").GetComponent<ItemsControllScript>().DoubleReward();
            }

            if (GameObject.Find("NoviLevelUp") != null)
            {
                GameObject.Find("NoviLevelUp").GetComponent<NoviLevelUp>().OdgledaoVideoReward();

            }
        }else if (Konstante.pustenVideoZaSkipSleep)
        {
            Konstante.pustenVideoZaSkipSleep = false;
            if (GameObject.Find("5.SleepTajmerDijalogNormal") != null)
            {
                GameObject.Find("5.SleepTajmerDijalogNormal").GetComponent<SleepTajmerNormal>().OdgledaoVideoSkipSleep();
            }
        }else
        {
            if (GameObject.Find("13.TocakSreceEkran") != null)
            {
                if (GameObject.Find("13.TocakSreceEkran").GetComponent<tocakSrece>() != null)
                {
                    GameObject.Find("13.TocakSreceEkran").GetComponent<tocakSrece>().OdgledaoJeVideo();
                    return;
                }
                if (GameObject.Find("13.TocakSreceEkran").GetComponent<wheeloffortunePosebanShop>() != null)
                {
                    GameObject.Find("13.TocakSreceEkran").GetComponent<wheeloffortunePosebanShop>().OdgledaoJeVideo();
                    return;
                }

            }



            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().UpaliWheelOfFortuneEkran();
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().UpaliWheelOfFortuneEkran();
            }



        }

        if (Application.loadedLevel == 4)
        {
            if (GameObject.Find("MenuFailed") != null)
            {   
                GameObject.Find("MenuFailed").SendMessage("OdgledaoVideoConncet");
            }

            LogujFirebase("rw_Juicy_Splash_done");
        }else if (Application.loadedLevel == 6)
        {
            if (GameObject.Find("Kontrola") != null)
            {
                GameObject.Find("Kontrola").SendMessage("OdgledaoVideoWatchOut");
            }

            LogujFirebase("rw_Clash_of_Pets_done");
        }else if (Application.loadedLevel == 7)
        {
            if (GameObject.Find("EkraniMajmuni") != null)
            {
                GameObject.Find("EkraniMajmuni").SendMessage("OdgledaoVideoMajmuni");
            }

            LogujFirebase("rw_Catch_the_Cake_done");
        }else if (Application.loadedLevel == 8)
        {
            if (GameObject.Find("HolderTapTheColor") != null)
            {
                GameObject.Find("HolderTapTheColor").SendMessage("OdgledaoTapTheColorVideo");
            }

            LogujFirebase("rw_Color_Switch_done");
        }else if (Application.loadedLevel == 9)
        {
            if (GameObject.Find("SelectLevelManualy") != null)
            {
                GameObject.Find("SelectLevelManualy").SendMessage("OdgledaoVideoDrawLines");
            }

            LogujFirebase("rw_Draw_Lines_done");
        }
    }

    public void UgasiZvukZaVideoReklame(string arg)
    {
        if (Konstante.muzika)
        {
            AudioListener.volume = 0;
        }
    }

    public void UpaliZvukZaVideoReklame(string arg)
    {
        if (Konstante.muzika)
        {
            AudioListener.volume = 1;
        }
    }








    

     public void CenaSpecialOfferCoini(string arg)
    {
        Konstante.cenaSpecialOfferC = arg;
    }
    
    public void PaketKoini1(string arg)
    {
    }
    
      public void PaketKoini2(string arg)
    {
    }
    
      public void PaketKoini3(string arg)
    {
    }
    
      public void PaketKoini4(string arg)
    {
    }
    
      public void PaketKoini5(string arg)
    {
    }
    
    public void CenaSpecialOfferDijamanti(string arg)
    {
        Konstante.cenaSpecialOfferD = arg;
    }
    
    public void PaketDijamanti1(string arg)
    {
        Konstante.paketD1 = arg;
    }
    
      public void PaketDijamanti2(string arg)
    {
        Konstante.paketD2 = arg;
    }
    
      public void PaketDijamanti3(string arg)
    {
        Konstante.paketD3 = arg;
    }
    
      public void PaketDijamanti4(string arg)
    {
        Konstante.paketD4 = arg;
    }
    
      public void PaketDijamanti5(string arg)
    {
        Konstante.paketD5 = arg;
    }

    public void InAppKupovina(string arg) 
    {

        Konstante.moguNotifikacije = false;
        pozvanInApp = true;
        
        if (arg == "SpecialOfferDijamanti")
        {
            LogujFirebase("Inapp_special_offer_4_99_click");
        }else if (arg == "PaketDijamanti1")
        {
            LogujFirebase("Inapp_100_d_1_99_click");
        }else if (arg == "PaketDijamanti2")
        {
            LogujFirebase("Inapp_300_d_4_99_click");
        }else if (arg == "PaketDijamanti3")
        {
            LogujFirebase("Inapp_580_d_9_99_click");
        }else if (arg == "PaketDijamanti4")
        {
            LogujFirebase("Inapp_1500_d_19_99_click");
        }else if (arg == "PaketDijamanti5")
        {
            LogujFirebase("Inapp_5000_d_49_99_click");
        }

        PozoviEclipse("KupiConsumableInApp", arg);
        
    }

    public void KupioInApp(string arg)
    {
        PlayerPrefs.SetString("BlokirajReklame", "sss");
        float price = 0.00f;

        if (arg == "SpecialOfferKoini")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[0]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[0]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(Konstante.dobitakCoinShop[0]);
            }

            price = 4.99f;
            
        }
        else if (arg == "SpecialOfferDijamanti")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[0]);
            }


            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[0]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(Konstante.dobitakDiamondsShop[0]);
            }

            price = 4.99f;
            LogujFirebase("Inapp_special_offer_4_99_purchased");
        }
        else if (arg == "PaketKoini1")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[2]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[2]);
            }
            

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(Konstante.dobitakCoinShop[2]);
            }

            price = 1.99f;
        }
        else if (arg == "PaketDijamanti1")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[2]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[2]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(Konstante.dobitakDiamondsShop[2]);
            }

            price = 1.99f;

            LogujFlurryDogadjaj("bought_handfullofdiamonds_for2USD");
            LogujFirebase("Inapp_100_d_1_99_purchased");
        }
        else if (arg == "PaketKoini2")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[3]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[3]);
            }
            

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(Konstante.dobitakCoinShop[3]);
            }

            price = 4.99f;
        }
        else if (arg == "PaketDijamanti2")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[3]);
            }
            
            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[3]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(Konstante.dobitakDiamondsShop[3]);
            }

            price = 4.99f;

            LogujFlurryDogadjaj("bought_pileofdiamonds_for_5USD");
            LogujFirebase("Inapp_300_d_4_99_purchased");
        }
        else if (arg == "PaketKoini3")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[4]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[4]);
            }

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(Konstante.dobitakCoinShop[4]);
            }

            price = 9.99f;
        }
        else if (arg == "PaketDijamanti3")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[4]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[4]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(Konstante.dobitakDiamondsShop[4]);
            }

            price = 9.99f;

            LogujFlurryDogadjaj("bought_cupofdiamonds_for_10_USD");
            LogujFirebase("Inapp_580_d_9_99_purchased");
        }
        else if (arg == "PaketKoini4")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[5]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[5]);
            }
            

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(Konstante.dobitakCoinShop[5]);
            }

            price = 19.99f;
        }
        else if (arg == "PaketDijamanti4")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[5]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[5]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(Konstante.dobitakDiamondsShop[5]);
            }

            price = 19.99f;

            LogujFlurryDogadjaj("bought_boxofdiamonds_for_20_USD");
            LogujFirebase("Inapp_1500_d_19_99_purchased");
        }
        else if (arg == "PaketKoini5")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[6]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakCoinShop[6]);
            }
           
            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(Konstante.dobitakCoinShop[6]);
            }

            price = 49.99f;
        }
        else if (arg == "PaketDijamanti5")
        {
            if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[6]);
            }

            if (GameObject.Find("KontrolaZaShopProtoka") != null)
            {
                GameObject.Find("KontrolaZaShopProtoka").GetComponent<KontrolaProtokaKrozEkrane>().PodesiRewardDijalog(Konstante.dobitakDiamondsShop[6]);
            }
           

            if (GameObject.Find("CoinsControler") != null)
            {
                GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(Konstante.dobitakDiamondsShop[6]);
            }

            price = 49.99f;
            LogujFlurryDogadjaj("bought_chestofdiamonds_for_50_USD");
            LogujFirebase("Inapp_5000_d_49_99_purchased");
            
        }

        Dictionary<string, object> inApp = new Dictionary<string, object>();
        inApp["nazivInApp"] = arg;
    }

    public void AddWatermark(string path, Texture2D watermark) {

		byte[] fileData;

		Texture2D image;

		int width, height;
		byte[] newData;


	}

    public void FaceShareSlike(string arg)
    {
        Konstante.moguNotifikacije = false;
        AddWatermark(arg, watermark);
        PozoviEclipse("ShareSlikeFB", arg);
    }
    public void TwitterShareSlike(string arg)
    {
        Konstante.moguNotifikacije = false;
        AddWatermark(arg, watermark);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ShareSlikeTW", arg, PlayerPrefs.GetString("jezik", "Engleski"));
            }
        }
    }
    public void InstagramShareSlike(string arg)
    {
        AddWatermark(arg, watermark);
        Konstante.moguNotifikacije = false;
        PozoviEclipse("ShareSlikeIN", arg);
    }

    public void DefaultShareSlike(string arg) {
        AddWatermark(arg, watermark);

        Konstante.moguNotifikacije = false;
        PozoviEclipse("DefaultShareSlike", arg);
    }

    public void PodesiTekstZaShare(string arg) {
        if (arg == "bojanaka") {
            RazneFunkcije("ShareGalery0");
        } else {
            RazneFunkcije("ShareGalery1");
        }
    }

    /// <summary>
    /// Sent by TusiranjeSoba after a bath. The makeup is painted on the makeup head's material (no
    /// PlayerPrefs key holds it), so it is removed by giving that head the plain head texture again,
    /// as PodesiMaterijalSminkanje.Start does.
    /// </summary>
    public void SkiniSminkuSkroz()
    {
        PodesiMaterijalSminkanje sminkanje = FindObjectOfType<PodesiMaterijalSminkanje>();
        if (sminkanje != null)
        {
            sminkanje.materialSminkanjeGlava.mainTexture = sminkanje.materialGlavni.mainTexture;
        }
    }

    public void OsveziGaleriju(string arg) {

        

        //Prvi put pitaj za permisiju
        if (!PlayerPrefs.HasKey("pitaoZaWriteExtPermisiju")) {
            PlayerPrefs.SetString("pitaoZaWriteExtPermisiju", "aaa");

            RazneFunkcije("ProveriPermisijuExternalStorage");
        }



        PozoviEclipse("OsveziGaleriju", arg);


    }
    
    

    public void UspesanFacebookShareShop(string arg)
    {
        if (GameObject.Find("2.SharePonude") != null)
        {
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>().UspesanFacebookShare();
            }
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>() != null)
            {
               GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>().UspesanFacebookShare();
            }
        }
    }

    public void UspesanTwitterShareShop(string arg)
    {
        if (GameObject.Find("2.SharePonude") != null)
        {
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>().UspesanTwitterShare();
            }
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>().UspesanTwitterShare();
            }
        }
    }

    public void UspesanInstaShareShop(string arg) {
        StartCoroutine("UspesanShareNaInstagramIzShopa");
       
    }

    public void UspesanDefaultShareShop(string arg)
    {
        if (GameObject.Find("2.SharePonude") != null)
        {
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>().UspesanDefaultShare();
            }
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>().UspesanDefaultShare();
            }
        }
    }

    IEnumerator UspesanShareNaInstagramIzShopa() {
        yield return new WaitForSeconds(VremeCekanjaNaUspesanInstaShareIzShopa);
        if (GameObject.Find("2.SharePonude") != null)
        {
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>().UspesanInstagramShare();
            }
            if (GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>() != null)
            {
                GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalogPosebanShop>().UspesanInstagramShare();
            }
        }

    }

    float VremeCekanjaNaUspesanInstaShareIzShopa = 0.5f;
    public void PodesiVremeCekanjaNaUspesanInstaShareIzShopa(string s) {
        VremeCekanjaNaUspesanInstaShareIzShopa = float.Parse(s, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
    }
    
    

    public void OnemoguciResume()
    {
        Konstante.moguNotifikacije = false;
        PozoviEclipse("OnemoguciResume", "sss");
    }


    public void OtvoriLeaderBoard(int arg)
    {
        gplaySkripta.ShowLeaderBoard(arg);
    }


    public void ScoreZaMajmune(int arg)
    {
        Konstante.odigraoMiniIgricu = true;
        gplaySkripta.PublishScore(3, arg);
    }


    public void ScoreZaWatchOut(int arg)
    {
        Konstante.odigraoMiniIgricu = true;
        gplaySkripta.PublishScore(2, arg);
    }


    public void ScoreZaTapTheColor(int arg)
    {
        Konstante.odigraoMiniIgricu = true;
        gplaySkripta.PublishScore(4, arg);
    }


    public void ScoreZaConnect(int arg)
    {
        Konstante.odigraoMiniIgricu = true;
        gplaySkripta.PublishScore(0, arg);
    }


    public void ScoreZaDrawLines(int arg)
    {
        Konstante.odigraoMiniIgricu = true;
        gplaySkripta.PublishScore(1, arg);
    }
    
    public void PozoviGoogleInvite()
    {
        RazneFunkcije("CallGoogleInvite");
    }
    
    public void UspesanGoogleInvite(string arg)
    {
        if (GameObject.Find("2.SharePonude") != null && GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>() != null)
        {
            GameObject.Find("2.SharePonude").GetComponent<SharePonudeDijalog>().UspesanGoogleInvite();
        }
    }
    
    
    public void PosaljiGodineIPol(int godine, int pol)
    {
        if (pol == 1)
        {
            Debug.Log("muski");
        }
        else
        {
            Debug.Log("zenski");
        }
        int godineRealno = 2017 - godine;

        if (godineRealno < 13)
        {

        }
        else if (godineRealno < 18)
        {
        }
        else if (godineRealno < 25)
        {

        }
        else if (godineRealno < 35)
        {

        }
        else if (godineRealno < 45)
        {

        }
        else if (godineRealno < 55)
        {

        }
        else if (godineRealno < 65)
        {

        }

        Debug.Log("godineRealno: " + godineRealno);

       

        Debug.Log("PosaljiGodineIPol: " + godine + "   " + pol);

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("PodesiGodineIPol", godine, pol);
            }
        }
    
    }

    public void RazneFunkcije(string arg)
    {
        if(arg != "UcitajNativeADObican" && arg != "NemaNetToast")
            Konstante.moguNotifikacije = false;

        if (arg == "NemaNetToast")
        {
            ProveriNet();
        }

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("RazneFunkcije", arg, PlayerPrefs.GetString("jezik","Engleski"));
            }
        }
    }


    public void OtkaziNotifikacije()
    {
        PozoviEclipse("BrisiSveNotifikacije", "sss");
    }
    
    public void Toastuj(string arg)
    {
        PozoviEclipse("ToastujPoruku", arg);
    }
    
    public void LogujFlurryDogadjaj(string arg)
    {
        Debug.Log("flurry iz Unity: " + arg);
        PozoviEclipse("LogujFlurryDogadjaj", arg);
    }
    
    
    public void LogujStartVideoReklameMiniGames(string arg)
    {
        int scena_index = int.Parse(arg.Substring(arg.Length - 1, 1));
        
        switch (scena_index){
           case 4:
                LogujFirebase("rw_Juicy_Splash_start");
                break;
            case 5:
                LogujFirebase("rw_Tic_Tac_Toe_start");
                break;
            case 6:
                LogujFirebase("rw_Clash_of_Pets_start");
                break;
            case 7:
                LogujFirebase("rw_Catch_the_Cake_start");
                break;
            case 8:
                LogujFirebase("rw_Color_Switch_start");
                break;
            case 9:
                LogujFirebase("rw_Draw_Lines_start");
                break;
            default:
    
                break;

        }
        
    }

    public void LogujFirebase(string arg) {
        PozoviEclipse("LogujFirebase", arg);
        
    }
    
    

/// <summary>
    /// Proverava koje shop aplikacije postoje na telefonu. Ovo se poziva na samom startu Unity-a.
    /// </summary>
    public void PodesiShopInstalirane() {
            PozoviEclipse("ProveriInstaliraneAplikacije", "sss");
    }
    
    /// <summary>
    /// Poziva se ako instalirana aplikacija za X shop nije nadjena. Uvek se proverava za svaki od navedenih shop-ova (Facebook, Twitter, Vk, Instagram, Youtube)
    /// </summary>
    public void PodesavamAkoNemaInstalirane(string arg) {
        if (arg == "Facebook") {
            PlayerPrefs.DeleteKey("ImaFacebook");
        } else if (arg == "Twitter") {
            PlayerPrefs.DeleteKey("ImaTwitter");
        } else if (arg == "vkontakte") {
            PlayerPrefs.DeleteKey("ImaVK");
        } else if (arg == "youtube") {
            PlayerPrefs.DeleteKey("ImaYoutube");
        }else if (arg == "instagram") {
            PlayerPrefs.DeleteKey("ImaInstagram");
        }else if (arg == "tumblr") {
            PlayerPrefs.DeleteKey("ImaTumblr");
        }else if (arg == "viber") {
            PlayerPrefs.DeleteKey("ImaViber");
        }else if (arg == "line") {
            PlayerPrefs.DeleteKey("ImaLine");
        }else if (arg == "telegram") {
            PlayerPrefs.DeleteKey("ImaTelegram");
        }
    }
    
    /// <summary>
    /// Poziva se ako instalirana aplikacija za X shop je nadjena. Uvek se proverava za svaki od navedenih shop-ova (Facebook, Twitter, Vk, Instagram, Youtube)
    /// </summary>
    public void PodesavamAkoImaInstalirane(string arg) {
        if (arg == "Facebook") {
            PlayerPrefs.SetString("ImaFacebook", "sadsad");
        } else if (arg == "Twitter") {
            PlayerPrefs.SetString("ImaTwitter", "sadsad");
        } else if (arg == "vkontakte") {
            PlayerPrefs.SetString("ImaVK", "sadsad");
        } else if (arg == "youtube") {
            PlayerPrefs.SetString("ImaYoutube", "sadsad");
        }else if (arg == "instagram") {
            PlayerPrefs.SetString("ImaInstagram", "sadsad");
        }else if (arg == "tumblr") {
            PlayerPrefs.SetString("ImaTumblr", "sadsad");
        }else if (arg == "viber") {
            PlayerPrefs.SetString("ImaViber", "sadsad");
        }else if (arg == "line") {
            PlayerPrefs.SetString("ImaLine", "sadsad");
        }else if (arg == "telegram") {
            PlayerPrefs.SetString("ImaTelegram", "sadsad");
        }
    }
    
    public void VracaNakonProvere(string arg) {
        

        
        if (GameObject.Find("4MiniGamesScreenController") != null) {
            GameObject.Find("4MiniGamesScreenController").GetComponent<MiniGamesScreenController>().ProverioDonwload(arg);
            
        }
    }


    /// <summary>
    /// Opens the sister app arg (its package name) when it is installed, else its store page, as the
    /// rooms' bubbles do.
    /// </summary>
    public void OtvoriExternuIgru(string arg)
    {
        if (IsAppInstalled(arg))
        {
            OpenExtern(arg);
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + arg);
        }
    }

    public void ProveriNet()
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            Konstante.ImaNet = true;
        }
        else if ((Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) || (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork))
        {
            Konstante.ImaNet = true;
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Konstante.ImaNet = false;
        }
        else
        {
          	Debug.Log(" NEMA NET ");
            Konstante.ImaNet = false;
        }
    }
    
    
    private void PozoviEclipse(string imeFunkcije, string parametar)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call(imeFunkcije,parametar);
            }
        }
    }
    
    
#pragma warning disable 0414
	private float vremeIzlaska;
	private float vremeVracanja;

    #pragma warning restore 0414

    void OnApplicationPause(bool paused) {

        if (pauza) {
            if (paused) {
                vremeIzlaska = Time.realtimeSinceStartup;
                
            } else if (!paused) {

                StartCoroutine("ProveriInternetVisePutaPoslePauze");

                PodesiShopInstalirane();
                
                vremeVracanja = Time.realtimeSinceStartup;

                pozvanInApp = false;
                UpaliZvukZaVideoReklame("asdas");
            }
        }






    }


 

    IEnumerator ProveriInternetVisePutaPoslePauze() {
        yield return new WaitForSeconds(1f);
        ProveriNet();
        yield return new WaitForSeconds(2f);
        ProveriNet();
        yield return new WaitForSeconds(1f);
        ProveriNet();
        yield return new WaitForSeconds(2f);
        ProveriNet();
        yield return new WaitForSeconds(1f);
        ProveriNet();
        yield return new WaitForSeconds(2f);
        ProveriNet();
        yield return new WaitForSeconds(1f);
        ProveriNet();
        yield return new WaitForSeconds(5f);
        ProveriNet();
    }
    
    
    
    public void ProveriSnimanje(string arg)
    {
        if (GameObject.Find("GooglePlay") != null)
        {
        }
    }

    public void ProverioSnimanje(string arg)
    {
        if (arg == "podrzano")
        {
            Konstante.podrzanoSnimanje = true;
        }
        else
        {
            Konstante.podrzanoSnimanje = false;
        }
    }

    public void PozoviSnimanje()
    {
        Konstante.blokirajPaljenjeKamereZbogSnimanja = true;

        if (GameObject.Find("AnimationKontroler") != null)
        {
            GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().UgasiSlushanje();
        }
    }

    public void ZavrsenoSnimanjeVidea(string arg)
    {
        if (arg == "sklonjen")
        {
            Konstante.blokirajPaljenjeKamereZbogSnimanja = false;
        }
        else
        {
            Konstante.blokirajPaljenjeKamereZbogSnimanja = true;
            if (GameObject.Find("AnimationKontroler") != null)
            {
                GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().UgasiSlushanje();
            }
        }
    }
    
    public void UpaliPrviKameraPermisijaDijalog(string arg)
    {
        GameObject kontrolaProtoka = GameObject.Find("KontrolaProtokaKrozEkrane");

        if (kontrolaProtoka != null)
        {
            kontrolaProtoka.GetComponent<KontrolaProtokaKrozEkrane>().KameraPermisijaDijalog1();
        }
       
    }

    public void UpaliDrugiKameraPermisijaDijalog(string arg)
    {
        GameObject kontrolaProtoka = GameObject.Find("KontrolaProtokaKrozEkrane");

        if (kontrolaProtoka != null)
        {
            kontrolaProtoka.GetComponent<KontrolaProtokaKrozEkrane>().KameraPermisijaDijalog2();
        }
    }

    public void PokreniSelfieSekvencu(string arg)
    {
        GameObject kontrolaProtoka = GameObject.Find("KontrolaProtokaKrozEkrane");

        if (kontrolaProtoka != null)
        {
            kontrolaProtoka.GetComponent<KontrolaProtokaKrozEkrane>().UpaliSlikanjeKameromSobu();
        }
    }
    

    public void ProverioUpdate()
    {
        Konstante.imaUpdate = true;
    }

    public void OpenExtern(string bundleID)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject aktivnost = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject pakmenazer = aktivnost.Call<AndroidJavaObject>("getPackageManager");
        print(" ********LaunchOtherApp ");
        AndroidJavaObject intent = null;
        try
        {
            intent = pakmenazer.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
            aktivnost.Call("startActivity", intent);
        }
        catch (System.Exception e)
        {
            Debug.Log("exception" + e.Message);
        }
    }

    public bool IsAppInstalled(string bundleID)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject aktivnost = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject pakmenazer = aktivnost.Call<AndroidJavaObject>("getPackageManager");
        print(" ********LaunchOtherApp ");
        AndroidJavaObject intent = null;
        try
        {
            intent = pakmenazer.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (System.Exception e)
        {
            Debug.Log("exception" + e.Message);
        }

        if (intent == null)
        {
            return false;
        }
        else
        {
            return true;
        }

    }


    public void ProveriKojeEksterneIgriceSuInstalirane(string arg)
    {

    }



    public void SnimiFajloveSaClauda()
    {
        StartCoroutine("ProveriPosleUcitavanja");
    }

    IEnumerator ProveriPosleUcitavanja()
    {

        yield return new WaitForSeconds(5f);

        ProveriBrojSnimljenihFajlova();
    }


    public void SnimljeniSuFajloviSaClauda(string arg)
    {
        ProveriBrojSnimljenihFajlova();
    }

    int brojFajlova = 1;

    int brojNadjenih = 0;

	public string native_lokacija = "";

	public string native_bubble_mini_games_lokacija = "";

    public void ProveriBrojSnimljenihFajlova()
    {
        while (File.Exists(Application.persistentDataPath + "/playerInfo" + brojFajlova + ".dat"))
        {
            brojFajlova++;
            brojNadjenih++;
        }

        Debug.Log("Komunikacija Broj nadjenih fajlova je " + brojNadjenih);

        PlayerPrefs.SetInt("brojSacuvanihProgresa", brojNadjenih);

        this.transform.GetComponent<SaveLoadControll>().PodesiLoadSaveEkranNaPocetku(brojNadjenih);
    }

    //Poziva se preko eclipse-a zarad osiguranja
    public void PozoviAutosave()
    {
        this.transform.GetComponent<SaveLoadControll>().AutoSave();
    }
    
    public void UspesnoSnimljenoNaClaud(string arg)
    {
        if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
        {
            GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UspesnoSnimljenoNaClaud");
        }

    }
    
    public void GreskaUSnimanju(string arg)
    {
        if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
        {
            GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("GreskaUSnimanjuNaClaud");
        }
    }
    
    public void NijeDostupanClaud(string arg)
    {
        if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
        {
            GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("ProveriNetIliClaud");
        }
    }

    
    
    
    
    
    
    public void PrikazanNativeBubbleAd() {

        int scena_index = SceneManager.GetActiveScene().buildIndex;

        string lokacija = "unknown";
        if(scena_index == 4){
            lokacija = "Juicy_Splash";
        }else if(scena_index == 5){
            lokacija = "Tic_Tac_Toe";
        }else if(scena_index == 6){
            lokacija = "Clash_of_Pets";
        }else if(scena_index == 7){
            lokacija = "Catch_the_Cake";
        }else if(scena_index == 8){
            lokacija = "Color_Switch";
        }else if(scena_index == 9){
            lokacija = "Draw_Lines";
        }
        else if (scena_index == 2) {
            if (Konstante.kojaSoba == 0) {
                lokacija = "Bubble_Dnevna";
            } else if (Konstante.kojaSoba == 1) {
                lokacija = "Bubble_Kuhinja";
            } else if (Konstante.kojaSoba == 2) {
                lokacija = "Bubble_Kupatilo";
            } else if (Konstante.kojaSoba == 3) {
                if (Konstante.spavaAvatar) {
                    lokacija = "Bubble_Sleep";
                } else {
                    lokacija = "Bubble_Spavaca";
                }
            }
        }
        native_bubble_mini_games_lokacija = lokacija;

        LogujFirebase("nt_all_imp");
        LogujFirebase ("nt_"+lokacija+"_imp");


    }
    
    
    
    public void OtvoriNativeAd()
    {
        int scena_index = SceneManager.GetActiveScene().buildIndex;

      


        string lokacija = "unknown";
        if(scena_index == 4){
            lokacija = "Juicy_Splash";
        }else if(scena_index == 5){
            lokacija = "Tic_Tac_Toe";
        }else if(scena_index == 6){
            lokacija = "Clash_of_Pets";
        }else if(scena_index == 7){
            lokacija = "Catch_the_Cake";
        }else if(scena_index == 8){
            lokacija = "Color_Switch";
        }else if(scena_index == 9){
            lokacija = "Draw_Lines";
        }else if (scena_index == 2) {
            if (Konstante.kojaSoba == 0) {
                lokacija = "Bubble_Dnevna";
            } else if (Konstante.kojaSoba == 1) {
                lokacija = "Bubble_Kuhinja";
            } else if (Konstante.kojaSoba == 2) {
                lokacija = "Bubble_Kupatilo";
            } else if (Konstante.kojaSoba == 3) {
                if (Konstante.spavaAvatar) {
                    lokacija = "Bubble_Sleep";
                } else {
                    lokacija = "Bubble_Spavaca";
                }
            }
        }

            LogujFirebase("nt_all_cl");
            LogujFirebase ("nt_"+lokacija+"_cl");

      

        Debug.Log("PozoviNative Ad u UNity");
    }
    
    public void SkloniNativeAd(string pom)
    {
        if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
        {
            GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("SkloniObeBubble");
        }
    }

    bool nativeInterstitialLoaded;

    UnifiedNativeAd nativeInterstitialFullscreenAd;
    bool nativeInterstitialFullscreenAdLoaded;
    public Texture2D textureNativeInterstitialFullscreen;
    public Texture2D logoNativeInterstitialFullscreen;
    AdLoader adLoaderNativeInterstitialFullscreen;

    UnifiedNativeAd nativeInterstitialDialogAd;
    bool nativeInterstitialDialogAdLoaded;
    public Texture2D textureNativeInterstitialDialog;
    public Texture2D logoNativeInterstitialDialog;
    AdLoader adLoaderNativeInterstitialDialog;

    bool nativeBubbleLoaded;
    UnifiedNativeAd nativeBubbleAd;
    bool nativeBubbleAdLoaded;
    public Texture2D textureNativeBubble;
    AdLoader adLoaderBubble;
    
    private void InicijalizujNativeSve() {
       
        RequestNativeInterstitialFullscreenAd();
        RequestNativeInterstitialDialogAd();
        RequestNativeBubbleAd();
	}
    
    
    private void RequestNativeInterstitialFullscreenAd()
    {
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";


		#else //UNITY_IOS
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		#endif

        if (nativeInterstitialFullscreenAd != null) {
            nativeInterstitialFullscreenAd.Destroy();
        }

        UcitanNativeAdZaInterstitial2("nema");

        adLoaderNativeInterstitialFullscreen = new AdLoader.Builder(adUnitId)
            .ForUnifiedNativeAd()
            .Build();

        adLoaderNativeInterstitialFullscreen.OnUnifiedNativeAdLoaded += HandleUnifiedNativeInterstitialFullscreenAdLoaded;
        adLoaderNativeInterstitialFullscreen.OnAdFailedToLoad += HandleUnifiedNativeInterstitialFullscreenAdFailed;

        adLoaderNativeInterstitialFullscreen.LoadAd(new AdRequest.Builder().AddTestDevice("TEST_DEVICE_ID_1").AddTestDevice("TEST_DEVICE_ID_2").Build());
    }
	
	private void HandleUnifiedNativeInterstitialFullscreenAdLoaded(object sender, UnifiedNativeAdEventArgs args)
    {
        MonoBehaviour.print("Unified Native ad loaded.");
        this.nativeInterstitialFullscreenAd = args.nativeAd;
        this.nativeInterstitialFullscreenAdLoaded = true;
    }
	
	private void HandleUnifiedNativeInterstitialFullscreenAdFailed(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Native ad failed to load: " + args.Message);
        Invoke("RequestNativeInterstitialFullscreenAd",3);
    }
	
	
	
	private Boolean RegisterCTANativeInterstitialFullscreenAd(GameObject cta)
    {
		return nativeInterstitialFullscreenAd.RegisterCallToActionGameObject(cta);
    }
	
	private Boolean RegisterIconNativeInterstitialFullscreenAd(GameObject ico)
    {
		return nativeInterstitialFullscreenAd.RegisterIconImageGameObject(ico);
    }
	
	private Boolean RegisterHeadlineNativeInterstitialFullscreenAd(GameObject text)
    {
		return nativeInterstitialFullscreenAd.RegisterHeadlineTextGameObject(text);
    }
	
	private Boolean RegisterBodyTextNativeInterstitialFullscreenAd(GameObject text)
    {
		return nativeInterstitialFullscreenAd.RegisterBodyTextGameObject(text);

    }
	
	private void RegisterImageNativeInterstitialFullscreenAd(GameObject img)
    {
			List<GameObject> tempLista = new List<GameObject>();
            tempLista.Add(img);
            nativeInterstitialFullscreenAd.RegisterImageGameObjects(tempLista);

    }
	
	
	private Boolean RegisterAdChoiceButtonNativeInterstitialFullscreenAd(GameObject obj)
    {
		return nativeInterstitialFullscreenAd.RegisterAdChoicesLogoGameObject(obj);
    }

    public Boolean RegisterAssetsNativeInterstitialFullscreen(GameObject ctaButton, GameObject icon, GameObject headline, GameObject body, GameObject image, GameObject adchoiceBtn) {
        if (RegisterCTANativeInterstitialFullscreenAd(ctaButton) &&
				RegisterIconNativeInterstitialFullscreenAd(icon) && 
				RegisterHeadlineNativeInterstitialFullscreenAd(headline) && 
				RegisterBodyTextNativeInterstitialFullscreenAd(body) && 
				RegisterAdChoiceButtonNativeInterstitialFullscreenAd(adchoiceBtn)) {
            
            RegisterImageNativeInterstitialFullscreenAd(image);
            
            Debug.Log("****************** PROSO REGISTRACIJU NATIVE INTERSTITIAL FULLSCREEN *******************");

            return true;
        } else {

            Debug.Log("****************** FAIL REGISTRACIJE NATIVE INTERSTITIAL FULLSCREEN *******************");
            return false;
        }

    }

    private void RequestNativeInterstitialDialogAd()
    {
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";


		#else //UNITY_IOS
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		#endif

        if (nativeInterstitialDialogAd != null) {
            nativeInterstitialDialogAd.Destroy();
        }

        UcitanNativeAdZaInterstitial("nema");

        adLoaderNativeInterstitialDialog = new AdLoader.Builder(adUnitId)
            .ForUnifiedNativeAd()
            .Build();

        adLoaderNativeInterstitialDialog.OnUnifiedNativeAdLoaded += HandleUnifiedNativeInterstitialDialogAdLoaded;
        adLoaderNativeInterstitialDialog.OnAdFailedToLoad += HandleUnifiedNativeInterstitialDialogAdFailed;

        adLoaderNativeInterstitialDialog.LoadAd(new AdRequest.Builder().AddTestDevice("TEST_DEVICE_ID_1").AddTestDevice("TEST_DEVICE_ID_2").Build());
    }
	
	private void HandleUnifiedNativeInterstitialDialogAdLoaded(object sender, UnifiedNativeAdEventArgs args)
    {
        MonoBehaviour.print("Unified Native ad loaded.");
        this.nativeInterstitialDialogAd = args.nativeAd;
        this.nativeInterstitialDialogAdLoaded = true;
    }
	
	private void HandleUnifiedNativeInterstitialDialogAdFailed(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Native ad failed to load: " + args.Message);
        Invoke("RequestNativeInterstitialDialogAd",3);
    }
	
	private Boolean RegisterCTANativeInterstitialDialogAd(GameObject cta)
    {
		return nativeInterstitialDialogAd.RegisterCallToActionGameObject(cta);
    }
	
	private Boolean RegisterIconNativeInterstitialDialogAd(GameObject ico)
    {
		return nativeInterstitialDialogAd.RegisterIconImageGameObject(ico);
    }
	
	private Boolean RegisterHeadlineNativeInterstitialDialogAd(GameObject text)
    {
		return nativeInterstitialDialogAd.RegisterHeadlineTextGameObject(text);
    }
	
	private Boolean RegisterBodyTextNativeInterstitialDialogAd(GameObject text)
    {
		return nativeInterstitialDialogAd.RegisterBodyTextGameObject(text);

    }
	
	private Boolean RegisterAdChoiceButtonNativeInterstitialDialogAd(GameObject obj)
    {
		return nativeInterstitialDialogAd.RegisterAdChoicesLogoGameObject(obj);
    }
	
	private void RegisterImageNativeInterstitialDialogAd(GameObject img)
    {
			List<GameObject> tempLista = new List<GameObject>();
            tempLista.Add(img);
            nativeInterstitialDialogAd.RegisterImageGameObjects(tempLista);

    }

    public Boolean RegisterAssetsNativeInterstitialDialog(GameObject ctaButton, GameObject icon, GameObject headline, GameObject body, GameObject image, GameObject adchoiceBtn) {
        if (RegisterCTANativeInterstitialDialogAd(ctaButton) &&
				RegisterIconNativeInterstitialDialogAd(icon) && 
				RegisterHeadlineNativeInterstitialDialogAd(headline) && 
				RegisterBodyTextNativeInterstitialDialogAd(body) && 
				RegisterAdChoiceButtonNativeInterstitialDialogAd(adchoiceBtn)) {
            
            RegisterImageNativeInterstitialDialogAd(image);
            Debug.Log("****************** PROSO REGISTRACIJU NATIVE INTERSTITIAL DIALOG *******************");

            return true;
        } else {

            Debug.Log("****************** FAIL REGISTRACIJE NATIVE INTERSTITIAL DIALOG *******************");
            return false;

        }

    }
	
	
	

    public void UcitajNoviBubbleAd() {

        UcitanNativeAd("nema");
      
        RequestNativeBubbleAd();

    }
	
	
	private void RequestNativeBubbleAd()
    {
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		#else //UNITY_IOS
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		#endif

        if (nativeBubbleAd != null)
        {
            nativeBubbleAd.Destroy();
        }

        adLoaderBubble = new AdLoader.Builder(adUnitId)
            .ForUnifiedNativeAd()
            .Build();

        adLoaderBubble.OnUnifiedNativeAdLoaded += HandleUnifiedNativeBubbleAdLoaded;
        adLoaderBubble.OnAdFailedToLoad += HandleUnifiedNativeBubbleAdFailed;

        adLoaderBubble.LoadAd(new AdRequest.Builder().AddTestDevice("TEST_DEVICE_ID_1").AddTestDevice("TEST_DEVICE_ID_2").Build());
    }
	
	private void HandleUnifiedNativeBubbleAdLoaded(object sender, UnifiedNativeAdEventArgs args)
    {
        MonoBehaviour.print("Unified Native ad loaded.");
        this.nativeBubbleAd = args.nativeAd;
        this.nativeBubbleAdLoaded = true;
    }
	
	private void HandleUnifiedNativeBubbleAdFailed(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Native ad failed to load: " + args.Message);
            Invoke("UcitajNoviBubbleAd",3);

    }
	
	private Boolean RegisterCTANativeBubble(GameObject cta)
    {
		return nativeBubbleAd.RegisterCallToActionGameObject(cta);
    }
	
	private Boolean RegisterIconNativeBubble(GameObject ico)
    {
		return nativeBubbleAd.RegisterIconImageGameObject(ico);
    }
	
	private Boolean RegisterHeadlineNativeBubble(GameObject text)
    {
		return nativeBubbleAd.RegisterHeadlineTextGameObject(text);
    }
	
	private Boolean RegisterBodyTextNativeBubble(GameObject text)
    {
		return nativeBubbleAd.RegisterBodyTextGameObject(text);

    }
	
	
	
	private Boolean RegisterAdChoiceButtonNativeBubble(GameObject obj)
    {
		return nativeBubbleAd.RegisterAdChoicesLogoGameObject(obj);
    }


    public Boolean RegisterAssetsNativeBubble(GameObject ctaButton, GameObject icon, GameObject headline, GameObject body,GameObject adchoiceBtn) {

        //Bez body
        if (!body) {
            if (
                    RegisterAdChoiceButtonNativeBubble(adchoiceBtn) &&
                    RegisterCTANativeBubble(ctaButton) &&
                    RegisterIconNativeBubble(icon) &&
                    RegisterHeadlineNativeBubble(headline)
                ) {
                Debug.Log("****************** PROSO REGISTRACIJU BUBBLE NATIVE 1 *******************");

                return true;
            } else {

                Debug.Log("****************** FAIL REGISTRACIJE BUBBLE NATIVE 1 *******************");
                return false;

            }
        } else {
            if (
                    RegisterAdChoiceButtonNativeBubble(adchoiceBtn) &&
                    RegisterCTANativeBubble(ctaButton) &&
                    RegisterIconNativeBubble(icon) &&
                    RegisterHeadlineNativeBubble(headline) &&
                    RegisterBodyTextNativeBubble(body)

                ) {
                Debug.Log("****************** PROSO REGISTRACIJU BUBBLE NATIVE 2 *******************");

                return true;
            } else {

                Debug.Log("****************** FAIL REGISTRACIJE BUBBLE NATIVE 2 *******************");
                return false;

            }
        }

    }
	
	
	
	
	private void Update()
    {
		//Native Ad BUBBLE
        if (nativeBubbleAdLoaded) {
            nativeBubbleAdLoaded = false;

            textureNativeBubble = null;

            List<Texture2D> imageTex = nativeBubbleAd.GetImageTextures();

            try {
                textureNativeBubble = nativeBubbleAd.GetIconTexture();
            } catch (Exception) {
                textureNativeBubble = null;
            }

             PodesiAdTitle(nativeBubbleAd.GetHeadlineText());
             PodesiCallToAction(nativeBubbleAd.GetCallToActionText());
             PodesiAdDescription(nativeBubbleAd.GetBodyText());


            if (textureNativeBubble == null && imageTex.Count > 0) {
                textureNativeBubble = imageTex[0];
                UcitanNativeAd("ima");
            } else if (textureNativeBubble != null) {
                UcitanNativeAd("ima");
            } else {
                UcitanNativeAd("nema");
            }

        }

        
        //Native Ad INTERSTITIAL   -   DIALOG

        if (nativeInterstitialDialogAdLoaded) {
            nativeInterstitialDialogAdLoaded = false;

            logoNativeInterstitialDialog = null;

            List<Texture2D> imageTex = nativeInterstitialDialogAd.GetImageTextures();

            try {
                logoNativeInterstitialDialog = nativeInterstitialDialogAd.GetIconTexture();
            } catch (Exception) {
                logoNativeInterstitialDialog = null;
            }

             PodesiAdTitleInterstitial(nativeInterstitialDialogAd.GetHeadlineText());
             PodesiCallToActionInterstitial(nativeInterstitialDialogAd.GetCallToActionText());
             PodesiDescriptionInterstitial(nativeInterstitialDialogAd.GetBodyText());


            if (logoNativeInterstitialDialog == null && imageTex.Count > 1) {
                logoNativeInterstitialDialog = imageTex[0];
                
                textureNativeInterstitialDialog = imageTex[1];
                OglasJeSaVelikuSliku("da");
                
                UcitanNativeAdZaInterstitial("ima");
            } else if (logoNativeInterstitialDialog == null && imageTex.Count > 0) {
	            logoNativeInterstitialDialog = imageTex[0];
                textureNativeInterstitialDialog = imageTex[0];
                UcitanNativeAdZaInterstitial("ima");
            } else if (imageTex.Count > 0) {
                textureNativeInterstitialDialog = imageTex[0];
                OglasJeSaVelikuSliku("da");
                UcitanNativeAdZaInterstitial("ima");
                
            } else {
                Debug.Log("NEMA SLIKE DIALOG");
                UcitanNativeAdZaInterstitial("nema");
            }

        }

		

		//Native Ad INTERSTITIAL   -   FULLSCREEN

		
        if (nativeInterstitialFullscreenAdLoaded) {
            nativeInterstitialFullscreenAdLoaded = false;

            logoNativeInterstitialFullscreen = null;

            List<Texture2D> imageTex = nativeInterstitialFullscreenAd.GetImageTextures();

            try {
                logoNativeInterstitialFullscreen = nativeInterstitialFullscreenAd.GetIconTexture();
            } catch (Exception) {
                logoNativeInterstitialFullscreen = null;
            }

             PodesiAdTitleInterstitial2(nativeInterstitialFullscreenAd.GetHeadlineText());
             PodesiCallToActionInterstitial2(nativeInterstitialFullscreenAd.GetCallToActionText());
             PodesiDescriptionInterstitial2(nativeInterstitialFullscreenAd.GetBodyText());


            if (logoNativeInterstitialFullscreen == null && imageTex.Count > 1) {
                logoNativeInterstitialFullscreen = imageTex[0];
                
                textureNativeInterstitialFullscreen = imageTex[1];
                OglasJeSaVelikuSliku2("da");
         
                UcitanNativeAdZaInterstitial2("ima");
            } else if (logoNativeInterstitialFullscreen == null && imageTex.Count > 0) {
	            logoNativeInterstitialFullscreen = imageTex[0];

                textureNativeInterstitialFullscreen = imageTex[0];
                UcitanNativeAdZaInterstitial2("ima");
            } else if (imageTex.Count > 0) {
                textureNativeInterstitialFullscreen = imageTex[0];
                OglasJeSaVelikuSliku2("da");
                UcitanNativeAdZaInterstitial2("ima");
                
            } else {
                Debug.Log("NEMA SLIKE DIALOG");
                UcitanNativeAdZaInterstitial2("nema");
            }

        }

    }
	
	
	
	
	private void PodesiPutanjeZaNativeAd() {
        if (!Directory.Exists(Application.persistentDataPath + "/NativeAdImage")) {
            Directory.CreateDirectory(Application.persistentDataPath + "/NativeAdImage");
        }

        Texture2D oTexture2D = new Texture2D(256, 256, TextureFormat.RGB24, false);
        byte[] bytes = oTexture2D.EncodeToPNG();

        File.WriteAllBytes(Konstante.putanjaDoLogoa, bytes);

        PozoviEclipse("Putanja2", Konstante.putanjaDoLogoa);


    }
    
    
    private void PodesiPutanjeZaNativeInterstitial() {
        if (!Directory.Exists(Application.persistentDataPath + "/NativeAdImage")) {
            Directory.CreateDirectory(Application.persistentDataPath + "/NativeAdImage");
        }

        Texture2D oTexture2D = new Texture2D(256, 256, TextureFormat.RGB24, false);
        byte[] bytes = oTexture2D.EncodeToPNG();

        File.WriteAllBytes(Application.persistentDataPath + interstitialData1.putanjaDoLogoaInterstitial, bytes);
        File.WriteAllBytes(Application.persistentDataPath + interstitialData1.putanjaDoBigImageInterstitial, bytes);
        
        File.WriteAllBytes(Application.persistentDataPath + interstitialData2.putanjaDoLogoaInterstitial, bytes);
        File.WriteAllBytes(Application.persistentDataPath + interstitialData2.putanjaDoBigImageInterstitial, bytes);



    }
	
	
	
	
	
	
	
	public void UcitanNativeAd(string arg)
    {
        if (arg == "ima")
        {
            Konstante.imaNativeAd = true;
        }
        else
        {
            Konstante.imaNativeAd = false;
        }
    }
    
    
    
    public void PodesiAdTitle(string arg)
    {
        Konstante.adtitleFace = arg;
    }
    
    public void PodesiCallToAction(string arg)
    {
        Konstante.adCalltoActionFace = arg;
    }
    
    public void PodesiAdChoiceUrl(string arg)
    {
        Konstante.adAdChoiceUrl = arg;
    }
    
    public void PodesiAdDescription(string arg)
    {
        Konstante.adDescription = arg;
    }
    
    
    
	public void UcitajNoviNativeInterstitialAd()
			{
	            RequestNativeInterstitialDialogAd();
				Debug.Log("UcitajNoviNativeInterstitialAd");
			}

    public void UcitanNativeAdZaInterstitial(string arg)
    {
        if (arg == "ima")
        {
            interstitialData1.imaNativeAdInterstitial = true;
           
        }
        else
        {
            interstitialData1.imaNativeAdInterstitial = false;

        }
    }
    
    public void PodesiAdTitleInterstitial(string arg)
    {
        interstitialData1.adtitleFaceInterstitial = arg;
    }

    public void PodesiCallToActionInterstitial(string arg)
    {
        interstitialData1.adCalltoActionFaceInterstitial = arg;
    }

    public void PodesiAdChoiceUrlInterstitial(string arg)
    {
        interstitialData1.adAdChoiceUrlInterstitial = arg;
    }

    public void PodesiDescriptionInterstitial(string arg)
    {
        interstitialData1.adDescriptionInterstitial = arg;
    }

    public void OglasJeSaVelikuSliku(string arg)
    {
        Debug.Log("OglasJeSaVelikuSliku nativeInterstitial");

        interstitialData1.imaVelikuSlikuNativeIntersititial = true;
    }




    public void OtvoriNativeInterstitialAd()
    {
        LogujFirebase("Int_all_cl");
            LogujFirebase ("Int_"+native_lokacija+"_nt_cl");

		
        Debug.Log("PozoviNative Ad u UNity");
    }

	public void UcitajNoviNativeInterstitialAd2()
			{
				RequestNativeInterstitialFullscreenAd();
				Debug.Log("UcitajNoviNativeInterstitialAd2");
			}

    public void UcitanNativeAdZaInterstitial2(string arg)
    {
        if (arg == "ima")
        {
            interstitialData2.imaNativeAdInterstitial = true;
           
        }
        else
        {
            interstitialData2.imaNativeAdInterstitial = false;

        }
    }
    
    public void PodesiAdTitleInterstitial2(string arg)
    {
         interstitialData2.adtitleFaceInterstitial = arg;
    }

    public void PodesiCallToActionInterstitial2(string arg)
    {
         interstitialData2.adCalltoActionFaceInterstitial = arg;
    }

    public void PodesiAdChoiceUrlInterstitial2(string arg)
    {
         interstitialData2.adAdChoiceUrlInterstitial = arg;
    }

    public void PodesiDescriptionInterstitial2(string arg)
    {
         interstitialData2.adDescriptionInterstitial = arg;
    }

    public void OglasJeSaVelikuSliku2(string arg)
    {
         Debug.Log("OglasJeSaVelikuSliku2 nativeInterstitial");

        interstitialData2.imaVelikuSlikuNativeIntersititial = true;
    }




    public void OtvoriNativeInterstitialAd2()
    {
        LogujFirebase("Int_all_cl");
        LogujFirebase ("Int_"+native_lokacija+"_nt_cl");

    }










    public void AskForCode(string s) {
        PozoviEclipse("AskFriendsForCode", s);
        
    }
    public void ShareCode(string s) {
        PozoviEclipse("ShareMyCode", s);
    }

    public void GetMyCode() {
        FirebaseSve.firebaseSve.GetMyCode();
    }

    public void MyCode(string s) {
        if (SceneManager.GetActiveScene().buildIndex == 2 && GameObject.Find("6.ShopZaCoinsEkran")!=null) { 
            GameObject.Find("6.ShopZaCoinsEkran").GetComponent<ShopZaCoinsEkran>().MojaSifra(s);

        }
    }

    public void CheckCode(string s) {
        FirebaseSve.firebaseSve.CheckCode(s);
    }

    public void ValidCode(string s) {
        if (SceneManager.GetActiveScene().buildIndex == 2 && GameObject.Find("6.ShopZaCoinsEkran") != null) { 
            GameObject.Find("6.ShopZaCoinsEkran").GetComponent<ShopZaCoinsEkran>().KupioKovcegUzPomocKoda();

        }
    }

    public void InvalidCode(string s) {
        if (SceneManager.GetActiveScene().buildIndex == 2 && GameObject.Find("6.ShopZaCoinsEkran") != null) { 
            GameObject.Find("6.ShopZaCoinsEkran").GetComponent<ShopZaCoinsEkran>().NeispravnaSifra();

        }
    }
    
    public static bool CheckMicPermision() {
        bool ret = false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                ret = jo.Call<bool>("CheckMicPermision", "aaa");
            }
        }
        return ret;
    }
    
    public void ImaPermisiju(string arg)
    {
        Debug.Log("ImaPermisiju: "+ arg);
        if (arg == "microphone")
        {
            loader.SetActive(true);
        }
    }
    
    public void NemaPermisiju(string arg)
    {
        Debug.Log("NemaPermisiju: "+ arg);
        if (arg == "microphone")
        {
            loader.SetActive(true);
        }
    }
    
    public void PrikaziPrviDijalog(string arg)
    {
        Debug.Log("PrikaziPrviDijalog: " + arg);

        if (arg == "microphone")
        {
            mikrofonEkranAndroid.SetActive(true);
        }
    }
    
    
    
    public void PrikaziDrugiDijalog(string arg)
    {
        Debug.Log("PrikaziDrugiDijalog: "+ arg);
        if (arg == "microphone")
        {
            mikrofonEkranAndroid2.SetActive(true);
        }
    }
    
    
    public void PozoviPermisijuExternalStorage()
    {
        RazneFunkcije("PozoviPermisijuExternalStorage");
    }
    
    public void PozoviPermisijuMicrophone()
    {
        RazneFunkcije("PozoviPermisijuMicrophone");
    }
    
    public void GoToSettingsExternalStorage()
    {
        RazneFunkcije("GoToSettingsExternalStorage");
    }
    
    public void GoToSettingsMicrophone()
    {
        RazneFunkcije("GoToSettingsMicrophone");
    }

    public void ProveriPermisijuExternalStorage()
    {
        RazneFunkcije("ProveriPermisijuExternalStorage");
    }




    public void PodesiRatePodesavanja(string s) {
        if (s.Equals("noviRate")) {
            Konstante.noviRate = true;
        } else {
            Konstante.noviRate = false;
        }
    }


}
