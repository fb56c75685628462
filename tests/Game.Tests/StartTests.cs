/*
 * Drives boot scene 0 and the main house scene 2 through the Engine harness, then checks what they
 * write to PlayerPrefs, which native calls they make, and which scene or dialog ends up shown.
 * Each fact seeds PlayerPrefs before starting a scene, because boot and the house read those keys
 * on their first frame. Messages sent to the Komunikacija object deliver the phone's replies. Boot
 * facts start at scene 0, while GlavnaKuca enters scene 2 directly and skips boot.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Boot, entry loader and main house start: through the example's scene builders.</summary>
public class StartTests : Osnova
{
	static GameObject Kom => GameObject.Find("Komunikacija");
	static LoaderPreUlazneReklame Loader => UnityEngine.Object.FindObjectOfType<LoaderPreUlazneReklame>();

	/// <summary>
	/// Starts scene 2 directly, bypassing boot and the loader, and gives it one frame so the house
	/// can set up its rooms and dialogs from PlayerPrefs before the caller inspects Sceni.Glavna.
	/// </summary>
	static GlavnaScena GlavnaKuca()
	{
		Engine.StartScene(2);
		Engine.Frame();
		return Sceni.Glavna;
	}

	[Fact]
	public void PrvoPaljenjeUpisujePocetnoStanjeIPitaTelefon()
	{
		// With no keys seeded, the first frame of boot writes the starting values and asks the
		// phone which apps are installed.
		Engine.StartScene(0);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Sesija"));
		Assert.Equal(1, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("MuzikaOn"));
		Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Pozvan("ProveriInstaliraneAplikacije"));
		Assert.True(Pozvan("PokrenutUnityPreloader"));

		Kom.SendMessage("PodesiJezik", "Engleski");
		Kom.SendMessage("PodesiBalans", "a");
		Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));
		// The first balance reply seeds 1800 coins and 80 diamonds, whatever its argument.
		Assert.Equal(1800, PlayerPrefs.GetInt("brojKoina"));
		Assert.Equal(80, PlayerPrefs.GetInt("brojDijamanata"));

		// The phone's later replies change neither the balance nor the chosen language.
		PlayerPrefs.SetInt("brojKoina", 5);
		Kom.SendMessage("PodesiBalans", "a");
		Kom.SendMessage("PodesiJezik", "Srpski");
		Assert.Equal(5, PlayerPrefs.GetInt("brojKoina"));
		Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PovratnikuSesijaStajeNaCetiriIZvukOstajeUgasen()
	{
		// Any value under PrviPut marks a returning player, so boot keeps the seeded session,
		// level and muted sound instead of resetting them.
		PlayerPrefs.SetString("PrviPut", "sad");
		PlayerPrefs.SetInt("Sesija", 4);
		PlayerPrefs.SetInt("MuzikaOn", 0);
		PlayerPrefs.SetInt("TrenutniLevel", 7);
		Engine.StartScene(0);
		Engine.Frame();
		Assert.Equal(4, PlayerPrefs.GetInt("Sesija"));
		Assert.Equal(7, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Konstante.muzika);

		// The store's version from the phone: only a newer one than this build flags the update.
		Kom.SendMessage("TrenutnaVerzijaIgre", "1");
		Assert.False(Konstante.imaUpdate);
		Kom.SendMessage("TrenutnaVerzijaIgre", "2");
		Assert.True(Konstante.imaUpdate);
	}

	[Fact]
	public void BezReklameIntroKreceCimSeBarNapuniPrviPutNaScenu13()
	{
		Engine.StartScene(0);
		LoaderPreUlazneReklame loader = Loader;
		// Without an interstitial, the intro turns on about five seconds in, the Continue button
		// stays hidden, and the loader object switches itself off.
		Assert.True(Cekaj(() => loader.intro.activeSelf, 6f));
		Assert.InRange(Time.time, 4.9f, 5.2f);
		Assert.False(loader.ContinueButton.activeSelf);
		Assert.False(loader.gameObject.activeSelf);

		// With no OdgledaoIntroIGodine key, the intro leads to scene 13 and stores the key, so
		// later launches take a different path.
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 13));
		Assert.True(PlayerPrefs.HasKey("OdgledaoIntroIGodine"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SpremnaReklamaDajeContinueDugmeKojeTraziReklamuPaIntroNaGlavnuKucu()
	{
		// With the intro key already present, the same loader ends at the house, scene 2, instead
		// of scene 13.
		PlayerPrefs.SetString("OdgledaoIntroIGodine", "aaa");
		Engine.StartScene(0);
		Engine.Frame();
		Kom.SendMessage("UcitanInterstitial", "ok");
		LoaderPreUlazneReklame loader = Loader;
		Assert.True(Cekaj(() => GameObject.Find("ContinueDugme") != null, 6f));
		// One more second passes without the intro starting, so the loader waits for the tap and
		// no ad is requested until then.
		Engine.Run(1f);
		Assert.False(loader.intro.activeSelf);
		Assert.False(Pozvan("ChartboostReklame"));

		Tapni("ContinueDugme");
		Assert.Contains(Engine.NativeCalls, c => c.Method == "ChartboostReklame" && (string)c.Args[0] == "Ulaz");
		Assert.False(loader.ContinueButton.activeSelf);
		// The tap requests the entry ad, hides the button, and brings up the intro within 1.1
		// seconds.
		Assert.True(Cekaj(() => loader.intro.activeSelf, 1.1f));

		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2));
		Assert.Equal(2, MedjuScenaLoader.sceneForLoadMedjuscena);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void UspavanLjubimacSeVracaUSpavacuSobu()
	{
		// A pet left sleeping makes the house open in room 3 instead of room 0, with spavaAvatar
		// set.
		PlayerPrefs.SetString("OstavljenDaSpava", "da");
		PlayerPrefs.SetInt("EnergijaSpavanje", 10);
		GlavnaScena g = GlavnaKuca();
		Assert.Equal(3, Konstante.kojaSoba);
		Assert.True(g.sobe3D[3].activeSelf && g.sobeHUD[3].activeSelf);
		Assert.False(g.sobe3D[0].activeSelf);
		Assert.True(Konstante.spavaAvatar);
		Engine.Run(1f);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PosleSedamDanaNagrada200NovcicaIspredOcene()
	{
		PlayerPrefs.SetString("PrviPutSetujVreme", "sss");
		// Seven days and one minute since the last exit passes the reward threshold. Coins reach
		// 300, so the +200 lands on a starting balance of 100.
		PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.AddDays(-7).AddMinutes(-1).ToBinary().ToString());
		PlayerPrefs.SetInt("Sesija", 4);
		GlavnaScena g = GlavnaKuca();
		Assert.Equal(0, Konstante.kojaSoba);
		Assert.True(g.sobe3D[0].activeSelf);
		Assert.True(g.dijalozi[4].activeSelf);
		Assert.Equal("+200", g.rewardText.text);
		Assert.Equal(300, PlayerPrefs.GetInt("brojKoina"));
		Assert.Equal("300", g.coins.koiniText.text);
		// One popup at a time: the rate prompt waits.
		Assert.False(g.dijalozi[34].activeSelf);
		// Entering scene 2 directly leaves the seeded session at 4.
		Assert.Equal(4, PlayerPrefs.GetInt("Sesija"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void CetvrtaSesijaOtvaraOcenu()
	{
		PlayerPrefs.SetString("PrviPut", "sad");
		PlayerPrefs.SetString("OdgledaoIntroIGodine", "aaa");
		PlayerPrefs.SetInt("Sesija", 3);
		Engine.StartScene(0);
		// Starting from session 3 and going through boot and the intro, the session ends at 5 with
		// the rate dialog open and the reward dialog closed. Compare the returning-player fact,
		// where 4 stays 4.
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2 && Sceni.Glavna.sobe3D[0].activeSelf));
		Assert.True(Sceni.Glavna.dijalozi[34].activeSelf);
		Assert.False(Sceni.Glavna.dijalozi[4].activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("Sesija"));
		Assert.Empty(Engine.Exceptions);
	}
}
