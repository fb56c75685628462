using UnityEngine;

/// <summary>
/// Shared part of the decor rooms' interfaces (Decor*Interfejs, on the room objects that
/// MenjacnicaDijalog holds). The room's HUD browses its decor as DressUpSoba browses clothes:
/// "DecorKategorija" + n picks category n, "DecorLevo"/"DecorDesno" view the previous/next element,
/// "DecorIzaberi" (its SelectButtonInterface shows the viewed element's state) places an owned
/// element or buys it, and "DecorIzlaz" or the back key goes back to the room.
/// </summary>
public abstract class DecorInterfejs : MonoBehaviour {

	public CoinsKontroler kontrolaNovcica;
	public Camera HudCamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public SelectButtonInterface dugmeIzaberi;

	private Transform pritisnut;

	protected abstract LogikaElemenata Logika { get; }

	/// <summary>
	/// Finishes the coin-for-diamond exchange of MenjacnicaDijalog as DressUpSoba.BuyItem does for
	/// clothes: spends Konstante.brojKoina coins and brojDijamantaZaTrade diamonds, then the
	/// viewed element is bought and placed in the room.
	/// </summary>
	public void BuyItem()
	{
		kontrolaNovcica.SmanjiBrojKoina(Konstante.brojKoina);
		kontrolaNovcica.SmanjiBrojDijamanata(Konstante.brojDijamantaZaTrade);
		KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(8);
		Logika.SetCurrentElementBought();
		Logika.SetActiveProp(Logika.getCurrentCategoryIndex(), Logika.getCurrentElementIndex(Logika.getCurrentCategoryIndex()));
		Logika.SetActiveDataForCategory(Logika.getCurrentCategoryIndex());
		Konstante.promenioDecorSobe = true;
		PrikaziStanje();
	}

	void OnEnable()
	{
		int c = Logika.getCurrentCategoryIndex();
		Logika.ViewElement(c, Logika.getActiveElementIndex(c));
		PrikaziStanje();
	}

	/// <summary>
	/// Leaving the room shows the placed decor again.
	/// </summary>
	void OnDisable()
	{
		Logika.ResetCategory(Logika.getCurrentCategoryIndex());
	}

	void Update()
	{
		// Back leaves the room as its exit button does, unless a dialog or an ad is over it.
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial && !Konstante.dialogActive)
		{
			Klik("DecorIzlaz");
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritisnut = Pogodjen();
		}
		else if (Input.GetMouseButtonUp(0))
		{
			Transform pusten = Pogodjen();
			if (pusten != null && pusten == pritisnut)
			{
				Klik(pusten.name);
			}
		}
	}

	Transform Pogodjen()
	{
		RaycastHit hit;
		if (Physics.Raycast(HudCamera.ScreenPointToRay(Input.mousePosition), out hit, 30f))
			return hit.transform;
		return null;
	}

	void Klik(string ime)
	{
		int c = Logika.getCurrentCategoryIndex();
		if (ime.StartsWith("DecorKategorija"))
		{
			int nova = int.Parse(ime.Substring("DecorKategorija".Length));
			Logika.ResetCategory(c);
			Logika.ViewElement(nova, Logika.getCurrentElementIndex(nova));
		}
		else if (ime == "DecorLevo")
			Logika.ViewPrevElement(c);
		else if (ime == "DecorDesno")
			Logika.ViewNextElement(c);
		else if (ime == "DecorIzaberi")
			Izaberi(c);
		else if (ime == "DecorIzlaz")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtoka.UpaliPrethodnuSobu();
			return;
		}
		else
			return;
		PrikaziStanje();
	}

	/// <summary>
	/// The select button's rules of DressUpSoba.ClickedSelectedButton: coins missing for a coin
	/// element are traded at 50 coins a diamond through the exchange dialog. A level-locked element
	/// waits for its level (UnlockNowDijalog unlocks clothes only).
	/// </summary>
	void Izaberi(int c)
	{
		int cena = Logika.getCurrentElementPrice();
		if (Logika.IsCurrentElementSelect())
		{
			Logika.SetActiveDataForCategory(c);
			Konstante.promenioDecorSobe = true;
		}
		else if (Logika.IsCurrentElementPremium() && !Konstante.fullGame)
			kontrolaProtoka.UpaliShopZaPremium();
		else if (Logika.IsCurrentElementBuyableDiamonds() && cena > Konstante.brojDijamanata)
			kontrolaProtoka.UpaliShopZaDijamante();
		else if (Logika.IsCurrentElementBuyable() && cena > Konstante.brojKoina)
		{
			int fale = cena - Konstante.brojKoina;
			int dijamanti = fale <= 50 ? 1 : Mathf.RoundToInt(fale / 50f);
			if (Konstante.brojDijamanata > dijamanti)
			{
				Konstante.brojKoinaKojiFaleDoCene = fale;
				Konstante.brojDijamantaZaTrade = dijamanti;
				kontrolaProtoka.UpaliMenjacnicuDijalog();
			}
			else
				kontrolaProtoka.UpaliNotEnoughCoinsDijalog();
		}
		else if (Logika.IsCurrentElementBuyable() || Logika.IsCurrentElementBuyableDiamonds())
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(8);
			if (Logika.IsCurrentElementBuyable())
				kontrolaNovcica.SmanjiBrojKoina(cena);
			else
				kontrolaNovcica.SmanjiBrojDijamanata(cena);
			Logika.SetCurrentElementBought();
			Logika.SetActiveDataForCategory(c);
			Konstante.promenioDecorSobe = true;
		}
	}

	void PrikaziStanje()
	{
		if (Logika.IsCurrentElementSelected())
			dugmeIzaberi.Activate(SelectButtonInterface.SelectButtonType.Selected);
		else if (Logika.IsCurrentElementLocked())
		{
			dugmeIzaberi.Activate(SelectButtonInterface.SelectButtonType.LockedUntilLevel);
			dugmeIzaberi.SetUnlockAtLevelText(Logika.getCurrentElementUnlockLvl());
		}
		else if (Logika.IsCurrentElementSelect())
			dugmeIzaberi.Activate(SelectButtonInterface.SelectButtonType.Select);
		else if (Logika.IsCurrentElementPremium())
			dugmeIzaberi.Activate(SelectButtonInterface.SelectButtonType.Premium);
		else if (Logika.IsCurrentElementBuyableDiamonds())
		{
			dugmeIzaberi.Activate(SelectButtonInterface.SelectButtonType.BuyDiamonds);
			dugmeIzaberi.SetBuyPriceTextDiamonds(Logika.getCurrentElementPrice());
		}
		else
		{
			dugmeIzaberi.Activate(SelectButtonInterface.SelectButtonType.Buy);
			dugmeIzaberi.SetBuyPriceText(Logika.getCurrentElementPrice());
		}
	}
}
