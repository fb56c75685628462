/*
 * Activates one hair or hat object for this scene from the stored character choice. For some
 * indices it also swaps that object's material texture for one from Avatar/Kose. A nonzero
 * characterActive2 selects from kapeKoseKostimi; otherwise characterActive5 selects from
 * kapeKoseRegular.
 */
using UnityEngine;

public class PodesiKapeKoseDrugeScene : MonoBehaviour {

    public GameObject[] kapeKoseKostimi;
    public GameObject[] kapeKoseRegular;

    private string pathToResourcesHair = "Avatar/Kose/";


	
	void Start () {
		// A missing or zero characterActive2 falls through to the regular branch, so costume index
		// 0 is never picked here.
		if(PlayerPrefs.GetInt("characterActive2")!=0){
			int indexObjekta=PlayerPrefs.GetInt("characterActive2");
			kapeKoseKostimi[indexObjekta].SetActive(true);
			// Only costume indices 15, 11, 5, 4 and 8 get a texture override; the other costume
			// objects keep the texture already set on their material.
			if(indexObjekta==15){
				kapeKoseKostimi[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"3") as Texture2D;
			}else if(indexObjekta==11){
				kapeKoseKostimi[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"7") as Texture2D;
			}else if(indexObjekta==5){
				kapeKoseKostimi[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"5") as Texture2D;
			}else if(indexObjekta==4){
				kapeKoseKostimi[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"1") as Texture2D;
			}else if(indexObjekta==8){
				kapeKoseKostimi[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"11") as Texture2D;
			}
		}else{
			// A missing key reads as 0, so kapeKoseRegular[0] is shown by default; an index
			// outside the array throws.
			int indexObjekta=PlayerPrefs.GetInt("characterActive5");
			kapeKoseRegular[indexObjekta].SetActive(true);
			if(indexObjekta==6){
				kapeKoseRegular[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"0") as Texture2D;
			}else if(indexObjekta==7){
				kapeKoseRegular[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"2") as Texture2D;
			}else if(indexObjekta==8){
				kapeKoseRegular[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"4") as Texture2D;
			}else if(indexObjekta==9){
				kapeKoseRegular[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"6") as Texture2D;
			}else if(indexObjekta==11){
				kapeKoseRegular[indexObjekta].transform.GetComponent<Renderer>().material.mainTexture=Resources.Load(pathToResourcesHair+"10") as Texture2D;
			}
		}//else


	}
	


}
