using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 2's shop, ads and services: the shop screen (6) with its packs and friend code, the share
/// offers (2), voucher (19), save (28), overwrite (22), save/load (17), load (29), are-you-sure (23), pre-video (38),
/// install-game (13) and game-stone (14) dialogs, the video button, the native ad bubbles and the mini games screen's
/// sister apps. The Connect mini game's end screen is a scene of its own (ScenaConnect).
/// </summary>
public static partial class Sceni
{
	static readonly string[] sestrinskeIgre = { "com.mycatemma.virtualpet", "com.emmathegardener.flowergardengames", "com.myvirtualpetgames.mytalkingdog2", "com.kimmysuperstarcat.virtualpet" };

	/// <summary>The Connect end screen of the scene ScenaConnect built last (inactive until the round ends).</summary>
	public static KrajIgriceConnect KrajConnect;

	static partial void DodajProdavnicuIReklame(GlavnaScena g)
	{
		KontrolaProtokaKrozEkrane p = g.protok;

		// The shop (screen 6): coin packs on the left, diamond packs on the right, the offers below, the friend code.
		ShopZaCoinsEkran shop = g.ekrani[6].AddComponent<ShopZaCoinsEkran>();
		shop.HudCamera = g.hudKamera; shop.kontrolaProtoka = p;
		for (int i = 1; i <= 5; i++)
		{
			Dugme("PaketKoini" + i, shop.transform, new Vector3(-1.5f, 4 - i, -1));
			Dugme("PaketDijamanti" + i, shop.transform, new Vector3(1.5f, 4 - i, -1));
		}
		Dugme("SpecialOfferKoini", shop.transform, new Vector3(-1.5f, -2.5f, -1));
		Dugme("SpecialOfferDijamanti", shop.transform, new Vector3(1.5f, -2.5f, -1));
		Dugme("xDugme", shop.transform, new Vector3(2.3f, 4.4f, -1));
		shop.mojaSifraText = UITekst("MojaSifra", shop.transform);
		shop.kovcegOtvoren = Napravi("KovcegOtvoren", shop.transform);
		shop.neispravnaSifra = Napravi("NeispravnaSifra", shop.transform);
		shop.kontrolaItema = Nadjeno<ItemsControllScript>(g);

		SharePonudeDijalog share = g.dijalozi[2].AddComponent<SharePonudeDijalog>();
		share.kontrolaNovcica = g.coins; share.kontrolaProtoka = p;

		vaucerDijalog v = Dijalog<vaucerDijalog>(g, 19, "xDugme", "OKDugme");
		v.HudCamera = g.hudKamera; v.kontrolaProtoka = p; v.kontrolaNovcica = g.coins;
		v.unosKoda = Deo("UnosKoda", v.transform).AddComponent<InputField>();
		v.stanjeGreska = Napravi("Greska", v.transform);
		v.stanjeKodNijeUBazi = Napravi("KodNijeUBazi", v.transform);
		v.stanjeDobitak = Napravi("Dobitak", v.transform);
		v.dobitakKoiniText = UITekst("DobitakKoini", v.stanjeDobitak.transform);
		v.dobitakDijamantiText = UITekst("DobitakDijamanti", v.stanjeDobitak.transform);

		// Save (28): four slots down the left with the time each was saved, a new save, X; overwrite (22) asks first.
		SaveGameEkran save = Dijalog<SaveGameEkran>(g, 28, "xDugme", "NoviSaveDugme");
		save.HudCamera = g.hudKamera; save.kontrolaProtoka = p;
		save.noviSaveDugme = save.transform.Find("NoviSaveDugme").gameObject;
		Slotovi(save.transform, out save.slotovi, out save.opisiSlotova);
		OverWriteDijalog over = Dijalog<OverWriteDijalog>(g, 22, "xDugme", "YesDugme", "NoDugme");
		over.HudCamera = g.hudKamera; over.kontrolaProtoka = p; over.SaveGameSkripta = save;
		// Save/load (17) from the drawer; load (29) lists the slots as the save screen does, are-you-sure (23) asks first.
		SaveLoadDijalog saveLoad = Dijalog<SaveLoadDijalog>(g, 17, "xDugme", "SaveDugme", "LoadDugme");
		saveLoad.HudCamera = g.hudKamera; saveLoad.kontrolaProtoka = p; saveLoad.kojiZvuk = g.zvuk;
		LoadGameEkran load = Dijalog<LoadGameEkran>(g, 29, "xDugme");
		load.HudCamera = g.hudKamera; load.kontrolaProtoka = p; load.kojiZvuk = g.zvuk;
		Slotovi(load.transform, out load.slotovi, out load.opisiSlotova);
		AreYouSureDijalog siguran = Dijalog<AreYouSureDijalog>(g, 23, "xDugme", "YesDugme", "NoDugme");
		siguran.HudCamera = g.hudKamera; siguran.kontrolaProtoka = p; siguran.kojiZvuk = g.zvuk; siguran.LoadGameSkripta = load;

		PreVideaDijalog pre = Dijalog<PreVideaDijalog>(g, 38, "xDugmePosleOutra", "OKDugme");
		pre.HudCamera = g.hudKamera; pre.kontrolaProtoka = p; pre.kontrolaZvuka = g.zvuk;

		// Install-game (13) and game-stone (14) dialogs: their sentences, the install button the hub renames.
		p.textIgre = UITekst("TekstIgre", g.dijalozi[13].transform);
		p.dugmeZaInstallGame = Dugme("InstallDugme", g.dijalozi[13].transform, new Vector3(0, -1, -3));
		p.textStikeri = UITekst("TekstStikeri", g.dijalozi[14].transform);

		// The video button (its spin) on the rooms' shared HUD, hidden until the phone has a video.
		GameObject video = Napravi("NoveVideoReklame", g.zajednickoZaSobe.transform);
		video.transform.localPosition = new Vector3(-2.3f, -2, 0);
		DugmeZaVideoReklame dv = video.AddComponent<DugmeZaVideoReklame>();
		dv.HudCamera = g.hudKamera; dv.kontrolaProtoka = p; dv.kojiZvuk = g.zvuk;
		dv.dugmeZaVideo = Dugme("SpinTheWheelDugme", video.transform);
		dv.ostaliDugmici = new Transform[0];
		video.SetActive(true);

		// The native ad bubbles (the rooms' and the bedroom's): icon, title, call to action, ad choices.
		foreach (GameObject b in new[] { g.bubbles.bubbles[11], g.bubbles.bubblesZaSpavacu[4] })
		{
			PodesiBubbleZaNativeAd n = b.AddComponent<PodesiBubbleZaNativeAd>();
			n.HudCamera = g.hudKamera; n.kontrolaProtoka = p;
			n.ikonica = Deo("IconOglasa", b.transform).AddComponent<Image>();
			n.titleTXT = UITekst("TextOglasa", b.transform);
			n.callToActionTXT = UITekst("CtaOglasa", b.transform);
			n.ctaButton = Dugme("nativeAdDugme", b.transform, new Vector3(0, 0, -1));
			n.adchoicesBtn = Dugme("adchoiceDugme", b.transform, new Vector3(-0.8f, 0.5f, -1));
		}

		// The mini games screen (4): a download badge per sister app.
		MiniGamesScreenController mini = g.ekrani[4].AddComponent<MiniGamesScreenController>();
		mini.bundleIgara = sestrinskeIgre;
		mini.preuzmiOznake = new GameObject[sestrinskeIgre.Length];
		for (int i = 0; i < sestrinskeIgre.Length; i++) mini.preuzmiOznake[i] = Napravi("Preuzmi" + i, mini.transform);
	}

	/// <summary>
	/// The Connect mini game's scene (build index 4; its play is not in the game's scripts): the level manager holding
	/// the round's coins, the inactive end screen with its texts and buttons, and the inactive loader back home through scene 1.
	/// </summary>
	// The four save slots that the save screen and the load screen each list, with their time texts.
	static void Slotovi(Transform ekran, out GameObject[] slotovi, out TextMesh[] opisi)
	{
		slotovi = new GameObject[4];
		opisi = new TextMesh[4];
		for (int i = 0; i < 4; i++)
		{
			slotovi[i] = Dugme("Slot" + (i + 1), ekran, new Vector3(-1.5f, 2 - 1.2f * i, -3));
			opisi[i] = Tekst("Vreme", slotovi[i].transform);
		}
	}

	public static void ScenaConnect()
	{
		Camera cam = Kamera("Main Camera", new Vector3(0, 0, -10), "MainCamera");
		Napravi("LevelManager").AddComponent<LevelManager>().gameObject.SetActive(true);
		GameObject loader = Napravi("Loader");
		loader.AddComponent<LoaderUlaz>();

		GameObject m = Napravi("MenuComplete");
		KrajIgriceConnect k = m.AddComponent<KrajIgriceConnect>();
		KrajConnect = k;
		k.smashCamera = cam; k.loader = loader;
		k.KlikZvuk = Deo("KlikZvuk", m.transform).AddComponent<AudioSource>();
		k.brojKoina = Tekst("BrojKoina", m.transform);
		k.score = Tekst("Score", m.transform);
		k.highScore = Tekst("HighScore", m.transform);
		k.scoreUI = UITekst("ScoreUI", m.transform);
		k.highScoreUI = UITekst("HighScoreUI", m.transform);
		k.leaderBoardDugme = Dugme("LeaderboardDugme", m.transform, new Vector3(-1.5f, -3, 0));
		k.restartDugme = Dugme("RestartDugme", m.transform, new Vector3(1.5f, -3, 0));
		Dugme("QuitDugme", m.transform, new Vector3(0, -4.2f, 0));
		Dugme("DoubleCoinsDugme", m.transform, new Vector3(0, -1.5f, 0));
		k.leaderBoardOkvir = Deo("LeaderboardOkvir", m.transform);
		k.restartOkvir = Deo("RestartOkvir", m.transform);
		k.leaderBoardOkvirNative = Deo("LeaderboardOkvirNative", m.transform);
		k.restartOkvirNative = Deo("RestartOkvirNative", m.transform);
		k.dialogRegular = Deo("DialogRegular", m.transform);
		k.dialogNative = Napravi("DialogNative", m.transform);
		k.tekstovi = Deo("Tekstovi", m.transform).transform;
		k.isprekidanaObjekat = Deo("Isprekidana", m.transform).transform;
		k.wonObjekat = Deo("Won", m.transform).transform;
		k.closeDugme = Deo("Close", m.transform).transform;
	}
}
