using System;
using Assets.MyCatSleep.Scripts;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 2's care rooms: the kitchen (room 1) with its plates and the fridge shop (screen 9), the
/// bathroom (2) with its hint hands, the bedroom (3) with its sleep timer and dialog 5, the bath (9), the bubbles and
/// the pet's reactions. HUD positions are local to the HUD; the bath's soap and shower lie deep, as its script puts them.
/// </summary>
public static partial class Sceni
{
	/// <summary>The fridge's stores in KuhinjaSoba's order, then the potions (HranaPotions0 hungry, 1 baby, 2 adult).</summary>
	static readonly string[] prodavniceHrane = { "HranaDrinks", "HranaFast", "HranaFruits", "HranaMeals", "HranaSweet", "HranaVeggies", "HranaPotions" };
	/// <summary>Each store's foods: energy, price, how bought (0 coins, 1 diamonds, 2 video), level; potions cost 2 diamonds.</summary>
	static readonly int[,] hraneProdavnice = { { 15, 0, 0, 1 }, { 30, 40, 0, 1 }, { 50, 3, 1, 1 }, { 40, 0, 2, 1 }, { 60, 80, 0, 4 } };
	static readonly string[] bubbleImena = { "Bubble0", "Bubble1", "Bubble2", "Bubble3", "Bubble4", "Bubble5", "Bubble6", "EmmaBubble", "MashaBubble", "Dog2Bubble", "LadyBubble", "4.nativeAdFacebook" };
	static readonly string[] bubbleDugmici = { "emmaDugme", "mashaDugme", "dog2Dugme", "ladyDogDugme" };

	static GameObject Ugasen(string ime, Transform roditelj, Vector3 poz = default)
	{
		GameObject o = Napravi(ime, roditelj);
		o.transform.localPosition = poz;
		return o;
	}

	static DugmeSoba DugmeSobe(GlavnaScena g, string ime)
	{
		foreach (DugmeSoba d in g.zajednickoZaSobe.GetComponentsInChildren<DugmeSoba>(true)) if (d.name == ime) return d;
		return null;
	}

	/// <summary>The buttons every care room's HUD has on its left: decor, dress-up, camera, bath.</summary>
	static void DugmiciSobe(Transform hud)
	{
		string[] imena = { "DecorDugme", "DressUpDugme", "ScreenshotDugme", "KupanjeDugme" };
		for (int i = 0; i < imena.Length; i++) Dugme(imena[i], hud, new Vector3(-2.3f, 3f - 0.8f * i, 0));
	}

	/// <summary>A fridge button: icons free, diamonds, video and the lock (its level text at lock/frame/last child/0), the price under its parent.</summary>
	static PodesiDugmeHrana DugmeHrane(Transform roditelj, int j)
	{
		PodesiDugmeHrana d = Dugme("FrizHrana" + j, roditelj, new Vector3(-1.6f + 0.8f * j, 0, 0)).AddComponent<PodesiDugmeHrana>();
		d.icons = new GameObject[4];
		string[] ikone = { "Besplatno", "Dijamanti", "Video", "Katanac" };
		for (int i = 0; i < 4; i++) d.icons[i] = Deo(ikone[i], d.transform);
		UITekst("Nivo", Deo("NivoPozadina", Deo("Okvir", d.icons[3].transform).transform).transform);
		d.cena = UITekst("CenaText", Deo("Cena", d.transform).transform);
		return d;
	}

	static partial void DodajSobe(GlavnaScena g)
	{
		KontrolaProtokaKrozEkrane p = g.protok;
		Transform kontrole = p.transform.parent;
		xmlParserKojiVracaTekst xml = g.xmlParser.GetComponent<xmlParserKojiVracaTekst>();
		WrapText wrap = g.xmlParser.GetComponent<WrapText>() ?? g.xmlParser.AddComponent<WrapText>();
		// The room scripts need the decor logic, the wardrobe and the camera at once; the wardrobe hook fills them.
		DecorKuhinja decorKuhinja = Deo("DecorKuhinja", kontrole).AddComponent<DecorKuhinja>();
		DecorKupatilo decorKupatilo = Deo("DecorKupatilo", kontrole).AddComponent<DecorKupatilo>();
		DecorSpavaca decorSpavaca = Deo("DecorSpavaca", kontrole).AddComponent<DecorSpavaca>();
		DressCharacter garderober = Deo("Garderober", kontrole).AddComponent<DressCharacter>();
		ScreenShotKontroler slikanje = Deo("ScreenShotKontroler", kontrole).AddComponent<ScreenShotKontroler>();

		// Tap reactions hold off the next tap until the pet is back in its idle; going to bed, sleeping, cuddling,
		// the toilet, brushing, the soap and the shower are loops that do not return to idle by themselves.
		int[] blokiraju = { 14, 30, 33, 34, 35, 36, 37, 38, 44, 45 }, petlje = { 20, 21, 24, 26, 41, 42, 66, 67, 69 };
		foreach (KontrolaAnimacija.Animacija an in g.animacije.niz_animacija)
		{
			an.blokirajKlik = Array.IndexOf(blokiraju, an.brojka_animacije) >= 0;
			an.vraca_se_u_idle = Array.IndexOf(petlje, an.brojka_animacije) < 0;
		}
		g.animacije.turpija = Napravi("Turpija", g.ljubimac.transform);

		// The pet's controller: a state per animation id, entered when BrojAnimacije holds it, each reporting its
		// length so the pet goes back to idle; eating (14) reports it for the eating reaction, the second licking
		// idle (77) shows the nail file, the dress-up idle (48) reports nothing, the styling (46, on "stajling") goes
		// on from its start to its end. The neutral idles 1000-1003 and the looks at the food (200-500) hold the pet.
		Animator pet = g.avatarAnimator;
		ReturnToIdlePatch uIdle = ScriptableObject.CreateInstance<ReturnToIdlePatch>();
		ReturnAnimDurationDressUp stajling = ScriptableObject.CreateInstance<ReturnAnimDurationDressUp>();
		pet.AddState("46 Menja Stajling pocetak", "stajling", true, next: "46 Menja Stajling kraj", behaviours: stajling);
		pet.AddState("46 Menja Stajling kraj", null, null, behaviours: stajling);
		for (int i = 0; i < g.animacije.niz_animacija.Length; i++)
		{
			StateMachineBehaviour[] b = { uIdle };
			if (i == 14) b = new StateMachineBehaviour[] { ScriptableObject.CreateInstance<ReturnAnimDuration>() };
			else if (i == 48) b = new StateMachineBehaviour[0];
			else if (i == 77) b = new StateMachineBehaviour[] { uIdle, ScriptableObject.CreateInstance<UpaliTurpiju>() };
			if (i != 46) pet.AddState("Anim" + i, "BrojAnimacije", i, behaviours: b);
		}
		foreach (int i in new[] { 200, 300, 400, 500, 1000, 1001, 1002, 1003 }) pet.AddState("Anim" + i, "BrojAnimacije", i);

		// Bubbles: need bubbles with their text, promo bubbles with the sister game's button, each with its close button.
		int[] tekstoviBubbla = { 0, 0, 0, 142, 136, 141 };
		for (int i = 0; i < 17; i++)
		{
			bool spavaca = i >= 12;
			GameObject b = spavaca ? g.bubbles.bubblesZaSpavacu[i - 12] : g.bubbles.bubbles[i];
			b.name = spavaca ? bubbleImena[i - 5] : bubbleImena[i];
			pozicijaBubles poz = b.AddComponent<pozicijaBubles>();
			poz.kuhinjaSoba = g.sobe3D[1];
			poz.spavacaSoba = g.sobe3D[3];
			Dugme("closeBubbleDugme", b.transform, new Vector3(0.8f, 0.5f, -1));
			int promo = spavaca ? i - 12 : i - 7;
			if (promo >= 0 && promo < 4) Dugme(bubbleDugmici[promo], b.transform, new Vector3(0, 0, -1));
			if (i < tekstoviBubbla.Length && tekstoviBubbla[i] > 0)
			{
				SrediTekstZaBubble t = Tekst("Tekst", b.transform).gameObject.AddComponent<SrediTekstZaBubble>();
				t.brojUXml = tekstoviBubbla[i];
				t.xmlParser = xml;
				t.wrap = wrap;
			}
		}

		// Kitchen (room 1): the pet's head in 3D; plates, foods, arrows, fridge button and the mouth on the HUD.
		Transform kuhinja3D = g.sobe3D[1].transform, kuhinjaHud = g.sobeHUD[1].transform;
		Dugme("GlavaKol", kuhinja3D, new Vector3(0, 1, 0));
		DugmiciSobe(kuhinjaHud);
		KontrolaHraneNova hrana = kuhinjaHud.gameObject.AddComponent<KontrolaHraneNova>();
		hrana.tanjiri = new Transform[3];
		hrana.prazno = new GameObject[3];
		Animator[] tanjiriAnim = new Animator[3];
		for (int i = 0; i < 3; i++)
		{
			hrana.tanjiri[i] = Deo("Tanjir" + i, kuhinjaHud).transform;
			hrana.tanjiri[i].localPosition = new Vector3(-1.2f + 1.2f * i, -3, 0);
			tanjiriAnim[i] = hrana.tanjiri[i].gameObject.AddComponent<Animator>();
			hrana.prazno[i] = Dugme("Prazno" + i, kuhinjaHud, hrana.tanjiri[i].localPosition);
		}
		hrana.hrane = new GameObject[6 * 5 + 3];
		for (int i = 0; i < hrana.hrane.Length; i++)
		{
			hrana.hrane[i] = Dugme(i < 30 ? prodavniceHrane[i / 5] + i % 5 : "HranaPotions" + (i - 30), kuhinjaHud);
			Deo("Senka", hrana.hrane[i].transform);
		}
		Dugme("StrelicaLevoDugme", kuhinjaHud, new Vector3(-2.3f, -3, 0));
		Dugme("StrelicaDesnoDugme", kuhinjaHud, new Vector3(2.3f, -3, 0));
		KuhinjaSoba k = g.sobe3D[1].AddComponent<KuhinjaSoba>();
		k.podModela = g.podModela; k.animacije = g.animacije; k.HudCamera = g.hudKamera; k.MainCamera = g.kamera3D;
		k.stanjeDugmeta = DugmeSobe(g, "KuhinjaSobaDugme");
		k.dugmiciZaGasenjePriscreenShootu = new GameObject[0];
		k.efekatHrana = Ugasen("EfekatHrana", kuhinjaHud);
		k.logicKuhinja = decorKuhinja; k.energije = g.energija; k.kontrolaZvuka = g.zvuk; k.kontrolaHrane = hrana;
		k.kontrolaProtokaKrozEkrane = p; k.screenShootKontroler = slikanje; k.tanjiriAnim = tanjiriAnim;
		k.vrednostiPozicijeUsta = new[] { 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f };
		k.pozicijaUsta = Deo("Usta", kuhinjaHud).transform;
		k.pozicijaUsta.localPosition = new Vector3(0.1f, 0.2f, -0.5f);
		k.avatarAnim = g.avatarAnimator;
		k.friziderDugme = Dugme("FriziderDugme", kuhinjaHud, new Vector3(2.3f, 1.8f, 0));
		k.friziderDugme.AddComponent<Animator>();
		k.rukaZaHranu = Ugasen("RukaZaHranu", kuhinjaHud, new Vector3(-1.2f, -2.5f, 0));
		Dugme("GalleryDugme", kuhinjaHud, new Vector3(2.3f, 1f, 0));

		// The fridge shop (screen 9): a button per store across the top, the store's foods in a row, the close button.
		FrizideriSvi f = g.ekrani[9].AddComponent<FrizideriSvi>();
		f.HudCamera = g.hudKamera; f.kontrolaProtoka = p;
		f.dugmeZatvori = Dugme("ZatvoriFrizider", f.transform, new Vector3(2.3f, 4.4f, 0)).transform;
		f.prodavnice = new FrizideriSvi.Prodavnica[prodavniceHrane.Length];
		for (int i = 0; i < f.prodavnice.Length; i++)
		{
			FrizideriSvi.Prodavnica pr = f.prodavnice[i] = new FrizideriSvi.Prodavnica { imeHrane = prodavniceHrane[i] };
			pr.dugmeProdavnice = Dugme("Prodavnica" + i, f.transform, new Vector3(-2.4f + 0.8f * i, 3.5f, 0)).transform;
			pr.ekran = Napravi("ProdavnicaEkran" + i, f.transform);
			pr.hrane = new FrizideriSvi.Hrana[i < 6 ? 5 : 3];
			for (int j = 0; j < pr.hrane.Length; j++)
				pr.hrane[j] = i < 6
					? new FrizideriSvi.Hrana { energija = hraneProdavnice[j, 0], cena = hraneProdavnice[j, 1], tip = (FrizideriSvi.TipKupovineHrane)hraneProdavnice[j, 2], otkljucavaSeNaNivou = hraneProdavnice[j, 3], dugme = DugmeHrane(pr.ekran.transform, j) }
					: new FrizideriSvi.Hrana { cena = 2, tip = FrizideriSvi.TipKupovineHrane.Dijamanti, dugme = DugmeHrane(pr.ekran.transform, j) };
		}
		k.frizideri = f;

		// The living room's pet: its head, belly and tail in 3D; its camera.
		DnevnaSoba dnevna = g.sobeHUD[0].GetComponent<DnevnaSoba>();
		dnevna.MainCamera = g.kamera3D; dnevna.screenShootKontroler = slikanje;
		Dugme("GlavaKol", g.sobe3D[0].transform, new Vector3(0, 1, 0));
		Dugme("StomakKol", g.sobe3D[0].transform, new Vector3(0, -0.6f, 0));
		Dugme("RepKol", g.sobe3D[0].transform, new Vector3(1.1f, -1.4f, 0));

		// Bathroom (room 2): the room's buttons and brushing; two tubs and two sinks, the hint hands at the one shown.
		Transform kupatilo3D = g.sobe3D[2].transform, kupatiloHud = g.sobeHUD[2].transform;
		DugmiciSobe(kupatiloHud);
		Dugme("PranjeZubaDugme", kupatiloHud, new Vector3(2.3f, 1.8f, 0));
		KupatiloSoba kupatilo = kupatiloHud.gameObject.AddComponent<KupatiloSoba>();
		kupatilo.animacije = g.animacije; kupatilo.HudCamera = g.hudKamera; kupatilo.kontrolaZvuka = g.zvuk;
		kupatilo.kontrolaProtokaKrozEkrane = p; kupatilo.screenShootKontroler = slikanje;
		kupatilo.stanjeDugmeta = DugmeSobe(g, "KupatiloSobaDugme");
		PodesiRukuZaKadu rukaKada = Deo("RukaKada", kupatiloHud).AddComponent<PodesiRukuZaKadu>();
		rukaKada.pozicije = new[] { new Vector3(-1.5f, -1, 0), new Vector3(1.5f, -1, 0) };
		rukaKada.kade = new[] { Deo("Kada0", kupatilo3D), Napravi("Kada1", kupatilo3D) };
		rukaKada.kadeAnimacije = new[] { Napravi("KadaSjaj0", kupatiloHud), Napravi("KadaSjaj1", kupatiloHud) };
		PodesiRukuLavabo rukaLavabo = Deo("RukaLavabo", kupatiloHud).AddComponent<PodesiRukuLavabo>();
		rukaLavabo.pozicije = new[] { new Vector3(-1, 1, 0), new Vector3(1, 1, 0) };
		rukaLavabo.lavaboi = new[] { Napravi("Lavabo0", kupatilo3D), Deo("Lavabo1", kupatilo3D) };
		rukaLavabo.lavaboiAnimacije = new[] { Napravi("LavaboSjaj0", kupatiloHud), Napravi("LavaboSjaj1", kupatiloHud) };

		// The toilet (room 8).
		SobaGdePisa wc = g.sobe3D[8].AddComponent<SobaGdePisa>();
		wc.animacije = g.animacije; wc.kontrolaProtoka = p;

		// Bedroom (room 3): the lamp and the stars in 3D; the timer with its diamond button, the video box on the HUD.
		Transform spavaca3D = g.sobe3D[3].transform, spavacaHud = g.sobeHUD[3].transform;
		// The lamp and, on the wall, the posters of two sister games.
		Dugme("LampaCol", spavaca3D, new Vector3(1.8f, 2, 0));
		Dugme("EmmaDugme", spavaca3D, new Vector3(1, 3.6f, 0));
		Dugme("MVPDugme", spavaca3D, new Vector3(-0.2f, 3.6f, 0));
		DugmiciSobe(spavacaHud);
		KontrolaTajmeraSpavanje tajmer = spavacaHud.gameObject.AddComponent<KontrolaTajmeraSpavanje>();
		tajmer.energije = g.energija;
		tajmer.tajmer = Ugasen("Tajmer", spavacaHud, new Vector3(0, 3, 0));
		tajmer.tekstTajmera = Tekst("TajmerTekst", tajmer.tajmer.transform);
		Dugme("DijamantDugme", tajmer.tajmer.transform, new Vector3(-1.2f, 0, 0));
		SpavacaSoba s = g.sobe3D[3].AddComponent<SpavacaSoba>();
		s.podModel = g.podModela; s.animacije = g.animacije; s.HudCamera = g.hudKamera; s.MainCamera = g.kamera3D;
		s.logicSpavaca = decorSpavaca; s.kontrolaProtoka = p; s.kontrolaTajmeraSpavanje = tajmer;
		s.screenShootKontroler = slikanje; s.kontrolaNovcica = g.coins; s.energije = g.energija; s.zvuci = g.zvuk;
		s.stanjeDugmeta = DugmeSobe(g, "SpavacaSobaDugme");
		s.zvezdiceSpavanje = Ugasen("Zvezdice", spavaca3D);
		s.kutijaVideoReklame = Deo("KutijaVideoReklame", spavacaHud);
		s.dugmeVideoReklame = Deo("DugmeVideoReklame", spavacaHud);
		s.rukaZaLampu = Ugasen("RukaZaLampu", spavacaHud, new Vector3(1.8f, 1.5f, 0));
		g.energija.spavacaSoba = s;

		// The sleep timer dialog (5): skip the sleep for diamonds or a video, its label says how many diamonds.
		GameObject d5 = g.dijalozi[5];
		string[] dugmici5 = { "xDugme", "DijamantiDugme", "VideoDugme" };
		for (int i = 0; i < 3; i++) Dugme(dugmici5[i], d5.transform, new Vector3(i == 0 ? 1.8f : 0, i == 0 ? 2.5f : 1 - i, -3));
		SleepTajmerNormal st = d5.AddComponent<SleepTajmerNormal>();
		st.HudCamera = g.hudKamera; st.kontrolaProtoka = p;
		st.dijamantiTekst = UITekst("DijamantiTekst", d5.transform).gameObject.AddComponent<RefreshDiamondsText>();
		st.dijamantiTekst.xmlParser = xml;

		// The bath (room 9): soap and shower in 3D, the foam's holder and its four kinds kept aside; close, camera,
		// the coins effect, the hint hands and the mouth on the HUD.
		Transform kupanje3D = g.sobe3D[9].transform, kupanjeHud = g.sobeHUD[9].transform;
		TusiranjeSoba t9 = g.sobe3D[9].AddComponent<TusiranjeSoba>();
		t9.dressCharacter = garderober; t9.HudCamera = g.hudKamera; t9.MainCamera = g.kamera3D; t9.podModel = g.podModela;
		t9.kontrolaProtoka = p; t9.animacije = g.animacije; t9.energije = g.energija; t9.kontrolaZvuka = g.zvuk;
		t9.screenShootKontroler = slikanje; t9.logicKupatilo = decorKupatilo; t9.kontrolaNovcica = g.coins;
		t9.SapunCeoTransform = Dugme("Sapunce", kupanje3D, new Vector3(1.8f, -4.2f, 66.3f)).transform;
		t9.TusCeoTransform = Dugme("TUSSS", kupanje3D, new Vector3(-1.8f, 3, 108.3f)).transform;
		// The shower's water falls towards the camera and down, onto the foam under the pet (9.2 lower at its depth).
		t9.vodaTus = Ugasen("VodaTus", t9.TusCeoTransform);
		t9.vodaTus.transform.localRotation = Quaternion.Euler(10.78f, 180, 0);
		t9.vodaTus.AddComponent<ParticleSystem>();
		t9.drzacPene = Deo("DrzacPene", kupanje3D).transform;
		t9.drzacPene.localPosition = new Vector3(0, 0, 60);
		Dugme("GlavaColider", kupanje3D, new Vector3(0, 1, 50));
		GameObject pene = Napravi("PenaPrefabi");
		t9.penaPrefab = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			t9.penaPrefab[i] = Deo("Pena" + i, pene.transform);
			Deo("Trokutic", t9.penaPrefab[i].transform);
			t9.penaPrefab[i].AddComponent<Animation>();
			t9.penaPrefab[i].AddComponent<proveraKolizijePena>();
			t9.penaPrefab[i].AddComponent<BoxCollider>().size = new Vector3(1.5f, 2, 1);
		}
		Dugme("CloseDuggme", kupanjeHud, new Vector3(2.3f, 4.4f, 0));
		Dugme("ScreenshotDugme", kupanjeHud, new Vector3(2.3f, 3.5f, 0));
		Dugme("CoinsHolderDugme", kupanjeHud, new Vector3(-0.9f, 4.4f, 0));
		Dugme("DiamondsHolderDugme", kupanjeHud, new Vector3(0.5f, 4.4f, 0));
		t9.novcicEfekat = Ugasen("NovcicEfekat", kupanjeHud);
		t9.Hand1 = Ugasen("RukaSapun", kupanjeHud, new Vector3(1.8f, -3.6f, 0));
		t9.Hand2 = Ugasen("RukaTus", kupanjeHud, new Vector3(-1.8f, 2.4f, 0));
		t9.pozicijaUsta = Deo("UstaTus", kupanjeHud).transform;
		t9.pozicijaUsta.localPosition = new Vector3(0, 0.5f, 0);
	}
}
