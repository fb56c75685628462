using UnityEngine;

/// <summary>
/// The game's global state, shared by every scene. Flags start false and numbers at 0 unless noted;
/// the scripts set them as the game runs.
/// </summary>
public static class Konstante {

	// How an item is had. Free comes first (a choice), so an item left at the default matches no chest.
	public enum DayType {
		Free, Coins, Diamonds, Video, Premium, DailyBonus, Chest1, Chest2, Chest3, InstallGame1, InstallGame2,
		StickerCollection1, StickerCollection2, StickerCollection3, StickerCollection4, StickerCollection5
	}
	public enum TipStora { Google, GooglePlayPro, Amazon, Windows }

	public static TipStora tipStora = TipStora.Google; // the game is built for Android (Google Play)
	public static bool fullGame = false; // unpaid until a purchase says otherwise
	public static int trenutnaVerzijaIgre;

	// Nivo i rast
	public static int level = 1; // same as the "TrenutniLevel" default; levels start at 1
	public static int maksimalniLevel = 30; // LevelKontroler.MaxPoeniLevel has 30 entries and is read up to [maksimalniLevel - 1]
	public static bool levelUpAktivan;
	public static bool animacijaLevelUpUToku;
	public static bool posleLevelUp;
	public static bool omoguciLevelUpPosleTutorijala;
	public static bool prikaziSpecial;
	public static bool RasteSad;
	public static float BellyBlendShapeWeight;
	// Model scale for velicinaModela 1..6 (choice: even steps of 0.1 from 1)
	public static Vector3 velModela1 = new Vector3(1f, 1f, 1f);
	public static Vector3 velModela2 = new Vector3(1.1f, 1.1f, 1.1f);
	public static Vector3 velModela3 = new Vector3(1.2f, 1.2f, 1.2f);
	public static Vector3 velModela4 = new Vector3(1.3f, 1.3f, 1.3f);
	public static Vector3 velModela5 = new Vector3(1.4f, 1.4f, 1.4f);
	public static Vector3 velModela6 = new Vector3(1.5f, 1.5f, 1.5f);

	// Stanje ljubimca
	public static bool spavaAvatar;
	public static bool gladanJe;
	public static bool umoranJe;
	public static bool smorenJe;
	public static bool prljavJe;
	public static bool prljaviZubi;
	public static bool pishkiMuSe;

	// Sobe i ekrani
	public static int kojaSoba;
	public static int prethodnaSoba;
	public static bool prviputMainScene = true; // cleared after the first visit to the main scene
	public static bool dialogActive;
	public static bool drawerActive;
	public static bool zabranaKlika;
	public static bool dressUpSobaAktivna;
	public static bool uPranjeZubaJe;
	public static bool BioUManikir;
	public static bool uSobuZaMuzikuJe;
	public static bool aktivanBubble;
	public static bool aktivanDailyReward;
	public static bool promenioOutFit;
	public static bool promenioDecorSobe;
	public static bool upaliMikrofonGlavnaScena;
	public static bool upaljenMikrofonEkranGlavnaScena;
	public static bool upaliDnevnenagradeEkran;
	public static bool upaliVolumeEkran;
	public static bool upaliShopIzBojanke;
	public static bool upaliShopIzStikera;
	public static bool imaUpdate;
	public static bool blokirajPaljenjeKamereZbogSnimanja;
	public static bool podrzanoSnimanje;
	public static bool muzika = true; // same as the "MuzikaOn" default
	public static bool ImaNet;
	public static bool moguNotifikacije;
	public static bool notifDozvojene;
	public static bool noviRate;

	// Mini igre
	public static bool izMiniIgrica;
	public static bool toTiredIzMiniGames;
	public static bool odigraoMiniIgricu;
	public static bool igraoBojankice;
	public static float vremePaljenjaBojankice;
	public static int brojacPartijaMiniGames;

	// Koini, dijamanti i prodavnica
	public static int brojKoina;
	public static int brojDijamanata;
	public static int brojKoinaKojiFaleDoCene;
	public static int brojDijamantaZaTrade;
	public static int brojDijamanataZaUnlockNow;
	public static int brojDijamanataZaBudjenje = 10; // the "Dijamanti za dalje budjenje: 10" label in RefreshDiamondsText
	// Index 0 special offer, 1 shop video, 2..6 packs 1..5. Diamond packs 2..6 are the amounts in the purchase
	// events (100, 300, 580, 1500, 5000); the rest are a choice.
	public static int[] dobitakCoinShop = { 10000, 100, 2000, 6000, 12000, 30000, 100000 };
	public static int[] dobitakDiamondsShop = { 250, 2, 100, 300, 580, 1500, 5000 };
	public static bool coinsShop;
	public static bool diamondsShop;
	public static bool shopIzDressUp;
	public static bool shopIzFrizidera;
	public static string cenaSpecialOfferC = string.Empty;
	public static string cenaSpecialOfferD = string.Empty;
	public static string paketD1 = string.Empty;
	public static string paketD2 = string.Empty;
	public static string paketD3 = string.Empty;
	public static string paketD4 = string.Empty;
	public static string paketD5 = string.Empty;

	// Reklame
	public static bool Chartboost;
	public static bool imaVideoReklame;
	public static bool imaNativeAd;
	public static bool prikazanNativeInterstitial;
	public static bool pustenVideoIzMiniIgrica;
	public static bool pustenVideoZaDressUp;
	public static bool pustenVideoZaHranu;
	public static bool pustenVideoZaDoubleReward;
	public static bool pustenVideoZaSkipSleep;
	public static string adtitleFace = string.Empty;
	public static string adDescription = string.Empty;
	public static string adCalltoActionFace = "Install now"; // as NativeInterstitialData's default
	public static string adAdChoiceUrl = string.Empty;
	// The folder Komunikacija creates under persistentDataPath; a property so it follows a changed path.
	public static string putanjaDoLogoa { get { return Application.persistentDataPath + "/NativeAdImage/logo.png"; } }
}
