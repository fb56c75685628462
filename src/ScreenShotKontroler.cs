using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The rooms' camera button: saves a picture of the screen into persistentDataPath/Slike and hands it
/// to the phone's share (Komunikacija.DefaultShareSlike); the gallery button opens the saved pictures
/// through the phone.
/// </summary>
public class ScreenShotKontroler : MonoBehaviour
{
	public void Slikaj()
	{
		StartCoroutine("Slikanje");
	}

	/// <summary>
	/// The screen can be read only after the frame is drawn.
	/// </summary>
	IEnumerator Slikanje()
	{
		yield return new WaitForEndOfFrame();
		Texture2D slika = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		slika.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		slika.Apply();
		string folder = Application.persistentDataPath + "/Slike";
		Directory.CreateDirectory(folder);
		string putanja = folder + "/Slika" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png";
		File.WriteAllBytes(putanja, slika.EncodeToPNG());
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().DefaultShareSlike(putanja);
		}
	}

	/// <summary>
	/// With no picture saved yet the empty-gallery dialog is asked for instead. The phone is reached
	/// through Komunikacija.OsveziGaleriju with the pictures' folder (a choice: it is the game's only
	/// gallery call, and it asks for the storage permission the first time).
	/// </summary>
	public void Galerija()
	{
		string folder = Application.persistentDataPath + "/Slike";
		if (!Directory.Exists(folder) || Directory.GetFiles(folder).Length == 0)
		{
			if (GameObject.Find("KontrolaProtokaKrozEkrane") != null)
			{
				GameObject.Find("KontrolaProtokaKrozEkrane").GetComponent<KontrolaProtokaKrozEkrane>().UpaliPraznaGalerijaDijalog();
			}
			return;
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OsveziGaleriju(folder);
		}
	}
}
