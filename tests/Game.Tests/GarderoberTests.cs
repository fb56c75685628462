/*
 * Tests the wardrobe, decor, levels and rewards of scene 2 by tapping controls by name, queueing
 * pointer and key input on Engine, and sending the phone's video replies to the Komunikacija
 * object. They then check the coin and diamond counts, PlayerPrefs keys and which objects are
 * active. Dress, Stanje, Ime and Nosi read the dress-up HUD and the pet, and DoElementa walks a
 * category to an item, so those helpers need dress-up and a category opened first. Several tests
 * write prefs and then call Kuca again so the later checks see the new values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Wardrobe, decor, levels, stickers, colouring, rings, screenshot, missions and wheel on scene 2.</summary>
public class GarderoberTests : Osnova
{
	/// <summary>
	/// sobeHUD[10] is the dress-up HUD: tapping DressUpDugme makes it active in the first test.
	/// </summary>
	DressUpSoba Dress => g.sobeHUD[10].GetComponent<DressUpSoba>();
	/// <summary>
	/// Single throws unless exactly one child of SelectButtons is active, so every check of
	/// Stanje.name also checks that the button shows one state, never none or two. If SelectButtons
	/// is missing, Find returns null and this throws instead.
	/// </summary>
	GameObject Stanje => g.sobeHUD[10].transform.Find("SelectButtons").Cast<Transform>().Single(t => t.gameObject.activeSelf).gameObject;
	string Ime => Dress.ElementName.text;
	/// <summary>
	/// An item counts as worn when the pet's child of that name is active. A name with no such
	/// child makes Find return null, so this throws rather than returning false.
	/// </summary>
	bool Nosi(string ime) => g.ljubimac.transform.Find(ime).gameObject.activeSelf;

	/// <summary>
	/// Ime is checked before each tap, so nothing is tapped when the item is already shown. After
	/// six taps the loop stops, so the wanted item must be at most six steps to the right;
	/// otherwise the assert fails and reports the name last shown.
	/// </summary>
	void DoElementa(string ime)
	{
		for (int i = 0; i < 6 && Ime != ime; i++) Tap("StrelicaDesno");
		Assert.Equal(ime, Ime);
	}

	[Fact]
	public void GarderoberBiraKupujeZakljucavaIPamtiOdecuZaDrugeScene()
	{
		Kuca();
		Tap("DressUpDugme");
		Assert.True(g.sobeHUD[10].activeSelf && g.sobe3D[10].activeSelf);

		// A free fur: the next new one is viewed, then worn and saved.
		Tap("DuggmeKategorijeKrzna");
		Assert.Equal("Krzno1", Ime);
		Assert.Equal("Select", Stanje.name);
		Tap("SelectButtons");
		Assert.Equal("Selected", Stanje.name);
		Assert.Equal(1, PlayerPrefs.GetInt("characterActive1"));
		Assert.True(Nosi("Krzno1"));
		Assert.False(Nosi("Krzno0"));

		// A costume for coins.
		Tap("DuggmeKategorijeKostimi");
		Assert.Equal("Kostim1", Ime);
		Assert.Equal("Buy", Stanje.name);
		Tap("SelectButtons");
		Assert.Equal(1600, Konstante.brojKoina);
		Assert.Equal(1, PlayerPrefs.GetInt("characterActive2"));
		Assert.True(Nosi("Kostim1"));
		Assert.False(Nosi("Outfit0"));

		// Dragging on the pet turns it by the drag.
		Vector3 t = g.hudKamera.WorldToScreenPoint(GameObject.Find("PozadinaCol").transform.position);
		// Only one queued pointer event is applied per frame, so press, drag and release each need
		// their own frame. A 90-pixel drag to the right should turn the pet by -90 degrees.
		Engine.Press(t); Engine.Frame();
		Engine.Drag(t + new Vector3(90, 0, 0)); Engine.Frame();
		Engine.Release(); Engine.Frame();
		// localEulerAngles.y reads 270 after a turn of -90. DeltaAngle(0, 270) brings that to -90,
		// and the last argument checks it to one decimal place.
		Assert.Equal(-90f, Mathf.DeltaAngle(0, g.ljubimac.transform.localEulerAngles.y), 1);

		// Too few coins: the exchange opens; a level-locked outfit offers unlock-now.
		Tap("DuggmeKategorijeKrzna");
		DoElementa("Krzno3");
		Tap("SelectButtons");
		// Krzno3 costs 2000 and only 1800 coins are held, so the exchange dialog (dijalozi[30])
		// opens instead of a purchase. Outfit1 unlocks at level 4, so its button offers unlock-now
		// in dijalozi[31].
		Assert.True(g.dijalozi[30].activeSelf);
		Tap("xDugmeMenjacnica");
		Assert.False(g.dijalozi[30].activeSelf);
		Tap("DuggmeKategorijeOutfiti");
		DoElementa("Outfit1");
		Assert.Equal("LockedUntilLevel", Stanje.name);
		Assert.Equal("4", Dress.btnSelect.GetComponent<SelectButtonInterface>().unlockAtLevelText.text);
		Tap("SelectButtons");
		Assert.True(g.dijalozi[31].activeSelf);
		Tap("xDugmeMenjacnica");

		// Premium without the full game: the premium shop opens, the costume stays unbought and unworn.
		Tap("DuggmeKategorijeKostimi");
		DoElementa("Kostim2");
		Assert.Equal("Premium", Stanje.name);
		Tap("SelectButtons");
		// A premium item opens the shop screen ekrani[6] with neither the coins flag nor the
		// diamonds flag set, and it closes the dress-up HUD. The worn costume stays Kostim1, since
		// characterActive2 is still 1.
		Assert.True(g.ekrani[6].activeSelf);
		Assert.False(Konstante.coinsShop || Konstante.diamondsShop);
		Assert.False(g.sobeHUD[10].activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("characterKupljen2_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("characterActive2"));
		Assert.True(Nosi("Kostim1") && !Nosi("Kostim2"));

		// Another scene (15, brushing) dresses its own avatar from the saved outfit: costume 1 with its hat.
		Engine.StartScene(15);
		// Scene 15 builds its own avatar with 3 outfits, 4 costumes, 3 regular hair pieces and 4
		// costume hats. Only costume 1 and its hat should show, because characterActive2 was saved
		// as 1 above.
		GameObject avatar = Sceni.Napravi("Avatar");
		PodesiOdecuDrugeScene odeca = avatar.AddComponent<PodesiOdecuDrugeScene>();
		PodesiKapeKoseDrugeScene kape = avatar.AddComponent<PodesiKapeKoseDrugeScene>();
		odeca.outfitObjekti = Delovi("Outfit", 3); odeca.costumesObjekti = Delovi("Kostim", 4);
		kape.kapeKoseRegular = Delovi("Kosa", 3); kape.kapeKoseKostimi = Delovi("KostimKapa", 4);
		avatar.SetActive(true);
		Engine.Frame();
		Assert.True(odeca.costumesObjekti[1].activeSelf && kape.kapeKoseKostimi[1].activeSelf);
		Assert.False(odeca.outfitObjekti.Any(o => o.activeSelf) || kape.kapeKoseRegular.Any(o => o.activeSelf));
		Assert.Empty(Engine.Exceptions);
	}

	/// <summary>
	/// At 1800 coins the shortfall is 2000 - 1800 = 200, and at 50 coins a diamond that is 4
	/// diamonds. Buying leaves 1800 + 200 - 2000 = 0 coins and 80 - 4 = 76 diamonds.
	/// </summary>
	[Fact]
	public void MenjacnicaDoplacujeDijamantimaUnlockNowOtkljucava()
	{
		Kuca();
		Tap("DressUpDugme");
		Tap("DuggmeKategorijeKrzna");
		DoElementa("Krzno3");
		Assert.Equal("2000", Dress.btnSelect.GetComponent<SelectButtonInterface>().buyPriceText.text);
		Tap("SelectButtons");
		MenjacnicaDijalog m = g.dijalozi[30].GetComponent<MenjacnicaDijalog>();
		Assert.Equal("You need 200 more coins. Trade diamonds for coins?", m.tradeText.text);
		Assert.Equal("4", m.diamondsText.text);
		Tap("BuyDugme");
		Assert.False(g.dijalozi[30].activeSelf);
		Assert.Equal(0, Konstante.brojKoina);
		Assert.Equal(76, Konstante.brojDijamanata);
		Assert.Equal(3, PlayerPrefs.GetInt("characterActive1"));
		Assert.True(Nosi("Krzno3"));
		Assert.Equal("Selected", Stanje.name);

		Tap("DuggmeKategorijeOutfiti");
		DoElementa("Outfit1");
		Tap("SelectButtons");
		UnlockNowDijalog u = g.dijalozi[31].GetComponent<UnlockNowDijalog>();
		Assert.Equal("This item unlocks at level 4. Unlock it now?", u.lockedText.text);
		// Unlocking now costs 6 diamonds, so 76 becomes 70.
		Assert.Equal("6", u.diamondsText.text);
		Tap("BuyDugme");
		Assert.False(g.dijalozi[31].activeSelf);
		Assert.Equal(70, Konstante.brojDijamanata);
		Assert.Equal(1, PlayerPrefs.GetInt("characterActive3"));
		Assert.True(Nosi("Outfit1"));

		// Too few diamonds: the diamond shop opens instead, the outfit stays locked.
		DoElementa("Outfit3");
		Tap("SelectButtons");
		Tap("BuyDugme");
		Assert.True(g.ekrani[6].activeSelf && Konstante.diamondsShop);
		Assert.Equal(70, Konstante.brojDijamanata);
		Assert.Equal(0, PlayerPrefs.GetInt("characterOtkljucanSad3_3"));
		Assert.Equal(1, PlayerPrefs.GetInt("characterActive3"));
		// Back leaves that shop for dress-up, where it was opened.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.True(g.sobeHUD[10].activeSelf && !g.ekrani[6].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void DekorSePrikazujeKupujePrekoMenjacniceIBadgeOdbrojava()
	{
		Kuca();
		Transform kuhinja = g.sobe3D[1].transform;
		// Before any purchase, decor 0 shows in the kitchen room and decor 1 does not. Browsing to
		// decor 1 hides decor 0 from the kitchen while the decor room previews it.
		Assert.True(kuhinja.Find("KuhinjskiElementi0").gameObject.activeSelf);
		Assert.False(kuhinja.Find("KuhinjskiElementi1").gameObject.activeSelf);
		Tap("KuhinjaSobaDugme");
		TextMesh badge = g.sobeHUD[1].transform.Find("DecorBadge/DecorBadgeBroj").GetComponent<TextMesh>();
		Assert.Equal("15", badge.text);

		Tap("DecorDugme");
		Assert.True(g.sobeHUD[5].activeSelf);
		Tap("DecorDesno");
		Assert.True(g.sobe3D[5].transform.Find("KuhinjskiElementi1").gameObject.activeInHierarchy);
		Assert.False(kuhinja.Find("KuhinjskiElementi0").gameObject.activeSelf);
		SelectButtonInterface izaberi = g.sobeHUD[5].GetComponent<DecorKuhinjaInterfejs>().dugmeIzaberi;
		Assert.Equal("2000", izaberi.buyPriceText.text);
		// The decor item follows the same coin path as clothes: 2000 against 1800 gives 4
		// diamonds, leaving 0 coins and 76 diamonds.
		Tap("DecorIzaberi");
		Assert.Equal("4", g.dijalozi[30].GetComponent<MenjacnicaDijalog>().diamondsText.text);
		Tap("BuyDugme");
		Assert.Equal(0, Konstante.brojKoina);
		Assert.Equal(76, Konstante.brojDijamanata);
		Assert.Equal(1, PlayerPrefs.GetInt("kuhinjaActive0"));
		Assert.True(izaberi.stanja[0].activeSelf);

		Tap("DecorIzlaz");
		Assert.True(g.sobeHUD[1].activeSelf);
		// After one decor item is viewed and bought, the kitchen's decor badge drops from 15 to
		// 13.
		Assert.Equal("13", badge.text);
		Assert.True(kuhinja.Find("KuhinjskiElementi1").gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PoeniPuneBarNivoRasteNagradaIDuplaNagradaZaVideo()
	{
		// Food starts at 20 here. Kitchen energy of 60 then shows "+60" and fills the points bar,
		// which has grown only part of the way after half a second.
		PlayerPrefs.SetInt("EnergijaHrana", 20);
		Kuca();
		Transform bar = g.level.chargeFill.scaleObj;
		g.energija.DodajEnergijuKuhinja(60);
		Assert.Equal("+60", g.level.chargeFill.poeniText.text);
		Engine.Run(0.5f);
		Assert.InRange(bar.localScale.x, 0.3f, 1.03f);
		Assert.True(Cekaj(() => g.levelUpNovi.activeSelf, 10));
		Assert.Equal(2, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.Equal("2", g.level.levelNumberText.text);
		Assert.Equal(0f, bar.localScale.x);

		// The panel: the level, its seven items (four decor, an outfit, a colouring book, the stones), 60 coins, 2 diamonds.
		ItemsControllScript items = GameObject.Find("ItemsContoller").GetComponent<ItemsControllScript>();
		Assert.Equal("2", g.levelUpNovi.GetComponent<NoviLevelUp>().levelNumber.text);
		Assert.Equal(7, items.dugmici.Count(d => d.activeSelf));
		// The part of each sprite's name after its first seven characters must parse as an int, or
		// int.Parse throws. The first seven items must carry these numbers in this order.
		Assert.Equal(new[] { 6, 7, 8, 9, 3, 10, 10 }, items.slike.Take(7).Select(i => int.Parse(i.sprite.name.Substring(7))));
		Assert.Equal("Game stones", items.tekstovi[6].text);
		Assert.Equal("60", items.kolicinaNovcicaKojaSeDodajeTextNajnovijiLvlUp.text);
		Assert.Equal("2", items.kolicinaDijamanataKojaSeDodajeTextNajnovijiLvlUp.text);
		// The level 2 reward adds 60 coins and 2 diamonds: 1800 + 60 = 1860 and 80 + 2 = 82.
		Assert.Equal(1860, Konstante.brojKoina);
		Assert.Equal(82, Konstante.brojDijamanata);

		// Once the level-up animation ends, the video doubles the reward on the phone's reply.
		Assert.True(Cekaj(() => !Konstante.animacijaLevelUpUToku, 10));
		// The video button is tapped only after the level-up animation ends. The reward reply then
		// adds the reward once more (1860 + 60 = 1920 coins, 82 + 2 = 84 diamonds), and the dialog
		// shows the doubled total, "+120", with the video button hidden.
		Tap("LevelUpVideoDugme");
		Assert.True(Pozvan("PustiVideoReklame"));
		GameObject.Find("Komunikacija").SendMessage("OdgledaoVideoReklame", "reward");
		Assert.Equal(1920, Konstante.brojKoina);
		Assert.Equal(84, Konstante.brojDijamanata);
		Assert.True(g.dijalozi[32].activeSelf);
		Assert.Equal("+120", g.dijalozi[32].GetComponent<RewardDijalogDoubleReward>().coinsText.text);
		Assert.False(g.levelUpNovi.GetComponent<NoviLevelUp>().dugmeVideo.gameObject.activeSelf);
		Tap("LevelUpZatvoriDugme");
		Assert.False(g.levelUpNovi.activeSelf || Konstante.levelUpAktivan);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void KupljenKovcegVracaStvariNatpisKazeKojiKovceg()
	{
		Kuca();
		Tap("DressUpDugme");
		Tap("DuggmeKategorijeKostimi");
		DoElementa("Kostim3");
		Assert.Equal("Premium", Stanje.name);
		Assert.Equal("Small chest", Stanje.GetComponent<ProveriPremiumKovceg>().textPremium.text);

		// The chest's key (set when it was bought) gives back its items at the next start, in every room.
		PlayerPrefs.SetString("kovceg1kupljen", "da");
		Kuca();
		Assert.Equal(1, PlayerPrefs.GetInt("kuhinjaKupljen4_2"));
		Tap("DressUpDugme");
		Tap("DuggmeKategorijeKostimi");
		DoElementa("Kostim3");
		Assert.Equal("Select", Stanje.name);
		Tap("SelectButtons");
		Assert.True(Nosi("Kostim3"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void KesiceStikeraLeteBarDuplikataIVelicinaKoina()
	{
		Kuca();
		Assert.False(g.protok.notifStikeri.activeSelf);
		// Two sticker packets show the notification with the count "2".
		g.protok.gameObject.SendMessage("DodajKesicuStikera", 2);
		Assert.True(g.protok.notifStikeri.activeSelf);
		Assert.Equal("2", g.protok.notifStikeriText.text);
		TextMesh koini = g.coins.koiniText;
		// The coin text is 0.0425 in size and shrinks to 0.04 one frame after 9000 more coins make
		// the number longer. Both are compared to four decimal places.
		Assert.Equal(0.0425f, koini.characterSize, 4);
		g.coins.PovecajBrojKoina(9000);
		Engine.Frame();
		Assert.Equal(0.04f, koini.characterSize, 4);

		// A packet flies from its shelf to the floor and is gone.
		GameObject kesica = Sceni.Napravi("Kesica1");
		kesica.AddComponent<PadajKesico>();
		// The clone takes the "(Clone)" suffix. leti == null uses Unity's Object equality, which
		// is true once the object is destroyed, so the wait ends when the packet is gone.
		GameObject leti = Object.Instantiate(kesica, new Vector3(-1, 2, 0), Quaternion.identity);
		leti.SetActive(true);
		Assert.Equal("Kesica1(Clone)", leti.name);
		Assert.True(Cekaj(() => leti == null, 2));

		// The duplicates bar and the reward's icon.
		GameObject b = Sceni.Napravi("BarDuplikata");
		PodesiBarMultiple bar = b.AddComponent<PodesiBarMultiple>();
		bar.loaderAktivan = Sceni.Deo("Aktivan", b.transform); bar.loaderIspunjen = Sceni.Deo("Ispunjen", b.transform);
		bar.progressScale = Sceni.Bar("Skala", b.transform); bar.progressDesno = Sceni.Deo("Desno", b.transform).transform;
		bar.numberOfDuplicatesText = Sceni.UITekst("Broj", b.transform);
		b.SetActive(true);
		// With 3 of 5 duplicates the bar shows "3 / 5" at fill 0.5 and the active loader. At 5 of
		// 5 it switches to the filled loader.
		bar.PodesiProgress(3);
		Assert.Equal("3 / 5", bar.numberOfDuplicatesText.text);
		Assert.Equal(0.5f, bar.progressScale.fillAmount);
		Assert.True(bar.loaderAktivan.activeSelf && !bar.loaderIspunjen.activeSelf);
		bar.PodesiProgress(5);
		Assert.Equal("5 / 5", bar.numberOfDuplicatesText.text);
		Assert.True(bar.loaderIspunjen.activeSelf && !bar.loaderAktivan.activeSelf);
		GameObject n = Sceni.Napravi("Nagrada");
		PodesiTekstureReward ikona = n.AddComponent<PodesiTekstureReward>();
		ikona.ikonice = new[] { Sceni.Deo("Koini", n.transform), Sceni.Deo("Dijamanti", n.transform) };
		// Icon index 1 shows only the second icon, the diamonds one.
		ikona.ikonica = 1;
		n.SetActive(true);
		Assert.True(ikona.ikonice[1].activeSelf && !ikona.ikonice[0].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PoljeBojankeZakljucanoSaCenomIliNivoomISlika()
	{
		Kuca();
		Tap("BojankaDugme");
		Engine.Frame();
		GameObject o = GameObject.Find("PaintBox3");
		PodesiPaintBox box = o.GetComponent<PodesiPaintBox>();
		AudioSource[] zvuci = o.GetComponent<PodesiRandomAnim>().zvuciAnim;
		// The animation number is picked in 0 to 3 and also indexes the sound list. A quarter of a
		// second later, that same sound must be playing.
		int anim = o.GetComponent<Animator>().GetInteger("brojkaAnimacija");
		Assert.InRange(anim, 0, 3);
		Engine.Run(0.25f);
		Assert.True(zvuci[anim].isPlaying);

		// The first flag shows the level lock with its level text; when it is false, the price
		// "120" shows instead. The third flag hides level, price and background together.
		box.PodesiSliku(true, 120, false, "7");
		Assert.True(box.levelObjekat.activeSelf && !box.cenaObjekat.activeSelf && box.pozadinaObjekat.activeSelf);
		Assert.Equal("7", box.levelText.text);
		box.PodesiSliku(false, 120, false, "7");
		Assert.True(box.cenaObjekat.activeSelf && !box.levelObjekat.activeSelf);
		Assert.Equal("120", box.cenaText.text);
		box.PodesiSliku(false, 120, true, "7");
		Assert.False(box.cenaObjekat.activeSelf || box.levelObjekat.activeSelf || box.pozadinaObjekat.activeSelf);

		// The image: the bundled thumbnail, or the player's coloured picture once saved.
		box.PodesiGlavnuSliku(false, 3);
		Assert.Same(Resources.Load("ResourcesColoring/SmallImages/3"), box.glavnaSlika.texture);
		// A saved Photo3.png, here 6 by 4, replaces the bundled thumbnail for picture 3. Passing
		// true as the first argument brings the thumbnail back even while the file exists.
		System.IO.Directory.CreateDirectory(folder + "/ProgressSticker");
		System.IO.File.WriteAllBytes(folder + "/ProgressSticker/Photo3.png", new Texture2D(6, 4).EncodeToPNG());
		box.PodesiGlavnuSliku(false, 3);
		Assert.Equal(6, box.glavnaSlika.texture.width);
		box.PodesiGlavnuSliku(true, 3);
		Assert.Same(Resources.Load("ResourcesColoring/SmallImages/3"), box.glavnaSlika.texture);
	}

	[Fact]
	public void PrstenjeBojeISminkaUGlavnojSceni()
	{
		// What the manicure scene saved: a red heart ring on finger 0, a green gold ring on finger 3.
		PlayerPrefs.SetInt("PostavljenNaPrst0", 0);
		// The colours are saved with and without a leading "#", and both must give the right
		// colour. The ring type value 0 is a heart ring and 2 a gold ring, on fingers 0 and 3.
		PlayerPrefs.SetString("PostavljenaBojaNaPrst0", "FF0000FF");
		PlayerPrefs.SetInt("PostavljenNaPrst3", 2);
		PlayerPrefs.SetString("PostavljenaBojaNaPrst3", "#00FF00FF");
		Kuca();
		PodesiPrstenjeGlavna r = Object.FindObjectOfType<PodesiPrstenjeGlavna>();
		GameObject[] sve = r.srcePrstenje.Concat(r.dijamantPrstenje).Concat(r.zlatnoPrstenje).ToArray();
		// Concat keeps the heart, diamond, gold order and Where keeps list order, so the expected
		// array must list the heart ring first.
		Assert.Equal(new[] { r.srcePrstenje[0], r.zlatnoPrstenje[3] }, sve.Where(p => p.activeSelf));
		Assert.Equal(new Color(1, 0, 0, 1), r.srcePrstenje[0].transform.GetChild(0).GetComponent<Renderer>().material.color);
		Assert.Equal(new Color(0, 1, 0, 1), r.zlatnoPrstenje[3].transform.GetChild(0).GetComponent<Renderer>().material.color);

		// The makeup head wears the head's skin; each makeup area's mask holds its crop, white elsewhere.
		PodesiMaterijalSminkanje s = Object.FindObjectOfType<PodesiMaterijalSminkanje>();
		Assert.Same(s.materialGlavni.mainTexture, s.materialSminkanjeGlava.mainTexture);
		Texture2D kapci = (Texture2D)s.RupaKapci.GetTexture("_AlphaTest");
		Assert.Equal(1024, kapci.width);
		// The eyelid mask is 1024 wide: inside the crop at (370, 215) it holds red, and outside it
		// at (100, 100) white. The glitter mask is transparent at (373, 217), and the lips share
		// one mask with their glitter.
		Assert.Equal(new Color(1, 0, 0, 1), kapci.GetPixel(370, 215));
		Assert.Equal(Color.white, kapci.GetPixel(100, 100));
		Assert.Equal(0f, ((Texture2D)s.RupaKapciGlitter.GetTexture("_AlphaTest")).GetPixel(373, 217).a);
		Assert.Same(s.RupaUsta.GetTexture("_AlphaTest"), s.RupaUstaGlitter.GetTexture("_AlphaTest"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void DugmeZaSlikuSnimaSlikuIDajeJeDeljenju()
	{
		Kuca();
		Tap("DressUpDugme");
		Tap("DressScreenshotDugme");
		Engine.Frame();
		// The screenshot goes to the Slike folder as exactly one file, 1080 wide once loaded. The
		// native share call receives that file's path.
		string[] slike = System.IO.Directory.GetFiles(folder + "/Slike");
		Assert.Single(slike);
		Texture2D slika = new Texture2D(1, 1);
		Assert.True(slika.LoadImage(System.IO.File.ReadAllBytes(slike[0])));
		Assert.Equal(1080, slika.width);
		Assert.Contains(Engine.NativeCalls, c => c.Method == "DefaultShareSlike" && (string)c.Args[0] == slike[0]);
	}

	[Fact]
	public void MisijeSeBrojeVideoStizeDoTockaPoljeDajeNagradu()
	{
		Kuca();
		Assert.Equal("da", PlayerPrefs.GetString("Misija0Ispunjena"));
		// A picture in the kitchen counts once for the kitchen towards "a picture in every room".
		Tap("KuhinjaSobaDugme");
		// Two pictures in the kitchen still count only 1 towards the mission, and the mission is
		// not yet marked done.
		Tap("ScreenshotDugme");
		Tap("ScreenshotDugme");
		Assert.Equal(1, PlayerPrefs.GetInt("Misija61"));
		Assert.False(PlayerPrefs.HasKey("Misija61Ispunjena"));

		// The phone's video reply with no other place waiting opens the wheel, the next one spins it.
		GameObject kom = GameObject.Find("Komunikacija");
		// The first "dugme_spin" reply opens the wheel (ekrani[13]), and the second one spins it.
		// Field 1 pays 2 diamonds, with its second child shown, and field 0 pays 50 coins.
		kom.SendMessage("OdgledaoVideoReklame", "dugme_spin");
		Assert.True(g.ekrani[13].activeSelf);
		tocakSrece tocak = g.ekrani[13].GetComponent<tocakSrece>();
		Assert.Equal("+2", tocak.polja[1].nagradeDijamanti.text);
		Assert.True(tocak.polja[1].transform.GetChild(1).gameObject.activeSelf && !tocak.polja[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("+50", tocak.polja[0].nagradeKoini.text);
		int koini = Konstante.brojKoina, dijamanti = Konstante.brojDijamanata;
		kom.SendMessage("OdgledaoVideoReklame", "dugme_spin");
		Assert.True(Cekaj(() => g.dijalozi[4].activeSelf, 4));
		// Eight fields of 45 degrees each: a z angle of 100 gives 100 / 45 = 2.2, which rounds to
		// field 2. An angle of 350 gives 7.8, which rounds to 8, and % 8 wraps it to field 0.
		int polje = Mathf.RoundToInt(tocak.tocak.localEulerAngles.z / 45f) % 8;
		int dobitak = tocak.nagrade[polje];
		Assert.Equal("+" + dobitak, g.rewardText.text);
		// The prize goes to diamonds when the field's diamond flag is set, and to coins otherwise;
		// the other count must not change.
		Assert.Equal(tocak.dijamanti[polje] ? dijamanti + dobitak : dijamanti, Konstante.brojDijamanata);
		Assert.Equal(tocak.dijamanti[polje] ? koini : koini + dobitak, Konstante.brojKoina);
		Assert.Empty(Engine.Exceptions);
	}

	/// <summary>A player who has played before, at a level with its points and a half-empty food meter.</summary>
	static void Igrac(int nivo, int poeni)
	{
		// These prefs are read at the next Kuca, so tests call this before it.
		PlayerPrefs.SetString("PrviPut", "sad");
		PlayerPrefs.SetInt("TrenutniLevel", nivo);
		PlayerPrefs.SetInt("TrenutniPoeni", poeni);
		PlayerPrefs.SetInt("EnergijaHrana", 50);
	}

	/// <summary>Sets the wallet through the wallet's own calls.</summary>
	void Novcanik(int koini, int dijamanti)
	{
		// Passes the difference from the current count, which is negative when the target is
		// lower. For example, going from 1960 to 1950 coins passes -10.
		g.coins.PovecajBrojKoina(koini - Konstante.brojKoina);
		g.coins.PovecajBrojDijamanata(dijamanti - Konstante.brojDijamanata);
	}

	[Fact]
	public void Cene_ManjakKoinaSePlacaDijamantimaPo50ATacanIznosKupuje()
	{
		Kuca();
		Tap("DressUpDugme");
		Tap("DuggmeKategorijeKrzna");
		DoElementa("Krzno3");
		MenjacnicaDijalog m = g.dijalozi[30].GetComponent<MenjacnicaDijalog>();
		// With 80 diamonds, the shortfall against 2000 is divided by 50 and rounded to the nearest
		// whole, with halves going to the even number. So 40 gives 0.8, shown as 1; 130 gives 2.6,
		// shown as 3; 125 gives 2.5, shown as 2; and 175 gives 3.5, shown as 4.
		foreach (var (koini, dijamanti) in new[] { (1960, "1"), (1950, "1"), (1870, "3"), (1875, "2"), (1825, "4") })
		{
			Novcanik(koini, 80);
			Tap("SelectButtons");
			Assert.True(g.dijalozi[30].activeSelf);
			Assert.Equal(dijamanti, m.diamondsText.text);
			Tap("xDugmeMenjacnica");
		}
		// Too few diamonds for the trade: the not-enough-coins dialog, nothing spent; the exact price buys.
		Novcanik(1870, 2);
		Tap("SelectButtons");
		Assert.True(g.dijalozi[10].activeSelf && !g.dijalozi[30].activeSelf);
		Assert.Equal(1870, Konstante.brojKoina);
		g.protok.UgasiSveDijaloge();
		Novcanik(2000, 2);
		Tap("SelectButtons");
		Assert.Equal(0, Konstante.brojKoina);
		Assert.True(Nosi("Krzno3"));

		// A diamond item costs its price in diamonds; short of diamonds, the diamond shop.
		Tap("DuggmeKategorijeOci");
		DoElementa("Oci2");
		Assert.Equal("BuyDiamonds", Stanje.name);
		Assert.Equal("5", Dress.btnSelect.GetComponent<SelectButtonInterface>().buyPriceTextDiamonds.text);
		// Oci2 costs 5 diamonds. With 4, the diamond shop opens, the 4 diamonds stay, and the item
		// stays unbought.
		Novcanik(0, 4);
		Tap("SelectButtons");
		Assert.True(g.ekrani[6].activeSelf && Konstante.diamondsShop);
		Assert.Equal(4, Konstante.brojDijamanata);
		Assert.Equal(0, PlayerPrefs.GetInt("characterKupljen0_2"));
	}

	[Fact]
	public void Zakljucavanje_NivoOtkljucavaVideoDajeStvarINoveSeBroje()
	{
		Kuca();
		Tap("DressUpDugme");
		// The outfits badge counts one new item. Viewing the level-2 lock on Outfit2 hides the
		// badge.
		TextMesh noviOutfiti = Dress.newItemBadges[3].transform.GetChild(1).GetComponent<TextMesh>();
		Assert.Equal("1", noviOutfiti.text);
		Tap("DuggmeKategorijeOutfiti");
		DoElementa("Outfit2");
		Assert.Equal("LockedUntilLevel", Stanje.name);
		Assert.Equal("2", Dress.btnSelect.GetComponent<SelectButtonInterface>().unlockAtLevelText.text);
		Assert.False(Dress.newItemBadges[3].activeSelf);

		// A video item is given on the phone's reply to the dress-up video.
		Tap("DuggmeKategorijeKrzna");
		DoElementa("Krzno2");
		Assert.Equal("WatchVideo", Stanje.name);
		Tap("SelectButtons");
		// The video request carries "dressup". Only the matching reply gives Krzno2, buys it and
		// selects it.
		Assert.Contains(Engine.NativeCalls, c => c.Method == "PustiVideoReklame" && (string)c.Args[0] == "dressup");
		Assert.Equal(0, PlayerPrefs.GetInt("characterKupljen1_2"));
		GameObject.Find("Komunikacija").SendMessage("OdgledaoVideoReklame", "dressup");
		Assert.Equal(1, PlayerPrefs.GetInt("characterKupljen1_2"));
		Assert.True(Nosi("Krzno2"));
		Assert.Equal("Selected", Stanje.name);

		// At level 2 the level-2 outfit is open, new (the outfits' badge counts it again) and free to wear.
		PlayerPrefs.SetInt("TrenutniLevel", 2);
		Kuca();
		Tap("DressUpDugme");
		Assert.Equal("1", Dress.newItemBadges[3].transform.GetChild(1).GetComponent<TextMesh>().text);
		Tap("DuggmeKategorijeOutfiti");
		DoElementa("Outfit2");
		Assert.Equal("Select", Stanje.name);
		Tap("SelectButtons");
		Assert.Equal(2, PlayerPrefs.GetInt("characterActive3"));
	}

	[Fact]
	public void Nivoi_PregledPreNivoaIStomakRasteNaSvojimNivoima()
	{
		// Level 2 with 90 of its 100 points: care past the bar waits for the level's checkup, and shows the hand.
		Igrac(2, 90);
		Kuca();
		SkinnedMeshRenderer stomak = g.podModela.stomak[0];
		Assert.Equal(60f, stomak.GetBlendShapeWeight(0));
		g.energija.DodajEnergijuKuhinja(20);
		Engine.Run(3);
		Assert.Equal(2, Konstante.level);
		Assert.True(GameObject.Find("PregledSobaDugme").GetComponent<UkljuciRukuPregled>().ruka.activeSelf);
		PlayerPrefs.SetString("TrudnicaBilaUPregleduNaLvl2", "da");
		Assert.True(Cekaj(() => g.levelUpNovi.activeSelf, 10));
		Assert.Equal(3, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.Equal("70", GameObject.Find("ItemsContoller").GetComponent<ItemsControllScript>().kolicinaNovcicaKojaSeDodajeTextNajnovijiLvlUp.text);
		Assert.Equal(60f, stomak.GetBlendShapeWeight(0));

		// Leaving level 4 the belly grows to the next band.
		Igrac(4, 195);
		PlayerPrefs.SetString("TrudnicaBilaUPregleduNaLvl4", "da");
		Kuca();
		stomak = g.podModela.stomak[0];
		g.energija.DodajEnergijuKuhinja(20);
		Assert.True(Cekaj(() => g.levelUpNovi.activeSelf, 15));
		Assert.Equal(5, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.True(Cekaj(() => stomak.GetBlendShapeWeight(0) == 70f, 3));
	}

	[Fact]
	public void Nivoi_ZatvorenLevelUpPustaSledeciIRukuZaPregled()
	{
		// The checkup of level 2 done earlier; level 3's is not.
		Igrac(1, 0);
		PlayerPrefs.SetString("TrudnicaBilaUPregleduNaLvl2", "da");
		Kuca();
		for (int nivo = 2; nivo <= 3; nivo++)
		{
			g.level.PovecajPoene(150);
			Assert.True(Cekaj(() => g.levelUpNovi.activeSelf, 10));
			Assert.Equal(nivo, Konstante.level);
			Assert.True(Cekaj(() => !Konstante.animacijaLevelUpUToku, 10));
			Tap("LevelUpZatvoriDugme");
			Assert.False(g.levelUpNovi.activeSelf);
		}
		GameObject ruka = GameObject.Find("PregledSobaDugme").GetComponent<UkljuciRukuPregled>().ruka;
		Assert.False(ruka.activeSelf);
		g.level.PovecajPoene(200);
		Engine.Run(3);
		Assert.True(ruka.activeSelf);
		Assert.Equal(3, Konstante.level);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void KapeIKoseDrugeSceneKostimSaKosomDobijaSvojuTeksturu()
	{
		// Costumes 5 and 11 take hair textures 5 and 7 on the costume's own hat, the one shown.
		foreach (var (kostim, tekstura) in new[] { (5, "Avatar/Kose/5"), (11, "Avatar/Kose/7") })
		{
			PlayerPrefs.SetInt("characterActive2", kostim);
			GameObject avatar = Sceni.Napravi("Avatar");
			PodesiKapeKoseDrugeScene kape = avatar.AddComponent<PodesiKapeKoseDrugeScene>();
			kape.kapeKoseRegular = Delovi("Kosa", 12); kape.kapeKoseKostimi = Delovi("KostimKapa", 12);
			avatar.SetActive(true);
			Engine.Frame();
			Assert.True(kape.kapeKoseKostimi[kostim].activeSelf);
			Assert.Same(Resources.Load(tekstura), kape.kapeKoseKostimi[kostim].GetComponent<Renderer>().material.mainTexture);
			Assert.Null(kape.kapeKoseRegular[kostim].GetComponent<Renderer>().material.mainTexture);
		}
	}

	/// <summary>
	/// Builds broj objects named with ime and their index (0 up to broj - 1), each with a
	/// MeshRenderer, so the checks on Renderer and material in the avatar tests find a component.
	/// </summary>
	static GameObject[] Delovi(string ime, int broj) => Enumerable.Range(0, broj).Select(i =>
	{
		GameObject o = Sceni.Napravi(ime + i);
		o.AddComponent<MeshRenderer>();
		return o;
	}).ToArray();
}
