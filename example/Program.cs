using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part: registers the scenes, starts build index 0 as the phone does and runs frames until the
/// main house is up (or the first run's scene 13), then keeps PlayerPrefs for the next run and prints what a player
/// would see.
/// </summary>
public static class Program
{
	static readonly string[] Sobe = { "living room", "kitchen", "bathroom", "bedroom", "living room decor", "kitchen decor", "bathroom decor", "bedroom decor", "toilet", "bath", "dress-up", "level-up", "music" };

	public static void Main()
	{
		Sceni.Registruj();
		Engine.StartScene(0);
		Engine.Frame();
		// This plays the phone's part: the Java side answers the bridge's start with these replies.
		GameObject kom = GameObject.Find("Komunikacija");
		kom.SendMessage("PostStart");
		kom.SendMessage("PodesiJezik", "Engleski");
		kom.SendMessage("PodesiBalans", "a");

		float vreme = 0;
		int scena = 0;
		while (vreme < 30f)
		{
			scena = SceneManager.GetActiveScene().buildIndex;
			// Scene 2 is up once its hub's Start ran (it sets the room); scene 13 has nothing to wait for.
			if (scena == 13 || (scena == 2 && Sceni.Glavna != null && Sceni.Glavna.sobe3D.Any(s => s.activeSelf))) break;
			Engine.Frame();
			vreme += 1f / 60f;
		}
		Engine.Frame();
		PlayerPrefs.Save();

		Console.WriteLine();
		Console.WriteLine("Active scene: " + scena + " (" + SceneManager.GetActiveScene().name + ") after " + vreme.ToString("0.0") + " s");
		if (scena == 2)
		{
			GlavnaScena g = Sceni.Glavna;
			int soba = Array.FindIndex(g.sobe3D, s => s.activeSelf);
			Console.WriteLine("Room shown: " + Konstante.kojaSoba + " " + (Konstante.kojaSoba < Sobe.Length ? Sobe[Konstante.kojaSoba] : "") + " (active set " + (soba >= 0 ? g.sobe3D[soba].name : "none") + ")");
			Console.WriteLine("Coins: " + g.coins.koiniText.text + "  Diamonds: " + g.coins.dijamantiText.text);
			GameObject dijalog = g.dijalozi.FirstOrDefault(d => d.activeSelf);
			if (dijalog != null) Console.WriteLine("Dialog open: " + dijalog.name);
		}
		else
		{
			Console.WriteLine("Coins: " + PlayerPrefs.GetInt("brojKoina", 100) + "  Diamonds: " + PlayerPrefs.GetInt("brojDijamanata", 0));
		}
		Console.WriteLine("Native calls:");
		// The bridge's own plumbing (the player class and its current activity) is left out.
		foreach (Engine.NativeCall c in Engine.NativeCalls)
			if (c.Method != "<init>" && c.Method != "currentActivity") Console.WriteLine("  " + c);
		foreach (Exception e in Engine.Exceptions) Console.WriteLine("Exception: " + e.Message);
	}
}
