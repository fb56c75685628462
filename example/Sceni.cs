using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes: what the engine would load from the scene files. Each builder makes the objects
/// that the scripts of that scene find by name or get through their inspector fields. The tests build the same way.
/// </summary>
public static class Sceni
{
	public static void Registruj()
	{
		Engine.RegisterScene(0, "Ulaz", Scena0);
		Engine.RegisterScene(1, "MedjuScena", Scena1);
		Engine.RegisterScene(2, "GlavnaScena", () => { });
		Engine.RegisterScene(13, "IntroIGodine", () => { });
	}

	/// <summary>Makes an inactive object, so fields can be set before Awake; the caller activates it.</summary>
	public static GameObject Napravi(string ime, Transform roditelj = null)
	{
		GameObject g = new GameObject(ime);
		g.SetActive(false);
		if (roditelj != null) g.transform.SetParent(roditelj, false);
		return g;
	}

	public static Image Bar(string ime, Transform roditelj)
	{
		GameObject g = Napravi(ime, roditelj);
		g.SetActive(true);
		return g.AddComponent<Image>();
	}

	static void Scena0()
	{
		GameObject intro = Napravi("Intro");
		intro.AddComponent<LoaderUlaz>();
		intro.SetActive(true);
	}

	static void Scena1()
	{
		GameObject g = Napravi("MedjuScenaLoader");
		MedjuScenaLoader loader = g.AddComponent<MedjuScenaLoader>();
		Napravi("splash 1", g.transform).AddComponent<SpriteRenderer>();
		g.transform.Find("splash 1").gameObject.SetActive(true);
		loader.loaderBar = Bar("loaderBar", g.transform);
		loader.loaderBarLazni = Bar("loaderBarLazni", g.transform);
		g.SetActive(true);
	}
}
