using UnityEngine;

/// <summary>
/// A dialog with no script of its own (reward, not enough diamonds, volume, install game, game stone,
/// microphone, language, legal, about, cloud save results): marks a dialog open while enabled; X, OK
/// and back close it. The install-game dialog's "InstallDugme&lt;n&gt;" opens or installs its game.
/// The save/load dialogs build on it with buttons of their own.
/// </summary>
public class ObicanDijalog : MonoBehaviour
{
	public Camera HudCamera;
	public KontrolaZvuka kojiZvuk;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	// The install-game dialog's apps by KontrolaProtokaKrozEkrane.InstallGame: igre[0] for InstallDugme1.
	public string[] igre;
	string rez2dKamera;

	protected virtual void OnEnable()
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
			if (Konstante.Chartboost)
			{
				if (GameObject.Find("Komunikacija") != null)
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
			else
			{
				kontrolaProtoka.UgasiSveDijaloge();
			}
		}

		// Press and release must hit the same object.
		if (Input.GetMouseButtonDown(0))
		{
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (rez2dKamera == RaycastFunct2DCamera(Input.mousePosition))
			{
				KlikNa2DObjekat(rez2dKamera);
			}
		}
	}

	protected virtual void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "xDugme" || imeObjekta == "OKDugme")
		{
			kojiZvuk.PustiZvukInterface(0);
			kontrolaProtoka.UgasiSveDijaloge();
		}
		else if (imeObjekta.StartsWith("InstallDugme") && GameObject.Find("Komunikacija") != null)
		{
			// KontrolaProtokaKrozEkrane.DijalogZaInstallGame names the button after the game's number.
			kojiZvuk.PustiZvukInterface(0);
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriExternuIgru(igre[int.Parse(imeObjekta.Substring(12)) - 1]);
			kontrolaProtoka.UgasiSveDijaloge();
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
