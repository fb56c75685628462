using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

/// <summary>
/// The save slots (on the object "Komunikacija"): slot n is the file
/// persistentDataPath/playerInfo&lt;n&gt;.dat that Komunikacija counts at start, holding the game's
/// progress kept in PlayerPrefs, with the items worn, placed, bought and unlocked.
/// "brojSacuvanihProgresa" holds how many slots there are. The save screen (28) writes a slot, the
/// load screen (29) reads one back.
/// </summary>
public class SaveLoadControll : MonoBehaviour
{
	[Serializable]
	public class SnimljenaIgra
	{
		public string vreme;
		public List<string> intKljucevi = new List<string>();
		public List<int> intVrednosti = new List<int>();
		public List<string> stringKljucevi = new List<string>();
		public List<string> stringVrednosti = new List<string>();
	}

	// The PlayerPrefs keys of the game's progress: level and points, wallet, stickers, pet size, chests, name.
	static readonly string[] intKljucevi = { "TrenutniLevel", "TrenutniPoeni", "brojKoina", "brojDijamanata", "NeotvoreniStikeri", "velicinaModela", "prethodnoSmanjenaNaLevel" };
	static readonly string[] stringKljucevi = { "imeAvatara", "datumRodjenja", "OstavljenDaSpava", "kovceg1kupljen", "kovceg2kupljen", "kovceg3kupljen" };
	// The keys' starts of the wardrobe and the decor rooms (LogikaElemenata.Kljuc).
	static readonly string[] sobeElemenata = { "character", "dnevna", "kuhinja", "kupatilo", "spavaca" };

	/// <summary>
	/// The LogikaElemenata keys a slot holds: the worn or placed item of each category (up to 10) and
	/// the bought and unlocked-now items (up to 100 in a category).
	/// </summary>
	static IEnumerable<string> KljuceviElemenata()
	{
		foreach (string soba in sobeElemenata)
		{
			for (int i = 0; i < 10; i++)
			{
				yield return soba + "Active" + i;
				for (int j = 0; j < 100; j++)
				{
					yield return soba + "Kupljen" + i + "_" + j;
					yield return soba + "OtkljucanSad" + i + "_" + j;
				}
			}
		}
	}

	public void PodesiLoadSaveEkranNaPocetku(int broj)
	{
		// The save screen lists as many slots as this count, and new saves go after them.
		PlayerPrefs.SetInt("brojSacuvanihProgresa", broj);
		Debug.Log("Broj slotova za snimanje: " + broj);
	}

	/// <summary>
	/// The plainest choice: the autosave keeps the newest slot up to date and makes slot 1 when
	/// there is none yet.
	/// </summary>
	public void AutoSave()
	{
		SnimiIgru(Mathf.Max(PlayerPrefs.GetInt("brojSacuvanihProgresa", 0), 1));
	}

	/// <summary>
	/// Writes the progress into slot n, counting it as a new slot when it is past the last one.
	/// </summary>
	public static void SnimiIgru(int slot)
	{
		SnimljenaIgra igra = new SnimljenaIgra();
		igra.vreme = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
		for (int i = 0; i < intKljucevi.Length; i++)
		{
			if (PlayerPrefs.HasKey(intKljucevi[i]))
			{
				igra.intKljucevi.Add(intKljucevi[i]);
				igra.intVrednosti.Add(PlayerPrefs.GetInt(intKljucevi[i]));
			}
		}
		foreach (string kljuc in KljuceviElemenata())
		{
			if (PlayerPrefs.HasKey(kljuc))
			{
				igra.intKljucevi.Add(kljuc);
				igra.intVrednosti.Add(PlayerPrefs.GetInt(kljuc));
			}
		}
		for (int i = 0; i < stringKljucevi.Length; i++)
		{
			if (PlayerPrefs.HasKey(stringKljucevi[i]))
			{
				igra.stringKljucevi.Add(stringKljucevi[i]);
				igra.stringVrednosti.Add(PlayerPrefs.GetString(stringKljucevi[i]));
			}
		}

		File.WriteAllText(PutanjaSlota(slot), JsonUtility.ToJson(igra));

		if (slot > PlayerPrefs.GetInt("brojSacuvanihProgresa", 0))
		{
			PlayerPrefs.SetInt("brojSacuvanihProgresa", slot);
		}
		Debug.Log("Snimljena igra u slot " + slot);
	}

	/// <summary>
	/// Puts slot n's progress back into PlayerPrefs (keys the slot does not hold were not set when
	/// it was saved, so they are cleared) and starts the main house again through the in-between scene.
	/// </summary>
	public static void UcitajIgru(int slot)
	{
		SnimljenaIgra igra = JsonUtility.FromJson<SnimljenaIgra>(File.ReadAllText(PutanjaSlota(slot)));
		foreach (string kljuc in intKljucevi) PlayerPrefs.DeleteKey(kljuc);
		foreach (string kljuc in stringKljucevi) PlayerPrefs.DeleteKey(kljuc);
		foreach (string kljuc in KljuceviElemenata()) PlayerPrefs.DeleteKey(kljuc);
		for (int i = 0; i < igra.intKljucevi.Count; i++) PlayerPrefs.SetInt(igra.intKljucevi[i], igra.intVrednosti[i]);
		for (int i = 0; i < igra.stringKljucevi.Count; i++) PlayerPrefs.SetString(igra.stringKljucevi[i], igra.stringVrednosti[i]);
		PlayerPrefs.Save();
		Debug.Log("Ucitana igra iz slota " + slot);

		MedjuScenaLoader.sceneForLoadMedjuscena = 2;
		SceneManager.LoadScene(1);
	}

	/// <summary>
	/// Shows the button of each saved slot (slotovi[i] is slot i+1) with the time it was saved;
	/// returns how many slots there are.
	/// </summary>
	public static int PrikaziSlotove(GameObject[] slotovi, TextMesh[] opisiSlotova)
	{
		int broj = PlayerPrefs.GetInt("brojSacuvanihProgresa", 0);
		for (int i = 0; i < slotovi.Length; i++)
		{
			bool postoji = i < broj && File.Exists(PutanjaSlota(i + 1));
			slotovi[i].SetActive(postoji);
			if (postoji)
			{
				opisiSlotova[i].text = JsonUtility.FromJson<SnimljenaIgra>(File.ReadAllText(PutanjaSlota(i + 1))).vreme;
			}
		}
		return broj;
	}

	public static string PutanjaSlota(int slot)
	{
		return Application.persistentDataPath + "/playerInfo" + slot + ".dat";
	}
}
