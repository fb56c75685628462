using System;
using UnityEngine;

/// <summary>
/// The pet's needs, each a meter from 0 to 100 kept in PlayerPrefs: sleep, food, bladder (kupatilo),
/// cleanliness, teeth and fun. The meters fall with time, also while the game is closed, except sleep,
/// which rises while the pet sleeps; from them the need flags in Konstante are set, which the rooms,
/// KontrolaAnimacija and KontrolaBubbles read.
/// </summary>
public class KontrolaEnergija : MonoBehaviour
{
	/// <summary>
	/// Set when the player leaves through the quit dialog, so the rooms skip their teardown while the
	/// game closes.
	/// </summary>
	public static bool ubioIgru = false;

	public LevelKontroler levelKontroler;
	public SpavacaSoba spavacaSoba;
	/// <summary>
	/// Potion effects in the kitchen: 0 hungry, 1 baby, 2 adult.
	/// </summary>
	public GameObject[] efektiPotiona;
	/// <summary>
	/// The room buttons by room, each showing its room's meter: 0 the living room fun (its mini games and
	/// colouring fill it), 1 the kitchen food, 2 the bathroom cleanliness, 3 the bedroom sleep.
	/// </summary>
	public DugmeSoba[] dugmiciSoba;

	// Points per second; the code names no rates, so these are a choice: asleep the pet is rested in an
	// hour, awake it tires in 8 hours, gets hungry in 6, bored in 4, needs the toilet in 12, and gets
	// dirty and its teeth dirty in 24.
	public const float spavanjePoSekundi = 100f / 3600f;
	const float padSpavanja = 100f / (8f * 3600f);
	const float padHrane = 100f / (6f * 3600f);
	const float padZabave = 100f / (4f * 3600f);
	const float padKupatila = 100f / (12f * 3600f);
	const float padCistoce = 100f / (24f * 3600f);
	const float padZuba = 100f / (24f * 3600f);

	float spavanje, hrana, kupatilo, cistoca, zubi, zabava;
	bool pereSe;
	float sledeceCuvanje;

	void Awake()
	{
		ubioIgru = false;
		spavanje = PlayerPrefs.GetInt("EnergijaSpavanje", 100);
		hrana = PlayerPrefs.GetInt("EnergijaHrana", 100);
		kupatilo = PlayerPrefs.GetInt("EnergijaKupatilo", 100);
		cistoca = PlayerPrefs.GetInt("EnergijaCistoca", 100);
		zubi = PlayerPrefs.GetInt("EnergijaZubi", 100);
		zabava = PlayerPrefs.GetInt("EnergijaZabava", 100);

		// The time away counts from when the meters were last kept; the pet left asleep sleeps on.
		if (PlayerPrefs.HasKey("EnergijaVreme"))
		{
			DateTime sacuvano = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("EnergijaVreme")));
			double proslo = DateTime.Now.Subtract(sacuvano).TotalSeconds;
			if (proslo > 0)
			{
				Protekne((float)proslo, PlayerPrefs.GetString("OstavljenDaSpava") == "da");
			}
		}

		// Fun has no other source: a mini game or the colouring book played since the last visit
		// fills it (a choice; nothing else reads these flags).
		if (Konstante.odigraoMiniIgricu || Konstante.igraoBojankice)
		{
			Konstante.odigraoMiniIgricu = false;
			Konstante.igraoBojankice = false;
			zabava = 100f;
		}

		Sacuvaj();
		PostaviZastavice();
		levelKontroler.UcitajNaAwakeIzEnergijaKontrolera();
	}

	void Update()
	{
		// Leaving the bath ends a wash that was not finished.
		if (pereSe && Konstante.kojaSoba != 9)
		{
			pereSe = false;
		}
		Protekne(Time.deltaTime, Konstante.spavaAvatar);
		PostaviZastavice();
		PokaziNaDugmicima();

		if (Konstante.spavaAvatar && spavanje >= 100f)
		{
			Probudi();
		}

		if (sledeceCuvanje < Time.time)
		{
			sledeceCuvanje = Time.time + 1f;
			Sacuvaj();
		}
	}

	void Protekne(float sekunde, bool spava)
	{
		if (spava)
		{
			spavanje += spavanjePoSekundi * sekunde;
		}
		else
		{
			spavanje -= padSpavanja * sekunde;
		}
		hrana -= padHrane * sekunde;
		zabava -= padZabave * sekunde;
		kupatilo -= padKupatila * sekunde;
		// While the pet is being washed it does not get dirtier.
		if (!pereSe)
		{
			cistoca -= padCistoce * sekunde;
		}
		zubi -= padZuba * sekunde;

		spavanje = Mathf.Clamp(spavanje, 0f, 100f);
		hrana = Mathf.Clamp(hrana, 0f, 100f);
		zabava = Mathf.Clamp(zabava, 0f, 100f);
		kupatilo = Mathf.Clamp(kupatilo, 0f, 100f);
		cistoca = Mathf.Clamp(cistoca, 0f, 100f);
		zubi = Mathf.Clamp(zubi, 0f, 100f);
	}

	/// <summary>
	/// The bladder limit (5) is the one KuhinjaSoba refuses food at, and the dirt limit (10) the one
	/// TusiranjeSoba pays coins at; 30 for the other needs is a choice.
	/// </summary>
	void PostaviZastavice()
	{
		Konstante.umoranJe = spavanje < 30f;
		Konstante.gladanJe = hrana < 30f;
		Konstante.smorenJe = zabava < 30f;
		Konstante.pishkiMuSe = kupatilo <= 5f;
		Konstante.prljavJe = cistoca < 10f;
		Konstante.prljaviZubi = zubi < 30f;
	}

	/// <summary>
	/// In whole points, as the meters are read, so a button's wave rises only when its meter gains a point.
	/// </summary>
	void PokaziNaDugmicima()
	{
		float[] metri = { zabava, hrana, cistoca, spavanje };
		for (int i = 0; i < dugmiciSoba.Length; i++)
		{
			dugmiciSoba[i].PodesiProgress(Mathf.Round(metri[i]));
		}
	}

	void Sacuvaj()
	{
		PlayerPrefs.SetInt("EnergijaSpavanje", Mathf.RoundToInt(spavanje));
		PlayerPrefs.SetInt("EnergijaHrana", Mathf.RoundToInt(hrana));
		PlayerPrefs.SetInt("EnergijaKupatilo", Mathf.RoundToInt(kupatilo));
		PlayerPrefs.SetInt("EnergijaCistoca", Mathf.RoundToInt(cistoca));
		PlayerPrefs.SetInt("EnergijaZubi", Mathf.RoundToInt(zubi));
		PlayerPrefs.SetInt("EnergijaZabava", Mathf.RoundToInt(zabava));
		PlayerPrefs.SetString("EnergijaVreme", DateTime.Now.ToBinary().ToString());
	}

	void Probudi()
	{
		if (spavacaSoba != null)
		{
			spavacaSoba.ProbudiAvataraKadJeEnergijaPuna();
		}
		else
		{
			Konstante.spavaAvatar = false;
			PlayerPrefs.SetString("OstavljenDaSpava", "ne");
		}
	}

	/// <summary>
	/// Care raises the level: the points are what the care added to a meter.
	/// </summary>
	void DodajPoene(float koliko)
	{
		int poeni = Mathf.RoundToInt(koliko);
		if (poeni > 0)
		{
			levelKontroler.PovecajPoene(poeni);
		}
	}

	/// <summary>
	/// Reached by SendMessage from the kitchen and the bedroom before they route to the toilet or the
	/// bath. The flags stay as set for that routing; a pet that needs the toilet is taken there, which
	/// empties the bladder here (a choice: the toilet room's script, SobaGdePisa, plays the animation
	/// and goes back, and keeps no meter).
	/// </summary>
	void ProveriEnergijuKupatilo()
	{
		PostaviZastavice();
		if (Konstante.pishkiMuSe)
		{
			kupatilo = 100f;
			Sacuvaj();
		}
	}

	/// <summary>
	/// Reached by SendMessage from SleepTajmerNormal: diamonds or a video skip the rest of the sleep.
	/// </summary>
	void NapuniSpavanje()
	{
		spavanje = 100f;
		Sacuvaj();
		if (Konstante.spavaAvatar)
		{
			Probudi();
		}
	}

	/// <summary>
	/// The meters are read in whole points, as they are kept: a meter just filled stays full until it has lost
	/// half a point, so the kitchen's full pet and the bedroom's rested pet hold (the rooms compare with 100).
	/// </summary>
	public float VratiEnergijuSpavaca()
	{
		return Mathf.Round(spavanje);
	}

	/// <summary>
	/// Seconds of sleep left until the sleep meter is full, for the bedroom's timer.
	/// </summary>
	public float VratiVremeDoNaspavanosti()
	{
		return (100f - spavanje) / spavanjePoSekundi;
	}

	public float VratiEnergijuKuhinja()
	{
		return Mathf.Round(hrana);
	}

	public float VratiEnergijuKupatilo()
	{
		return Mathf.Round(kupatilo);
	}

	public float VratiEnergijuCistoce()
	{
		return Mathf.Round(cistoca);
	}

	public void DodajEnergijuKuhinja(int koliko)
	{
		float dodato = Mathf.Clamp(koliko, 0f, 100f - hrana);
		hrana += dodato;
		PostaviZastavice();
		DodajPoene(dodato);
	}

	public void SmanjiEnergijuKupatilo(int koliko)
	{
		kupatilo = Mathf.Clamp(kupatilo - koliko, 0f, 100f);
		PostaviZastavice();
	}

	public void SmanjiEnergijuCistoce(int koliko)
	{
		cistoca = Mathf.Clamp(cistoca - koliko, 0f, 100f);
		PostaviZastavice();
	}

	public void SmanjiEnergijuCistoceZuba(int koliko)
	{
		zubi = Mathf.Clamp(zubi - koliko, 0f, 100f);
		PostaviZastavice();
	}

	public void KrecePranje()
	{
		pereSe = true;
	}

	public void Opran()
	{
		float dodato = 100f - cistoca;
		cistoca = 100f;
		pereSe = false;
		PostaviZastavice();
		DodajPoene(dodato);
	}

	/// <summary>
	/// The hunger potion makes the pet hungry again (potions are drunk even when it is full).
	/// </summary>
	public void PopioPotionHungry()
	{
		hrana = 0f;
		PostaviZastavice();
		UpaliEfekat(0);
	}

	/// <summary>
	/// The kitchen has already stored the new size (velicinaModela 1) and lerps the model to it.
	/// </summary>
	public void PopioPotionBaby()
	{
		UpaliEfekat(1);
	}

	/// <summary>
	/// The kitchen has already stored the new size (velicinaModela 6) and lerps the model to it.
	/// </summary>
	public void PopioPotionAdult()
	{
		UpaliEfekat(2);
	}

	void UpaliEfekat(int koji)
	{
		if (koji < efektiPotiona.Length && efektiPotiona[koji] != null)
		{
			efektiPotiona[koji].SetActive(true);
		}
	}

	public void UgasiSveEfekteKadIzadjeIzKuhinje()
	{
		for (int i = 0; i < efektiPotiona.Length; i++)
		{
			if (efektiPotiona[i] != null)
			{
				efektiPotiona[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Keeps the meters and the exit time (read by KontrolaProtokaKrozEkrane.Start for the 7-day bonus),
	/// then closes the game.
	/// </summary>
	public void IzlaziIzIgreSigurno()
	{
		Sacuvaj();
		PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.ToBinary().ToString());
		PlayerPrefs.Save();
		ubioIgru = true;
		Application.Quit();
	}
}
