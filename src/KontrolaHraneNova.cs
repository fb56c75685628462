using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kitchen's plates: they show the food bought in the fridge (FrizideriSvi), one food a plate,
/// and the arrows turn the row. A food's count is kept in PlayerPrefs under "BrojHrane" + its name.
/// </summary>
public class KontrolaHraneNova : MonoBehaviour
{
	/// <summary>
	/// Every food the kitchen can show, named as KuhinjaSoba reads them: "HranaDrinks3", "HranaPotions0".
	/// </summary>
	public GameObject[] hrane;
	/// <summary>
	/// The plates, left to right; a food is put at its plate's position.
	/// </summary>
	public Transform[] tanjiri;
	/// <summary>
	/// One per plate: the "Prazno" object shown on a plate with no food (a tap on it opens the fridge).
	/// </summary>
	public GameObject[] prazno;

	int prvi;

	void OnEnable()
	{
		PostaviNaTanjire();
	}

	/// <summary>
	/// The row turns by one food per tap (a choice), wrapping around.
	/// </summary>
	public void StrelicaLevo()
	{
		prvi--;
		PostaviNaTanjire();
	}

	public void StrelicaDesno()
	{
		prvi++;
		PostaviNaTanjire();
	}

	public int VratiBrojHrana()
	{
		int broj = 0;
		for (int i = 0; i < hrane.Length; i++)
		{
			broj += PlayerPrefs.GetInt("BrojHrane" + hrane[i].name, 0);
		}
		return broj;
	}

	public void PojeoHranu(string ime)
	{
		int broj = PlayerPrefs.GetInt("BrojHrane" + ime, 0);
		if (broj > 0)
		{
			PlayerPrefs.SetInt("BrojHrane" + ime, broj - 1);
		}
		PostaviNaTanjire();
	}

	/// <summary>
	/// The shadow is the food's child named "Senka": hidden while the food is held, shown on the plate.
	/// </summary>
	public void AktivirajSenku(GameObject hrana, bool ukljuci)
	{
		Transform senka = hrana.transform.Find("Senka");
		if (senka != null)
		{
			senka.gameObject.SetActive(ukljuci);
		}
	}

	void PostaviNaTanjire()
	{
		List<GameObject> dostupne = new List<GameObject>();
		for (int i = 0; i < hrane.Length; i++)
		{
			hrane[i].SetActive(false);
			if (PlayerPrefs.GetInt("BrojHrane" + hrane[i].name, 0) > 0)
			{
				dostupne.Add(hrane[i]);
			}
		}

		if (dostupne.Count > 0)
		{
			prvi = ((prvi % dostupne.Count) + dostupne.Count) % dostupne.Count;
		}
		else
		{
			prvi = 0;
		}

		for (int i = 0; i < tanjiri.Length; i++)
		{
			bool imaHrane = i < dostupne.Count;
			if (imaHrane)
			{
				GameObject hrana = dostupne[(prvi + i) % dostupne.Count];
				hrana.transform.position = tanjiri[i].position;
				hrana.SetActive(true);
				AktivirajSenku(hrana, true);
			}
			if (i < prazno.Length)
			{
				prazno[i].SetActive(!imaHrane);
			}
		}
	}
}
