using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fridge shop (screen "9ShopFrizideriSviEkran"): food stores, each a page of food buttons drawn by
/// PodesiDugmeHrana. A bought food adds one to its count, "BrojHrane" + the kitchen name of the food,
/// which KontrolaHraneNova puts on the plates.
/// </summary>
public class FrizideriSvi : MonoBehaviour
{
	/// <summary>
	/// Besplatno is paid in coins (the button shows the price; a price of 0 is free), Dijamanti in
	/// diamonds, Video with a rewarded video.
	/// </summary>
	public enum TipKupovineHrane { Besplatno, Dijamanti, Video }

	[System.Serializable]
	public class Hrana
	{
		public int energija;
		public int cena;
		public TipKupovineHrane tip;
		public int otkljucavaSeNaNivou = 1;
		public PodesiDugmeHrana dugme;
	}

	/// <summary>
	/// imeHrane is the kitchen name without the number: food j of the store is imeHrane + j. The stores
	/// go in KuhinjaSoba's order: HranaDrinks, HranaFast, HranaFruits, HranaMeals, HranaSweet, HranaVeggies.
	/// </summary>
	[System.Serializable]
	public class Prodavnica
	{
		public string imeHrane;
		public GameObject ekran;
		public Transform dugmeProdavnice;
		public Hrana[] hrane;
	}

	public Prodavnica[] prodavnice;
	public Camera HudCamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public Transform dugmeZatvori;

	int trenutnaProdavnica;
	int prodavnicaZaVideo = -1;
	int hranaZaVideo;
	Transform pritisnuto;

	public void PodesiPrviEkran(int prodavnica)
	{
		trenutnaProdavnica = prodavnica;
		for (int i = 0; i < prodavnice.Length; i++)
		{
			prodavnice[i].ekran.SetActive(i == prodavnica);
		}
		Hrana[] hrane = prodavnice[prodavnica].hrane;
		for (int j = 0; j < hrane.Length; j++)
		{
			hrane[j].dugme.PodesiDugme(hrane[j].tip, hrane[j].cena, Konstante.level < hrane[j].otkljucavaSeNaNivou, hrane[j].otkljucavaSeNaNivou);
		}
	}

	public int VratiEnergijuTrenutneHrane(int prodavnica, int hrana)
	{
		return prodavnice[prodavnica].hrane[hrana].energija;
	}

	/// <summary>
	/// One entry for each store with a food unlocked at this level (a choice: the reward panel names the
	/// store, nameOfElementIndex is the store's index).
	/// </summary>
	public List<LevelElement> ReturnElementsOnLevel(int level)
	{
		List<LevelElement> levelEl = new List<LevelElement>();
		for (int i = 0; i < prodavnice.Length; i++)
		{
			for (int j = 0; j < prodavnice[i].hrane.Length; j++)
			{
				if (prodavnice[i].hrane[j].otkljucavaSeNaNivou == level)
				{
					LevelElement le = new LevelElement();
					le.level = level;
					le.nameOfElementIndex = i;
					le.sizeOfName = 1;
					le.typeOfElement = TypeOfDressElement.Hrana;
					levelEl.Add(le);
					break;
				}
			}
		}
		return levelEl;
	}

	public void OdgledaoVideoHrana()
	{
		if (prodavnicaZaVideo >= 0)
		{
			DodajHranu(prodavnicaZaVideo, hranaZaVideo);
			prodavnicaZaVideo = -1;
		}
	}

	void Update()
	{
		// A dialog or an ad over the screen takes the input.
		if (Konstante.dialogActive || Konstante.prikazanNativeInterstitial)
		{
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (Konstante.Chartboost)
			{
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}
			else
			{
				Zatvori();
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritisnuto = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			Transform pusteno = RaycastFunct2DCamera(Input.mousePosition);
			if (pusteno != null && pusteno == pritisnuto)
			{
				KlikNa2DObjekat(pusteno);
			}
			pritisnuto = null;
		}
	}

	void KlikNa2DObjekat(Transform kliknut)
	{
		if (kliknut == dugmeZatvori)
		{
			Zatvori();
			return;
		}
		for (int i = 0; i < prodavnice.Length; i++)
		{
			if (kliknut == prodavnice[i].dugmeProdavnice)
			{
				PodesiPrviEkran(i);
				return;
			}
		}
		Hrana[] hrane = prodavnice[trenutnaProdavnica].hrane;
		for (int j = 0; j < hrane.Length; j++)
		{
			if (kliknut == hrane[j].dugme.transform)
			{
				KupiHranu(trenutnaProdavnica, j);
				return;
			}
		}
	}

	/// <summary>
	/// A locked food does nothing (its button shows the level). Short of coins or diamonds, the shop
	/// opens, marked as opened from the fridge, as the dressing room does.
	/// </summary>
	void KupiHranu(int prodavnica, int j)
	{
		Hrana hrana = prodavnice[prodavnica].hrane[j];
		if (Konstante.level < hrana.otkljucavaSeNaNivou)
		{
			return;
		}
		if (hrana.tip == TipKupovineHrane.Video)
		{
			prodavnicaZaVideo = prodavnica;
			hranaZaVideo = j;
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().PustiVideoReklame("food");
			}
		}
		else if (hrana.tip == TipKupovineHrane.Dijamanti)
		{
			if (hrana.cena <= Konstante.brojDijamanata)
			{
				GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().SmanjiBrojDijamanata(hrana.cena);
				DodajHranu(prodavnica, j);
			}
			else
			{
				Konstante.shopIzFrizidera = true;
				kontrolaProtoka.UpaliShopZaDijamante();
			}
		}
		else
		{
			if (hrana.cena <= Konstante.brojKoina)
			{
				if (hrana.cena > 0)
				{
					GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().SmanjiBrojKoina(hrana.cena);
				}
				DodajHranu(prodavnica, j);
			}
			else
			{
				Konstante.shopIzFrizidera = true;
				kontrolaProtoka.UpaliShopZaCoins();
			}
		}
	}

	void DodajHranu(int prodavnica, int j)
	{
		string kljuc = "BrojHrane" + prodavnice[prodavnica].imeHrane + j;
		PlayerPrefs.SetInt(kljuc, PlayerPrefs.GetInt(kljuc, 0) + 1);
	}

	void Zatvori()
	{
		kontrolaProtoka.UpaliSobuKuhinju();
	}

	Transform RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return hit.transform;
		}
		return null;
	}
}
