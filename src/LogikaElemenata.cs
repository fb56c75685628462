using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared logic of the wardrobe (DressCharacter) and of the decor rooms (DecorDnevna,
/// DecorKuhinja, DecorKupatilo, DecorSpavaca). Categories of elements, each element shown by
/// activating its props. Every category has an active (worn, placed) element, saved in
/// PlayerPrefs as Kljuc + "Active" + category, and a current element, the one being viewed.
/// Bought, seen and unlocked-now flags of each element are kept in PlayerPrefs too.
/// </summary>
public abstract class LogikaElemenata : MonoBehaviour {
	[System.Serializable]
	public class ElementList : Malee.ReorderableArray<Element>{}
	[System.Serializable]
	public class Element
	{
		public string elementName;
		public int unlockAtLvl;
		public int localizationIndex;
		public float localizationSize=1;
		// How the element is had: free, for coins or diamonds (price), premium, video, daily
		// bonus, sister game, sticker collection (stones) or chest.
		public Konstante.DayType tipOtklj;
		public int price;
		// Diamonds that unlock the element before its level.
		public int priceDiamonds;
		public GameObject[] props = new GameObject[0];
	}

	[System.Serializable]
	public class Category
	{
		public string categoryName;
		[Malee.Reorderable]
		public ElementList elements = new ElementList();
		public TypeOfDressElement typeOfElement;
	}
	[Space(10)]
	public Category[] catArray = new Category[0];

	// Element names come from here (Items localisation); without it elementName is shown.
	public DressUpLocalization lokalizacija;

	private int[] aktivni;
	private int[] trenutni;
	private int trenutnaKategorija;

	void Start()
	{
		// The saved elements are on the pet and in the rooms from the start of the scene.
		GetActiveData();
	}

	/// <summary>
	/// Start of this room's PlayerPrefs keys ("character" for the wardrobe).
	/// </summary>
	protected abstract string Kljuc { get; }

	private void Pripremi()
	{
		if (aktivni != null && aktivni.Length == catArray.Length)
			return;
		aktivni = new int[catArray.Length];
		trenutni = new int[catArray.Length];
		for (int i = 0; i < catArray.Length; i++)
		{
			aktivni[i] = PlayerPrefs.GetInt(Kljuc + "Active" + i.ToString(), 0);
			trenutni[i] = aktivni[i];
		}
	}

	private string KljucElementa(string sta, int category, int element)
	{
		return Kljuc + sta + category.ToString() + "_" + element.ToString();
	}

	private Element VratiElement(int category, int element)
	{
		return catArray[category].elements[element];
	}

	private bool Kupljen(int category, int element)
	{
		return PlayerPrefs.GetInt(KljucElementa("Kupljen", category, element), 0) == 1;
	}

	private bool Vidjen(int category, int element)
	{
		return PlayerPrefs.GetInt(KljucElementa("Vidjen", category, element), 0) == 1;
	}

	/// <summary>
	/// Locked while the player's level is below the element's level, unless it was unlocked now
	/// for diamonds or is already owned.
	/// </summary>
	private bool Zakljucan(int category, int element)
	{
		return Konstante.level < VratiElement(category, element).unlockAtLvl
			&& PlayerPrefs.GetInt(KljucElementa("OtkljucanSad", category, element), 0) != 1
			&& !Kupljen(category, element);
	}

	private bool JePremium(Konstante.DayType tip)
	{
		return tip == Konstante.DayType.Premium || tip == Konstante.DayType.Chest1 || tip == Konstante.DayType.Chest2 || tip == Konstante.DayType.Chest3;
	}

	/// <summary>
	/// Owned: bought (or given), free, or premium with the full game (chest items count as
	/// premium, a choice: the full game opens them too).
	/// </summary>
	private bool Posedovan(int category, int element)
	{
		Konstante.DayType tip = VratiElement(category, element).tipOtklj;
		return Kupljen(category, element) || tip == Konstante.DayType.Free || (JePremium(tip) && Konstante.fullGame);
	}

	/// <summary>
	/// New: open at the player's level (or owned) and never viewed. The starting elements count
	/// too until they are first viewed (a choice: the code keeps no list of starting elements).
	/// </summary>
	private bool JeNov(int category, int element)
	{
		return !Zakljucan(category, element) && !Vidjen(category, element);
	}

	/// <summary>
	/// The current element is still to be had in the way tip names.
	/// </summary>
	private bool TrenutniSeDobijaKao(Konstante.DayType tip)
	{
		int c = getCurrentCategoryIndex();
		int e = getCurrentElementIndex(c);
		return !Zakljucan(c, e) && !Posedovan(c, e) && VratiElement(c, e).tipOtklj == tip;
	}

	private Konstante.DayType TipTrenutnog()
	{
		return VratiElement(getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex())).tipOtklj;
	}

	//**************************************************************************************
	// Indices and data of the current element

	public int getCurrentCategoryIndex()
	{
		return trenutnaKategorija;
	}

	public int getCurrentElementIndex(int category)
	{
		Pripremi();
		return trenutni[category];
	}

	public int getActiveElementIndex(int category)
	{
		Pripremi();
		return aktivni[category];
	}

	public string GetElementName(int category, int element)
	{
		if (lokalizacija != null)
			return lokalizacija.VratiMiTekstBezEntera(VratiElement(category, element).localizationIndex);
		return VratiElement(category, element).elementName;
	}

	public string GetCurrentElementName()
	{
		return GetElementName(getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex()));
	}

	/// <summary>
	/// The price in the element's own currency: coins for a coin element, diamonds for a diamond
	/// element.
	/// </summary>
	public int getCurrentElementPrice()
	{
		return VratiElement(getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex())).price;
	}

	public int getCurrentElementPriceDiamonds()
	{
		return VratiElement(getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex())).priceDiamonds;
	}

	public int getCurrentElementUnlockLvl()
	{
		return VratiElement(getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex())).unlockAtLvl;
	}

	public int getCurrentElementLevel()
	{
		return getCurrentElementUnlockLvl();
	}

	/// <summary>
	/// The chest (1 to 3) that holds the current element, 0 when it is in none.
	/// </summary>
	public int VratiTipKovcega()
	{
		Konstante.DayType tip = TipTrenutnog();
		if (tip == Konstante.DayType.Chest1)
			return 1;
		if (tip == Konstante.DayType.Chest2)
			return 2;
		if (tip == Konstante.DayType.Chest3)
			return 3;
		return 0;
	}

	//**************************************************************************************
	// State of the current element

	public bool IsCurrentElementSelected()
	{
		return getCurrentElementIndex(getCurrentCategoryIndex()) == getActiveElementIndex(getCurrentCategoryIndex());
	}

	public bool IsCurrentElementLocked()
	{
		return Zakljucan(getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex()));
	}

	public bool IsCurrentElementSelect()
	{
		int c = getCurrentCategoryIndex();
		int e = getCurrentElementIndex(c);
		return !Zakljucan(c, e) && Posedovan(c, e);
	}

	public bool IsCurrentElementPremium()
	{
		int c = getCurrentCategoryIndex();
		int e = getCurrentElementIndex(c);
		return !Zakljucan(c, e) && !Kupljen(c, e) && JePremium(VratiElement(c, e).tipOtklj);
	}

	public bool IsCurrentElementForDialyBonus()
	{
		return TrenutniSeDobijaKao(Konstante.DayType.DailyBonus);
	}

	public bool IsCurrentElementForInstallGame()
	{
		return TrenutniSeDobijaKao(Konstante.DayType.InstallGame1) || TrenutniSeDobijaKao(Konstante.DayType.InstallGame2);
	}

	public bool IsCurrentElementForStones()
	{
		return TrenutniSeDobijaKao(Konstante.DayType.StickerCollection1) || TrenutniSeDobijaKao(Konstante.DayType.StickerCollection2)
			|| TrenutniSeDobijaKao(Konstante.DayType.StickerCollection3) || TrenutniSeDobijaKao(Konstante.DayType.StickerCollection4)
			|| TrenutniSeDobijaKao(Konstante.DayType.StickerCollection5);
	}

	public bool IsCurrentElementBuyable()
	{
		return TrenutniSeDobijaKao(Konstante.DayType.Coins);
	}

	public bool IsCurrentElementBuyableDiamonds()
	{
		return TrenutniSeDobijaKao(Konstante.DayType.Diamonds);
	}

	public bool IsCurrentElementWatchVideo()
	{
		return TrenutniSeDobijaKao(Konstante.DayType.Video);
	}

	public void SetCurrentElementBought()
	{
		PlayerPrefs.SetInt(KljucElementa("Kupljen", getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex())), 1);
	}

	public void setCurrentElementUnlockedNow()
	{
		PlayerPrefs.SetInt(KljucElementa("OtkljucanSad", getCurrentCategoryIndex(), getCurrentElementIndex(getCurrentCategoryIndex())), 1);
	}

	//**************************************************************************************
	// Viewing

	public void ViewElement(int category, int element)
	{
		Pripremi();
		trenutnaKategorija = category;
		trenutni[category] = element;
		// Only an element open to the player counts as seen, so a locked one stays new until
		// it is viewed after its level.
		if (!Zakljucan(category, element))
			PlayerPrefs.SetInt(KljucElementa("Vidjen", category, element), 1);
		SetActiveProp(category, element);
	}

	public void ViewNextElement(int category)
	{
		int broj = catArray[category].elements.Length;
		ViewElement(category, (getCurrentElementIndex(category) + 1) % broj);
	}

	public void ViewPrevElement(int category)
	{
		int broj = catArray[category].elements.Length;
		ViewElement(category, (getCurrentElementIndex(category) - 1 + broj) % broj);
	}

	/// <summary>
	/// Views the first new element after the current one, going round the category.
	/// </summary>
	public void ViewNextUnseenElement(int category)
	{
		int broj = catArray[category].elements.Length;
		for (int i = 1; i <= broj; i++)
		{
			int element = (getCurrentElementIndex(category) + i) % broj;
			if (JeNov(category, element))
			{
				ViewElement(category, element);
				return;
			}
		}
	}

	public List<int> getUnseenElements(int category)
	{
		List<int> lista = new List<int>();
		for (int i = 0; i < catArray[category].elements.Length; i++)
		{
			if (JeNov(category, i))
				lista.Add(i);
		}
		return lista;
	}

	/// <summary>
	/// Entry i is the number of new elements in category i.
	/// </summary>
	public List<int> GetCategoryIndecesAndElementsNumberForUnseenElements()
	{
		List<int> lista = new List<int>();
		for (int i = 0; i < catArray.Length; i++)
		{
			lista.Add(getUnseenElements(i).Count);
		}
		return lista;
	}

	public int CountNewElements()
	{
		int ukupno = 0;
		for (int i = 0; i < catArray.Length; i++)
		{
			ukupno += getUnseenElements(i).Count;
		}
		return ukupno;
	}

	//**************************************************************************************
	// Showing and keeping the active elements

	/// <summary>
	/// Shows element of category: the props of every other element of the category are hidden
	/// first, so props shared by two elements stay on.
	/// </summary>
	public virtual void SetActiveProp(int category, int element)
	{
		for (int i = 0; i < catArray[category].elements.Length; i++)
		{
			PrikaziPropove(catArray[category].elements[i], false);
		}
		PrikaziPropove(VratiElement(category, element), true);
	}

	protected void PrikaziPropove(Element element, bool prikazi)
	{
		for (int i = 0; i < element.props.Length; i++)
		{
			element.props[i].SetActive(prikazi);
		}
	}

	public virtual void SetActiveDataForCategory(int category)
	{
		PostaviAktivni(category, getCurrentElementIndex(category));
	}

	/// <summary>
	/// Makes element the active and the current one of category, and saves it.
	/// </summary>
	protected void PostaviAktivni(int category, int element)
	{
		Pripremi();
		aktivni[category] = element;
		trenutni[category] = element;
		PlayerPrefs.SetInt(Kljuc + "Active" + category.ToString(), element);
	}

	/// <summary>
	/// Ends viewing a category: it shows its active element again.
	/// </summary>
	public void ResetCategory(int category)
	{
		Pripremi();
		trenutni[category] = aktivni[category];
		SetActiveProp(category, aktivni[category]);
	}

	/// <summary>
	/// Saves the active element of every category. The current element stays, so a purchase
	/// finished from a dialog still buys the element that was being viewed.
	/// </summary>
	public void SetOnEnd()
	{
		Pripremi();
		for (int i = 0; i < catArray.Length; i++)
		{
			PlayerPrefs.SetInt(Kljuc + "Active" + i.ToString(), aktivni[i]);
		}
	}

	/// <summary>
	/// Reads the saved active elements and shows them; every category's current element becomes
	/// its active one.
	/// </summary>
	public void GetActiveData()
	{
		aktivni = null;
		Pripremi();
		for (int i = 0; i < catArray.Length; i++)
		{
			SetActiveProp(i, aktivni[i]);
		}
	}

	//**************************************************************************************
	// Unlocking

	/// <summary>
	/// Gives every element had in the way kojiTip names (a bought chest, for example).
	/// </summary>
	public void SetItemsUnlocked(Konstante.DayType kojiTip)
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (catArray[i].elements[j].tipOtklj == kojiTip)
					PlayerPrefs.SetInt(KljucElementa("Kupljen", i, j), 1);
			}
		}
	}

	public void UnlockAllElementsForTesting()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				PlayerPrefs.SetInt(KljucElementa("Kupljen", i, j), 1);
			}
		}
	}

	/// <summary>
	/// The elements whose unlock level is level, as StonesColoringLevelControler lists its own.
	/// </summary>
	public List<LevelElement> ReturnElementsOnLevel(int level)
	{
		List<LevelElement> levelEl = new List<LevelElement>();
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (catArray[i].elements[j].unlockAtLvl == level)
				{
					LevelElement le = new LevelElement();
					le.level = level;
					le.nameOfElementIndex = catArray[i].elements[j].localizationIndex;
					le.sizeOfName = catArray[i].elements[j].localizationSize;
					le.typeOfElement = catArray[i].typeOfElement;
					levelEl.Add(le);
				}
			}
		}
		return levelEl;
	}

	/// <summary>
	/// Shows the badge while the room has new elements, with their number in its TextMesh.
	/// </summary>
	protected void PrikaziBadgeNovih(GameObject badge, TextMesh brojText)
	{
		int broj = CountNewElements();
		badge.SetActive(broj > 0);
		brojText.text = broj.ToString();
	}
}
