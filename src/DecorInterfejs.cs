using UnityEngine;

/// <summary>
/// Shared part of the decor rooms' interfaces (Decor*Interfejs, on the room objects that
/// MenjacnicaDijalog holds).
/// </summary>
public abstract class DecorInterfejs : MonoBehaviour {

	public CoinsKontroler kontrolaNovcica;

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
	}
}
