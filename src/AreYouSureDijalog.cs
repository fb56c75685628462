using UnityEngine;

/// <summary>
/// Confirmation before loading a save (dialog 23): Yes loads the slot chosen on the load screen,
/// No and X return to the load screen (29), the back key closes the dialogs.
/// </summary>
public class AreYouSureDijalog : MonoBehaviour
{
	public Camera HudCamera;
	string rez2dKamera;

	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public LoadGameEkran LoadGameSkripta;

	void OnEnable()
	{
		Konstante.dialogActive = true;
	}

	void OnDisable()
	{
		Konstante.dialogActive = false;
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial)
		{
			kontrolaProtoka.UgasiSveDijaloge();
		}

		// Press and release must hit the same object.
		if (Input.GetMouseButtonDown(0))
		{
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			string tap = RaycastFunct2DCamera(Input.mousePosition);
			if (rez2dKamera == tap)
			{
				KlikNa2DObjekat(tap);
			}
		}
	}

	void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "YesDugme")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
			LoadGameSkripta.Ucitaj();
		}
		else if (imeObjekta == "NoDugme" || imeObjekta == "xDugme")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtoka.UpaliLoadGameEkran();
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30.0f))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
