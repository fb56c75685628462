using UnityEngine;

/// <summary>
/// The save/load dialog (17) that the drawer's SaveLoadButton opens: save opens the save screen
/// (28), load the load screen (29); X and the back key close it.
/// </summary>
public class SaveLoadDijalog : MonoBehaviour
{
	public Camera HudCamera;
	string rez2dKamera;

	public KontrolaProtokaKrozEkrane kontrolaProtoka;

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
		if (imeObjekta == "xDugme")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtoka.UgasiSveDijaloge();
		}
		else if (imeObjekta == "SaveDugme")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
			kontrolaProtoka.UpaliSaveGameEkran();
		}
		else if (imeObjekta == "LoadDugme")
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
