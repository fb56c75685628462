/*
 * Holds inspector settings for a native ad, its kind, two corner transforms and a HUD camera; its
 * methods perform no work.
 */
using UnityEngine;
using System.Collections;

public class PosaljiPoziciju : MonoBehaviour {

	public enum TipNativa {
		ObicanNative ,
		NativeInterstitialDialog ,
		NativeInterstitialFullscreen,
	}
	public TipNativa tipNativa;
	public Transform tackaLevoDole;
	public Transform tackaGoreDesno;
	public Camera hudKamera;


	void OnEnable(){
	}
	void OnDisable(){
	}
	IEnumerator PodesiPoz(){
		yield return new WaitForSeconds ( 0.05f );
	}
}
