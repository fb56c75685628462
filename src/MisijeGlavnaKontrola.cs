using UnityEngine;
using System;

/// <summary>
/// The missions controller of the main scene. Progress of each mission is counted in PlayerPrefs
/// under "Misija&lt;number&gt;", and "Misija&lt;number&gt;Ispunjena" marks it done. The missions screen
/// (screen 14) lists them; X and back go back to the room.
/// </summary>
public class MisijeGlavnaKontrola : MonoBehaviour
{
	public static MisijeGlavnaKontrola kontrolaMisija;

	/// <summary>
	/// Each task's value is its mission number.
	/// </summary>
	public enum imeZadatka
	{
		Mission0_Go_through_the_tutorial = 0,
		Mission6_Cuddle_with_your_pet_for_10_seconds = 6,
		Mission9_Make_your_pet_repeat_what_you_say_10_times = 9,
		Mission21_Make_your_pet_repeat_what_you_say_5_times = 21,
		Mission23_Cuddle_your_pet_for_5_seconds = 23,
		Mission29_Use_each_potion_once = 29,
		Mission57_Pet_your_little_monster_5_times_today = 57,
		Mission61_Take_a_picture_of_your_pet_in_every_room = 61,
		Mission68_Cuddle_your_pet_10_times_today = 68
	}

	/// <summary>
	/// One row of the missions screen: the text, the progress ("2/5") and the done mark.
	/// </summary>
	[Serializable]
	public class RedMisije
	{
		public TextMesh tekst;
		public TextMesh napredak;
		public GameObject ispunjena;
	}

	// redovi[i] shows the i-th task of imeZadatka.
	public RedMisije[] redovi;
	public GameObject ekranMisija;
	public xmlParserKojiVracaTekst xmlParser;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public Camera HudCamera;
	string pritisnuto;

	// The "today" missions start again each day.
	imeZadatka[] danasnjiZadaci = { imeZadatka.Mission57_Pet_your_little_monster_5_times_today, imeZadatka.Mission68_Cuddle_your_pet_10_times_today };

	void Awake()
	{
		kontrolaMisija = this;
	}

	/// <summary>
	/// Starts the "today" missions over when the day has changed since they were last set up.
	/// </summary>
	public void PodesiMisije()
	{
		string danas = DateTime.Today.ToString("yyyyMMdd");
		if (PlayerPrefs.GetString("DanDnevnihMisija", string.Empty) != danas)
		{
			PlayerPrefs.SetString("DanDnevnihMisija", danas);
			for (int i = 0; i < danasnjiZadaci.Length; i++)
			{
				PlayerPrefs.DeleteKey("Misija" + (int)danasnjiZadaci[i]);
				PlayerPrefs.DeleteKey("Misija" + (int)danasnjiZadaci[i] + "Ispunjena");
			}
		}
	}

	/// <summary>
	/// Fills the missions screen from the prefs: each task's text, then its progress or, once done,
	/// its mark.
	/// </summary>
	public void PrikaziMisije()
	{
		imeZadatka[] zadaci = (imeZadatka[])Enum.GetValues(typeof(imeZadatka));
		for (int i = 0; i < zadaci.Length; i++)
		{
			string kljuc = "Misija" + (int)zadaci[i];
			bool ispunjena = PlayerPrefs.HasKey(kljuc + "Ispunjena");
			redovi[i].tekst.text = xmlParser.VratiMiTekstMisije((int)zadaci[i]);
			redovi[i].napredak.text = ispunjena ? string.Empty : PlayerPrefs.GetInt(kljuc, 0) + "/" + PotrebnoZa(zadaci[i]);
			redovi[i].ispunjena.SetActive(ispunjena);
		}
	}

	void Update()
	{
		// Only the open missions screen takes the input, unless a dialog or an ad is over it.
		if (!ekranMisija.activeInHierarchy || Konstante.dialogActive || Konstante.prikazanNativeInterstitial)
		{
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			kontrolaProtoka.UpaliPrethodnuSobu();
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritisnuto = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (pritisnuto == "xDugme" && RaycastFunct2DCamera(Input.mousePosition) == pritisnuto)
			{
				kontrolaProtoka.UpaliPrethodnuSobu();
			}
			pritisnuto = null;
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}

	/// <summary>
	/// Adds kolicina to the task's progress. For a task made of parts (each potion, every room) deo
	/// is the part: the potion 0-2 or the room 0-3, and each part counts once.
	/// </summary>
	public void IspunjenZadatak(imeZadatka zadatak, int kolicina, int deo = 0)
	{
		string kljuc = "Misija" + (int)zadatak;
		if (PlayerPrefs.HasKey(kljuc + "Ispunjena"))
		{
			return;
		}

		if (zadatak == imeZadatka.Mission29_Use_each_potion_once || zadatak == imeZadatka.Mission61_Take_a_picture_of_your_pet_in_every_room)
		{
			if (PlayerPrefs.HasKey(kljuc + "_" + deo))
			{
				return;
			}
			PlayerPrefs.SetString(kljuc + "_" + deo, "da");
		}

		int napredak = PlayerPrefs.GetInt(kljuc, 0) + kolicina;
		PlayerPrefs.SetInt(kljuc, napredak);

		if (napredak >= PotrebnoZa(zadatak))
		{
			PlayerPrefs.SetString(kljuc + "Ispunjena", "da");
			Debug.Log("Ispunjen zadatak: " + zadatak);
		}
	}

	/// <summary>
	/// The count each mission asks for, as its name says.
	/// </summary>
	int PotrebnoZa(imeZadatka zadatak)
	{
		switch (zadatak)
		{
			case imeZadatka.Mission9_Make_your_pet_repeat_what_you_say_10_times:
			case imeZadatka.Mission68_Cuddle_your_pet_10_times_today:
				return 10;
			case imeZadatka.Mission21_Make_your_pet_repeat_what_you_say_5_times:
			case imeZadatka.Mission57_Pet_your_little_monster_5_times_today:
				return 5;
			case imeZadatka.Mission29_Use_each_potion_once:
				return 3;
			case imeZadatka.Mission61_Take_a_picture_of_your_pet_in_every_room:
				return 4;
			default:
				return 1;
		}
	}
}
