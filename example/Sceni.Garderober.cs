/*
 * Builds scene 2's wardrobe, decor and level-up objects into the GlavnaScena hub, plus scene 3's
 * colouring tiles. DodajGarderoberuINivoe is the entry for scene 2: it fills in the xmlParser
 * object's fonts, then builds the pet's wardrobe and the four rooms' decor logic, and only after
 * that the interfaces, dialogs, reward panel and level-up screen that hold references to them.
 * Nadjeno lets it reuse a component that another part of the scene already made, and Dekor and
 * several later steps keep what they find instead of building it again. Element, Kategorija and
 * SelectDugme build the shared item data and the select button, while ScenaBojanke stands alone
 * and needs only its camera.
 */
using UnityEngine;
using UnityEngine.UI;
using DT = Konstante.DayType;
using El = LogikaElemenata.Element;

/// <summary>
/// Scene 2's wardrobe and levels: the wardrobe and decor logic the rooms share, the dress-up room (10),
/// the decor rooms (4-7), the exchange (30), unlock-now (31) and doubled-reward (32) dialogs, the level-up screen with
/// its reward panel, the wheel (screen 13), the pet's clothes, rings and makeup head, the screenshot controller.
/// HUD positions are local to the HUD; dialogs and the level-up screen lie nearer the camera.
/// </summary>
public static partial class Sceni
{
	/// <summary>
	/// SelectDugme makes one child per name in this order and reaches some by index (1 level text,
	/// 3 chest label, 4 coin price, 8 diamond price), so reordering this list moves those texts.
	/// </summary>
	static readonly string[] selectStanja = { "Selected", "LockedUntilLevel", "Select", "Premium", "Buy", "DialyBonus", "InstallGame", "GameStones", "BuyDiamonds", "WatchVideo" };

	/// <summary>A component another part of scene 2 already made, or null.</summary>
	static T Nadjeno<T>(GlavnaScena g) where T : Component
	{
		// Roots are searched in g.koreni order, and the first match wins.
		foreach (GameObject k in g.koreni)
		{
			// The true argument also finds components on inactive objects, so hidden screens and
			// rooms are searched as well.
			T t = k.GetComponentInChildren<T>(true);
			if (t != null) return t;
		}
		return null;
	}

	/// <summary>An element whose props (one object named as the element, hidden) lie under the given parent.</summary>
	static El Element(string ime, DT tip, Transform props, int cena = 0, int nivo = 1, int dijamantiSad = 0)
	{
		// The optional arguments map to price, unlock level and the diamonds that unlock it now;
		// for example, ("Outfit1", Coins, p, 150, 4, 6) costs 150 coins from level 4, or 6
		// diamonds before that.
		El e = new El { elementName = ime, tipOtklj = tip, price = cena, unlockAtLvl = nivo, priceDiamonds = dijamantiSad, localizationIndex = 1 };
		// With null props no object is made; the wardrobe's "BezKostima" and "BezNaocara" entries
		// use this.
		if (props != null) e.props = new[] { Napravi(ime, props) };
		return e;
	}

	static LogikaElemenata.Category Kategorija(TypeOfDressElement tip, params El[] elementi)
	{
		// The category is named after its enum value, and its elements keep the order they were
		// passed in.
		LogikaElemenata.Category c = new LogikaElemenata.Category { categoryName = tip.ToString(), typeOfElement = tip };
		foreach (El e in elementi) c.elements.Add(e);
		return c;
	}

	/// <summary>Decor of a room: five categories from prvi, each free, for 2000 coins, in chest 1; the first adds a 300-coin item of level 2.</summary>
	static T Dekor<T>(GlavnaScena g, Transform kontrole, int soba, TypeOfDressElement prvi) where T : LogikaElemenata
	{
		// A component found anywhere in the scene takes precedence; a new one is made under the
		// controls' parent only when none exists.
		T d = Nadjeno<T>(g) ?? Deo(typeof(T).Name, kontrole).AddComponent<T>();
		// A component whose categories are already filled is returned untouched, so neither its
		// items nor their props are made twice.
		if (d.catArray.Length > 0) return d;
		Transform props = g.sobe3D[soba].transform;
		d.catArray = new LogikaElemenata.Category[5];
		for (int c = 0; c < 5; c++)
		{
			// Enum arithmetic gives five consecutive dress-element types starting at prvi, and
			// their names prefix the item names (type name + 0..3).
			string tip = (prvi + c).ToString();
			// Items 0 to 2 are free, 2000 coins and chest 1; all three start with a single prop in
			// the room's own set, sobe3D[soba].
			d.catArray[c] = Kategorija(prvi + c, Element(tip + 0, DT.Free, props), Element(tip + 1, DT.Coins, props, 2000), Element(tip + 2, DT.Chest1, props));
			// Only the first category gets a fourth item, which costs 300 coins and unlocks at
			// level 2.
			if (c == 0) d.catArray[c].elements.Add(Element(tip + 3, DT.Coins, props, 300, 2));
		}
		// Each item stands in its room and in that room's decor set (room + 4), seen while decorating.
		foreach (LogikaElemenata.Category c in d.catArray)
			for (int i = 0; i < c.elements.Length; i++)
				if (c.elements[i].props.Length > 0) c.elements[i].props = new[] { c.elements[i].props[0], Napravi(c.elements[i].elementName, g.sobe3D[soba + 4].transform) };
		// For soba 1 (kitchen), each item ends up with two props: one in sobe3D[1] and one of the
		// same name in sobe3D[5].
		return d;
	}

	/// <summary>The select button: one child per SelectButtonInterface state, the texts, the chest label on Premium.</summary>
	static SelectButtonInterface SelectDugme(GlavnaScena g, string ime, Transform roditelj, Vector3 poz, Transform logika)
	{
		// The button object itself gets the interface, and the state children hang under it.
		SelectButtonInterface s = Dugme(ime, roditelj, poz).AddComponent<SelectButtonInterface>();
		s.stanja = new GameObject[selectStanja.Length];
		for (int i = 0; i < s.stanja.Length; i++) s.stanja[i] = Napravi(selectStanja[i], s.transform);
		s.unlockAtLevelText = Tekst("NivoText", s.stanja[1].transform);
		s.buyPriceText = Tekst("CenaText", s.stanja[4].transform);
		s.buyPriceTextDiamonds = Tekst("CenaDijamantiText", s.stanja[8].transform);
		ProveriPremiumKovceg kovceg = s.stanja[3].AddComponent<ProveriPremiumKovceg>();
		kovceg.textPremium = UITekst("KovcegText", s.stanja[3].transform);
		kovceg.skripta = logika;
		kovceg.xmlParser = g.xmlParser.GetComponent<xmlParserKojiVracaTekst>();
		// Exactly one flag becomes true when logika carries one of these five logic scripts, which
		// tells the chest label which item list it serves.
		kovceg.dressUp = logika.GetComponent<DressCharacter>() != null;
		kovceg.dnevna = logika.GetComponent<DecorDnevna>() != null;
		kovceg.kuhinja = logika.GetComponent<DecorKuhinja>() != null;
		kovceg.kupatilo = logika.GetComponent<DecorKupatilo>() != null;
		kovceg.spavaca = logika.GetComponent<DecorSpavaca>() != null;
		return s;
	}

	/// <summary>
	/// Shared by the four decor HUDs: it links the coins, HUD camera and flow control, then lays
	/// out the same buttons on each HUD.
	/// </summary>
	static void DecorSoba(GlavnaScena g, DecorInterfejs d, LogikaElemenata logika)
	{
		Transform hud = d.transform;
		d.kontrolaNovcica = g.coins;
		d.HudCamera = g.hudKamera;
		d.kontrolaProtoka = g.protok;
		// Five category buttons run down the left side at y 3.4, 2.6, 1.8, 1.0 and 0.2, one per
		// category that Dekor makes.
		for (int c = 0; c < 5; c++) Dugme("DecorKategorija" + c, hud, new Vector3(-2.2f, 3.4f - 0.8f * c, 0));
		Dugme("DecorLevo", hud, new Vector3(-1.2f, -3.2f, 0));
		Dugme("DecorDesno", hud, new Vector3(1.2f, -3.2f, 0));
		Dugme("DecorIzlaz", hud, new Vector3(2.2f, 4.4f, 0));
		// The select button is built against the room's logic object, so its chest label checks
		// that room's script.
		d.dugmeIzaberi = SelectDugme(g, "DecorIzaberi", hud, new Vector3(0, -3.2f, 0), logika.transform);
	}

	static Material Materijal(string ime, Transform roditelj)
	{
		// The renderer's material is what the caller receives, and it is renamed after the object.
		Material m = Deo(ime, roditelj).AddComponent<MeshRenderer>().material;
		m.name = ime;
		return m;
	}

	static Texture2D Isecak(string ime, Color boja)
	{
		// An 8 by 8 texture filled with one colour; Apply is needed for the SetPixel changes to
		// take effect.
		Texture2D t = new Texture2D(8, 8) { name = ime };
		for (int x = 0; x < 8; x++) for (int y = 0; y < 8; y++) t.SetPixel(x, y, boja);
		t.Apply();
		return t;
	}

	/// <summary>
	/// Scene 3, the colouring books (their play is not in the game's scripts): a tile per picture, with its lock,
	/// price, level and image, playing a random animation with its sound.
	/// </summary>
	public static void ScenaBojanke()
	{
		// The scene needs only the main camera and the tiles; nothing from GlavnaScena is used.
		Kamera("Main Camera", new Vector3(0, 0, -10), "MainCamera");
		for (int i = 0; i < 10; i++)
		{
			GameObject o = Napravi("PaintBox" + i);
			// Three columns at x -2, 0 and 2 and rows at y 3, 1, -1 and -3; tile 9 sits alone in
			// the fourth row at (-2, -3).
			o.transform.position = new Vector3(-2 + i % 3 * 2, 3 - i / 3 * 2, 0);
			PodesiPaintBox box = o.AddComponent<PodesiPaintBox>();
			box.pozadinaObjekat = Deo("Pozadina", o.transform);
			box.cenaObjekat = Deo("Cena", o.transform);
			box.cenaText = UITekst("CenaText", box.cenaObjekat.transform);
			box.levelObjekat = Deo("Level", o.transform);
			box.levelText = UITekst("LevelText", box.levelObjekat.transform);
			box.glavnaSlika = Deo("Slika", o.transform).AddComponent<RawImage>();
			o.AddComponent<Animator>();
			// Four audio sources are added on the tile itself, and the random animation picks its
			// sound from them.
			o.AddComponent<PodesiRandomAnim>().zvuciAnim = new[] { o.AddComponent<AudioSource>(), o.AddComponent<AudioSource>(), o.AddComponent<AudioSource>(), o.AddComponent<AudioSource>() };
			// The tile is switched on only once all of its parts and fields are in place.
			o.SetActive(true);
		}
	}

	static partial void DodajGarderoberuINivoe(GlavnaScena g)
	{
		KontrolaProtokaKrozEkrane p = g.protok;
		Transform kontrole = p.transform.parent, ljubimac = g.ljubimac.transform;
		xmlParserKojiVracaTekst xml = g.xmlParser.GetComponent<xmlParserKojiVracaTekst>();
		// The fonts DressUpSoba and ItemsControllScript take from the "xmlParser" object's xmlParser.
		xmlParser fontovi = g.xmlParser.GetComponent<xmlParser>() ?? g.xmlParser.AddComponent<xmlParser>();
		// Only missing fonts are created, so fonts that are already set are kept.
		fontovi.specijalniFont = fontovi.specijalniFont ?? new Font("Specijalni");
		fontovi.StandardFont = fontovi.StandardFont ?? new Font("Standard");
		fontovi.thaiFont = fontovi.thaiFont ?? new Font("Thai");
		if (fontovi.texts == null) fontovi.texts = new xmlParser.TextElementList();

		// The wardrobe (categories in DressCharacter's order), its clothes on the pet; glasses 2-4 are got by installing
		// a game (dialog 13) or filling a sticker page (dialog 14).
		DressCharacter odeca = Nadjeno<DressCharacter>(g) ?? Deo("Garderober", kontrole).AddComponent<DressCharacter>();
		// This array is assigned every time, replacing any categories the found wardrobe already
		// had; the order matches the button names in kategorije below.
		odeca.catArray = new[]
		{
			Kategorija(TypeOfDressElement.Oci, Element("Oci0", DT.Free, ljubimac), Element("Oci1", DT.Coins, ljubimac, 300), Element("Oci2", DT.Diamonds, ljubimac, 5)),
			Kategorija(TypeOfDressElement.Krzna, Element("Krzno0", DT.Free, ljubimac), Element("Krzno1", DT.Free, ljubimac), Element("Krzno2", DT.Video, ljubimac), Element("Krzno3", DT.Coins, ljubimac, 2000)),
			Kategorija(TypeOfDressElement.Kostimi, Element("BezKostima", DT.Free, null), Element("Kostim1", DT.Coins, ljubimac, 200), Element("Kostim2", DT.Premium, ljubimac), Element("Kostim3", DT.Chest1, ljubimac)),
			Kategorija(TypeOfDressElement.Outfits, Element("Outfit0", DT.Free, ljubimac), Element("Outfit1", DT.Coins, ljubimac, 150, 4, 6), Element("Outfit2", DT.Free, ljubimac, 0, 2), Element("Outfit3", DT.Coins, ljubimac, 500, 6, 100)),
			Kategorija(TypeOfDressElement.Naocare, Element("BezNaocara", DT.Free, null), Element("Naocare1", DT.Coins, ljubimac, 150), Element("Naocare2", DT.InstallGame1, ljubimac), Element("Naocare3", DT.InstallGame2, ljubimac), Element("Naocare4", DT.StickerCollection3, ljubimac)),
			Kategorija(TypeOfDressElement.KapeKose, Element("Kosa0", DT.Free, ljubimac), Element("Kapa1", DT.Coins, ljubimac, 120)),
		};

		// Room index and first dress type per room: 0 living room, 1 kitchen, 2 bathroom, 3
		// bedroom; each room's decor set is at that index plus 4.
		DecorDnevna dnevna = Dekor<DecorDnevna>(g, kontrole, 0, TypeOfDressElement.KanvasiDnevna);
		DecorKuhinja kuhinja = Dekor<DecorKuhinja>(g, kontrole, 1, TypeOfDressElement.KuhinjskiElementi);
		DecorKupatilo kupatilo = Dekor<DecorKupatilo>(g, kontrole, 2, TypeOfDressElement.Lavaboi);
		DecorSpavaca spavaca = Dekor<DecorSpavaca>(g, kontrole, 3, TypeOfDressElement.Lampe);
		// Only the kitchen and the bedroom get a new-items badge, placed on their room HUDs (1 and
		// 3), and only when they have none yet.
		if (kuhinja.newElementsBadge == null)
		{
			kuhinja.newElementsBadge = Deo("DecorBadge", g.sobeHUD[1].transform);
			kuhinja.newElementsBadgeText = Tekst("DecorBadgeBroj", kuhinja.newElementsBadge.transform);
		}
		if (spavaca.newElementsBadge == null)
		{
			spavaca.newElementsBadge = Deo("DecorBadge", g.sobeHUD[3].transform);
			spavaca.newElementsBadgeText = Tekst("DecorBadgeBroj", spavaca.newElementsBadge.transform);
		}
		// The decor interfaces sit on HUDs 4 to 7, the same decor HUDs the exchange and unlock-now
		// dialogs are pointed at.
		DecorDnevnaInterfejs dnevnaUI = g.sobeHUD[4].AddComponent<DecorDnevnaInterfejs>();
		DecorKuhinjaInterfejs kuhinjaUI = g.sobeHUD[5].AddComponent<DecorKuhinjaInterfejs>();
		DecorKupatiloInterfejs kupatiloUI = g.sobeHUD[6].AddComponent<DecorKupatiloInterfejs>();
		DecorSpavacaInterfejs spavacaUI = g.sobeHUD[7].AddComponent<DecorSpavacaInterfejs>();
		dnevnaUI.logicScript = dnevna; kuhinjaUI.logicScript = kuhinja; kupatiloUI.logicScript = kupatilo; spavacaUI.logicScript = spavaca;
		DecorSoba(g, dnevnaUI, dnevna);
		DecorSoba(g, kuhinjaUI, kuhinja);
		DecorSoba(g, kupatiloUI, kupatilo);
		DecorSoba(g, spavacaUI, spavaca);

		// One screenshot controller is shared with whatever part of the scene made it first.
		ScreenShotKontroler slikanje = Nadjeno<ScreenShotKontroler>(g) ?? Deo("ScreenShotKontroler", kontrole).AddComponent<ScreenShotKontroler>();

		// The dress-up room: category buttons on the left (each with its marker and new-item badge), arrows and the
		// select button below, the shop, exit and side-scene buttons on the right, the pet's drag area behind.
		GameObject dressHud = g.sobeHUD[10];
		DressUpSoba d = dressHud.AddComponent<DressUpSoba>();
		d.animacije = g.animacije; d.logicScript = odeca; d.podModela = g.podModela; d.soundScript = g.zvuk;
		d.ControlFlow = p.transform; d.ControlCoins = g.coins.transform; d.HUDCamera = g.hudKamera;
		d.rotateTransform = ljubimac; d.screenShootKontroler = slikanje;
		string[] kategorije = { "Oci", "Krzna", "Kostimi", "Outfiti", "Naocare", "KapeKose" };
		Transform[] dugmiciKategorija = new Transform[6];
		d.activeButtons = new GameObject[6];
		d.newItemBadges = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Buttons run down the left side 0.8 apart; each one holds an "Aktivno" marker and a
			// "NoviBadge" with a background and a number text.
			dugmiciKategorija[i] = Dugme("DuggmeKategorije" + kategorije[i], dressHud.transform, new Vector3(-2.2f, 3.4f - 0.8f * i, 0)).transform;
			d.activeButtons[i] = Napravi("Aktivno", dugmiciKategorija[i]);
			d.newItemBadges[i] = Napravi("NoviBadge", dugmiciKategorija[i]);
			Deo("Pozadina", d.newItemBadges[i].transform);
			Tekst("Broj", d.newItemBadges[i].transform);
		}
		// The named fields take the buttons by index, so index i has to match wardrobe category i.
		d.btn_Oci = dugmiciKategorija[0]; d.btn_Krzna = dugmiciKategorija[1]; d.btn3_Kostimi = dugmiciKategorija[2];
		d.btn3_OutFiti = dugmiciKategorija[3]; d.btn_Naocare = dugmiciKategorija[4]; d.btn3_KapeKose = dugmiciKategorija[5];
		d.btnLeft = Dugme("StrelicaLevo", dressHud.transform, new Vector3(-1.2f, -3.2f, 0)).transform;
		d.btnRight = Dugme("StrelicaDesno", dressHud.transform, new Vector3(1.2f, -3.2f, 0)).transform;
		// Built against the wardrobe's object, so its chest label takes the dress-up flag.
		d.btnSelect = SelectDugme(g, "SelectButtons", dressHud.transform, new Vector3(0, -3.2f, 0), odeca.transform).transform;
		d.btnCoins = Dugme("DressCoinsDugme", dressHud.transform, new Vector3(0.4f, 4.4f, 0)).transform;
		d.btnDiamonds = Dugme("DressDiamondsDugme", dressHud.transform, new Vector3(1.3f, 4.4f, 0)).transform;
		d.btnExit = Dugme("DressExitDugme", dressHud.transform, new Vector3(2.2f, 4.4f, 0)).transform;
		d.btnScreenshot = Dugme("DressScreenshotDugme", dressHud.transform, new Vector3(2.2f, 3.4f, 0)).transform;
		d.btnFriends = Dugme("DressFriendsDugme", dressHud.transform, new Vector3(2.2f, 2.6f, 0)).transform;
		d.btnManikir = Dugme("ManikirDugme", dressHud.transform, new Vector3(2.2f, 1.8f, 0)).transform;
		d.btnMakeup = Dugme("SminkanjeDugme", dressHud.transform, new Vector3(2.2f, 1.0f, 0)).transform;
		d.newItemDugme = Napravi("NoviItem", dressHud.transform);
		d.rotateTutorial = Napravi("RotateTutorial", dressHud.transform);
		// At z 1 it lies behind the other HUD buttons at z 0, and the collider Dugme gave it is
		// widened to 3 by 4 to cover the area where the pet is dragged and rotated.
		d.kolajderZaRotate = Dugme("PozadinaCol", dressHud.transform, new Vector3(0, 0.5f, 1));
		d.kolajderZaRotate.GetComponent<BoxCollider>().size = new Vector3(3, 4, 0.1f);
		d.ElementName = Tekst("ImeElementa", dressHud.transform);
		d.ElementNameFront = Tekst("ImeElementaNapred", dressHud.transform);

		// The exchange (30) and unlock-now (31) dialogs: X and buy buttons, texts, the rooms they buy for.
		MenjacnicaDijalog m = g.dijalozi[30].AddComponent<MenjacnicaDijalog>();
		// The exchange and unlock-now dialogs get the same camera, flow, texts and five room HUDs;
		// only unlock-now has the extra locked text.
		m.HudCamera = g.hudKamera; m.kontrolaProtoka = p; m.xmlParser = xml;
		m.tradeText = UITekst("TradeText", m.transform); m.diamondsText = UITekst("DiamondsText", m.transform);
		m.dressUpSoba = dressHud; m.dnevnaSoba = g.sobeHUD[4]; m.kuhinjaSoba = g.sobeHUD[5]; m.kupatiloSoba = g.sobeHUD[6]; m.spavacaSoba = g.sobeHUD[7];
		UnlockNowDijalog u = g.dijalozi[31].AddComponent<UnlockNowDijalog>();
		u.HudCamera = g.hudKamera; u.kontrolaProtoka = p; u.xmlParser = xml;
		u.tradeText = UITekst("TradeText", u.transform); u.diamondsText = UITekst("DiamondsText", u.transform); u.lockedText = UITekst("LockedText", u.transform);
		u.dressUpSoba = dressHud; u.dnevnaSoba = g.sobeHUD[4]; u.kuhinjaSoba = g.sobeHUD[5]; u.kupatiloSoba = g.sobeHUD[6]; u.spavacaSoba = g.sobeHUD[7];
		foreach (int broj in new[] { 30, 31 })
		{
			// Both dialogs get an X button top right and a buy button in the middle, at z -3 like
			// the other dialogs.
			Dugme("xDugmeMenjacnica", g.dijalozi[broj].transform, new Vector3(1.8f, 2.5f, -3));
			Dugme("BuyDugme", g.dijalozi[broj].transform, new Vector3(0, 0, -3));
		}
		RewardDijalogDoubleReward dupla = g.dijalozi[32].AddComponent<RewardDijalogDoubleReward>();
		dupla.coinsText = UITekst("CoinsText", dupla.transform); dupla.diamondsText = UITekst("DiamondsText", dupla.transform);

		// The colouring books and stones the level-up lists.
		StonesColoringLevelControler kamenje = Deo("StonesColoringLevelControler", kontrole).AddComponent<StonesColoringLevelControler>();
		// One category of three colouring books, unlocking at levels 1, 2 and 3 and sharing
		// localization index 2.
		StonesColoringLevelControler.Category bojanke = new StonesColoringLevelControler.Category { categoryName = "Bojanke", elements = new StonesColoringLevelControler.ElementList() };
		for (int i = 0; i < 3; i++) bojanke.elements.Add(new StonesColoringLevelControler.Element { elementName = "Bojanka" + i, unlockAtLvl = i + 1, localizationIndex = 2 });
		kamenje.catArray = new[] { bojanke };

		// The reward panel ("ItemsContoller") and the level-up screen holding its eight item slots.
		ItemsControllScript items = Deo("ItemsContoller", kontrole).AddComponent<ItemsControllScript>();
		// The reward panel links every item source: the four decor logics, the wardrobe, the
		// stones and books, and the fridge set from screen 9.
		items.livingControll = dnevna; items.kitchenControll = kuhinja; items.bathroomControll = kupatilo; items.bedroomControll = spavaca;
		items.characterControll = odeca; items.stonesColoringControll = kamenje;
		items.frizideriControll = g.ekrani[9].GetComponent<FrizideriSvi>();
		items.kontrolaNovcica = g.coins; items.soundsControll = g.zvuk; items.kotrolaProtoka = p; items.xmlParser = xml;
		items.dressLocalization = items.gameObject.AddComponent<DressUpLocalization>();
		items.ikonice = new Sprite[14];
		// Fourteen 1 by 1 sprites, each named by its index, fill the icon slots.
		for (int i = 0; i < 14; i++) items.ikonice[i] = Sprite.Create(new Texture2D(1, 1) { name = "Ikonica" + i }, new Rect(0, 0, 1, 1), Vector2.zero);
		Transform lvl = g.levelUpNovi.transform;
		items.kolicinaNovcicaKojaSeDodajeTextNajnovijiLvlUp = UITekst("NagradaKoini", lvl);
		items.kolicinaDijamanataKojaSeDodajeTextNajnovijiLvlUp = UITekst("NagradaDijamanti", lvl);
		items.dugmici = new GameObject[8]; items.slike = new Image[8]; items.tekstovi = new Text[8];
		// Eight reward slots sit directly under the level-up screen, each with an image and a
		// text.
		for (int i = 0; i < 8; i++)
		{
			items.dugmici[i] = Deo("Nagrada" + i, lvl);
			items.slike[i] = Bar("Slika", items.dugmici[i].transform);
			items.tekstovi[i] = UITekst("Tekst", items.dugmici[i].transform);
		}
		NoviLevelUp noviLvl = g.levelUpNovi.GetComponent<NoviLevelUp>() ?? g.levelUpNovi.AddComponent<NoviLevelUp>();
		noviLvl.itemsKontroler = items; noviLvl.levelKontroler = g.level; noviLvl.HudCamera = g.hudKamera;
		noviLvl.levelNumber = UITekst("LevelBroj", lvl);
		// The video and close buttons sit at z -4, nearer the camera than the dialogs at -3.
		noviLvl.dugmeVideo = Dugme("LevelUpVideoDugme", lvl, new Vector3(0, -3.5f, -4)).transform;
		noviLvl.dugmeZatvori = Dugme("LevelUpZatvoriDugme", lvl, new Vector3(2.2f, 4.4f, -4)).transform;

		// The belly the level grows, the coin counter's size, the rings and the makeup head on the pet.
		if (g.podModela.stomak.Length == 0) g.podModela.stomak = new[] { Deo("Stomak", ljubimac).AddComponent<SkinnedMeshRenderer>() };
		// A belly renderer is made only when none is set yet.
		g.coins.koiniText.gameObject.AddComponent<PodesiVelicinuTekstaCoins>();
		PodesiPrstenjeGlavna prstenje = Deo("Ruka", ljubimac).AddComponent<PodesiPrstenjeGlavna>();
		// Each initializer entry both sets a ring field and stores the same array, so filling
		// nizovi[v][i] below fills the pet's heart, diamond and gold rings.
		GameObject[][] nizovi = { prstenje.srcePrstenje = new GameObject[5], prstenje.dijamantPrstenje = new GameObject[5], prstenje.zlatnoPrstenje = new GameObject[5] };
		string[] vrste = { "Srce", "Dijamant", "Zlato" };
		for (int v = 0; v < 3; v++)
			for (int i = 0; i < 5; i++)
			{
				// 3 kinds by 5 gives 15 rings, each with a "Kamen" renderer child.
				nizovi[v][i] = Napravi("Prsten" + vrste[v] + i, prstenje.transform);
				Deo("Kamen", nizovi[v][i].transform).AddComponent<MeshRenderer>();
			}
		// The makeup head is built only when no other part of the scene has one.
		if (Nadjeno<PodesiMaterijalSminkanje>(g) == null)
		{
			PodesiMaterijalSminkanje s = Deo("Sminkanje", ljubimac).AddComponent<PodesiMaterijalSminkanje>();
			s.materialGlavni = Materijal("Glava", s.transform);
			// The main material alone gets a skin texture; the other eight materials have none set
			// here.
			s.materialGlavni.mainTexture = new Texture2D(4, 4) { name = "KozaGlave" };
			s.materialSminkanjeGlava = Materijal("GlavaSminkanje", s.transform);
			s.RupaCelina = Materijal("RupaCelina", s.transform); s.RupaKapci = Materijal("RupaKapci", s.transform);
			s.RupaKapciGlitter = Materijal("RupaKapciGlitter", s.transform); s.RupaObrazi = Materijal("RupaObrazi", s.transform);
			s.RupaObraziGlitter = Materijal("RupaObraziGlitter", s.transform); s.RupaUsta = Materijal("RupaUsta", s.transform);
			s.RupaUstaGlitter = Materijal("RupaUstaGlitter", s.transform);
			Color boja = new Color(1, 0, 0, 1);
			// The crop masks are 8 by 8: eyelids, cheeks, eyes and brows in red, the mouth in
			// white.
			s.Kapci_Crop = Isecak("Kapci", boja); s.Obrascici_Crop = Isecak("Obrazi", boja); s.OciOstre_Crop = Isecak("Oci", boja);
			s.Svidelovi_Crop = Isecak("Obrve", boja); s.Usta_Crop = Isecak("Usta", Color.white);
		}

		// The wheel of fortune (screen 13): eight fields, coins and diamonds by turns.
		tocakSrece tocak = g.ekrani[13].GetComponent<tocakSrece>() ?? g.ekrani[13].AddComponent<tocakSrece>();
		tocak.tocak = Deo("Tocak", tocak.transform).transform;
		tocak.kontrolaNovcica = g.coins; tocak.kontrolaProtoka = p;
		// Rewards by field, paired with the odd-index diamond flags below: 50 coins, 2 diamonds,
		// 100 coins, 5 diamonds, 150 coins, 10 diamonds, 200 coins, 1 diamond.
		tocak.nagrade = new[] { 50, 2, 100, 5, 150, 10, 200, 1 };
		tocak.dijamanti = new bool[8];
		tocak.polja = new PodesavanjePoljaNaTocku[8];
		for (int i = 0; i < 8; i++)
		{
			tocak.dijamanti[i] = i % 2 == 1;
			// Each field has both a coins text and a diamonds text.
			tocak.polja[i] = Deo("Polje" + i, tocak.tocak).AddComponent<PodesavanjePoljaNaTocku>();
			tocak.polja[i].nagradeKoini = Tekst("Koini", tocak.polja[i].transform);
			tocak.polja[i].nagradeDijamanti = Tekst("Dijamanti", tocak.polja[i].transform);
		}
	}
}
