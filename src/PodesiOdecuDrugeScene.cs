/*
 * Hides every object in both arrays, then shows one outfit or costume from the stored character
 * choice. A nonzero characterActive2 picks a costume; otherwise characterActive3 picks an outfit.
 * The matching slot of a parallel ID table names the texture loaded from Resources.
 */
using UnityEngine;

public class PodesiOdecuDrugeScene : MonoBehaviour {

	public GameObject[] outfitObjekti;
	public GameObject[] costumesObjekti;
	
	private string pathToResourcesOutFits="Avatar/Outfiti/";
	private string pathToResourcesCostumes="Avatar/Kostimi/";


	/// <summary>
	/// Indexed by outfit index: for example, outfit 0 loads Avatar/Outfiti/20 and outfit 1 loads
	/// Avatar/Outfiti/2.
	/// </summary>
	private int[] materialIDOutfits={20,2,16,1,15,14,12,3,9,19,8,10,5,7,11,13,6,4,0,18,17,21,22};
	/// <summary>
	/// A -1 entry leaves the costume's texture as it is; for example, costume 1 loads
	/// Avatar/Kostimi/6, while costume 2 loads nothing.
	/// </summary>
	private int[] materialIDCostumes={-1,6,-1,-1,2,4,-1,-1,0,-1,1,5,-1,-1,3,-1};


	void Start () {
		UgasiSveOutfitObjekte();
		UgasiSveCostumesObjekte();

		if(PlayerPrefs.GetInt("characterActive2")!=0)
			AktivirajCostume(PlayerPrefs.GetInt("characterActive2"));
		else
			AktivirajOutfit(PlayerPrefs.GetInt("characterActive3"));

	}

	private void AktivirajOutfit(int index){
		outfitObjekti[index].SetActive(true);
		outfitObjekti[index].GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesOutFits+materialIDOutfits[index]) as Texture2D;

	}//AktivirajOutfit

	private void AktivirajCostume(int index){
		costumesObjekti[index].SetActive(true);
		if(materialIDCostumes[index]!=-1)
			costumesObjekti[index].GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesCostumes+materialIDCostumes[index]) as Texture2D;
	}//AktivirajCostume

	private void UgasiSveOutfitObjekte(){
		for(int i=0;i<outfitObjekti.Length;i++){
			outfitObjekti[i].SetActive(false);
		}
	}//UgasiSveOutfitObjekte

	private void UgasiSveCostumesObjekte(){
		for(int i=0;i<costumesObjekti.Length;i++){
			costumesObjekti[i].SetActive(false);
		}
	}//UgasiSveCostumesObjekte

}
