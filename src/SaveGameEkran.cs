using UnityEngine;

/// <summary>
/// The save screen (dialog 28): lists the save slots, saves into a new one, or asks through the
/// overwrite dialog (22) before saving over a chosen one; OverWriteDijalog's Yes then calls
/// OverWrajtuj.
/// </summary>
public class SaveGameEkran : MonoBehaviour
{
	public Camera HudCamera;
	string rez2dKamera;

	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	// slotovi[i] is the button of slot i+1, opisiSlotova[i] shows when it was saved.
	public GameObject[] slotovi;
	public TextMesh[] opisiSlotova;
	public GameObject noviSaveDugme;

	int izabraniSlot = 1;

	void OnEnable()
	{
		Konstante.dialogActive = true;
		PrikaziSlotove();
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
		else if (imeObjekta == "NoviSaveDugme")
		{
			KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
			SaveLoadControll.SnimiIgru(PlayerPrefs.GetInt("brojSacuvanihProgresa", 0) + 1);
			PrikaziSlotove();
		}
		else
		{
			for (int i = 0; i < slotovi.Length; i++)
			{
				if (slotovi[i].activeInHierarchy && imeObjekta == slotovi[i].name)
				{
					KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(0);
					izabraniSlot = i + 1;
					kontrolaProtoka.OverwriteDijalog();
				}
			}
		}
	}

	public void OverWrajtuj()
	{
		SaveLoadControll.SnimiIgru(izabraniSlot);
	}

	void PrikaziSlotove()
	{
		noviSaveDugme.SetActive(SaveLoadControll.PrikaziSlotove(slotovi, opisiSlotova) < slotovi.Length);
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
