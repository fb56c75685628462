/*
 * Exercises the main house scene through the Engine harness: switching rooms, opening screens,
 * dialogs and the drawer, playing sounds, and handling phone replies. Most facts call Glavna or
 * Kuca to start scene 2 and keep Sceni.Glavna in g, then tap buttons by name and assert which room
 * set, screen or dialog is active. Rooms, screens and dialogs are reached by index: dijalozi[12]
 * is the quit prompt that Escape opens, ekrani[14] is the missions screen, and dijalozi[4] shows
 * rewards. Several facts also check the static Konstante flags that gate input while a dialog, the
 * drawer or a level-up is up.
 */
using System.Linq;
using Firebase.Database;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Flow, dialogs, screens and settings on the main scene as the example builds it.</summary>
public class TokTests : Osnova
{
	/// <summary>
	/// Runs 0.2 seconds after starting scene 2 so the scene has settled before g is read and
	/// buttons are tapped.
	/// </summary>
	void Glavna()
	{
		Engine.StartScene(2);
		Engine.Run(0.2f);
		g = Sceni.Glavna;
	}

	/// <summary>
	/// Escape is read during a frame, so one frame must run before its effect can be asserted.
	/// </summary>
	static void Nazad()
	{
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
	}

	/// <summary>Only room n's 3D set and HUD are shown (-1: none).</summary>
	bool Soba(int n) => Enumerable.Range(0, 13).All(i => g.sobe3D[i].activeSelf == (i == n) && g.sobeHUD[i].activeSelf == (i == n));

	[Fact]
	public void SobeEkraniDijaloziIBocneScene()
	{
		Glavna();
		Assert.True(Soba(0));

		Tap("MisijeDugme");
		Assert.True(g.ekrani[14].activeSelf);
		// A screen hides every room and the shared room overlay. UpaliPrethodnuSobu restores the
		// room that was open before it, here room 0.
		Assert.True(Soba(-1));
		Assert.False(g.zajednickoZaSobe.activeSelf);
		g.protok.UpaliPrethodnuSobu();
		Assert.False(g.ekrani[14].activeSelf);
		Assert.True(Soba(0));
		Assert.True(g.zajednickoZaSobe.activeSelf);

		Nazad();
		Assert.True(g.dijalozi[12].activeSelf);
		Nazad();
		Assert.False(g.dijalozi[12].activeSelf);

		// At level 2 with an Ordinacija2 key stored, the check-up button does nothing. Deleting
		// the key lets it open its loader. Pravilo_PrethodnaSobaIPregledNaNajvecemNivou shows the
		// key does not block at the maximum level.
		Konstante.level = 2;
		PlayerPrefs.SetString("Ordinacija2", "x");
		Tap("PregledSobaDugme");
		Assert.False(g.protok.loaderPregled.activeSelf);
		PlayerPrefs.DeleteKey("Ordinacija2");
		Tap("PregledSobaDugme");
		Assert.True(g.protok.loaderPregled.activeSelf);
		Tap("StikeriSobaDugme");
		Assert.True(g.protok.loaderStikeri.activeSelf);

		Tap("KuhinjaSobaDugme");
		Assert.True(Soba(1));
		Assert.Equal(1, Konstante.kojaSoba);
		Assert.Equal(0, Konstante.prethodnaSoba);
		Tap("SpavacaSobaDugme");
		Assert.True(Soba(3));
		Tap("DnevnaSobaDugme");
		Assert.True(Soba(0));

		Tap("BojankaDugme");
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		Assert.True(Konstante.igraoBojankice);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void IzlazNeIXZatvarajuDaCuvaIIzlazi()
	{
		Glavna();
		Nazad();
		// No and x both close the quit prompt without quitting. Escape reopens it for the next
		// button and for Yes after the loop.
		foreach (string dugme in new[] { "NoDugme", "xDugme" })
		{
			Assert.True(g.dijalozi[12].activeSelf);
			Tap(dugme);
			Assert.False(g.dijalozi[12].activeSelf);
			Assert.False(Engine.QuitCalled);
			Nazad();
		}
		// The key is deleted first, so its presence afterwards proves that Yes writes the exit
		// time itself, along with the food energy and the ubioIgru flag.
		PlayerPrefs.DeleteKey("StaroVremeIzlaz");
		Tap("YesDugme");
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.False(Konstante.dialogActive);
		Assert.True(Engine.QuitCalled);
		Assert.True(KontrolaEnergija.ubioIgru);
		Assert.True(PlayerPrefs.HasKey("StaroVremeIzlaz"));
		Assert.True(PlayerPrefs.HasKey("EnergijaHrana"));
	}

	[Fact]
	public void FiokaOpcijeITreperenjeKesice()
	{
		Glavna();
		// The drawer's animator sits two parents up. Its param is 1 while opening and 2 while
		// closing, as the back-key rule fact shows.
		Animator drzac = g.drawer.transform.parent.parent.GetComponent<Animator>();
		GameObject traka = GameObject.Find("DugmiciSoba");
		Tap("LevelDugme");
		Assert.True(g.drawer.gameObject.activeInHierarchy);
		Assert.True(Konstante.drawerActive);
		Assert.Equal(1, drzac.GetInteger("param"));
		Assert.False(traka.activeSelf);
		// The drawer needs about 0.6 seconds of opening before its x button accepts a tap;
		// Pravilo_FiokaPrimaDodirTekKadSeOtvori shows an earlier tap is ignored. Closing it saves
		// the typed name to imeAvatara.
		Engine.Run(0.6f);
		g.drawer.input.text = "Mila";
		Tap("xButton");
		Engine.Run(0.6f);
		Assert.False(g.drawer.gameObject.activeSelf);
		Assert.False(Konstante.drawerActive);
		Assert.Equal("Mila", PlayerPrefs.GetString("imeAvatara"));
		Assert.True(traka.activeSelf);

		OptionsButton opcije = GameObject.Find("OptionsDugme").GetComponent<OptionsButton>();
		Animation an = GameObject.Find("OptionsPanel").GetComponent<Animation>();
		Assert.False(opcije.dugmeSnimanje.activeSelf);
		// Each tap toggles the options state: opening plays optionsDugmeKrace at speed 1, and
		// closing plays optionsDugmeIdle.
		Tap("OptionsDugme");
		Assert.True(opcije.getOptionsButtonState());
		Assert.True(an.IsPlaying("optionsDugmeKrace"));
		Assert.Equal(1f, an["optionsDugmeKrace"].speed);
		Tap("OptionsDugme");
		Assert.False(opcije.getOptionsButtonState());
		Assert.True(an.IsPlaying("optionsDugmeIdle"));

		// With no stickers left but an unopened pack added, returning to the living room makes the
		// pack button blink instead of the shop button.
		MainPageInterface.nemaStikere = true;
		g.protok.DodajKesicuStikera(2);
		Tap("KuhinjaSobaDugme");
		g.protok.UpaliSobuDnevnu();
		MainPageInterface mp = g.sobeHUD[0].GetComponentInChildren<MainPageInterface>();
		Assert.True(mp.otvoriKesicu.GetBool("treperiDugme"));
		Assert.False(mp.otvoriShop.GetBool("treperiDugme"));
	}

	[Fact]
	public void Pravilo_NovcanikFiokaGalerijaIPosteriOdgovarajuNaDodir()
	{
		// A null reply from getLaunchIntentForPackage means no app is found. This sends the two
		// app buttons in the bedroom to store URLs, which are compared by the id after id=.
		Engine.NativeReplies["getLaunchIntentForPackage"] = null;
		Kuca();
		Tap("CoinsHolderDugme");
		Assert.True(g.ekrani[6].activeSelf && Konstante.coinsShop);
		Tap("xDugme");
		Tap("DiamondsHolderDugme");
		Assert.True(g.ekrani[6].activeSelf && Konstante.diamondsShop);
		Tap("xDugme");

		Tap("LevelDugme");
		// A fresh save shows week 1 of 9 in the drawer's progress text.
		Assert.Equal("1/9", g.drawer.GetComponentInChildren<PregnancyProgressionChargeControll>().weekText.text);
		Engine.Run(0.6f);
		Tap("PromoCodesButton");
		Assert.True(g.dijalozi[19].activeSelf);
		Tap("xDugme");
		Tap("xButton");
		Engine.Run(0.6f);

		Tap("KuhinjaSobaDugme");
		Tap("ScreenshotDugme");
		Engine.Frame();
		Tap("GalleryDugme");
		// Opening the gallery first asks the phone for external storage permission.
		Assert.True(Pozvan("ProveriPermisijuExternalStorage"));

		Tap("SpavacaSobaDugme");
		Tapni("EmmaDugme");
		Tapni("MVPDugme");
		Assert.Equal(new[] { "com.mycatemma.virtualpet", "com.myvirtualpetgame.talkingpet" }, Engine.OpenedUrls.Select(u => u.Split("id=")[1]));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void EfekatPetljaKasnjenjeIMuzikaIskljucena()
	{
		Glavna();
		AudioSource Zvuk(int i) => g.zvuk.sviZvuci[i].clip;
		// A throwaway object carrying both sound components shows which sound index each animation
		// message plays: 3 for PustiZvukAnimacija and 9 for ZvukZaNovcicPokupljen.
		GameObject animirano = new GameObject("Novcici");
		animirano.AddComponent<PustiZvukAnim>().zvuk = 3;
		animirano.AddComponent<zvukZaNovcice>();
		animirano.SendMessage("PustiZvukAnimacija");
		Assert.True(Zvuk(3).isPlaying);
		animirano.SendMessage("ZvukZaNovcicPokupljen");
		Assert.True(Zvuk(9).isPlaying);
		g.zvuk.PustiLoop(7);
		// Opening the missions screen stops looping sound 7.
		g.protok.UpaliMisijeEkran();
		Assert.False(Zvuk(7).isPlaying);
		// With a 0.5 second delay, the sound is still silent at 0.4 seconds and playing at 0.55
		// seconds.
		g.zvuk.PustiZvukSaKasnjenjemFunkcija(5, 0.5f);
		Engine.Run(0.4f);
		Assert.False(Zvuk(5).isPlaying);
		Engine.Run(0.15f);
		Assert.True(Zvuk(5).isPlaying);

		g.protok.UpaliSobuDnevnu();
		Tap("LevelDugme");
		Engine.Run(0.6f);
		// Each tap flips MuzikaOn and sets the listener volume to 0 or 1, showing the muted marker
		// while off.
		Tap("MusicButton");
		Assert.Equal(0, PlayerPrefs.GetInt("MuzikaOn"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(GameObject.Find("MuzikaIskljucena").activeSelf);
		Tap("MusicButton");
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void OcenaZvezdiceZastoNoviRateIPosleOutra()
	{
		PlayerPrefs.SetString("OdgledaoIntroIGodine", "x");
		PlayerPrefs.SetInt("Sesija", 3);
		Engine.StartScene(0);
		Assert.True(Cekaj(() => Sceni.Glavna != null && Sceni.Glavna.dijalozi[34].activeSelf));
		g = Sceni.Glavna;
		// Makes sure a FirebaseSve object exists before the feedback send runs, creating one only
		// when the static reference is empty.
		if (FirebaseSve.firebaseSve == null) new GameObject("FirebaseSve").AddComponent<FirebaseSve>();
		Engine.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("Sesija"));
		Assert.Contains("Do you like this game?", g.dijalozi[34].GetComponent<Rate1Dijalog>().textIgre.text);

		// Yes leads from the first rate dialog to the star dialog. Five stars closes it and calls
		// RateUS on the phone.
		Tap("YesDugme");
		Assert.False(g.dijalozi[34].activeSelf);
		Assert.True(g.dijalozi[35].activeSelf);
		Assert.Contains("give Emma?", g.dijalozi[35].GetComponent<Rate2Dijalog>().textIgre.text);
		Tap("5Stars_Button");
		Assert.False(g.dijalozi[35].activeSelf);
		Assert.True(Pozvan("RateUS"));

		g.protok.UpaliRate2Dijalog();
		// Four stars or fewer opens the tell-us-why dialog, 36, instead of the store.
		Tap("4OrLess_Button");
		Assert.True(g.dijalozi[36].activeSelf);
		g.dijalozi[36].GetComponent<TellUsWhyDijalog>().unosTeksta.text = "Premalo hrane";
		// RunContinuationsInline makes the database write and read finish before the next asserts,
		// so the JSON already holds the typed text and the language.
		FirebaseDatabase.RunContinuationsInline(() => Tap("SendDugme"));
		Assert.False(g.dijalozi[36].activeSelf);
		string json = null;
		FirebaseDatabase.RunContinuationsInline(() =>
			FirebaseDatabase.DefaultInstance.RootReference.Child("rate_feedback").GetValueAsync()
				.ContinueWith(t => json = t.Result.GetRawJsonValue()));
		Assert.Contains("\"userRateText\":\"Premalo hrane\"", json);
		Assert.Contains("Engleski", json);

		NoviRateDijalog nr = g.dijalozi[7].GetComponent<NoviRateDijalog>();
		g.kontrolaDijaloga.PrikaziDijalog(7);
		Assert.Equal("Rate us on Google Play", nr.textIgre2.text);
		Assert.Contains("Do you like this game?", nr.textIgre.text);

		Assert.False(PlayerPrefs.HasKey("prikazanDijalogPosleOutroa"));
		// Dialog 8 is shown with time stopped. Showing it closes dialog 7 and records
		// prikazanDijalogPosleOutroa, and OK sets timeScale back to 1.
		Time.timeScale = 0;
		g.kontrolaDijaloga.PrikaziDijalog(8);
		Assert.False(g.dijalozi[7].activeSelf);
		Assert.True(PlayerPrefs.HasKey("prikazanDijalogPosleOutroa"));
		Tap("OKDugme");
		Assert.False(g.dijalozi[8].activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MikrofonDijaloziIOdgovoriPaleLoader()
	{
		// Builds a bare Komunikacija with its loader and two microphone screens, without any
		// scene.
		GameObject k = Sceni.Napravi("Komunikacija");
		Komunikacija kom = k.AddComponent<Komunikacija>();
		kom.loader = Sceni.Napravi("Loader", k.transform);
		kom.mikrofonEkranAndroid = Sceni.Napravi("MikrofonEkran1", k.transform);
		kom.mikrofonEkranAndroid2 = Sceni.Napravi("MikrofonEkran2", k.transform);
		k.SetActive(true);

		// Only the microphone permission type reacts: camera leaves the first screen hidden.
		k.SendMessage("PrikaziPrviDijalog", "camera");
		Assert.False(kom.mikrofonEkranAndroid.activeSelf);
		k.SendMessage("PrikaziPrviDijalog", "microphone");
		Assert.True(kom.mikrofonEkranAndroid.activeSelf);
		Assert.False(kom.mikrofonEkranAndroid2.activeSelf);
		k.SendMessage("PrikaziDrugiDijalog", "microphone");
		Assert.True(kom.mikrofonEkranAndroid2.activeSelf);
		// For both the granted and the denied reply, the loader comes back only for microphone,
		// never for storage.
		foreach (string odgovor in new[] { "ImaPermisiju", "NemaPermisiju" })
		{
			kom.loader.SetActive(false);
			k.SendMessage(odgovor, "storage");
			Assert.False(kom.loader.activeSelf);
			k.SendMessage(odgovor, "microphone");
			Assert.True(kom.loader.activeSelf);
		}
		// With no native reply set, the mic check returns false; once a reply of true is set, it
		// returns true.
		Assert.False(Komunikacija.CheckMicPermision());
		Engine.NativeReplies["CheckMicPermision"] = true;
		Assert.True(Komunikacija.CheckMicPermision());
		Assert.True(Pozvan("CheckMicPermision"));
	}

	[Fact]
	public void FacebookOtvaraSkrolujeZatvaraIVracaUSobu()
	{
		Glavna();
		FacebookEkran fe = g.protok.faceEkran;
		Animator anim = fe.GetComponent<Animator>();
		Tap("FacebookEkranDugme");
		Assert.Equal(1, anim.GetInteger("param"));
		Assert.True(Konstante.drawerActive);
		// Escape while the friends screen is open closes it, setting param to 2, instead of
		// opening the quit prompt.
		Nazad();
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.Equal(2, anim.GetInteger("param"));

		g.protok.UpaliFacebookEkran();
		// Each arrow tap scrolls by 100. Two downs 0.2 seconds apart reach 200, and one up brings
		// it back to 100.
		Tap("StrelicaFriendsDoleDugme");
		Engine.Run(0.2f);
		Tap("StrelicaFriendsDoleDugme");
		Assert.Equal(200f, fe.scroll.content.anchoredPosition.y);
		Tap("StrelicaFriendsGoreDugme");
		Assert.Equal(100f, fe.scroll.content.anchoredPosition.y);
		Tap("xButtonFacebook");
		Assert.False(Konstante.drawerActive);

		g.kontrolaDijaloga.PrikaziDijalog(15);
		Assert.True(Konstante.dialogActive);
		Tap("xDugme");
		Assert.False(g.dijalozi[15].activeSelf);
		Assert.False(Konstante.dialogActive);

		Tap("SpavacaSobaDugme");
		g.protok.UpaliMisijeEkran();
		// While a FacebookPrijatelj object is active in the HUD, the missions screen stays closed
		// and the bedroom stays shown.
		g.hud.Find("FacebookPrijatelj").gameObject.SetActive(true);
		Assert.True(Soba(3));
		Assert.False(g.ekrani[14].activeSelf);
	}

	[Fact]
	public void Pravilo_NazadNeOtvaraIzlazDokJeFiokaIliNoviNivo()
	{
		Glavna();
		Tap("LevelDugme");
		Engine.Run(0.6f);
		Nazad();
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.Equal(2, g.drawer.transform.parent.parent.GetComponent<Animator>().GetInteger("param"));
		Engine.Run(0.6f);
		Assert.False(g.drawer.gameObject.activeSelf);

		// With a level-up active, Escape opens no quit prompt and room buttons are ignored, so
		// room 0 stays.
		Konstante.levelUpAktivan = true;
		Nazad();
		Tap("KuhinjaSobaDugme");
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.True(Soba(0));
	}

	[Fact]
	public void Pravilo_DodirVaziSamoAkoSePustiNaIstomDugmetu()
	{
		Glavna();
		Vector3 Ekran(string ime) => g.hudKamera.WorldToScreenPoint(GameObject.Find(ime).transform.position);
		// Presses on one button and releases over another; neither the pressed nor the released
		// button acts.
		void Prevuci(string od, string doDugmeta)
		{
			Engine.Press(Ekran(od));
			Engine.Drag(Ekran(doDugmeta));
			Engine.Release();
			Engine.Run(0.05f);
		}
		Prevuci("KuhinjaSobaDugme", "SpavacaSobaDugme");
		Assert.True(Soba(0));
		g.protok.UpaliQuitDijalog();
		Prevuci("YesDugme", "NoDugme");
		Assert.True(g.dijalozi[12].activeSelf);
		Assert.False(Engine.QuitCalled);
	}

	[Fact]
	public void Pravilo_FiokaPrimaDodirTekKadSeOtvori()
	{
		Glavna();
		Tap("LevelDugme");
		Tap("xButton");
		Engine.Run(0.6f);
		Assert.True(g.drawer.gameObject.activeSelf);
		Assert.True(Konstante.drawerActive);
		Tap("xButton");
		Engine.Run(0.6f);
		Assert.False(g.drawer.gameObject.activeSelf);
	}

	[Fact]
	public void Pravilo_PrethodnaSobaIPregledNaNajvecemNivou()
	{
		Glavna();
		// Coming back from missions to the bath room, room 9, leaves the shared room overlay
		// hidden, unlike room 0.
		g.protok.UpaliKupanjeSobu();
		g.protok.UpaliMisijeEkran();
		g.protok.UpaliPrethodnuSobu();
		Assert.True(Soba(9));
		Assert.False(g.zajednickoZaSobe.activeSelf);

		g.protok.UpaliSobuDnevnu();
		Konstante.level = Konstante.maksimalniLevel;
		PlayerPrefs.SetString("Ordinacija" + Konstante.level, "x");
		Tap("PregledSobaDugme");
		Assert.True(g.protok.loaderPregled.activeSelf);
	}

	[Fact]
	public void Pravilo_ZvukoviZaustavljanjeIUtisavanje()
	{
		Glavna();
		KontrolaZvuka kz = g.zvuk;
		AudioSource Zvuk(int i) => kz.sviZvuci[i].clip;
		// Sound 2 stops only sound 1 through kojiZvukZaustaviti. Sound 3, with zaustaviOstaleZvuke
		// set, stops 1 and 2 but leaves 140 playing.
		kz.PustiZvuk(1);
		kz.PustiZvuk(140);
		kz.sviZvuci[2].zaustaviJedanZvuk = true;
		kz.sviZvuci[2].kojiZvukZaustaviti = 1;
		kz.PustiZvuk(2);
		Assert.False(Zvuk(1).isPlaying);
		kz.PustiZvuk(1);
		kz.sviZvuci[3].zaustaviOstaleZvuke = true;
		kz.PustiZvukInterface(3);
		Assert.True(Zvuk(3).isPlaying);
		Assert.False(Zvuk(1).isPlaying || Zvuk(2).isPlaying);
		Assert.True(Zvuk(140).isPlaying);

		// 44100 samples a second times 3 makes a three-second clip, so the loop never ends on its
		// own during these runs.
		Zvuk(4).clip = AudioClip.Create("petlja", 44100 * 3, 1, 44100, false);
		Zvuk(4).loop = true;
		kz.PustiLoop(4);
		kz.FadeOutZvuk(4);
		Engine.Run(0.5f);
		// Half a second into the fade, the volume sits between 0.4 and 0.6. Restarting the loop
		// cancels the fade and sets the volume back to 1. A full fade stops the sound and leaves
		// its volume at 1 for the next play.
		Assert.InRange(Zvuk(4).volume, 0.4f, 0.6f);
		kz.PustiLoop(4);
		Engine.Run(1f);
		Assert.True(Zvuk(4).isPlaying);
		Assert.Equal(1f, Zvuk(4).volume);
		kz.FadeOutZvuk(4);
		Engine.Run(1.1f);
		Assert.False(Zvuk(4).isPlaying);
		Assert.Equal(1f, Zvuk(4).volume);
	}

	[Fact]
	public void Pravilo_NoviRateTekstPoProdavniciIOkVodiNaProdavnicu()
	{
		Glavna();
		new GameObject("Komunikacija").AddComponent<Komunikacija>();
		NoviRateDijalog nr = g.dijalozi[7].GetComponent<NoviRateDijalog>();
		// For each store type, the rate dialog picks its own prompt and button text and shows
		// version B instead of version A.
		foreach (var (prodavnica, tekst, natpis) in new[] {
			(Konstante.TipStora.Amazon, "Please rate us!", "Rate us on Amazon"),
			(Konstante.TipStora.Windows, "Rate us in the Store!", "Rate us in the Windows Store") })
		{
			Konstante.tipStora = prodavnica;
			g.kontrolaDijaloga.PrikaziDijalog(7);
			Assert.Contains(tekst, nr.textIgre.text);
			Assert.Equal(natpis, nr.textIgre2.text);
			Assert.True(nr.verzijaB.activeSelf && !nr.verzijaA.activeSelf);
		}
		Engine.Frame();
		Tap("OkDugme");
		Assert.False(g.dijalozi[7].activeSelf);
		Assert.True(Pozvan("RateUS"));
	}

	[Fact]
	public void Pravilo_FacebookSkrolBlokiraDodire()
	{
		Glavna();
		FacebookEkran fe = g.protok.faceEkran;
		g.protok.UpaliFacebookEkran();
		fe.AktivanSlajder(true);
		// While the slider is active, arrow taps do nothing. A tap right after releasing it still
		// does nothing, and only after 0.1 more seconds does a tap scroll to 100.
		Tap("StrelicaFriendsDoleDugme");
		fe.AktivanSlajder(false);
		Tap("StrelicaFriendsDoleDugme");
		Assert.Equal(0f, fe.scroll.content.anchoredPosition.y);
		Engine.Run(0.1f);
		Tap("StrelicaFriendsDoleDugme");
		Assert.Equal(100f, fe.scroll.content.anchoredPosition.y);
	}

	[Fact]
	public void Pravilo_TrakaSobaIKesicaIliProdavnica()
	{
		Glavna();
		Transform traka = GameObject.Find("DugmiciSoba").transform;
		// Room buttons must be spread evenly from 0.57 in from the left screen edge to the
		// mirrored x on the right. For example, levo = -3 with 7 buttons gives a step of 1 and
		// positions -3 through 3.
		float levo = g.hudKamera.ScreenToWorldPoint(Vector3.zero).x + 0.57f;
		float korak = (-2 * levo) / (traka.childCount - 1);
		for (int i = 0; i < traka.childCount; i++)
			Assert.Equal(levo + i * korak, traka.GetChild(i).position.x, 3);
		GameObject Istaknuto(string dugme) => traka.Find(dugme + "/Aktivno").gameObject;
		Assert.True(Istaknuto("DnevnaSobaDugme").activeSelf);
		Tap("KuhinjaSobaDugme");
		Assert.False(Istaknuto("DnevnaSobaDugme").activeSelf);

		MainPageInterface mp = g.sobeHUD[0].GetComponentInChildren<MainPageInterface>(true);
		MainPageInterface.nemaStikere = true;
		PlayerPrefs.SetInt("NeotvoreniStikeri", 0);
		g.protok.UpaliSobuDnevnu();
		// No stickers and no unopened packs make the shop button blink. Having stickers with 3
		// unopened packs makes neither button blink.
		Assert.True(mp.otvoriShop.GetBool("treperiDugme"));
		Assert.False(mp.otvoriKesicu.GetBool("treperiDugme"));
		MainPageInterface.nemaStikere = false;
		PlayerPrefs.SetInt("NeotvoreniStikeri", 3);
		mp.ProveriDugmice();
		Assert.False(mp.otvoriShop.GetBool("treperiDugme") || mp.otvoriKesicu.GetBool("treperiDugme"));
	}

	[Fact]
	public void Tocak_OkrecePlacenoPaNaSpinAgainVideoIVracaUSobu()
	{
		Kuca();
		GameObject kom = GameObject.Find("Komunikacija");
		tocakSrece tocak = g.ekrani[13].GetComponent<tocakSrece>();
		// The spin_button video reply comes before the first spin.
		kom.SendMessage("OdgledaoVideoReklame", "dugme_spin");
		for (int okret = 0; okret < 2; okret++)
		{
			// Coins and diamonds are summed because the prize may go to either.
			int pre = Konstante.brojKoina + Konstante.brojDijamanata;
			Tap("SpinDugme");
			if (okret == 1)
			{
				// The second spin gives no reward by itself within four seconds; it asks for a
				// video for tocakSrece, and the reward appears only after the video reply.
				Engine.Run(4f);
				Assert.False(g.dijalozi[4].activeSelf);
				Assert.True(Pitan("PustiVideoReklame", "tocakSrece"));
				kom.SendMessage("OdgledaoVideoReklame", "x");
			}
			Assert.True(Cekaj(() => g.dijalozi[4].activeSelf, 4));
			// The wheel has 8 slices of 45 degrees. For example, z = 135 gives index 3, and z =
			// 359 rounds to 8, which wraps to 0.
			int dobitak = tocak.nagrade[Mathf.RoundToInt(tocak.tocak.localEulerAngles.z / 45f) % 8];
			Assert.Equal("+" + dobitak, g.rewardText.text);
			Assert.Equal(pre + dobitak, Konstante.brojKoina + Konstante.brojDijamanata);
			Nazad();
			Assert.False(g.dijalozi[4].activeSelf);
			Assert.True(g.ekrani[13].activeSelf);
		}
		Nazad();
		Assert.True(Soba(0));
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Misije_EkranNavodiMisijeSaNapretkomIVracaUSobu()
	{
		Kuca();
		Tap("KuhinjaSobaDugme");
		// Two pictures in the kitchen count once, so the every-room mission reads 1/4 and stays
		// unmet.
		Tap("ScreenshotDugme");
		Tap("ScreenshotDugme");
		Tap("DnevnaSobaDugme");
		Tap("MisijeDugme");
		MisijeGlavnaKontrola.RedMisije[] redovi = g.misije.redovi;
		Assert.Equal("Go through the tutorial", redovi[0].tekst.text);
		Assert.True(redovi[0].ispunjena.activeSelf);
		Assert.Equal("Take a picture of your pet in every room", redovi[7].tekst.text);
		Assert.Equal("1/4", redovi[7].napredak.text);
		Assert.False(redovi[7].ispunjena.activeSelf);
		Tap("xDugme");
		Assert.True(Soba(0));
		Tap("MisijeNotifikacija");
		Assert.True(g.ekrani[14].activeSelf);
		Nazad();
		Assert.True(Soba(0));
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void MiniIgre_AplikacijaSeOtvaraIliVodiUProdavnicu()
	{
		Kuca();
		Tap("MiniGamesDugme");
		// If the launch intent is found, the app is started on the phone. With a null intent, the
		// second game opens its store page instead.
		Tap("Igra1");
		Assert.True(Pitan("getLaunchIntentForPackage", "com.emmathegardener.flowergardengames"));
		Assert.True(Pozvan("startActivity"));
		Engine.NativeReplies["getLaunchIntentForPackage"] = null;
		Tap("Igra2");
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.myvirtualpetgames.mytalkingdog2" }, Engine.OpenedUrls);
		Tap("xDugme");
		Assert.True(Soba(0));
		Tap("MiniGamesDugme");
		Nazad();
		Assert.True(Soba(0));
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Dijalozi_BezSkripteZatvarajuXINazadBezIzlaza()
	{
		Kuca();
		// These dialogs close through their own x button and through Escape, and neither path
		// opens the quit prompt.
		foreach (int broj in new[] { 0, 1, 4, 10, 11, 13, 14, 16, 21, 24, 25, 26, 32 })
		{
			g.kontrolaDijaloga.PrikaziDijalog(broj);
			Assert.True(Konstante.dialogActive);
			Tapni(g.dijalozi[broj].transform.Find("xDugme").gameObject, g.hudKamera);
			Assert.False(g.dijalozi[broj].activeSelf || Konstante.dialogActive);
			g.kontrolaDijaloga.PrikaziDijalog(broj);
			Nazad();
			Assert.False(g.dijalozi[broj].activeSelf || g.dijalozi[12].activeSelf);
		}
		g.protok.DijalogZaInstallGame(KontrolaProtokaKrozEkrane.InstallGame.Espion);
		// The install button asks the phone for the package and closes dialog 13.
		Tap("InstallDugme2");
		Assert.True(Pitan("getLaunchIntentForPackage", "com.igra.avantura"));
		Assert.False(g.dijalozi[13].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}
}
