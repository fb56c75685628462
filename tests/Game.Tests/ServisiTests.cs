/*
 * Drives the game through scene 0 and the main scene, sends the phone's replies with SendMessage
 * on the Komunikacija object, and checks what the game asked of the phone through
 * Engine.NativeCalls. It also checks the rewards written to Konstante and PlayerPrefs and the
 * dialogs and screens in g.dijalozi and g.ekrani. Native ads are injected by raising the loaded
 * event on AdLoader fields read by reflection, and codes and vouchers are written into the
 * database root before the scene starts. Within each test the phone's reply is sent after the
 * request it answers, because a reward goes to the last video request made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Firebase.Database;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Ads, purchases, codes, saves, the Connect end screen and sister apps through the stand-ins of the
/// phone (its replies are messages to "Komunikacija"), the ad network, billing (unpaid) and the database.
/// </summary>
public class ServisiTests : Osnova
{
	static GameObject Kom => GameObject.Find("Komunikacija");
	/// <summary>
	/// A missing argument is sent as "x", so every reply carries a non-null string.
	/// </summary>
	static void Telefon(string metoda, object arg = null) => Kom.SendMessage(metoda, arg ?? "x");
	/// <summary>
	/// Counts requests by method name only, so the ad-interval checks can compare counts taken
	/// before and after a run.
	/// </summary>
	static int Pozivi(string metoda) => Engine.NativeCalls.Count(c => c.Method == metoda);
	static DatabaseReference Baza => FirebaseDatabase.DefaultInstance.RootReference;
	/// <summary>
	/// Waits on the read through Result before returning the snapshot.
	/// </summary>
	static DataSnapshot Snimak(string put) => Baza.Child(put).GetValueAsync().Result;

	/// <summary>Scene 0's bridge to the phone started, then the main house.</summary>
	void KucaSaTelefonom()
	{
		// Scene 0 runs one frame so its phone bridge exists, then scene 2 is loaded directly,
		// skipping the intro flow that Kuca goes through; 0.2 s lets the main scene finish
		// starting.
		Engine.StartScene(0);
		Engine.Frame();
		Engine.StartScene(2);
		Engine.Run(0.2f);
		g = Sceni.Glavna;
	}

	void Tap(GameObject o) => Tapni(o, g.hudKamera);

	/// <summary>
	/// Reads a private AdLoader field of the Komunikacija component by its name; if no field has
	/// that name, GetField returns null and the GetValue call throws.
	/// </summary>
	static AdLoader Loader(string polje) => (AdLoader)typeof(Komunikacija).GetField(polje, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Kom.GetComponent<Komunikacija>());

	/// <summary>
	/// Builds an ad with fixed texts and a 64x64 icon; the image list is empty unless a picture is
	/// passed, so picture sizing is only tested where a picture is given.
	/// </summary>
	static UnifiedNativeAd Oglas(Texture2D slika = null) => new UnifiedNativeAd
	{
		HeadlineText = "Farma", BodyText = "Uzgajaj povrce", CallToActionText = "Instaliraj", IconTexture = new Texture2D(64, 64),
		ImageTextures = slika == null ? new List<Texture2D>() : new List<Texture2D> { slika }
	};

	[Fact]
	public void InterstitialTelefonPitaNajviseJednomU30s()
	{
		KucaSaTelefonom();
		Telefon("Reklame", "Kuhinja");
		Assert.True(Pitan("ChartboostReklame", "Kuhinja"));
		// No native interstitial ready: the phone shows its own for the same place.
		Telefon("ReklamePosleChartBoosta");
		Assert.True(Pitan("Reklame", "Kuhinja"));
		Assert.False(Kom.GetComponent<Komunikacija>().nativeInterstitialObject.activeSelf);

		// Reporting a shown interstitial starts a 30 s gap: 29 s later a request asks the phone
		// for nothing, and 1.5 s more (30.5 s in total) lets the next request through.
		Telefon("PrikazaoInterstitialReklamu");
		int n = Pozivi("ChartboostReklame");
		Engine.Run(29, 0.25f);
		Telefon("Reklame", "Kuhinja");
		Assert.Equal(n, Pozivi("ChartboostReklame"));
		Engine.Run(1.5f, 0.25f);
		Telefon("Reklame", "Kuhinja");
		Assert.Equal(n + 1, Pozivi("ChartboostReklame"));

		// With ads blocked, even a request made after the gap has passed asks for nothing.
		PlayerPrefs.SetString("BlokirajReklame", "da");
		Engine.Run(31, 0.25f);
		Telefon("Reklame", "Kuhinja");
		Assert.Equal(n + 1, Pozivi("ChartboostReklame"));
	}

	[Fact]
	public void NativeInterstitialZaustavljaVremeIKlikoveDoZatvaranja()
	{
		KucaSaTelefonom();
		Loader("adLoaderNativeInterstitialDialog").RaiseLoaded(Oglas(new Texture2D(1200, 400)));
		Engine.Frame();
		Telefon("Reklame", "Dnevna");
		Telefon("ReklamePosleChartBoosta");
		NativeInterstitialController n = Kom.GetComponentInChildren<NativeInterstitialController>();
		Assert.True(n.dijalozi[0].activeSelf);
		Assert.Equal("Farma", n.titleTXT.text);
		Assert.Equal("Uzgajaj povrce", n.descriptionTXT.text);
		Assert.Equal("Instaliraj", n.callToActionTXT.text);
		// The 1200x400 picture (ratio 3) is wider than its 923x512 frame: full width, height by the ratio.
		Assert.Equal(new Vector2(923, 307), n.slikaBigNative.rectTransform.sizeDelta);
		// While the ad is up, game time and sound are set to zero; the tap that follows checks
		// that the HUD ignores input in this state.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);

		Tap("MiniGamesDugme");
		Assert.False(g.ekrani[4].activeSelf);
		Tapni(n.closeDugme, n.HudCamera);
		Assert.False(n.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		// After the close, time and sound are back at 1, and a short run lets the HUD take taps
		// again.
		Engine.Run(0.3f);
		Tap("MiniGamesDugme");
		Assert.True(g.ekrani[4].activeSelf);
	}

	[Fact]
	public void NativeBubblePokazujeOglasPrijavljujeKlikIZatvaraSe()
	{
		PlayerPrefs.SetInt("EnergijaSpavanje", 5);
		KucaSaTelefonom();
		UnifiedNativeAd oglas = Oglas();
		Loader("adLoaderBubble").RaiseLoaded(oglas);
		Engine.Frame();
		Assert.True(Konstante.imaNativeAd);

		GameObject b = g.bubbles.bubbles[11];
		PodesiBubbleZaNativeAd n = b.GetComponent<PodesiBubbleZaNativeAd>();
		// Showing bubble 11 fills its texts from the ad and registers the button and title objects
		// with the ad under the keys checked below.
		g.protok.UpaliBubble(11);
		Assert.Equal("Farma", n.titleTXT.text);
		Assert.Equal("Instaliraj", n.callToActionTXT.text);
		Assert.Same(n.ctaButton, oglas.Registered["CallToAction"]);
		Assert.Same(n.titleTXT.gameObject, oglas.Registered["Headline"]);
		Assert.True(Pitan("LogujFirebase", "nt_all_imp"));
		Tap(b.transform.Find("closeBubbleDugme").gameObject);
		Assert.False(b.activeSelf);

		g.protok.UpaliBubble(11);
		Tap(n.ctaButton);
		Assert.True(Pitan("LogujFirebase", "nt_all_cl"));
		Engine.Run(0.4f);
		Assert.False(b.activeSelf);

		// Asleep in the bedroom: the next ad's bubble comes and stays, with one impression, until it is closed.
		Loader("adLoaderBubble").RaiseLoaded(Oglas());
		Engine.Frame();
		Tapni("SpavacaSobaDugme", g.hudKamera);
		Tapni("LampaCol");
		Assert.True(Konstante.spavaAvatar);
		// Impressions are counted across all native calls, so the run below can show that exactly
		// one more was logged.
		int prikaza = Engine.NativeCalls.Count(c => c.Args.Contains("nt_all_imp"));
		Engine.Run(20f);
		Assert.True(g.bubbles.bubblesZaSpavacu[4].activeSelf);
		Assert.Equal(prikaza + 1, Engine.NativeCalls.Count(c => c.Args.Contains("nt_all_imp")));
	}

	[Fact]
	public void VideoDugmeVodiKrozDijalogDoTockaINagradePoMestu()
	{
		KucaSaTelefonom();
		GameObject spin = g.zajednickoZaSobe.transform.Find("NoveVideoReklame/SpinTheWheelDugme").gameObject;
		// The spin button stays hidden until the phone reports that a video is available.
		Assert.False(spin.activeSelf);
		Telefon("ProverioVideoReklame", "ima");
		Assert.True(Cekaj(() => spin.activeSelf, 3));
		Tap(spin);
		Engine.Run(0.2f);
		Assert.True(Pozvan("ProveriIronsourceVideo"));
		// The reply "admob" makes the game show dialog 38 before playing; OK then asks the phone
		// to play with the place name dugme_spin.
		Telefon("TipVideoReklameJe", "admob");
		Assert.True(g.dijalozi[38].activeSelf);
		Tap("OKDugme");
		Assert.False(g.dijalozi[38].activeSelf);
		Assert.True(Pitan("PustiVideoReklame", "dugme_spin"));
		Telefon("OdgledaoVideoReklame");
		Assert.True(g.ekrani[13].activeSelf);

		// Food: a video food in the fridge is given on the reply.
		FrizideriSvi f = g.ekrani[9].GetComponent<FrizideriSvi>();
		// The fridge opens at its first screen, so food 3 of the first shop is the video food
		// tapped; nothing is given until the watched reply arrives.
		f.PodesiPrviEkran(0);
		g.protok.UpaliFrizider();
		Tap(f.prodavnice[0].hrane[3].dugme.gameObject);
		Assert.Equal(0, PlayerPrefs.GetInt("BrojHraneHranaDrinks3"));
		Telefon("OdgledaoVideoReklame");
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks3"));

		// Skip sleep: the sleep meter is filled and the timer dialog closes.
		g.protok.UpaliSobuSpavacu();
		g.protok.UpaliSleepTajmerDijalogNormal();
		Tap("VideoDugme");
		Telefon("OdgledaoVideoReklame");
		Assert.Equal(100, PlayerPrefs.GetInt("EnergijaSpavanje"));
		Assert.False(g.dijalozi[5].activeSelf);

		// Double reward: the level's coins are paid again, the video button goes.
		g.protok.UpaliSobuDnevnu();
		// On the reply the level's coins are paid a second time and the button is gone, so Find
		// returns null and the assert on it is false.
		g.protok.UpaliLevelUp();
		int koini = Konstante.brojKoina;
		Tap("LevelUpVideoDugme");
		Telefon("OdgledaoVideoReklame");
		Assert.True(Konstante.brojKoina > koini);
		Assert.True(g.dijalozi[32].activeSelf);
		Assert.False(GameObject.Find("LevelUpVideoDugme"));
		Tap("LevelUpZatvoriDugme");
		Tap("OKDugme");

		// Dress-up: the video fur is given and worn.
		g.protok.UpaliDressUpSobu();
		Tap("DuggmeKategorijeKrzna");
		// Steps right at most six times until the element name reads Krzno2, so the loop ends even
		// if that fur is never reached.
		for (int i = 0; i < 6 && g.sobeHUD[10].GetComponent<DressUpSoba>().ElementName.text != "Krzno2"; i++) Tap("StrelicaDesno");
		Tap("SelectButtons");
		Assert.True(Pitan("PustiVideoReklame", "dressup"));
		Telefon("OdgledaoVideoReklame");
		// characterActive1 holding 2 is the sign that the video fur is worn.
		Assert.Equal(2, PlayerPrefs.GetInt("characterActive1"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PaketDajeSamoOdgovorNaplate()
	{
		KucaSaTelefonom();
		int koini = Konstante.brojKoina, dijamanti = Konstante.brojDijamanata;
		Tap("FreeShopDugme");
		Assert.True(g.ekrani[6].activeSelf);
		Tap("PaketDijamanti1");
		Assert.True(Pitan("KupiConsumableInApp", "PaketDijamanti1"));
		// A second of running without a billing reply gives nothing: the diamonds, reward dialog 4
		// and the ad block all stay as they were.
		Engine.Run(1);
		Assert.Equal(dijamanti, Konstante.brojDijamanata);
		Assert.False(g.dijalozi[4].activeSelf);
		Assert.False(PlayerPrefs.HasKey("BlokirajReklame"));

		// The KupioInApp reply pays 100 diamonds into both Konstante and PlayerPrefs, opens reward
		// dialog 4 and also sets BlokirajReklame.
		Telefon("KupioInApp", "PaketDijamanti1");
		Assert.Equal(dijamanti + 100, Konstante.brojDijamanata);
		Assert.Equal(dijamanti + 100, PlayerPrefs.GetInt("brojDijamanata"));
		Assert.True(g.dijalozi[4].activeSelf);
		Assert.Equal("+100", g.rewardText.text);
		Assert.True(PlayerPrefs.HasKey("BlokirajReklame"));
		// X on the reward dialog leaves the shop open; back leaves the shop.
		Tapni(g.dijalozi[4].transform.Find("xDugme").gameObject, g.hudKamera);
		Assert.False(g.dijalozi[4].activeSelf);
		Assert.True(g.ekrani[6].activeSelf);
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.False(g.ekrani[6].activeSelf);
		Assert.True(g.sobeHUD[0].activeSelf);
		// A reply that arrives with the shop closed still pays, here 2000 coins for PaketKoini1.
		Telefon("KupioInApp", "PaketKoini1");
		Assert.Equal(koini + 2000, Konstante.brojKoina);
		Assert.Equal("+2000", g.rewardText.text);
	}

	[Fact]
	public void SvakiUspesanShareDajeNagradu()
	{
		KucaSaTelefonom();
		int koini = Konstante.brojKoina;
		string[] odgovori = { "UspesanFacebookShareShop", "UspesanTwitterShareShop", "UspesanInstaShareShop", "UspesanDefaultShareShop", "UspesanGoogleInvite" };
		// Each of the five replies adds 50 coins to the running total, so after reply i the total
		// is koini + 50*(i+1); the third reply, for example, brings it to koini + 150. The share
		// offer is opened again before each reply, and 0.6 s lets the reward dialog appear.
		for (int i = 0; i < odgovori.Length; i++)
		{
			g.protok.UpaliSharePonude();
			Telefon(odgovori[i]);
			Engine.Run(0.6f);
			Assert.Equal(koini + 50 * (i + 1), Konstante.brojKoina);
			Assert.True(g.dijalozi[4].activeSelf);
			Assert.Equal("+50", g.rewardText.text);
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SifraPrijateljaOtvaraKovcegJednomISamoSatVremena()
	{
		// The database is emptied first, so exactly one code is found under SifreKovceg.
		Baza.RemoveValueAsync();
		KucaSaTelefonom();
		g.protok.UpaliShopZaCoins();
		ShopZaCoinsEkran shop = g.ekrani[6].GetComponent<ShopZaCoinsEkran>();
		Telefon("GetMyCode");
		Engine.Run(0.2f);
		string kod = shop.mojaSifraText.text;
		// Six digits, with no leading zero.
		Assert.Matches("^[1-9][0-9]{5}$", kod);
		var sifra = (Dictionary<string, object>)Snimak("SifreKovceg").Children.Single().Value;
		Assert.Equal(kod, sifra["sifra"]);
		// The creation time is stored in Unix milliseconds and must fall within the last minute.
		Assert.InRange((long)sifra["utcCreatedUnix"], DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeMilliseconds(), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

		Telefon("CheckCode", "000000");
		Engine.Run(0.2f);
		Assert.True(shop.neispravnaSifra.activeSelf);
		Telefon("CheckCode", kod);
		Engine.Run(0.2f);
		Assert.True(shop.kovcegOtvoren.activeSelf);
		Assert.False(shop.neispravnaSifra.activeSelf);
		Assert.True(PlayerPrefs.HasKey("kovceg1kupljen"));
		Assert.Equal(1, PlayerPrefs.GetInt("characterKupljen2_3"));
		// A code that has been used is removed from the database.
		Assert.False(Snimak("SifreKovceg").Exists);

		// A code created 61 minutes ago is past the one-hour limit: it is refused and still
		// removed.
		Baza.Child("SifreKovceg/stara").SetValueAsync(new Dictionary<string, object> { { "sifra", "123456" }, { "utcCreatedUnix", DateTimeOffset.UtcNow.AddMinutes(-61).ToUnixTimeMilliseconds() } });
		Telefon("CheckCode", "123456");
		Engine.Run(0.2f);
		Assert.True(shop.neispravnaSifra.activeSelf);
		Assert.False(PlayerPrefs.HasKey("kovceg2kupljen"));
		Assert.False(Snimak("SifreKovceg").Exists);
	}

	[Fact]
	public void VaucerIzBazeDajeNagraduJednom()
	{
		Baza.RemoveValueAsync();
		// Codes and reward types are parallel arrays, so BBB222 pairs with dijamanti1, which the
		// asserts below expect to pay 100 diamonds and no coins.
		Baza.Child("kuponi").SetRawJsonValueAsync("{\"listaKodova\":[\"AAA111\",\"BBB222\",\"CCC333\"],\"tipKoda\":[\"koini1\",\"dijamanti1\",\"koini2\"]}");
		KucaSaTelefonom();
		int koini = Konstante.brojKoina, dijamanti = Konstante.brojDijamanata;
		g.protok.UpaliPromoCodesDijalog();
		vaucerDijalog v = g.dijalozi[19].GetComponent<vaucerDijalog>();
		v.unosKoda.text = "BBB222";
		Tap("OKDugme");
		Engine.Run(0.2f);
		Assert.True(v.stanjeDobitak.activeSelf);
		Assert.Equal("+100", v.dobitakDijamantiText.text);
		Assert.Equal(dijamanti + 100, Konstante.brojDijamanata);
		Assert.Equal(koini, Konstante.brojKoina);
		// The spent code is taken out of the list while the other codes stay.
		Assert.DoesNotContain("BBB222", Snimak("kuponi").GetRawJsonValue());
		Assert.Contains("CCC333", Snimak("kuponi").GetRawJsonValue());

		// The same code entered again is no longer in the database, so nothing more is paid.
		v.unosKoda.text = "BBB222";
		Tap("OKDugme");
		Engine.Run(0.2f);
		Assert.True(v.stanjeKodNijeUBazi.activeSelf);
		Assert.False(v.stanjeDobitak.activeSelf);
		Assert.Equal(dijamanti + 100, Konstante.brojDijamanata);
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.False(g.dijalozi[19].activeSelf);
	}

	/// <summary>
	/// A slot's JSON stores int prefs as parallel key and value lists; -1 means the slot has no
	/// brojKoina entry.
	/// </summary>
	static int Koini(int slot)
	{
		var igra = JsonUtility.FromJson<SaveLoadControll.SnimljenaIgra>(File.ReadAllText(SaveLoadControll.PutanjaSlota(slot)));
		int i = igra.intKljucevi.IndexOf("brojKoina");
		return i < 0 ? -1 : igra.intVrednosti[i];
	}

	[Fact]
	public void AutosaveSlotoviPrepisivanjeIOblak()
	{
		KucaSaTelefonom();
		// Slot 1 is written at start without a coin entry, and after 5 s of running
		// brojSacuvanihProgresa reads 1.
		Assert.True(File.Exists(SaveLoadControll.PutanjaSlota(1)));
		Assert.Equal(-1, Koini(1));
		Engine.Run(5, 0.25f);
		Assert.Equal(1, PlayerPrefs.GetInt("brojSacuvanihProgresa"));
		// The phone brought a save back from the cloud.
		File.Copy(SaveLoadControll.PutanjaSlota(1), SaveLoadControll.PutanjaSlota(2));
		Telefon("SnimljeniSuFajloviSaClauda");
		Assert.Equal(2, PlayerPrefs.GetInt("brojSacuvanihProgresa"));

		g.protok.UpaliSaveGameEkran();
		SaveGameEkran s = g.dijalozi[28].GetComponent<SaveGameEkran>();
		// Only slots whose files exist are shown: two of the four.
		Assert.Equal(new[] { true, true, false, false }, s.slotovi.Select(o => o.activeSelf));
		Tap("NoviSaveDugme");
		Assert.Equal(3, PlayerPrefs.GetInt("brojSacuvanihProgresa"));
		Assert.True(s.slotovi[2].activeSelf);

		// Overwriting slot 1 after earning coins asks for confirmation in dialog 22; Yes writes
		// the current coins into slot 1 only and adds no slot.
		g.coins.PovecajBrojKoina(500);
		Tap("Slot1");
		Assert.True(g.dijalozi[22].activeSelf);
		Tap("YesDugme");
		Assert.True(g.dijalozi[28].activeSelf);
		Assert.Equal(Konstante.brojKoina, Koini(1));
		Assert.Equal(-1, Koini(2));
		Assert.Equal(3, PlayerPrefs.GetInt("brojSacuvanihProgresa"));

		// Each cloud reply opens its own dialog, and an error also closes success dialog 26.
		Telefon("UspesnoSnimljenoNaClaud");
		Assert.True(g.dijalozi[26].activeSelf);
		Telefon("GreskaUSnimanju");
		Assert.True(g.dijalozi[24].activeSelf);
		Assert.False(g.dijalozi[26].activeSelf);
		Telefon("NijeDostupanClaud");
		Assert.True(g.dijalozi[25].activeSelf);
	}

	[Fact]
	public void KrajConnectaRezultatRekordTablaRestartIIzlaz()
	{
		// A later run (as Kuca): the way home leads to the house.
		PlayerPrefs.SetString("OdgledaoIntroIGodine", "aaa");
		// Scene 0 runs one frame before scene 4, so its bridge and the intro flag are in place for
		// the way home.
		Engine.StartScene(0);
		Engine.Frame();
		// The stored record of 40 is below the score of 55, so the end screen shows and stores 55
		// and publishes it to leaderboard 0.
		PlayerPrefs.SetInt("ConnectHighScore", 40);
		Engine.StartScene(4);
		Engine.Frame();
		LevelManager.THIS.CoinsWon = 12;
		LevelManager.GlobalScore = 55;
		KrajIgriceConnect k = Sceni.KrajConnect;
		k.gameObject.SetActive(true);
		Engine.Frame();
		Assert.Equal("12", k.brojKoina.text);
		Assert.Equal("55", k.score.text);
		Assert.Equal("55", k.highScore.text);
		Assert.Equal(55, PlayerPrefs.GetInt("ConnectHighScore"));
		Assert.Contains(Engine.NativeCalls, c => c.Method == "PublishScore" && c.Args.SequenceEqual(new object[] { 0, 55 }));

		Tapni("LeaderboardDugme");
		Assert.Contains(Engine.NativeCalls, c => c.Method == "ShowLeaderBoard" && c.Args.SequenceEqual(new object[] { 0 }));
		Tapni("DoubleCoinsDugme");
		Assert.True(Pitan("KupiConsumableInApp", "DoubleCoins"));
		// Restart asks for an interstitial at Juicy_Splash and reloads scene 4, so the end screen
		// object is a new one.
		Tapni("RestartDugme");
		Assert.True(Pitan("ChartboostReklame", "Juicy_Splash"));
		Assert.NotSame(k, Sceni.KrajConnect);
		Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);

		// A lower score keeps the record.
		LevelManager.GlobalScore = 30;
		Sceni.KrajConnect.gameObject.SetActive(true);
		Assert.Equal("55", Sceni.KrajConnect.highScore.text);
		Assert.Equal(55, PlayerPrefs.GetInt("ConnectHighScore"));

		// Quit, and on a later round the back key, go home to the house through the in-between scene.
		Telefon("PrikazaoInterstitialReklamu");
		// The shown-interstitial reply followed by 31 s of running clears the 30 s gap, so Quit's
		// ad request reaches the phone.
		Engine.Run(31, 0.25f);
		int n = Pozivi("ChartboostReklame");
		Tapni("QuitDugme");
		Assert.Equal(n + 1, Pozivi("ChartboostReklame"));
		// Quit passes through scene 1 before reaching the house in scene 2.
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 1));
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2));
		Engine.StartScene(4);
		Engine.Frame();
		Sceni.KrajConnect.gameObject.SetActive(true);
		// Back on the end screen takes the same way home.
		Engine.Key(KeyCode.Escape);
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2));
	}

	[Fact]
	public void SestrinskeIgreIDijaloziZaOtkljucavanje()
	{
		KucaSaTelefonom();
		g.protok.UpaliSobuKuhinju();
		g.protok.UpaliBubble(7);
		Tap("emmaDugme");
		// With the app installed, its launch intent is found and started and no store page opens.
		Assert.True(Pitan("getLaunchIntentForPackage", "com.mycatemma.virtualpet"));
		Assert.True(Pozvan("startActivity"));
		Assert.Empty(Engine.OpenedUrls);

		// With no launch intent returned, the app's store page opens instead.
		Engine.NativeReplies["getLaunchIntentForPackage"] = null;
		g.protok.UpaliBubble(7);
		Tap("emmaDugme");
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.mycatemma.virtualpet" }, Engine.OpenedUrls);

		g.protok.UpaliMiniGames();
		// The reply sve turns on the download marker of every game on the mini games screen.
		Telefon("VracaNakonProvere", "sve");
		Assert.All(g.ekrani[4].GetComponent<MiniGamesScreenController>().preuzmiOznake, o => Assert.True(o.activeSelf));

		// The wardrobe's install-game and game-stone glasses open their dialogs, which close.
		Tap("xDugme");
		Tap("DnevnaSobaDugme");
		Tap("DressUpDugme");
		Tap("DuggmeKategorijeNaocare");
		// Each step right moves to the next glasses: the first two need an installed game and show
		// InstallDugme1 and then InstallDugme2, and the third needs sticker album page 4.
		Tap("StrelicaDesno");
		Tap("SelectButtons");
		Assert.True(g.dijalozi[13].activeSelf);
		Assert.Equal("Install our quiz game to unlock this item!", g.protok.textIgre.text);
		Assert.Equal("InstallDugme1", g.protok.dugmeZaInstallGame.name);
		Tap("xDugme");
		Assert.False(g.dijalozi[13].activeSelf);
		Tap("StrelicaDesno");
		Tap("SelectButtons");
		Assert.Equal("InstallDugme2", g.protok.dugmeZaInstallGame.name);
		Tap("OKDugme");
		Assert.False(g.dijalozi[13].activeSelf);
		Tap("StrelicaDesno");
		Tap("SelectButtons");
		Assert.True(g.dijalozi[14].activeSelf);
		Assert.Equal("Fill page 4 of your sticker album to get this stone!", g.protok.textStikeri.text);
		Assert.Equal(4, DijalogZaGameStone.pageNum);
		Tap("xDugme");
		Assert.False(g.dijalozi[14].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void VideoKojiNijeOdgledanNeUzimaNagraduSledecem()
	{
		KucaSaTelefonom();
		// A food video closed before its end (no reply), then the spin video watched: the wheel opens.
		Telefon("PustiVideoReklame", "food");
		Telefon("PustiVideoReklame", "dugme_spin");
		Telefon("OdgledaoVideoReklame");
		Assert.True(g.ekrani[13].activeSelf);
	}

	[Fact]
	public void NativeOglasNazadZatvaraURealnomVremenuIOglasSeTrosi()
	{
		KucaSaTelefonom();
		Loader("adLoaderNativeInterstitialDialog").RaiseLoaded(Oglas(new Texture2D(600, 600)));
		Engine.Frame();
		Telefon("Reklame", "Dnevna");
		Telefon("ReklamePosleChartBoosta");
		NativeInterstitialController n = Kom.GetComponentInChildren<NativeInterstitialController>();
		// A square picture is narrower than the frame: full height, width by the ratio.
		Assert.Equal(new Vector2(512, 512), n.slikaBigNative.rectTransform.sizeDelta);

		// Back closes the ad only, after 0.3 s of real time while the game's time stands still.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Engine.Run(0.2f);
		Assert.True(n.gameObject.activeSelf);
		Engine.Run(0.15f);
		Assert.False(n.gameObject.activeSelf);
		Assert.False(g.dijalozi[12].activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// The shown ad is spent: 30 s later the place gets the phone's interstitial, and a new native ad is asked for.
		Engine.Run(31, 0.25f);
		Telefon("Reklame", "Dnevna");
		Telefon("ReklamePosleChartBoosta");
		// The native dialog stays closed and the phone is asked for its interstitial at Dnevna
		// instead.
		Assert.False(n.gameObject.activeSelf);
		Assert.True(Pitan("Reklame", "Dnevna"));
		Assert.Empty(Loader("adLoaderNativeInterstitialDialog").Requests.Skip(1));
	}

	[Fact]
	public void UcitavanjeSlotaVracaNovcanikIOdecuKrozMedjuScenu()
	{
		Kuca();
		bool Nosi(string ime) => g.ljubimac.transform.Find(ime).gameObject.activeSelf;
		// No slot left (the phone finds none): the load screen shows nothing to tap.
		File.Delete(SaveLoadControll.PutanjaSlota(1));
		Telefon("SnimljeniSuFajloviSaClauda");
		Tap("LevelDugme");
		Engine.Run(0.6f);
		Tap("SaveLoadButton");
		Assert.True(g.dijalozi[17].activeSelf);
		Tap("LoadDugme");
		LoadGameEkran l = g.dijalozi[29].GetComponent<LoadGameEkran>();
		Assert.True(l.gameObject.activeSelf);
		Assert.All(l.slotovi, o => Assert.False(o.activeSelf));
		// A tap on the screen's empty part reaches nothing under it (here the drawer's How-to-play).
		Tap(g.drawer.transform.Find("HowToPlayButton").gameObject);
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
		Tap("xDugme");
		Assert.False(l.gameObject.activeSelf);

		// Save into slot 1, then spend coins on a costume and wear it.
		Tap("SaveLoadButton");
		Tap("SaveDugme");
		Tap("NoviSaveDugme");
		Assert.Equal(1, PlayerPrefs.GetInt("brojSacuvanihProgresa"));
		Tap("xDugme");
		Tap("xButton");
		Engine.Run(0.6f);
		Tap("DressUpDugme");
		Tap("DuggmeKategorijeKostimi");
		Tap("SelectButtons");
		// The first costume takes 200 of the starting 1800 coins, which leaves 1600.
		Assert.Equal(1600, Konstante.brojKoina);
		Assert.True(Nosi("Kostim1"));
		Engine.Key(KeyCode.Escape);
		Engine.Run(0.2f);

		// Load slot 1: No returns to the list, Yes restarts the house through the in-between scene.
		Tap("LevelDugme");
		Engine.Run(0.6f);
		Tap("SaveLoadButton");
		Tap("LoadDugme");
		Assert.Equal(new[] { true, false, false, false }, l.slotovi.Select(o => o.activeSelf));
		// A slot that exists gets a description text.
		Assert.NotEqual("", l.opisiSlotova[0].text);
		Tap("Slot1");
		Assert.True(g.dijalozi[23].activeSelf);
		Tap("NoDugme");
		Assert.True(l.gameObject.activeSelf);
		Tap("Slot1");
		Tap("YesDugme");
		// Yes reloads through scene 1 into scene 2; because slot 1 was saved before the purchase,
		// the asserts expect its 1800 coins, the default outfit and no costume purchase record.
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 1));
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2 && Sceni.Glavna.sobeHUD[0].activeSelf));
		g = Sceni.Glavna;
		Engine.Run(0.1f);
		Assert.Equal(1800, Konstante.brojKoina);
		Assert.Equal("1800", g.coins.koiniText.text);
		Assert.False(Nosi("Kostim1"));
		Assert.True(Nosi("Outfit0"));
		Assert.False(PlayerPrefs.HasKey("characterKupljen2_1"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SaveEkranNudiNoviSlotDokImaMestaIPokazujeSamoPostojece()
	{
		KucaSaTelefonom();
		g.protok.UpaliSaveGameEkran();
		SaveGameEkran s = g.dijalozi[28].GetComponent<SaveGameEkran>();
		// Three taps add slots 2 to 4 to the one written at start, making four, and the new-save
		// button hides once all four slots exist.
		for (int i = 0; i < 3; i++) Tap("NoviSaveDugme");
		Assert.Equal(4, PlayerPrefs.GetInt("brojSacuvanihProgresa"));
		Assert.All(s.slotovi, o => Assert.True(o.activeSelf));
		Assert.False(s.noviSaveDugme.activeSelf);

		// With slot 3's file deleted, only that slot's entry is hidden when the screen is
		// reopened.
		File.Delete(SaveLoadControll.PutanjaSlota(3));
		g.protok.UpaliSaveGameEkran();
		Assert.Equal(new[] { true, true, false, true }, s.slotovi.Select(o => o.activeSelf));
	}

	[Fact]
	public void SifraPrijateljaOtvaraSamoJedanKovceg()
	{
		Baza.RemoveValueAsync();
		Baza.Child("SifreKovceg/k1").SetValueAsync(new Dictionary<string, object> { { "sifra", "654321" }, { "utcCreatedUnix", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() } });
		KucaSaTelefonom();
		g.protok.UpaliShopZaCoins();
		ShopZaCoinsEkran shop = g.ekrani[6].GetComponent<ShopZaCoinsEkran>();
		Telefon("CheckCode", "654321");
		Engine.Run(0.2f);
		Assert.True(PlayerPrefs.HasKey("kovceg1kupljen"));
		// The code was removed on its first use, so the second check fails and no second chest is
		// given.
		Telefon("CheckCode", "654321");
		Engine.Run(0.2f);
		Assert.True(shop.neispravnaSifra.activeSelf);
		Assert.False(PlayerPrefs.HasKey("kovceg2kupljen"));
	}
}
