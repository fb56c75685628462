/*
 * Drives the main house scene through simulated taps, drags, key presses and elapsed time. It then
 * checks the animator's integer, stored PlayerPrefs, static flags on Konstante and which room
 * objects are active. Tests that need particular meters or items write the PlayerPrefs keys before
 * calling Kuca, so those values are already stored when it runs. The small properties read state,
 * and Prevuci, Sapunjaj and Tusiraj wrap a press, drags and a release with frames advanced between
 * them. Every test ends by asserting that Engine.Exceptions is empty, so an exception thrown
 * during play fails it even when the other checks passed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The pet's needs, kitchen, fridge, bedroom, bath and reactions on scene 2 as the example builds it.</summary>
public class SobeTests : Osnova
{
	/// <summary>Meters as the game keeps them, set before the main house loads.</summary>
	static void Metri(int spavanje = 100, int hrana = 100, int kupatilo = 100, int cistoca = 100, int zabava = 100)
	{
		// Only the named meters change from their default of 100, so Metri(hrana: 40) leaves
		// sleep, bathroom, cleanliness and fun full.
		PlayerPrefs.SetInt("EnergijaSpavanje", spavanje);
		PlayerPrefs.SetInt("EnergijaHrana", hrana);
		PlayerPrefs.SetInt("EnergijaKupatilo", kupatilo);
		PlayerPrefs.SetInt("EnergijaCistoca", cistoca);
		PlayerPrefs.SetInt("EnergijaZabava", zabava);
	}

	/// <summary>
	/// Every animation number compared in these tests is a value of this one animator parameter.
	/// </summary>
	int Anim => g.avatarAnimator.GetInteger("BrojAnimacije");
	/// <summary>
	/// Checks all 13 rooms in both the 3D and the HUD arrays, and requires index n and nothing else
	/// to be active. Soba(-1) matches no index, so it asserts that every room is hidden, as when
	/// the fridge screen is open.
	/// </summary>
	bool Soba(int n) => Enumerable.Range(0, 13).All(i => g.sobe3D[i].activeSelf == (i == n) && g.sobeHUD[i].activeSelf == (i == n));
	/// <summary>
	/// Looked up again on each use from room 1, so it reflects the component's current state.
	/// </summary>
	KuhinjaSoba Kuhinja => g.sobe3D[1].GetComponent<KuhinjaSoba>();
	/// <summary>
	/// Transform.Find accepts a child path such as "Tajmer/TajmerTekst" and returns null when
	/// nothing matches, so a renamed child makes the caller throw rather than fail an assertion.
	/// </summary>
	Transform Hud(int soba, string ime) => g.sobeHUD[soba].transform.Find(ime);
	/// <summary>
	/// SingleOrDefault gives null when no element is active and throws when two or more are. A
	/// non-null result therefore also proves that only one element is shown.
	/// </summary>
	GameObject Aktivan(GameObject[] niz) => niz.SingleOrDefault(b => b.activeSelf);
	/// <summary>
	/// GameObject.Find only sees active objects, so the named room button must be visible.
	/// </summary>
	DugmeSoba DugmeSobe(string ime) => GameObject.Find(ime).GetComponent<DugmeSoba>();

	/// <summary>A finger pressed on a HUD object, moved to a world point and lifted there.</summary>
	void Prevuci(Transform sta, Vector3 gde)
	{
		// Both the grabbed object and the target point are converted through the HUD camera, so
		// they share one screen space.
		Engine.Press(g.hudKamera.WorldToScreenPoint(sta.position));
		Engine.Frame();
		Engine.Drag(g.hudKamera.WorldToScreenPoint(gde));
		Engine.Frame();
		Engine.Release();
		Engine.Frame();
	}

	/// <summary>The shower pressed and held over the foam, one piece after another (the water falls 9.2 lower at the
	/// foam's depth), until the given number of pieces is washed away; then lifted. Gives the pet's animation before
	/// the lift.</summary>
	int Tusiraj(int komada = 1000)
	{
		TusiranjeSoba t = g.sobe3D[9].GetComponent<TusiranjeSoba>();
		Engine.Press(g.kamera3D.WorldToScreenPoint(t.TusCeoTransform.position));
		Engine.Frame();
		// bilo is the foam count at the press. The loop ends when the foam is gone, when komada
		// pieces have been removed, or after 1200 frames. For example, Tusiraj(5) with 30 pieces
		// stops once 25 or fewer remain.
		int bilo = t.drzacPene.childCount;
		for (int i = 0; i < 1200 && t.drzacPene.childCount > 0 && bilo - t.drzacPene.childCount < komada; i++)
		{
			// Always aims at child 0, so as pieces leave the holder the next drag moves to the
			// next remaining piece.
			Engine.Drag(g.kamera3D.WorldToScreenPoint(t.drzacPene.GetChild(0).position + new Vector3(0, 9.2f, 0)));
			Engine.Frame();
		}
		// The animation is sampled while the finger is still down, because release changes it. In
		// one test Sapunjaj returns 20 and Anim reads 0 right after.
		Engine.Run(0.1f);
		int drzi = Anim;
		Engine.Release();
		Engine.Frame();
		return drzi;
	}

	/// <summary>The soap pressed and dragged to and fro over the pet's bath for the given frames, then lifted. Gives the
	/// pet's animation before the lift.</summary>
	int Sapunjaj(int frejmova)
	{
		Engine.Press(g.kamera3D.WorldToScreenPoint(g.sobe3D[9].transform.Find("Sapunce").position));
		Engine.Frame();
		for (int i = 0; i < frejmova; i++)
		{
			// Uses fixed screen coordinates rather than a camera. x steps by 15 from 200 to 785
			// and wraps every 40 frames (i = 39 gives 785, i = 40 gives 200) along y = 150.
			Engine.Drag(new Vector3(200 + (i % 40) * 15, 150, 0));
			Engine.Frame();
		}
		Engine.Run(0.1f);
		int drzi = Anim;
		Engine.Release();
		Engine.Frame();
		return drzi;
	}

	[Fact]
	public void MetriPadajuPodizuPotrebeAPunSanBudiLjubimca()
	{
		Kuca();
		Assert.False(Konstante.gladanJe || Konstante.umoranJe || Konstante.smorenJe);

		// Six hours pass from full meters. Food lands exactly at 0, while sleep, bathroom and
		// cleanliness sit near 25, 50 and 75. That sets the tired, hungry and bored flags but not
		// the bathroom or dirty ones.
		Engine.Run(6 * 3600, 60f);
		Assert.True(Konstante.gladanJe && Konstante.umoranJe && Konstante.smorenJe);
		Assert.False(Konstante.pishkiMuSe || Konstante.prljavJe);
		Assert.InRange(PlayerPrefs.GetInt("EnergijaSpavanje"), 24, 26);
		Assert.Equal(0, PlayerPrefs.GetInt("EnergijaHrana"));
		Assert.InRange(PlayerPrefs.GetInt("EnergijaKupatilo"), 49, 51);
		Assert.InRange(PlayerPrefs.GetInt("EnergijaCistoca"), 74, 76);

		Tap("SpavacaSobaDugme");
		Tapni("LampaCol");
		Assert.True(Konstante.spavaAvatar);
		// After an hour asleep the pet wakes on its own, clears the tired flag, stores "ne" and
		// shows animation 3.
		Engine.Run(3600, 10f);
		Assert.False(Konstante.spavaAvatar);
		Assert.False(Konstante.umoranJe);
		Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.Equal(3, Anim);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void KuhinjaJedeOdbijaNapiciMenjajuVelicinuStreliceMenjajuTanjire()
	{
		Metri(hrana: 40);
		PlayerPrefs.SetInt("BrojHraneHranaDrinks1", 2);
		PlayerPrefs.SetInt("BrojHraneHranaPotions2", 1);
		Kuca();
		Tap("KuhinjaSobaDugme");
		Assert.True(Soba(1));
		KontrolaHraneNova hrana = g.sobeHUD[1].GetComponent<KontrolaHraneNova>();
		Transform pice = Hud(1, "HranaDrinks1"), napitak = Hud(1, "HranaPotions2");
		// Stocked items fill plates in order, drink first and then potion, and the third plate
		// shows its empty marker.
		Assert.Equal(hrana.tanjiri[0].position, pice.position);
		Assert.Equal(hrana.tanjiri[1].position, napitak.position);
		Assert.True(hrana.prazno[2].activeSelf);

		// The right arrow swaps the two items between plates and sets idiDesno on every plate
		// animator.
		Tap("StrelicaDesnoDugme");
		Assert.Equal(hrana.tanjiri[0].position, napitak.position);
		Assert.Equal(hrana.tanjiri[1].position, pice.position);
		Assert.True(Kuhinja.tanjiriAnim.All(a => a.GetBool("idiDesno")));
		Engine.Run(0.5f);

		// Eating the drink raises food from 40 to 70 and uses one of the two drinks. It also
		// lowers bathroom to 84 and cleanliness to 92, and leaves 31 points.
		Prevuci(pice, Kuhinja.pozicijaUsta.position);
		Assert.Equal(70f, g.energija.VratiEnergijuKuhinja());
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks1"));
		Assert.Equal(84f, g.energija.VratiEnergijuKupatilo());
		Assert.Equal(92f, g.energija.VratiEnergijuCistoce());
		Assert.Equal(31, PlayerPrefs.GetInt("TrenutniPoeni"));
		// The eating reaction lasts its clip (1 s), then the pet is back in its idle.
		Engine.Run(0.9f);
		Assert.Equal(14, Anim);
		Engine.Run(0.2f);
		Assert.Equal(0, Anim);

		// With the bathroom meter pushed down, the same drag is refused. The result is animation
		// 10, an unchanged stock and food meter, and the drink back on plate 1.
		g.energija.SmanjiEnergijuKupatilo(80);
		Prevuci(pice, Kuhinja.pozicijaUsta.position);
		Assert.Equal(10, Anim);
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks1"));
		Assert.Equal(70f, g.energija.VratiEnergijuKuhinja());
		Assert.Equal(hrana.tanjiri[1].position, pice.position);

		// Potion 2 sets stored size 6, is consumed and shows its effect. After 2 s the scale
		// matches velModela6, and the mouth target has moved to the new size.
		Prevuci(napitak, Kuhinja.pozicijaUsta.position);
		Assert.Equal(6, PlayerPrefs.GetInt("velicinaModela"));
		Assert.Equal(0, PlayerPrefs.GetInt("BrojHraneHranaPotions2"));
		Assert.True(g.energija.efektiPotiona[2].activeSelf);
		Engine.Run(2f);
		Assert.Equal(Konstante.velModela6, g.ljubimac.transform.localScale);
		Assert.Equal(new Vector3(0.1f, 0.7f, -0.5f), Kuhinja.pozicijaUsta.localPosition);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void FriziderDajeBesplatnoNaplacujeDijamanteZakljucavaIDajeZaVideo()
	{
		Kuca();
		Tap("KuhinjaSobaDugme");
		Tap("FriziderDugme");
		Assert.True(g.ekrani[9].activeSelf);
		Assert.True(Soba(-1));
		PodesiDugmeHrana[] dugmici = g.ekrani[9].GetComponent<FrizideriSvi>().prodavnice[0].hrane.Select(h => h.dugme).ToArray();
		// The first shop's five buttons show free, free, diamonds, video and lock icons, and the
		// locked one's label reads "4".
		Assert.Equal(new[] { "Besplatno", "Besplatno", "Dijamanti", "Video", "Katanac" }, dugmici.Select(d => Aktivan(d.icons).name));
		Assert.Equal("4", dugmici[4].GetComponentInChildren<Text>(true).text);

		Tap("FrizHrana0");
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks0"));
		// The free drink leaves coins at 1800. The diamond-priced drink then takes diamonds from
		// 80 to 77.
		Assert.Equal(1800, Konstante.brojKoina);
		Tap("FrizHrana2");
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks2"));
		Assert.Equal(77, Konstante.brojDijamanata);
		// The locked item gives nothing. The video item only requests an ad, and stock arrives
		// after the "food" reply is sent back.
		Tap("FrizHrana4");
		Assert.False(PlayerPrefs.HasKey("BrojHraneHranaDrinks4"));
		Tap("FrizHrana3");
		Assert.False(PlayerPrefs.HasKey("BrojHraneHranaDrinks3"));
		Assert.True(Pozvan("PustiVideoReklame"));
		GameObject.Find("Komunikacija").SendMessage("OdgledaoVideoReklame", "food");
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks3"));

		// Another shop's first-row button yields a potion, and closing the fridge puts the new
		// drink on plate 0.
		Tap("Prodavnica6");
		Tap("FrizHrana1");
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaPotions1"));
		Tap("ZatvoriFrizider");
		Assert.True(Soba(1));
		Assert.Equal(Hud(1, "HranaDrinks0").position, g.sobeHUD[1].GetComponent<KontrolaHraneNova>().tanjiri[0].position);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void LampaUspavljujeIBudiDijamantiBudeILabelaKazeRecenicu()
	{
		Metri(spavanje: 5);
		PlayerPrefs.SetString("NotifDijalogPrikazan", "da");
		Kuca();
		Tap("SpavacaSobaDugme");
		Assert.True(Hud(3, "RukaZaLampu").gameObject.activeSelf);
		// At sleep 5 the lamp puts the pet to sleep, stores "da" and starts a timer just under an
		// hour.
		Tapni("LampaCol");
		Assert.True(Konstante.spavaAvatar);
		Assert.Equal("da", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.True(Hud(3, "Tajmer").gameObject.activeSelf);
		Assert.StartsWith("0:57:", Hud(3, "Tajmer/TajmerTekst").GetComponent<TextMesh>().text);
		Engine.Run(3f);
		Assert.True(g.sobe3D[3].transform.Find("Zvezdice").gameObject.activeSelf);
		Assert.Equal(26, Anim);

		// Waking with a tap stores "ne" and plays 29. Waking after five minutes asleep plays 28
		// instead.
		Tapni("LampaCol");
		Assert.False(Konstante.spavaAvatar);
		Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.Equal(29, Anim);

		Tapni("LampaCol");
		Engine.Run(300, 1f);
		Tapni("LampaCol");
		Assert.Equal(28, Anim);

		Tapni("LampaCol");
		Assert.True(Pozvan("sleep"));
		Engine.Run(3f);
		// The wake dialog hides the shared room UI and states the price. Paying takes diamonds
		// from 80 to 70, fills sleep to 100 and restores the shared UI.
		Tap("DijamantDugme");
		Assert.True(g.dijalozi[5].activeSelf);
		Assert.False(g.zajednickoZaSobe.activeSelf);
		Assert.Equal("10 diamonds to wake up now", g.dijalozi[5].GetComponentInChildren<Text>().text);
		Tap("DijamantiDugme");
		Assert.Equal(70, Konstante.brojDijamanata);
		Assert.False(Konstante.spavaAvatar);
		Assert.Equal(100f, g.energija.VratiEnergijuSpavaca());
		Assert.False(g.dijalozi[5].activeSelf);
		Assert.True(g.zajednickoZaSobe.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void KupanjePenaTusSperePrljavZaradiNovciceSminkaSkinuta()
	{
		Metri(cistoca: 5);
		Kuca();
		// The head material gets a distinct texture so the shower can be shown to reset it to the
		// main material's texture.
		PodesiMaterijalSminkanje sminka = Object.FindObjectOfType<PodesiMaterijalSminkanje>();
		sminka.materialSminkanjeGlava.mainTexture = new Texture2D(2, 2) { name = "Karmin" };
		Tap("KuhinjaSobaDugme");
		// From the kitchen, this button sends a dirty pet to room 9, the bath, and hides the
		// shared room UI.
		Tap("KupanjeDugme");
		Assert.True(Soba(9));
		Assert.False(g.zajednickoZaSobe.activeSelf);
		Engine.Run(5.1f);
		Assert.True(Hud(9, "RukaSapun").gameObject.activeSelf);

		TusiranjeSoba t = g.sobe3D[9].GetComponent<TusiranjeSoba>();
		// Soaping holds animation 20, leaves more than 20 foam pieces and pays 10 coins (1800 to
		// 1810) to the dirty pet.
		Assert.Equal(20, Sapunjaj(250));
		Assert.Equal(0, Anim);
		Assert.True(t.drzacPene.childCount > 20);
		Assert.True(t.VratiDaLiJensapunjan());
		Assert.Equal(1810, Konstante.brojKoina);

		// Showering holds animation 21 and clears all foam. It pays another 10 coins, stops the
		// water and fills cleanliness to 100, and the pet plays 22.
		Assert.Equal(21, Tusiraj());
		Assert.Equal(0, t.drzacPene.childCount);
		Assert.Equal(1820, Konstante.brojKoina);
		Assert.False(t.vodaTus.activeSelf);
		Assert.Equal(100f, g.energija.VratiEnergijuCistoce());
		Assert.False(Konstante.prljavJe);
		Assert.Equal(22, Anim);
		Assert.Same(sminka.materialGlavni.mainTexture, sminka.materialSminkanjeGlava.mainTexture);

		// Closing goes to room 2 with its hint hands at the given offsets and the tub and sink
		// highlights on.
		Tap("CloseDuggme");
		Assert.True(Soba(2));
		Assert.Equal(new Vector3(-1.5f, -1, 0), Hud(2, "RukaKada").localPosition);
		Assert.Equal(new Vector3(1, 1, 0), Hud(2, "RukaLavabo").localPosition);
		Assert.True(Hud(2, "KadaSjaj0").gameObject.activeSelf && Hud(2, "LavaboSjaj1").gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void GlavaPadLajanjeIdlePoPotrebamaJedanBubbleZatvaranje()
	{
		Metri(spavanje: 20);
		Kuca();
		Tap("KuhinjaSobaDugme");
		Engine.Run(0.1f);
		// At sleep 20 the kitchen idle is 8, and about a second later the sleep bubble appears
		// with its advice text.
		Assert.Equal(8, Anim);
		Engine.Run(1.1f);
		Assert.True(g.bubbles.bubbles[5].activeSelf);
		Assert.Equal("Put your\npet to bed\nwhen it\ngets\ntired.", g.bubbles.bubbles[5].GetComponentInChildren<TextMesh>().text);
		// Opening bubble 4 hides bubble 5, and the close button hides all of them.
		g.protok.UpaliBubble(4);
		Assert.Same(g.bubbles.bubbles[4], Aktivan(g.bubbles.bubbles));
		Tap("closeBubbleDugme");
		Assert.Null(Aktivan(g.bubbles.bubbles));

		// The first three head taps play 30 and the fourth plays 45. During the reaction clicks
		// are banned and a second tap changes nothing, and 1.1 s later the idle 8 and clicks
		// return.
		for (int i = 1; i <= 4; i++)
		{
			Tapni("GlavaKol");
			Engine.Frame();
			Assert.Equal(i < 4 ? 30 : 45, Anim);
			Assert.True(Konstante.zabranaKlika);
			Tapni("GlavaKol");
			Assert.Equal(i < 4 ? 30 : 45, Anim);
			Engine.Run(1.1f);
			Assert.Equal(8, Anim);
			Assert.False(Konstante.zabranaKlika);
		}

		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Idle_BezPotrebaDvaIdlaPaLizanjeSaTurpijomPaBubble()
	{
		Kuca();
		// With full meters, samples one second apart read 0, 0, 77, 0, 0, with the file object
		// visible only for the 77 sample. After that a bubble is showing.
		int[] niz = new int[5];
		for (int i = 0; i < 5; i++)
		{
			niz[i] = Anim;
			Assert.Equal(i == 2, g.animacije.turpija.activeSelf);
			Engine.Run(1f);
		}
		Assert.Equal(new[] { 0, 0, 77, 0, 0 }, niz);
		Assert.NotNull(Aktivan(g.bubbles.bubbles));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Kupatilo_DugmiciDekorSlikaINazadNaIzlaz()
	{
		Kuca();
		Tap("KupatiloSobaDugme");
		Assert.True(Soba(2));
		Assert.True(DugmeSobe("KupatiloSobaDugme").AktivnoDugme.activeSelf);
		Tap("DecorDugme");
		Assert.True(Soba(6));
		// Escape leaves the decor room 6 for room 2. Pressed in room 2 itself, it opens exit
		// dialog 12, which "No" dismisses.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Soba(2));
		Tap("ScreenshotDugme");
		Assert.Equal("da", PlayerPrefs.GetString("Misija61_2"));
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.True(g.dijalozi[12].activeSelf);
		Tap("NoDugme");
		Tap("DnevnaSobaDugme");
		Assert.True(Soba(0));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Toalet_PiskiPaSeVracaUSobuIliNazadRanije()
	{
		Metri(kupatilo: 5);
		Kuca();
		Tap("KuhinjaSobaDugme");
		Tap("KupanjeDugme");
		// At bathroom 5 the same kitchen button leads to room 8. The pet plays 66, switches to 67
		// after 7 s and returns to the kitchen with 19 after another 1.5 s.
		Assert.True(Soba(8));
		Engine.Frame();
		Assert.Equal(66, Anim);
		Engine.Run(7f);
		Assert.Equal(67, Anim);
		Engine.Run(1.5f);
		Assert.True(Soba(1));
		Assert.Equal(19, Anim);

		g.energija.SmanjiEnergijuKupatilo(95);
		Tap("KupanjeDugme");
		Assert.True(Soba(8));
		// Leaving early with Escape also ends in the kitchen, but without the 67 animation.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Engine.Run(9f);
		Assert.True(Soba(1));
		Assert.NotEqual(67, Anim);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Dnevna_MazenjeStomakRepIBubbleSestrinskeIgre()
	{
		// The native launch-intent reply is set to null before the scene loads.
		Engine.NativeReplies["getLaunchIntentForPackage"] = null;
		Kuca();
		Vector3 telo = g.kamera3D.WorldToScreenPoint(g.sobe3D[0].transform.Find("StomakKol").position);
		// Belly presses held for 6 s and then 12 s both play 41 or 42. On release the 6 s press
		// returns to 0 and the 12 s press plays 43.
		for (int sekundi = 6; sekundi <= 12; sekundi += 6)
		{
			Engine.Press(telo);
			Engine.Run(sekundi);
			Assert.Contains(Anim, new[] { 41, 42 });
			Engine.Release();
			Engine.Frame();
			Engine.Frame();
			Assert.Equal(sekundi == 6 ? 0 : 43, Anim);
			Engine.Run(1.5f);
		}
		// After the two long presses, missions 6 and 23 count 1 and missions 57 and 68 count 2.
		Assert.Equal(new[] { 1, 1, 2, 2 }, new[] { 6, 23, 57, 68 }.Select(m => PlayerPrefs.GetInt("Misija" + m)));
		Assert.Equal("da", PlayerPrefs.GetString("Misija6Ispunjena"));

		// Quick taps play 33 on the belly and 34 on the tail. Tapping the sister-game button once
		// bubble 7 shows opens its store page.
		Tapni("StomakKol");
		Engine.Frame();
		Assert.Equal(33, Anim);
		Engine.Run(1.5f);
		Tapni("RepKol");
		Engine.Frame();
		Assert.Equal(34, Anim);

		Assert.True(Cekaj(() => g.bubbles.bubbles[7].activeSelf));
		Tap("emmaDugme");
		Assert.Contains("https://play.google.com/store/apps/details?id=com.mycatemma.virtualpet", Engine.OpenedUrls);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Misija61_SlikaUSvakojOdCetiriSobe()
	{
		Kuca();
		// The mission stays incomplete through three rooms and is marked done, with count 4, only
		// after the fourth room's screenshot.
		foreach (string soba in new[] { "DnevnaSobaDugme", "KuhinjaSobaDugme", "KupatiloSobaDugme", "SpavacaSobaDugme" })
		{
			Assert.False(PlayerPrefs.HasKey("Misija61Ispunjena"));
			Tap(soba);
			Tap("ScreenshotDugme");
			Engine.Frame();
		}
		Assert.Equal(4, PlayerPrefs.GetInt("Misija61"));
		Assert.Equal("da", PlayerPrefs.GetString("Misija61Ispunjena"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Frizider_ManjakNovcaOtvaraProdavnicuNivoOtkljucava()
	{
		Kuca();
		// Starting from 1800 coins and 80 diamonds, this leaves 10 coins and 2 diamonds.
		g.coins.SmanjiBrojKoina(1790);
		g.coins.SmanjiBrojDijamanata(78);
		Tap("KuhinjaSobaDugme");
		Tap("FriziderDugme");
		// Unaffordable items give nothing, keep the balance and open shop screen 6 with the coins
		// or diamonds flag set.
		Tap("FrizHrana1");
		Assert.False(PlayerPrefs.HasKey("BrojHraneHranaDrinks1"));
		Assert.True(g.ekrani[6].activeSelf && Konstante.coinsShop && Konstante.shopIzFrizidera);
		Assert.Equal(10, Konstante.brojKoina);

		g.protok.UpaliSobuKuhinju();
		Tap("FriziderDugme");
		Tap("FrizHrana2");
		Assert.False(PlayerPrefs.HasKey("BrojHraneHranaDrinks2"));
		Assert.True(g.ekrani[6].activeSelf && Konstante.diamondsShop);
		Assert.Equal(2, Konstante.brojDijamanata);

		// At level 4 the formerly locked item shows a price of 80. With 110 coins, buying it
		// leaves 30.
		Konstante.level = 4;
		g.coins.PovecajBrojKoina(100);
		g.protok.UpaliSobuKuhinju();
		Tap("FriziderDugme");
		PodesiDugmeHrana zakljucana = g.ekrani[9].GetComponent<FrizideriSvi>().prodavnice[0].hrane[4].dugme;
		Assert.Equal("Besplatno", Aktivan(zakljucana.icons).name);
		Assert.Equal("80", zakljucana.cena.text);
		Tap("FrizHrana4");
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks4"));
		Assert.Equal(30, Konstante.brojKoina);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Kuhinja_SitOdbijaHranuGladPunDo100NapiciUvekIUstaPrateVelicinu()
	{
		Metri(hrana: 90);
		PlayerPrefs.SetInt("velicinaModela", 3);
		PlayerPrefs.SetInt("BrojHraneHranaDrinks1", 2);
		PlayerPrefs.SetInt("BrojHraneHranaPotions0", 1);
		PlayerPrefs.SetInt("BrojHraneHranaPotions1", 1);
		Kuca();
		Tap("KuhinjaSobaDugme");
		// At stored size 3 the mouth target sits at y 0.4.
		Assert.Equal(0.4f, Kuhinja.pozicijaUsta.localPosition.y);
		Transform pice = Hud(1, "HranaDrinks1");
		Vector3 tanjir = pice.position;

		// A drop 1.5 units off the mouth is not eaten, and the drink returns to its plate.
		Prevuci(pice, Kuhinja.pozicijaUsta.position + new Vector3(1.5f, 0, 0));
		Assert.Equal(2, PlayerPrefs.GetInt("BrojHraneHranaDrinks1"));
		Assert.Equal(tanjir, pice.position);

		// From food 90 one drink caps at 100 rather than 120 and leaves 11 points. A second drag
		// at full is refused, so one drink remains.
		Prevuci(pice, Kuhinja.pozicijaUsta.position);
		Assert.Equal(100f, g.energija.VratiEnergijuKuhinja());
		Assert.Equal(11, PlayerPrefs.GetInt("TrenutniPoeni"));
		Prevuci(pice, Kuhinja.pozicijaUsta.position);
		Assert.Equal(1, PlayerPrefs.GetInt("BrojHraneHranaDrinks1"));

		// Potion 1 shrinks the pet to size 1, stores 1 as the level it was reduced at and lowers
		// the mouth to y 0.2.
		Prevuci(Hud(1, "HranaPotions1"), Kuhinja.pozicijaUsta.position);
		Assert.Equal(1, PlayerPrefs.GetInt("velicinaModela"));
		Assert.Equal(1, PlayerPrefs.GetInt("prethodnoSmanjenaNaLevel"));
		Assert.Equal(0.2f, Kuhinja.pozicijaUsta.localPosition.y);
		Engine.Run(2f);
		Assert.Equal(Konstante.velModela1, g.ljubimac.transform.localScale);

		// Potion 0 is accepted at full food and drops food to 0 and sets hungry. Switching to the
		// bedroom then hides every potion effect.
		Prevuci(Hud(1, "HranaPotions0"), Kuhinja.pozicijaUsta.position);
		Assert.Equal(0f, g.energija.VratiEnergijuKuhinja());
		Assert.True(Konstante.gladanJe);
		Tap("SpavacaSobaDugme");
		Assert.DoesNotContain(g.energija.efektiPotiona, e => e.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Potrebe_PragoviZastavicaIVremeOdsustva()
	{
		// 29 raises every flag and 30 clears it for sleep, food, fun and teeth. Bathroom flips
		// between 5 and 6, and cleanliness between 9 and 10.
		Metri(29, 29, 5, 9, 29);
		PlayerPrefs.SetInt("EnergijaZubi", 29);
		Kuca();
		Assert.True(Konstante.umoranJe && Konstante.gladanJe && Konstante.pishkiMuSe && Konstante.prljavJe && Konstante.smorenJe && Konstante.prljaviZubi);

		Metri(30, 30, 6, 10, 30);
		PlayerPrefs.SetInt("EnergijaZubi", 30);
		// Removing the stored time makes the restart apply no time away.
		PlayerPrefs.DeleteKey("EnergijaVreme");
		Engine.StartScene(2);
		Assert.False(Konstante.umoranJe || Konstante.gladanJe || Konstante.pishkiMuSe || Konstante.prljavJe || Konstante.smorenJe || Konstante.prljaviZubi);

		Metri(spavanje: 50);
		PlayerPrefs.SetString("OstavljenDaSpava", "da");
		// Stored two hours back while left asleep, the pet restarts in the bedroom with sleep 100,
		// awake and playing 28. Food drops by about a sixth per hour, 100 to roughly 66.7.
		PlayerPrefs.SetString("EnergijaVreme", System.DateTime.Now.AddHours(-2).ToBinary().ToString());
		Engine.StartScene(2);
		Engine.Run(0.1f);
		g = Sceni.Glavna;
		Assert.True(Soba(3));
		Assert.Equal(100f, g.energija.VratiEnergijuSpavaca());
		Assert.InRange(g.energija.VratiEnergijuKuhinja(), 66f, 67f);
		Assert.False(Konstante.spavaAvatar);
		Assert.Equal(28, Anim);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void KupanjeDugme_ToaletKadaIliNista()
	{
		Kuca();
		Tap("KuhinjaSobaDugme");
		Tap("KupanjeDugme");
		Assert.True(Soba(1));

		g.energija.SmanjiEnergijuCistoce(95);
		Tap("KupanjeDugme");
		// The button does nothing with full meters, goes to the bath when cleanliness is low and
		// to the toilet when bathroom is low, even though cleanliness is still low. Entering the
		// toilet fills bathroom to 100 at once.
		Assert.True(Soba(9));
		Assert.Equal(9, Konstante.kojaSoba);

		g.protok.UpaliSobuSpavacu();
		g.energija.SmanjiEnergijuKupatilo(95);
		Tap("KupanjeDugme");
		Assert.True(Soba(8));
		Assert.Equal(100f, g.energija.VratiEnergijuKupatilo());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Kupanje_CistLjubimacBezNovcicaIspiranjeTekKadNestanePene()
	{
		Metri(cistoca: 50);
		Kuca();
		g.protok.UpaliKupanjeSobu();
		Engine.Frame();
		TusiranjeSoba t = g.sobe3D[9].GetComponent<TusiranjeSoba>();
		Sapunjaj(250);
		Assert.True(t.drzacPene.childCount > 20);

		int pena = t.drzacPene.childCount;
		Tusiraj(5);
		Engine.Run(0.2f);
		// Washing five pieces lowers the foam but leaves cleanliness at 50. Only clearing all of
		// it fills cleanliness, and this pet earns no coins at either step.
		Assert.InRange(t.drzacPene.childCount, 1, pena - 5);
		Assert.Equal(50f, g.energija.VratiEnergijuCistoce());

		Tusiraj();
		Assert.Equal(100f, g.energija.VratiEnergijuCistoce());
		Assert.Equal(1800, Konstante.brojKoina);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void DugmiciSoba_MetarSvakeSobePratiNjenuPotrebu()
	{
		Metri(spavanje: 80, hrana: 40, cistoca: 60, zabava: 20);
		PlayerPrefs.SetInt("BrojHraneHranaDrinks1", 1);
		Kuca();
		// Each button's Progres fill shows its room's meter: living room fun, kitchen food,
		// bathroom cleanliness and bedroom sleep.
		int Metar(string dugme) => Mathf.RoundToInt(GameObject.Find(dugme).transform.Find("Progres").GetComponent<Image>().fillAmount * 100);
		Assert.Equal(new[] { 20, 40, 60, 80 }, new[] { "DnevnaSobaDugme", "KuhinjaSobaDugme", "KupatiloSobaDugme", "SpavacaSobaDugme" }.Select(Metar));

		// Food falls a sixth an hour, and a drink of 30 fills it back.
		Engine.Run(3600, 60f);
		// 40 minus a sixth of 100 is about 23.3, which rounds to 23. The drink's 30 then brings it
		// to 53.
		Assert.Equal(23, Metar("KuhinjaSobaDugme"));
		Tap("KuhinjaSobaDugme");
		Prevuci(Hud(1, "HranaDrinks1"), Kuhinja.pozicijaUsta.position);
		Engine.Frame();
		Assert.Equal(53, Metar("KuhinjaSobaDugme"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Lampa_ProbudjenLjubimacBezTajmeraDugmiciSpavaceRade()
	{
		Metri(spavanje: 50);
		Kuca();
		Tap("SpavacaSobaDugme");
		Tapni("LampaCol");
		Engine.Run(3f);
		Assert.True(Hud(3, "Tajmer").gameObject.activeSelf);
		// Waking hides the timer and shows the video button, and the room buttons work again.
		Tapni("LampaCol");
		Assert.False(Konstante.spavaAvatar);
		Assert.False(Hud(3, "Tajmer").gameObject.activeSelf);
		Assert.True(Hud(3, "DugmeVideoReklame").gameObject.activeSelf);
		Tap("KuhinjaSobaDugme");
		Assert.True(Soba(1));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Spavanje_PiskiIliOdmoranNeZaspiUSnuSamoDijamantIBubble()
	{
		Metri(spavanje: 50, kupatilo: 5);
		Engine.NativeReplies["getLaunchIntentForPackage"] = null;
		Kuca();
		Tap("SpavacaSobaDugme");
		// At bathroom 5 the lamp only toggles the light (gray, then white) and the pet stays
		// awake.
		Tapni("LampaCol");
		Assert.False(Konstante.spavaAvatar);
		Assert.NotEqual("da", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.Equal(Color.gray, RenderSettings.ambientLight);
		Tapni("LampaCol");
		Assert.Equal(Color.white, RenderSettings.ambientLight);

		g.energija.SendMessage("ProveriEnergijuKupatilo");
		Engine.Frame();
		Tapni("LampaCol");
		Assert.True(Konstante.spavaAvatar);
		// Asleep, the bedroom bubble appears after 5 s at y -0.16, and its button opens a store
		// page.
		Engine.Run(5f);
		Assert.True(g.bubbles.bubblesZaSpavacu[0].activeSelf);
		Assert.Equal(-0.16f, g.bubbles.bubblesZaSpavacu[0].transform.localPosition.y);
		Tap("emmaDugme");
		Assert.Contains("https://play.google.com/store/apps/details?id=com.mycatemma.virtualpet", Engine.OpenedUrls);
		// With the first sister game installed, the next bubble promotes the second, and its tap opens it.
		Engine.NativeReplies.Remove("getLaunchIntentForPackage");
		Engine.NativeReplies["getLaunchIntentForPackage(com.emmathegardener.flowergardengames)"] = null;
		Tap("closeBubbleDugme");
		Engine.Run(6f);
		Tap("mashaDugme");
		Assert.Contains("https://play.google.com/store/apps/details?id=com.emmathegardener.flowergardengames", Engine.OpenedUrls);
		// While asleep the kitchen button is ignored, and room 3 stays shown.
		Tap("KuhinjaSobaDugme");
		Assert.True(Soba(3));

		// Filling sleep wakes the pet. A minute later the lamp dims the room but does not put the
		// rested pet to sleep.
		g.energija.SendMessage("NapuniSpavanje");
		Assert.False(Konstante.spavaAvatar);
		Engine.Run(60, 1f);
		Tapni("LampaCol");
		Assert.False(Konstante.spavaAvatar);
		Assert.Equal(Color.gray, RenderSettings.ambientLight);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void BudjenjeDijalog_MaloDijamanataVideoXIJedninaLabele()
	{
		Metri(spavanje: 50);
		Kuca();
		Konstante.brojDijamanataZaBudjenje = 1;
		Tap("SpavacaSobaDugme");
		Tapni("LampaCol");
		Tap("DijamantDugme");
		// A price of 1 uses the singular word, and x closes the dialog and restores the shared UI.
		Assert.Equal("1 diamond to wake up now", g.dijalozi[5].GetComponentInChildren<Text>().text);
		Tap("xDugme");
		Assert.False(g.dijalozi[5].activeSelf);
		Assert.True(g.zajednickoZaSobe.activeSelf);

		// A price of 81 with 80 diamonds keeps the pet asleep and the balance at 80. It closes the
		// dialog and opens the diamond shop.
		Konstante.brojDijamanataZaBudjenje = 81;
		Tap("DijamantDugme");
		Tap("DijamantiDugme");
		Assert.True(Konstante.spavaAvatar);
		Assert.Equal(80, Konstante.brojDijamanata);
		Assert.True(g.ekrani[6].activeSelf && Konstante.diamondsShop);
		Assert.False(g.dijalozi[5].activeSelf);

		g.protok.UpaliSobuSpavacu();
		Assert.True(Konstante.spavaAvatar);
		Tap("DijamantDugme");
		Tap("VideoDugme");
		Assert.True(Pozvan("PustiVideoReklame"));
		// The "skipSleep" reply wakes the pet and spends no diamonds.
		GameObject.Find("Komunikacija").SendMessage("OdgledaoVideoReklame", "skipSleep");
		Assert.False(Konstante.spavaAvatar);
		Assert.False(g.dijalozi[5].activeSelf);
		Assert.Equal(80, Konstante.brojDijamanata);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Bubble_NivoBlokiraVisinaPoSobi()
	{
		Kuca();
		// While the level-up object is active no bubble opens.
		g.levelUpNovi.SetActive(true);
		g.protok.UpaliBubble(4);
		Assert.Null(Aktivan(g.bubbles.bubbles));
		g.levelUpNovi.SetActive(false);
		Tap("KuhinjaSobaDugme");
		g.protok.UpaliBubble(4);
		// In the kitchen bubble 4 sits at y 0.65 and bubble 7 at y 0.30, and opening 7 hides 4.
		Assert.Equal(0.65f, g.bubbles.bubbles[4].transform.localPosition.y);
		g.protok.UpaliBubble(7);
		Assert.Equal(0.30f, g.bubbles.bubbles[7].transform.localPosition.y);
		Assert.False(g.bubbles.bubbles[4].activeSelf);
		Assert.Empty(Engine.Exceptions);
	}
}
