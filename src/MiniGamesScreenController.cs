using UnityEngine;

/// <summary>
/// The mini games screen (screen 4, object "4MiniGamesScreenController"), its sister apps' part:
/// each app shows a download badge until it is installed on the phone.
/// </summary>
public class MiniGamesScreenController : MonoBehaviour
{
	// bundleIgara[i] is an app's package name, preuzmiOznake[i] its download badge.
	public string[] bundleIgara;
	public GameObject[] preuzmiOznake;

	/// <summary>
	/// The phone's reply once it has checked the installed apps again (Komunikacija.VracaNakonProvere):
	/// the badges follow what is installed now. arg names what it checked; every app is looked at again.
	/// </summary>
	public void ProverioDonwload(string arg)
	{
		Komunikacija komunikacija = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
		for (int i = 0; i < bundleIgara.Length; i++)
		{
			preuzmiOznake[i].SetActive(!komunikacija.IsAppInstalled(bundleIgara[i]));
		}
	}
}
