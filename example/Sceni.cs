using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects of the main scene (build index 2) that several parts share: the hub, its controllers and the numbered
/// slots for rooms, screens and dialogs. The builder of scene 2 makes them; the hooks in the other Sceni.*.cs files
/// fill the slots with the objects of their parts. All of it is built inactive and activated at the end.
/// </summary>
public class GlavnaScena
{
	/// <summary>Roots activated at the end of the build, in this order (a hook may add its own).</summary>
	public List<GameObject> koreni = new List<GameObject>();
	/// <summary>3D world at the origin, seen by kamera3D (tagged MainCamera); HUD world at (0,100,0), seen by hudKamera.</summary>
	public Transform svet3D, hud;
	public Camera kamera3D, hudKamera;

	public KontrolaProtokaKrozEkrane protok;
	public KontrolaEkrana3D ekrani3d;
	public KontrolaEkranaHUD hudEkrani;
	public KontrolaFullScreenEkrana fullscreen;
	public KontrolaDijaloga kontrolaDijaloga;
	/// <summary>Room n's 3D set and HUD set (0 living room, 1 kitchen, 2 bathroom, 3 bedroom, 4-7 decor, 8 toilet, 9 bath, 10 dress-up, 11 level-up, 12 music).</summary>
	public GameObject[] sobe3D = new GameObject[13], sobeHUD = new GameObject[13];
	/// <summary>Full-screen screens 0-19 and dialogs 0-38, inactive, under the HUD.</summary>
	public GameObject[] ekrani = new GameObject[20], dijalozi = new GameObject[39];

	public CoinsKontroler coins;
	public KontrolaEnergija energija;
	public LevelKontroler level;
	public KontrolaAnimacija animacije;
	public KontrolaBubbles bubbles;
	public KontrolaZvuka zvuk;
	public KontrolaDnevnihNagrada dnevneNagrade;
	public MisijeGlavnaKontrola misije;
	public PodesavanjeModela podModela;
	public Drawer drawer;
	/// <summary>The object carrying xmlParserKojiVracaTekst (hub's xmlParser), named "xmlParser".</summary>
	public GameObject xmlParser;
	public GameObject zajednickoZaSobe;
	/// <summary>"NoviLevelUp" (hub's levelUpNovi, KontrolaBubbles.LevelUp), inactive under the HUD.</summary>
	public GameObject levelUpNovi;
	/// <summary>The "+N" of the reward dialog 4 (hub's rewardText).</summary>
	public Text rewardText;
	/// <summary>The pet: model with its Animator (KontrolaAnimacija.avatarAnimator).</summary>
	public GameObject ljubimac;
	public Animator avatarAnimator;
}

/// <summary>
/// The host's part of the scenes: what the engine would load from the scene files. Each builder makes the objects
/// that the scripts of that scene find by name or get through their inspector fields. The tests build the same way.
/// </summary>
public static partial class Sceni
{
	/// <summary>The main scene built last.</summary>
	public static GlavnaScena Glavna;

	public static void Registruj()
	{
		Engine.RegisterScene(0, "Ulaz", Scena0);
		Engine.RegisterScene(1, "MedjuScena", Scena1);
		Engine.RegisterScene(2, "GlavnaScena", Scena2);
		Engine.RegisterScene(3, "Bojanke", ScenaBojanke);
		Engine.RegisterScene(4, "Connect", ScenaConnect);
		Engine.RegisterScene(13, "IntroIGodine", () => { });
	}

	/// <summary>Makes an inactive object, so fields can be set before Awake; the caller activates it.</summary>
	public static GameObject Napravi(string ime, Transform roditelj = null)
	{
		GameObject g = new GameObject(ime);
		g.SetActive(false);
		if (roditelj != null) g.transform.SetParent(roditelj, false);
		return g;
	}

	/// <summary>An active child of a parent that is still inactive (its components wake with the parent).</summary>
	public static GameObject Deo(string ime, Transform roditelj)
	{
		GameObject g = Napravi(ime, roditelj);
		g.SetActive(true);
		return g;
	}

	public static Image Bar(string ime, Transform roditelj)
	{
		return Deo(ime, roditelj).AddComponent<Image>();
	}

	/// <summary>A button: an active child with a BoxCollider at the local position.</summary>
	public static GameObject Dugme(string ime, Transform roditelj, Vector3 pozicija = default)
	{
		GameObject g = Deo(ime, roditelj);
		g.transform.localPosition = pozicija;
		g.AddComponent<BoxCollider>();
		return g;
	}

	/// <summary>A TextMesh with its MeshRenderer (as the xml parsers need).</summary>
	public static TextMesh Tekst(string ime, Transform roditelj)
	{
		GameObject g = Deo(ime, roditelj);
		g.AddComponent<MeshRenderer>();
		return g.AddComponent<TextMesh>();
	}

	public static Text UITekst(string ime, Transform roditelj)
	{
		return Deo(ime, roditelj).AddComponent<Text>();
	}

	public static Camera Kamera(string ime, Vector3 pozicija, string tag = null)
	{
		GameObject g = Napravi(ime);
		g.transform.position = pozicija;
		if (tag != null) g.tag = tag;
		Camera c = g.AddComponent<Camera>();
		g.SetActive(true);
		return c;
	}

	/// <summary>
	/// Scene 0: the bridge to the phone "Komunikacija" (kept across scenes, with the native interstitial overlay as
	/// its child) and the entry loader: bars, "ContinueDugme" and the inactive intro carrying LoaderUlaz.
	/// </summary>
	static void Scena0()
	{
		Camera hud = Kamera("Main Camera", new Vector3(0, 0, -10), "MainCamera");

		GameObject k = Napravi("Komunikacija");
		Komunikacija kom = k.AddComponent<Komunikacija>();
		k.AddComponent<ForcedUpdateHelper>();
		k.AddComponent<SaveLoadControll>();
		kom.gplaySkripta = k.AddComponent<GPlaySkripta>();
		kom.interstitialData1 = ScriptableObject.CreateInstance<NativeInterstitialData>();
		kom.interstitialData2 = ScriptableObject.CreateInstance<NativeInterstitialData>();
		kom.nativeInterstitialObject = NativeInterstitial(k.transform, kom);
		kom.xmlObjekat = Napravi("xmlParser");
		kom.xmlObjekat.AddComponent<xmlParserKojiVracaTekst>();
		kom.mikrofonEkranAndroid = Napravi("MikrofonEkranAndroid", k.transform);
		kom.mikrofonEkranAndroid2 = Napravi("MikrofonEkranAndroid2", k.transform);
		// The database's bridge lives with the phone's bridge, kept across scenes.
		Deo("FirebaseSve", k.transform).AddComponent<FirebaseSve>();

		GameObject l = Napravi("LoaderPreUlazneReklame");
		LoaderPreUlazneReklame loader = l.AddComponent<LoaderPreUlazneReklame>();
		loader.HudCamera = hud;
		loader.LoaderParent = Napravi("Loader", l.transform);
		loader.loaderBar = Bar("loaderBar", loader.LoaderParent.transform);
		loader.loaderBarLazni = Bar("loaderBarLazni", loader.LoaderParent.transform);
		loader.ContinueButton = Dugme("ContinueDugme", l.transform, new Vector3(0, -2, 0));
		loader.ContinueButton.SetActive(false);
		loader.intro = Napravi("Intro");
		loader.intro.AddComponent<LoaderUlaz>();
		kom.loader = l;

		k.SetActive(true);
		l.SetActive(true);
	}

	/// <summary>The native interstitial overlay: dialog layout 0 and fullscreen layout 1 with their named parts.</summary>
	static GameObject NativeInterstitial(Transform roditelj, Komunikacija kom)
	{
		GameObject g = Napravi("NativeInterstitial", roditelj);
		NativeInterstitialController n = g.AddComponent<NativeInterstitialController>();
		n.HudCamera = Kamera("NativeInterstitialKamera", new Vector3(0, -100, -10));
		n.HudCamera.transform.SetParent(g.transform, true);
		n.dijalogData1 = kom.interstitialData1;
		n.dijalogData2 = kom.interstitialData2;
		n.dijalozi = new GameObject[2];
		for (int d = 1; d <= 2; d++)
		{
			Transform t = Napravi("NativeDijalog" + d, g.transform).transform;
			t.position = new Vector3(0, -100, 0);
			string s = d == 1 ? "1DijalogSaSlikom" : "2Fullscreen";
			Image logo = Deo("logoImage" + s, t).AddComponent<Image>();
			Image slika = Deo("bigImage" + s, t).AddComponent<Image>();
			Text naslov = UITekst("TittleText" + s, t), opis = UITekst("DescriptionText" + s, t), cta = UITekst("CtaText" + d, t);
			GameObject install = Dugme("Install" + d + "Dugme", t, new Vector3(0, -3, 0)), x = Dugme("xDugmeNativeInterstitial", t, new Vector3(2, 4, 0));
			GameObject adChoice = Deo("AdChoice" + d, t);
			n.dijalozi[d - 1] = t.gameObject;
			if (d == 1) { n.slikaNative = logo; n.slikaBigNative = slika; n.titleTXT = naslov; n.descriptionTXT = opis; n.callToActionTXT = cta; n.ctaButton = install; n.closeDugme = x; n.adChoiceButton = adChoice; }
			else { n.slikaNative2 = logo; n.slikaBigNative2 = slika; n.titleTXTd2 = naslov; n.descriptionTXTd2 = opis; n.callToActionTXTd2 = cta; n.ctaButton2 = install; n.closeDugmed2 = x; n.adChoiceButton2 = adChoice; }
		}
		return g;
	}

	/// <summary>Scene 1: the in-between loader with its splash and bars.</summary>
	static void Scena1()
	{
		GameObject g = Napravi("MedjuScenaLoader");
		Deo("splash 1", g.transform).AddComponent<SpriteRenderer>();
		g.AddComponent<LoaderSaveLoad>();
		MedjuScenaLoader loader = g.AddComponent<MedjuScenaLoader>();
		loader.loaderBar = Bar("loaderBar", g.transform);
		loader.loaderBarLazni = Bar("loaderBarLazni", g.transform);
		g.SetActive(true);
	}

	// The other parts of scene 2 (example/Sceni.Dijalozi.cs, Sceni.Sobe.cs, Sceni.Garderober.cs, Sceni.Prodavnica.cs, Sceni.Ekrani.cs).
	static partial void DodajDijalogeIPodesavanja(GlavnaScena g);
	static partial void DodajSobe(GlavnaScena g);
	static partial void DodajGarderoberuINivoe(GlavnaScena g);
	static partial void DodajProdavnicuIReklame(GlavnaScena g);
	static partial void DodajEkraneIDijaloge(GlavnaScena g);

	/// <summary>Screens and dialogs have the names the scripts find them by; the rest "n.Ekran", "n.Dijalog".</summary>
	static string ImeEkrana(int i)
	{
		switch (i)
		{
			case 4: return "4MiniGamesScreenController";
			case 6: return "6.ShopZaCoinsEkran";
			case 7: return "7ShareSlikeEkran";
			case 9: return "9ShopFrizideriSviEkran";
			case 13: return "13.TocakSreceEkran";
			default: return i + ".Ekran";
		}
	}

	static string ImeDijaloga(int i)
	{
		switch (i)
		{
			case 2: return "2.SharePonude";
			case 5: return "5.SleepTajmerDijalogNormal";
			case 19: return "19.VaucherDijalog";
			default: return i + ".Dijalog";
		}
	}

	static void Scena2()
	{
		GlavnaScena g = new GlavnaScena();
		Glavna = g;
		g.kamera3D = Kamera("Main Camera", new Vector3(0, 0, -10), "MainCamera");
		g.hudKamera = Kamera("HUDCamera", new Vector3(0, 100, -10));
		g.svet3D = Napravi("Svet3D").transform;
		g.hud = Napravi("HUD").transform;
		g.hud.position = new Vector3(0, 100, 0);
		GameObject kontrole = Napravi("Kontrole");

		g.ekrani3d = Deo("Sobe3D", g.svet3D).AddComponent<KontrolaEkrana3D>();
		g.hudEkrani = Deo("SobeHUD", g.hud).AddComponent<KontrolaEkranaHUD>();
		for (int i = 0; i < 13; i++)
		{
			g.sobe3D[i] = Napravi("Soba3D" + i, g.ekrani3d.transform);
			g.sobeHUD[i] = Napravi(i == 10 ? "10ChangeDressUp" : "SobaHUD" + i, g.hudEkrani.transform);
		}
		g.ekrani3d.sobe = g.sobe3D;
		g.hudEkrani.sobe = g.sobeHUD;
		g.fullscreen = Deo("FullScreenEkrani", g.hud).AddComponent<KontrolaFullScreenEkrana>();
		for (int i = 0; i < 20; i++) g.ekrani[i] = Napravi(ImeEkrana(i), g.fullscreen.transform);
		g.fullscreen.ekrani = g.ekrani;
		g.kontrolaDijaloga = Deo("Dijalozi", g.hud).AddComponent<KontrolaDijaloga>();
		for (int i = 0; i < 39; i++) g.dijalozi[i] = Napravi(ImeDijaloga(i), g.kontrolaDijaloga.transform);
		// Each dialog's background over the screen: in front of the HUD, behind the dialog's buttons (z -3).
		foreach (GameObject d in g.dijalozi) Dugme("PozadinaDijaloga", d.transform, new Vector3(0, 0, -2.9f)).GetComponent<BoxCollider>().size = new Vector3(6, 10, 0.1f);
		g.kontrolaDijaloga.dijalozi = g.dijalozi;

		g.zajednickoZaSobe = Deo("ZajednickoZaSobe", g.hud);
		g.ljubimac = Deo("Ljubimac", g.svet3D);
		g.avatarAnimator = g.ljubimac.AddComponent<Animator>();
		g.levelUpNovi = Napravi("NoviLevelUp", g.hud);
		g.rewardText = UITekst("RewardText", g.dijalozi[4].transform);

		GameObject zvuk = Deo("KontrolaZvuka", kontrole.transform);
		g.zvuk = zvuk.AddComponent<KontrolaZvuka>();
		g.zvuk.sviZvuci = new KontrolaZvuka.Zvuci[200];
		for (int i = 0; i < g.zvuk.sviZvuci.Length; i++)
			g.zvuk.sviZvuci[i] = new KontrolaZvuka.Zvuci { ime_animacije = "Zvuk" + i, clip = zvuk.AddComponent<AudioSource>() };

		g.coins = Deo("CoinsControler", kontrole.transform).AddComponent<CoinsKontroler>();
		// The wallet at the top of the rooms' shared HUD: each counter is a button to its shop.
		g.coins.koiniText = Tekst("KoiniText", Dugme("CoinsHolderDugme", g.zajednickoZaSobe.transform, new Vector3(-0.9f, 4.4f, 0)).transform);
		g.coins.dijamantiText = Tekst("DijamantiText", Dugme("DiamondsHolderDugme", g.zajednickoZaSobe.transform, new Vector3(0.5f, 4.4f, 0)).transform);

		g.xmlParser = Deo("xmlParser", kontrole.transform);
		g.xmlParser.AddComponent<xmlParserKojiVracaTekst>();
		g.dnevneNagrade = Deo("KontrolaDnevnihNagrada", kontrole.transform).AddComponent<KontrolaDnevnihNagrada>();

		g.podModela = Deo("PodesavanjeModela", g.svet3D).AddComponent<PodesavanjeModela>();
		g.podModela.model = g.ljubimac.transform;
		g.podModela.stomak = new SkinnedMeshRenderer[0];
		g.podModela.mestoDressUp = Deo("MestoDressUp", g.svet3D).transform;
		g.podModela.mestoKuhinja = Deo("MestoKuhinja", g.svet3D).transform;
		g.podModela.mestoSpavaca = Deo("MestoSpavaca", g.svet3D).transform;
		g.podModela.mestoTusiranje = Deo("MestoTusiranje", g.svet3D).transform;
		g.podModela.mestoIznadTushiranja = Deo("MestoIznadTushiranja", g.svet3D).transform;
		g.podModela.mestoLevelUp = Deo("MestoLevelUp", g.svet3D).transform;

		// The pet's animation table: ids 0-79 as the scripts play them (clip number = id), no effects.
		g.animacije = Deo("AnimationKontroler", kontrole.transform).AddComponent<KontrolaAnimacija>();
		KontrolaAnimacija a = g.animacije;
		a.niz_animacija = new KontrolaAnimacija.Animacija[80];
		for (int i = 0; i < a.niz_animacija.Length; i++)
			a.niz_animacija[i] = new KontrolaAnimacija.Animacija { ime_animacije = "Anim" + i, brojka_animacije = i, specEfekti = new GameObject[0] };
		a.deloviZaFortune = new GameObject[0];
		a.vatreSvecice = new GameObject[0];
		a.avatarAnimator = g.avatarAnimator;
		a.pustiZvuk = g.zvuk;
		a.trideSve = g.svet3D.gameObject;
		a.kuhinjaSoba = g.sobe3D[1];
		a.kupatiloSoba = g.sobe3D[2];
		a.spavacaSoba = g.sobe3D[3];
		a.kupanjeSoba = g.sobe3D[9];
		a.objekatZaSlushanje = Napravi("Slusanje", g.svet3D);

		g.bubbles = Deo("KontrolaBubbles", kontrole.transform).AddComponent<KontrolaBubbles>();
		g.bubbles.animacije = g.animacije;
		g.bubbles.kontrolaZvuka = g.zvuk;
		g.bubbles.LevelUp = g.levelUpNovi;
		g.bubbles.bubbles = new GameObject[12];
		for (int i = 0; i < 12; i++) g.bubbles.bubbles[i] = Napravi("Bubble" + i, g.zajednickoZaSobe.transform);
		g.bubbles.bubblesZaSpavacu = new GameObject[5];
		for (int i = 0; i < 5; i++) g.bubbles.bubblesZaSpavacu[i] = Napravi("BubbleSpavaca" + i, g.zajednickoZaSobe.transform);

		g.level = Deo("LevelKontroler", kontrole.transform).AddComponent<LevelKontroler>();
		Transform levelHud = Deo("Level", g.zajednickoZaSobe.transform).transform;
		g.level.animacije = g.animacije;
		g.level.PodesavanjeModela = g.podModela.transform;
		g.level.scaleModel = g.ljubimac.transform;
		g.level.levelNumberText = UITekst("LevelNumber", levelHud);
		g.level.chargeFill = Deo("LevelBar", levelHud).AddComponent<ChargeControll>();
		g.level.chargeFill.scaleObj = Deo("Fill", g.level.chargeFill.transform).transform;
		g.level.chargeFill.poeniText = UITekst("Poeni", g.level.chargeFill.transform);
		g.level.vreme = Tekst("SpecialOfferVreme", levelHud);
		g.level.vreme2 = Tekst("SpecialOfferVreme2", levelHud);
		g.level.specialOfferDugme = Napravi("SpecialOfferDugme", g.zajednickoZaSobe.transform);
		g.level.cakeNumbers = new GameObject[0];

		g.energija = Deo("KontrolaEnergija", kontrole.transform).AddComponent<KontrolaEnergija>();
		g.energija.levelKontroler = g.level;
		g.energija.efektiPotiona = new GameObject[3];
		for (int i = 0; i < 3; i++) g.energija.efektiPotiona[i] = Napravi("EfekatPotiona" + i, g.svet3D);

		// The drawer as UpaliDrawer finds it: "LevelDugme"'s parent animates, its child 0/0 is the (closed) Drawer.
		GameObject drawerDrzac = Deo("DrawerDrzac", g.zajednickoZaSobe.transform);
		drawerDrzac.AddComponent<Animator>();
		GameObject drawerObj = Napravi("Drawer", Deo("DrawerPanel", drawerDrzac.transform).transform);
		Dugme("LevelDugme", drawerDrzac.transform, new Vector3(-2, 4, 0));
		g.drawer = drawerObj.AddComponent<Drawer>();
		g.drawer.HUDCamera = g.hudKamera;
		g.drawer.input = Deo("ImeInput", drawerObj.transform).AddComponent<InputField>();
		// The drawer is the level's info (UpaliLevelInfo): the progress of the pregnancy in weeks, "[X]" its place.
		PregnancyProgressionChargeControll trudnoca = Deo("NapredakTrudnoce", drawerObj.transform).AddComponent<PregnancyProgressionChargeControll>();
		trudnoca.scaleObj = Deo("Fill", trudnoca.transform).transform;
		trudnoca.movingObj = Deo("Beba", trudnoca.transform).transform;
		trudnoca.weekText = UITekst("Nedelja", trudnoca.transform);
		trudnoca.weekText.text = "[X]";

		g.protok = Deo("KontrolaProtokaKrozEkrane", kontrole.transform).AddComponent<KontrolaProtokaKrozEkrane>();
		KontrolaProtokaKrozEkrane p = g.protok;
		p.ekrani3d = g.ekrani3d;
		p.hudEkrani = g.hudEkrani;
		p.fullscreenEkrani = g.fullscreen;
		p.dijalozi = g.kontrolaDijaloga;
		p.animacije = g.animacije;
		p.kontrolaBubbles = g.bubbles;
		p.kojiZvuk = g.zvuk;
		p.lvlKontroler = g.level;
		p.coinsKontroler = g.coins;
		p.kontrolaDnagrada = g.dnevneNagrade;
		p.podModela = g.podModela;
		p.drawer = g.drawer;
		p.ZajednickoZaSobe = g.zajednickoZaSobe;
		p.xmlParser = g.xmlParser;
		p.levelUpNovi = g.levelUpNovi;
		p.rewardText = g.rewardText;
		p.facebookLogInDugmici = new GameObject[3];
		for (int i = 0; i < 3; i++) p.facebookLogInDugmici[i] = Deo("FacebookLogInDugme" + i, g.zajednickoZaSobe.transform);
		p.facebookPoljaShop = new GameObject[0];
		p.dressFaceDugme = Deo("DressFaceDugme", g.sobeHUD[10].transform);
		p.notifStikeri = Deo("NotifStikeri", g.zajednickoZaSobe.transform);
		p.notifStikeriText = Tekst("NotifStikeriText", p.notifStikeri.transform);
		g.animacije.kontrolaProtoka = p;
		g.level.kontrolaProtoka = p;

		g.koreni.Add(kontrole);
		g.koreni.Add(g.svet3D.gameObject);
		g.koreni.Add(g.hud.gameObject);

		DodajDijalogeIPodesavanja(g);
		DodajSobe(g);
		DodajGarderoberuINivoe(g);
		DodajProdavnicuIReklame(g);
		DodajEkraneIDijaloge(g);

		foreach (GameObject koren in g.koreni) koren.SetActive(true);
	}
}
