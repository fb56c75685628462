/*
 * Stores one native interstitial ad's texts, image paths and readiness flags as an asset that
 * controllers can share.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NativeInterstitialData")]
public class NativeInterstitialData : ScriptableObject {
	//dijalog sa slikom

	public bool imaNativeAdInterstitial;//ispunjavaju komunikacija
	public bool imaVelikuSlikuNativeIntersititial;
	public string putanjaDoLogoaInterstitial = "/NativeAdImage/logointerstitial.png";
	public string putanjaDoBigImageInterstitial = "/NativeAdImage/bigImageinterstitial.png";
	public string adtitleFaceInterstitial = string.Empty;
	public string adDescriptionInterstitial = string.Empty;
	public string adCalltoActionFaceInterstitial = "Install now";
	public string adAdChoiceUrlInterstitial = string.Empty;

	/// <summary>
	/// Ready only when both flags are set; the controller clears the big-image flag when its dialog
	/// closes.
	/// </summary>
	public bool SpremnaReklamaSaSlikom(){
		if(imaNativeAdInterstitial && imaVelikuSlikuNativeIntersititial)
			return true;
		return false;
	}
}
