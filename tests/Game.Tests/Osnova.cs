using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Base of every test: a fresh engine, a fresh prefs folder, the scenes registered, and the game's static state
/// (Konstante and the statics of the scripts) put back to its values at load, as a new start of the game would.
/// </summary>
public abstract class Osnova : IDisposable
{
	static readonly Dictionary<FieldInfo, object> pocetne = new Dictionary<FieldInfo, object>();
	protected readonly string folder;
	/// <summary>The main scene as the example built it.</summary>
	protected GlavnaScena g;

	static Osnova()
	{
		foreach (FieldInfo f in StatickaPolja())
			pocetne[f] = Kopija(f.GetValue(null));
	}

	static IEnumerable<FieldInfo> StatickaPolja()
	{
		foreach (Type t in typeof(Konstante).Assembly.GetTypes())
			if (!t.IsGenericTypeDefinition)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly && !f.Name.Contains("<")) yield return f;
	}

	static object Kopija(object o) => o is Array a ? a.Clone() : o;

	protected Osnova()
	{
		Engine.Reset();
		foreach (var p in pocetne) p.Key.SetValue(null, Kopija(p.Value));
		folder = Path.Combine(Path.GetTempPath(), "igra-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Engine.PersistentDataPath = folder;
		Sceni.Registruj();
	}

	public void Dispose()
	{
		Engine.Reset();
		try { Directory.Delete(folder, true); } catch (IOException) { }
	}

	/// <summary>Runs frames until the condition holds or the seconds of game time pass.</summary>
	protected static bool Cekaj(Func<bool> uslov, float sekundi = 30f)
	{
		for (float t = 0; t < sekundi; t += 1f / 60f)
		{
			if (uslov()) return true;
			Engine.Frame();
		}
		return uslov();
	}

	/// <summary>A later run: scene 0, the phone's starting balance (1800 coins, 80 diamonds), then the main house.</summary>
	protected void Kuca()
	{
		PlayerPrefs.SetString("OdgledaoIntroIGodine", "aaa");
		Engine.StartScene(0);
		Engine.Frame();
		GameObject.Find("Komunikacija").SendMessage("PodesiBalans", "a");
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2 && Sceni.Glavna.sobeHUD[0].activeSelf));
		g = Sceni.Glavna;
		Engine.Run(0.1f);
	}

	/// <summary>Taps a button of the main scene's HUD.</summary>
	protected void Tap(string ime) => Tapni(ime, g.hudKamera);

	/// <summary>Taps the object with the given name through the main camera, as a finger would.</summary>
	protected static void Tapni(string ime, Camera kamera = null)
	{
		GameObject g = GameObject.Find(ime);
		Tapni(g, kamera);
	}

	protected static void Tapni(GameObject g, Camera kamera = null)
	{
		Camera cam = kamera ?? Camera.main;
		Engine.Tap(cam.WorldToScreenPoint(g.transform.position));
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>The phone was asked for the method with this argument.</summary>
	protected static bool Pitan(string metoda, object arg) => Engine.NativeCalls.Any(c => c.Method == metoda && c.Args.Contains(arg));

	protected static bool Pozvan(string metoda) => Engine.NativeCalls.Any(c => c.Method == metoda || (c.Args != null && c.Args.Any(a => a as string == metoda)));
}
