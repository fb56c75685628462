using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 2's dialogs, drawer, options, room buttons, living-room HUD and Facebook screens.
/// Positions are local to the HUD (its camera sees x -2.8..2.8, y -5..5); dialogs lie nearer the camera (z -3).
/// </summary>
public static partial class Sceni
{
	static readonly string[] sobeDugmici = { "DnevnaSobaDugme", "KuhinjaSobaDugme", "KupatiloSobaDugme", "SpavacaSobaDugme", "PregledSobaDugme", "StikeriSobaDugme" };

	static T Dijalog<T>(GlavnaScena g, int broj, params string[] dugmici) where T : Component
	{
		GameObject d = g.dijalozi[broj];
		for (int i = 0; i < dugmici.Length; i++) Dugme(dugmici[i], d.transform, new Vector3(i == 0 ? 1.8f : 0, i == 0 ? 2.5f : 1 - i, -3));
		return d.AddComponent<T>();
	}

	static partial void DodajDijalogeIPodesavanja(GlavnaScena g)
	{
		KontrolaProtokaKrozEkrane p = g.protok;
		Transform zaj = g.zajednickoZaSobe.transform;
		if (g.xmlParser.GetComponent<WrapText>() == null) g.xmlParser.AddComponent<WrapText>();
		xmlParserKojiVracaTekst xml = g.xmlParser.GetComponent<xmlParserKojiVracaTekst>();

		// Room buttons, spread over the screen's width; each shows its room as the active one, the first four their room's meter.
		GameObject traka = Deo("DugmiciSoba", zaj);
		DugmiciSredina sredina = traka.AddComponent<DugmiciSredina>();
		sredina.HUDCamera = g.hudKamera;
		sredina.dugmiciEnergija = new Transform[sobeDugmici.Length];
		g.energija.dugmiciSoba = new DugmeSoba[4];
		for (int i = 0; i < sobeDugmici.Length; i++)
		{
			GameObject b = Dugme(sobeDugmici[i], traka.transform, new Vector3(-2.2f + i * 0.9f, -4.3f, 0));
			b.AddComponent<Animator>();
			DugmeSoba ds = b.AddComponent<DugmeSoba>();
			ds.AktivnoDugme = Napravi("Aktivno", b.transform);
			ds.progressGame = Bar("Progres", b.transform).transform;
			ds.gradColor = new Gradient();
			sredina.dugmiciEnergija[i] = b.transform;
			if (i < 4) g.energija.dugmiciSoba[i] = ds;
		}
		GameObject pregled = traka.transform.Find("PregledSobaDugme").gameObject;
		DugmeSobaZaPregled zaPregled = pregled.AddComponent<DugmeSobaZaPregled>();
		zaPregled.pozadinaDugmeta = Bar("Pozadina", pregled.transform);
		zaPregled.aktivnoBoja = Color.white;
		zaPregled.neaktivnoBoja = Color.gray;
		pregled.AddComponent<UkljuciRukuPregled>().ruka = Napravi("Ruka", pregled.transform);

		// The loaders that the hub switches on to leave for the stickers, manicure, makeup and checkup scenes.
		p.loaderStikeri = Napravi("LoaderStikeri", g.hud);
		p.loaderManikir = Napravi("LoaderManikir", g.hud);
		p.loaderSminkanje = Napravi("LoaderSminkanje", g.hud);
		p.loaderPregled = Napravi("LoaderPregled", g.hud);

		// The drawer's buttons and its settings part (the drawer itself is built with the scene's skeleton).
		Drawer dr = g.drawer;
		Dugme("xButton", dr.transform, new Vector3(0.5f, 4.4f, -2));
		Dugme("MusicButton", dr.transform, new Vector3(-1.2f, 2, -2));
		Dugme("NotificationsButton", dr.transform, new Vector3(-1.2f, 1, -2));
		Dugme("HowToPlayButton", dr.transform, new Vector3(-1.2f, 0, -2));
		Dugme("SaveLoadButton", dr.transform, new Vector3(-1.2f, -1, -2));
		Dugme("PromoCodesButton", dr.transform, new Vector3(-1.2f, -2, -2));
		SettingsScreenController podesavanja = dr.gameObject.AddComponent<SettingsScreenController>();
		podesavanja.kontrolaProtoka = p;
		podesavanja.muzikaIskljucena = Napravi("MuzikaIskljucena", dr.transform);
		podesavanja.notifikacijeIskljucene = Napravi("NotifikacijeIskljucene", dr.transform);
		dr.gameObject.AddComponent<GasiDugmice>().dugmici = traka;

		// The missions' notice, a way to the missions screen from every room.
		Dugme("MisijeNotifikacija", zaj, new Vector3(-1.2f, 2, 0));

		// Options: the button, and the menu whose child 0/0 plays the open/close animation.
		GameObject meni = Deo("OptionsMeni", zaj);
		Deo("OptionsPanel", Deo("OptionsOkvir", meni.transform).transform).AddComponent<Animation>();
		Dugme("SettingsDugme", meni.transform, new Vector3(2.3f, 3.5f, 0));
		OptionsButton opcije = Dugme("OptionsDugme", zaj, new Vector3(2.3f, 4.4f, 0)).AddComponent<OptionsButton>();
		opcije.OptionsDugme = meni;
		opcije.dugmeSnimanje = Dugme("RecordVideosDugme", meni.transform, new Vector3(2.3f, 2.7f, 0));

		// The living room's HUD.
		GameObject dnevnaHud = g.sobeHUD[0];
		DnevnaSoba dnevna = dnevnaHud.AddComponent<DnevnaSoba>();
		dnevna.animacije = g.animacije;
		dnevna.stanjeDugmeta = traka.transform.Find("DnevnaSobaDugme").GetComponent<DugmeSoba>();
		dnevna.HudCamera = g.hudKamera;
		dnevna.kontrolaZvuka = g.zvuk;
		dnevna.kontrolaProtokaKrozEkrane = p;
		g.level.dnevnaScript = dnevna;
		string[] levo = { "MisijeDugme", "MiniGamesDugme", "BojankaDugme", "DecorDugme", "DressUpDugme" };
		string[] desno = { "FreeShopDugme", "FacebookEkranDugme", "PranjeZubaDugme", "KupanjeDugme", "ScreenshotDugme" };
		for (int i = 0; i < levo.Length; i++) Dugme(levo[i], dnevnaHud.transform, new Vector3(-2.3f, 3f - 0.8f * i, 0));
		for (int i = 0; i < desno.Length; i++) Dugme(desno[i], dnevnaHud.transform, new Vector3(2.3f, 1.8f - 0.8f * i, 0));
		MainPageInterface glavna = Deo("MainPageInterface", dnevnaHud.transform).AddComponent<MainPageInterface>();
		glavna.otvoriKesicu = traka.transform.Find("StikeriSobaDugme").GetComponent<Animator>();
		glavna.otvoriShop = dnevnaHud.transform.Find("FreeShopDugme").gameObject.AddComponent<Animator>();

		// Dialogs by number: 12 quit, 34/35 rate, 36 tell us why; 7 new rate, 8 after the outro and 15 Facebook
		// log-in have no number in the code (nothing opens them), so they take free ones.
		QuitDijalog quit = Dijalog<QuitDijalog>(g, 12, "xDugme", "YesDugme", "NoDugme");
		quit.HudCamera = g.hudKamera; quit.kojiZvuk = g.zvuk; quit.kontrolaProtoka = p; quit.energije = g.energija;

		Rate1Dijalog r1 = Dijalog<Rate1Dijalog>(g, 34, "xDugme", "YesDugme", "NoDugme");
		r1.HudCamera = g.hudKamera; r1.kojiZvuk = g.zvuk; r1.kontrolaProtoka = p; r1.xmlParser = xml;
		r1.textIgre = Tekst("Tekst", r1.transform);
		Rate2Dijalog r2 = Dijalog<Rate2Dijalog>(g, 35, "xDugme", "5Stars_Button", "4OrLess_Button", "iDontWantToSay_Button");
		r2.HudCamera = g.hudKamera; r2.kojiZvuk = g.zvuk; r2.kontrolaProtoka = p; r2.xmlParser = xml;
		r2.textIgre = Tekst("Tekst", r2.transform);
		TellUsWhyDijalog zasto = Dijalog<TellUsWhyDijalog>(g, 36, "xDugme", "SendDugme");
		zasto.HudCamera = g.hudKamera; zasto.kojiZvuk = g.zvuk; zasto.kontrolaProtoka = p;
		zasto.unosTeksta = Deo("UnosTeksta", zasto.transform).AddComponent<InputField>();

		g.dijalozi[7].AddComponent<xmlParserUIText>().texts = new xmlParserUIText.TextElementList();
		NoviRateDijalog nr = Dijalog<NoviRateDijalog>(g, 7, "xDugme", "OkDugme");
		nr.HudCamera = g.hudKamera; nr.kojiZvuk = g.zvuk; nr.kontrolaProtoka = p; nr.xmlParser = xml;
		nr.textIgre = Tekst("Tekst", nr.transform);
		nr.textIgre2 = UITekst("Tekst2", nr.transform);
		nr.verzijaA = Deo("VerzijaA", nr.transform);
		nr.verzijaB = Deo("VerzijaB", nr.transform);
		PosleOutraDijalog po = Dijalog<PosleOutraDijalog>(g, 8, "xDugmePosleOutra", "OKDugme");
		po.HudCamera = g.hudKamera; po.kontrolaZvuka = g.zvuk; po.kontrolaProtoka = p;
		FaceLogInDijalog fl = Dijalog<FaceLogInDijalog>(g, 15, "xDugme", "LogInButton");
		fl.HudCamera = g.hudKamera; fl.kontrolaProtoka = p;

		// Facebook: the friends panel (the hub's faceEkran) and the friend's view, which returns to the room.
		GameObject fb = Deo("FacebookEkran", g.hud);
		FacebookEkran fe = fb.AddComponent<FacebookEkran>();
		fe.HudCamera = g.hudKamera; fe.kojiZvuk = g.zvuk; fe.kontrolaProtoka = p;
		fe.drawerAnim = fb.AddComponent<Animator>();
		fe.scroll = fb.AddComponent<ScrollRect>();
		fe.scroll.content = Deo("Prijatelji", fb.transform).AddComponent<RectTransform>();
		Dugme("xButtonFacebook", fb.transform, new Vector3(1.2f, 3, -1));
		Dugme("StrelicaFriendsGoreDugme", fb.transform, new Vector3(0, 2, -1));
		Dugme("StrelicaFriendsDoleDugme", fb.transform, new Vector3(0, -2, -1));
		p.faceEkran = fe;
		FacebookEkranPrikazPrijatelja fp = Napravi("FacebookPrijatelj", g.hud).AddComponent<FacebookEkranPrikazPrijatelja>();
		fp.HudCamera = g.hudKamera; fp.kojiZvuk = g.zvuk; fp.kontrolaProtoka = p; fp.kontrolaNovcica = g.coins;
	}
}
