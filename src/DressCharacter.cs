using UnityEngine;

/// <summary>
/// The pet's wardrobe: eyes, fur, costumes, outfits, glasses and hats/hair (categories 0 to 5,
/// as DressUpSoba's buttons use them), with the shared logic of LogikaElemenata. The worn
/// element of category i is saved as "characterActive" + i, the keys PodesiOdecuDrugeScene and
/// PodesiKapeKoseDrugeScene read: a costume (any element but 0 of the Kostimi category) is worn
/// instead of the outfit and the hat/hair.
/// </summary>
public class DressCharacter : LogikaElemenata {

	private bool kostimiIzabrani;

	protected override string Kljuc { get { return "character"; } }

	/// <summary>
	/// True while the costumes are browsed, so the costume being viewed is shown.
	/// </summary>
	public void PodesiCostumesSelectedBool(bool izabrani)
	{
		kostimiIzabrani = izabrani;
		PokrijKostimom();
	}

	public override void SetActiveProp(int category, int element)
	{
		base.SetActiveProp(category, element);
		PokrijKostimom();
	}

	/// <summary>
	/// Wearing an outfit or a hat takes the costume off.
	/// </summary>
	public override void SetActiveDataForCategory(int category)
	{
		base.SetActiveDataForCategory(category);
		int kostimi = KategorijaTipa(TypeOfDressElement.Kostimi);
		if (kostimi != -1 && JePokrivena(category))
			PostaviAktivni(kostimi, 0);
		PokrijKostimom();
	}

	/// <summary>
	/// Takes off everything but the eyes and the fur.
	/// </summary>
	public void DisableAllEllementsForShower()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			if (catArray[i].typeOfElement == TypeOfDressElement.Oci || catArray[i].typeOfElement == TypeOfDressElement.Krzna)
				continue;
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				PrikaziPropove(catArray[i].elements[j], false);
			}
		}
	}

	private int KategorijaTipa(TypeOfDressElement tip)
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			if (catArray[i].typeOfElement == tip)
				return i;
		}
		return -1;
	}

	private bool JePokrivena(int category)
	{
		return catArray[category].typeOfElement == TypeOfDressElement.Outfits || catArray[category].typeOfElement == TypeOfDressElement.KapeKose;
	}

	/// <summary>
	/// Shows the costume over the outfit and the hat/hair, or them without it. While the costumes
	/// are browsed the viewed costume counts, otherwise the worn one, which gives way while
	/// another outfit or hat is being viewed.
	/// </summary>
	private void PokrijKostimom()
	{
		int kostimi = KategorijaTipa(TypeOfDressElement.Kostimi);
		if (kostimi == -1)
			return;
		int kostim = kostimiIzabrani ? getCurrentElementIndex(kostimi) : getActiveElementIndex(kostimi);
		bool gledaOdecu = false;
		for (int i = 0; i < catArray.Length; i++)
		{
			if (JePokrivena(i) && getCurrentElementIndex(i) != getActiveElementIndex(i))
				gledaOdecu = true;
		}
		bool pokriva = kostim != 0 && (kostimiIzabrani || !gledaOdecu);
		for (int j = 0; j < catArray[kostimi].elements.Length; j++)
		{
			PrikaziPropove(catArray[kostimi].elements[j], pokriva && j == kostim);
		}
		for (int i = 0; i < catArray.Length; i++)
		{
			if (JePokrivena(i))
				PrikaziPropove(catArray[i].elements[getCurrentElementIndex(i)], !pokriva);
		}
	}
}
