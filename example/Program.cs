using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part: registers the scenes, starts build index 0 as the phone does and runs frames until the
/// loaders have moved on, then keeps PlayerPrefs for the next run.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Sceni.Registruj();
		Engine.StartScene(0);
		float vreme = 0;
		while (vreme < 30f && SceneManager.GetActiveScene().buildIndex < 2)
		{
			Engine.Frame();
			vreme += 1f / 60f;
		}
		PlayerPrefs.Save();
		Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().buildIndex + " (" + SceneManager.GetActiveScene().name + ")");
	}
}
