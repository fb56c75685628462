using UnityEngine;

/// <summary>
/// The load screen (dialog 29): lists the save slots as the save screen does; a tapped slot is
/// asked about in dialog 23 (AreYouSureDijalog), whose Yes then calls Ucitaj. X and the back key close it.
/// </summary>
public class LoadGameEkran : MonoBehaviour
{
	public Camera HudCamera;
	string rez2dKamera;

	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	// slotovi[i] is the button of slot i+1, opisiSlotova[i] shows when it was saved.
	public GameObject[] slotovi;
	public TextMesh[] opisiSlotova;

	int izabraniSlot = 1;

	void OnEnable()
	{
		Konstante.dialogActive = true;
		SaveLoadControll.PrikaziSlotove(slotovi, opisiSlotova);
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
			return;
		}
		for (int i = 0; i < slotovi.Length; i++)
		{
			if (slotovi[i].activeInHierarchy && imeObjekta == slotovi[i].name)
			{
				KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
				izabraniSlot = i + 1;
				kontrolaProtoka.AreYouSureDijalog();
			}
		}
	}

	public void Ucitaj()
	{
		SaveLoadControll.UcitajIgru(izabraniSlot);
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
