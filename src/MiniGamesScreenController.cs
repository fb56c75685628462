using UnityEngine;

/// <summary>
/// The mini games screen (screen 4, object "4MiniGamesScreenController"), its sister apps' part:
/// each app shows a download badge until it is installed on the phone, and a tap on an app opens it,
/// or its store page when it is not installed. X and back go back to the room.
/// </summary>
public class MiniGamesScreenController : MonoBehaviour
{
	// bundleIgara[i] is an app's package name, dugmiciIgara[i] its button, preuzmiOznake[i] its download badge.
	public string[] bundleIgara;
	public GameObject[] dugmiciIgara;
	public GameObject[] preuzmiOznake;
	public Camera HudCamera;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	Transform pritisnuto;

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

	void Update()
	{
		// A dialog or an ad over the screen takes the input.
		if (Konstante.dialogActive || Konstante.prikazanNativeInterstitial)
		{
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			kontrolaProtoka.UpaliPrethodnuSobu();
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritisnuto = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (pritisnuto != null && RaycastFunct2DCamera(Input.mousePosition) == pritisnuto)
			{
				KlikNa2DObjekat(pritisnuto);
			}
			pritisnuto = null;
		}
	}

	void KlikNa2DObjekat(Transform kliknut)
	{
		if (kliknut.name == "xDugme")
		{
			kontrolaProtoka.UpaliPrethodnuSobu();
			return;
		}
		for (int i = 0; i < dugmiciIgara.Length; i++)
		{
			if (kliknut == dugmiciIgara[i].transform && GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriExternuIgru(bundleIgara[i]);
			}
		}
	}

	Transform RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return hit.transform;
		}
		return null;
	}
}
