/*
 * At start, copies the main material's texture onto the head material. It then builds five
 * 1024×1024 alpha-test masks, each placing a crop texture at a fixed offset on a white background,
 * and assigns them to the Rupa materials. The cheek and mouth glitter materials reuse the masks
 * built for their plain counterparts.
 */
using UnityEngine;

public class PodesiMaterijalSminkanje : MonoBehaviour {

	public Material materialSminkanjeGlava;
	public Material materialGlavni;

	public Material RupaCelina;
	public Material RupaKapci;
	public Material RupaKapciGlitter;
	public Material RupaObrazi;
	public Material RupaObraziGlitter;
	public Material RupaUsta;
	public Material RupaUstaGlitter;

	public Texture2D Kapci_Crop;
	public Texture2D Obrascici_Crop;
	public Texture2D OciOstre_Crop;
	public Texture2D Svidelovi_Crop;
	public Texture2D Usta_Crop;

	private void PodesiRupe(){
		Texture2D tex;
		tex=VratiKombinacijuTekstura(1024,1024,356,145,Svidelovi_Crop,false);
		RupaCelina.SetTexture("_AlphaTest", tex);

		tex=VratiKombinacijuTekstura(1024,1024,368,212,Kapci_Crop,false);
		RupaKapci.SetTexture("_AlphaTest",tex);

		tex=VratiKombinacijuTekstura(1024,1024,372,216,OciOstre_Crop,true);
		RupaKapciGlitter.SetTexture("_AlphaTest",tex);

		tex=VratiKombinacijuTekstura(1024,1024,357,147,Obrascici_Crop,false);
		RupaObrazi.SetTexture("_AlphaTest",tex);
		RupaObraziGlitter.SetTexture("_AlphaTest",RupaObrazi.GetTexture("_AlphaTest"));

		tex=VratiKombinacijuTekstura(1024,1024,467,158,Usta_Crop,true);
		RupaUsta.SetTexture("_AlphaTest",tex);
		RupaUstaGlitter.SetTexture("_AlphaTest",RupaUsta.GetTexture("_AlphaTest"));

	}//PodesiRupe

	private Texture2D VratiKombinacijuTekstura(int sirinaTotal, int visinaTotal, int pozX,int pozY, Texture2D tex,bool izostri){
		Texture2D textureFinal = new Texture2D(sirinaTotal, visinaTotal, TextureFormat.ARGB32, false);
		for(int x=0;x<textureFinal.width;x++){
			for(int y=0;y<textureFinal.height;y++){
				// Pixels inside the crop's rectangle copy the crop, shifted by (pozX, pozY). For
				// example, with pozX 356, final column 356 reads crop column 0.
				if(x>=pozX && x<pozX+tex.width && y>=pozY && y<pozY+tex.height){
					Color color=tex.GetPixel(x-pozX,y-pozY);
					if(izostri){
						// With izostri set, any crop pixel that is not white becomes fully
						// transparent.
						if(color!=Color.white){
							color.a=0.0f;
						}
					}//if
					textureFinal.SetPixel(x, y, color);
				}else{
					textureFinal.SetPixel(x, y, Color.white);
				}
			}
		}
		// Apply uploads the SetPixel edits so the materials can sample them.
		textureFinal.Apply();

		return textureFinal;
	}//VratiKombinacijuTekstura
	
	private void Start () {
		materialSminkanjeGlava.mainTexture=materialGlavni.mainTexture;
		PodesiRupe();

	}
	

}
