using UnityEngine;

/// <summary>
/// Places the pet for each room from a marker transform, scales it by the size kept in
/// "velicinaModela" (1 to 6, Konstante.velModela1..6) and sets the belly blend shape from
/// Konstante.BellyBlendShapeWeight.
/// </summary>
public class PodesavanjeModela : MonoBehaviour
{
	public Transform model;
	public Transform mestoDressUp;
	public Transform mestoKuhinja;
	public Transform mestoSpavaca;
	public Transform mestoTusiranje;
	public Transform mestoIznadTushiranja;
	public Transform mestoLevelUp;
	/// <summary>
	/// The renderers that carry the belly blend shape, and its index on them.
	/// </summary>
	public SkinnedMeshRenderer[] stomak;
	public int indeksStomaka = 0;

	bool lerpuje;
	Vector3 ciljnaVelicina;

	void Update()
	{
		if (lerpuje)
		{
			model.localScale = Vector3.Lerp(model.localScale, ciljnaVelicina, 0.1f);
			if (Vector3.Distance(model.localScale, ciljnaVelicina) < 0.001f)
			{
				model.localScale = ciljnaVelicina;
				lerpuje = false;
			}
		}
	}

	public void PodesiModelDressUp()
	{
		PostaviNa(mestoDressUp);
	}

	public void PodesiModelKuhinja()
	{
		PostaviNa(mestoKuhinja);
	}

	public void PodesiModelSpavaca()
	{
		PostaviNa(mestoSpavaca);
	}

	public void PodesiModelTusiranje()
	{
		PostaviNa(mestoTusiranje);
	}

	public void PodesiModelIznadTushiranje()
	{
		PostaviNa(mestoIznadTushiranja);
	}

	public void PodesiModelZaLevelUp()
	{
		PostaviNa(mestoLevelUp);
	}

	void PostaviNa(Transform mesto)
	{
		lerpuje = false;
		model.position = mesto.position;
		model.rotation = mesto.rotation;
		model.localScale = VelicinaZa(PlayerPrefs.GetInt("velicinaModela", 1));
		PodesiNivoTrudnoce();
	}

	/// <summary>
	/// The caller has already stored the new size; the model grows or shrinks to it from the size
	/// it had (prethodnaVelicina).
	/// </summary>
	public void LerpujVelicinuModela(int prethodnaVelicina)
	{
		model.localScale = VelicinaZa(prethodnaVelicina);
		ciljnaVelicina = VelicinaZa(PlayerPrefs.GetInt("velicinaModela", 1));
		lerpuje = true;
	}

	/// <summary>
	/// Any size outside 1 to 6 counts as 1, as in LevelKontroler.RastAnimacija.
	/// </summary>
	Vector3 VelicinaZa(int velicina)
	{
		switch (velicina)
		{
			case 2: return Konstante.velModela2;
			case 3: return Konstante.velModela3;
			case 4: return Konstante.velModela4;
			case 5: return Konstante.velModela5;
			case 6: return Konstante.velModela6;
			default: return Konstante.velModela1;
		}
	}

	public void PodesiNivoTrudnoce()
	{
		for (int i = 0; i < stomak.Length; i++)
		{
			stomak[i].SetBlendShapeWeight(indeksStomaka, Konstante.BellyBlendShapeWeight);
		}
	}
}
