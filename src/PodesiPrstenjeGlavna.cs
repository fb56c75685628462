/*
 * Restores the rings on each finger from PlayerPrefs every time the object is enabled. Every
 * variant is hidden first; then, for each finger, the stored type picks one variant, whose first
 * child's material gets the stored hex color before it is shown.
 */
using UnityEngine;
using System.Globalization;
using System;

public class PodesiPrstenjeGlavna : MonoBehaviour {

	public GameObject[] srcePrstenje;
	public GameObject[] dijamantPrstenje;
	public GameObject[] zlatnoPrstenje;

	void OnEnable()
	{

		PodesiPrstenje ();

	}

	void PodesiPrstenje()
	{
		// All three arrays are indexed up to srcePrstenje.Length, so each must be at least that
		// long.
		for (int i = 0; i < srcePrstenje.Length; i++)
		{
			srcePrstenje [i].SetActive (false);
			dijamantPrstenje [i].SetActive (false);
			zlatnoPrstenje [i].SetActive (false);
		}

		for (int i = 0; i < srcePrstenje.Length; i++) 
		{
			// The default -1 means the finger has no ring; types 0, 1 and 2 pick srcePrstenje,
			// dijamantPrstenje and zlatnoPrstenje, and any other value leaves the finger empty.
			int tipPrstena = PlayerPrefs.GetInt ("PostavljenNaPrst" + i.ToString(), -1);

			if (tipPrstena != -1) {

				Debug.Log("ima prsten na prst: "+i +"a tip je : "+tipPrstena);

				// With no stored color, "FFFFFFFF" gives opaque white.
				string stringBoje = PlayerPrefs.GetString ("PostavljenaBojaNaPrst" + i.ToString (), "FFFFFFFF");

				if (tipPrstena == 0) {

					PostaviMaterijalFinalni (srcePrstenje [i].transform.GetChild(0).GetComponent<Renderer> ().material, hexToColor(stringBoje));

					srcePrstenje [i].SetActive (true);
				}
				else if (tipPrstena == 1)
				{
					PostaviMaterijalFinalni (dijamantPrstenje [i].transform.GetChild(0).GetComponent<Renderer> ().material,  hexToColor(stringBoje));

					dijamantPrstenje [i].SetActive (true);
				}
				else if (tipPrstena == 2)
				{
					PostaviMaterijalFinalni (zlatnoPrstenje [i].transform.GetChild(0).GetComponent<Renderer> ().material,  hexToColor(stringBoje));

					zlatnoPrstenje [i].SetActive (true);
				}

			}

		}

	}

	public static Color hexToColor(string hex)
	{
		// Expects RRGGBBAA once "0x" and "#" are removed; "#FF800080" gives r 255, g 128, b 0, a
		// 128, while a string shorter than eight digits makes Substring throw.
		hex = hex.Replace ("0x", string.Empty);
		hex = hex.Replace ("#", string.Empty);
		byte r = byte.Parse(hex.Substring(0,2), NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2,2), NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4,2), NumberStyles.HexNumber);
		byte a = byte.Parse(hex.Substring(6,2), NumberStyles.HexNumber);
		return new Color32(r,g,b,a);
	}

	void PostaviMaterijalFinalni(Material mat,Color boja)
	{
		mat.color = boja;
	}

	// Update is called once per frame
	void Update () {
		
	}
}
