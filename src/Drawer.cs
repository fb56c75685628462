/*
 * Runs a drawer panel that stores the typed avatar name and closes with an animation. On enable it
 * registers itself as drawerInstance, sets Konstante.drawerActive, loads the input field from
 * PlayerPrefs and blocks clicks for trajanjeAnimacije seconds. Update turns HUDCamera raycasts
 * into button presses: a press animates the hit object, and a release over the same object goes to
 * KlikNa2DObjekat, which either closes the panel or passes the name to SettingsScreenController.
 * Exit saves the name and runs ExitCoroutine, which deactivates the object so OnDisable clears the
 * flag.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

public class Drawer : MonoBehaviour
{
	
	
	public static Drawer drawerInstance;
	
	public Camera HUDCamera;

	public GameObject promoCodes;
	public GameObject promoCodesText;

	/// <summary>
	/// Gates button animation, click dispatch and Escape; it stays false until vreme passes after
	/// enable, and ExitCoroutine sets it false again.
	/// </summary>
	bool OmogucenKlik;
	/// <summary>
	/// Time after which clicks open. ExitCoroutine sets it to infinity so Update cannot reopen
	/// clicks while the panel is closing.
	/// </summary>
	float vreme; 
	float trajanjeAnimacije = .5f;
	
	public GameObject canvasScroll;

	public InputField input;

	
	Vector3 PozicijaMisPocetna, PozicijaMisKrajnja;

	/// <summary>
	/// Object name hit at mouse press, compared with the name hit at release. It is cleared when
	/// clicks open, so a press made during the blocked window never completes a click.
	/// </summary>
	string rez2dKamera;
	string pom = string.Empty;

	public static Drawer returnInstance()
	{
		return drawerInstance;
	}

	void OnEnable()
	{
		Konstante.drawerActive = true;

		drawerInstance = this;

		if(canvasScroll != null)
		{
			canvasScroll.GetComponent<Canvas>().worldCamera = HUDCamera;
		}

		OmogucenKlik = false;
		// Example: enabled at 10.0 s, clicks open on the first frame after 10.5 s.
		vreme = Time.time + trajanjeAnimacije;

		input.text = PlayerPrefs.GetString("imeAvatara","Emma");
	}//enabled

	void OnDisable()
	{
		Konstante.drawerActive = false;
	}


	void Update()
	{
		
		if(!OmogucenKlik && vreme < Time.time)
		{
			vreme = Time.time + trajanjeAnimacije;
			
			
			rez2dKamera = string.Empty;

			OmogucenKlik = true;
		}
		
		// Escape is ignored while the interstitial flag is set. When Konstante.Chartboost is set
		// it only sends SkloniChartboost; otherwise it closes only if no dialog is open and clicks
		// are allowed.
		if (Input.GetKeyUp (KeyCode.Escape) && !Konstante.prikazanNativeInterstitial) {
			if(Konstante.Chartboost)
			{
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}else
			{
				if(!Konstante.dialogActive && OmogucenKlik)
				{
					Exit();
				}
			}
		}
		
		if (Input.GetMouseButtonDown(0)) {
			
			
			PozicijaMisPocetna =Input.mousePosition;
			
			
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			
			// saznaj sto je u hit 
			if (rez2dKamera == string.Empty) {
				
				
				
				
			}else {
				if(OmogucenKlik)
				{
					AnimacijaDugmeta(rez2dKamera,0);
				}
				
				
			}
			
		} else if (Input.GetMouseButtonUp(0)) {
			
			PozicijaMisKrajnja =Input.mousePosition;
			
			string rez2dKamera2 = RaycastFunct2DCamera(Input.mousePosition);
			
			// Uses the press-time name, so releasing over a different object still un-presses the
			// button but does not click it.
			if (rez2dKamera == string.Empty) {
				
				
				
			}else {
				
				if(OmogucenKlik)
				{
					if (rez2dKamera == rez2dKamera2)
					{
						KlikNa2DObjekat(rez2dKamera2);
					}
					
					AnimacijaDugmeta(rez2dKamera,1);
				}
			}
		}

		
		
	}
	
	public void Restart()
	{
	}

	/// <summary>
	/// Names not matched here go to SettingsScreenController on this same GameObject.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta) {
		if(imeObjekta == "IspredGlavneKamere")
		{
			Exit();

		}else if (imeObjekta == "ChangeNameButton")
		{
			Debug.Log("ChangeNameButton");
		}else if(imeObjekta =="xButton")
		{
			Exit();
			Debug.Log("xButton");
		}
		else
		{
			
			GetComponent<SettingsScreenController>().KlikNa2DObjekat(imeObjekta);
		}
	}//klik na 2d...
	
	
	public void PaliDrawer()
	{
		gameObject.SetActive(true);
	}
	
	public void UgasiDrawer()
	{
		Exit();
	}
	
	/// <summary>
	/// Each matching code looks up its controller by object name at call time.
	/// </summary>
	private void CheckCode(string code)
	{
		
		if(code == "otkljucajsve")
		{
			Konstante.level = 100;
			
			GameObject.Find("ItemsContoller").GetComponent<ItemsControllScript>().UnlockAllElementsForTesting();
			
		}else if(code == "dajpare")
		{
			
			GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojKoina(10000);
			GameObject.Find("CoinsControler").GetComponent<CoinsKontroler>().PovecajBrojDijamanata(10000);
			
		}
		
	}
	
	
	/// <summary>
	/// Restarting rather than only starting the coroutine keeps repeated Exit calls from running
	/// two closing sequences at once.
	/// </summary>
	private void Exit()
	{
		GameObject.Find("AnimationKontroler").SendMessage("PustiIdle", "fbClose");
		PlayerPrefs.SetString("imeAvatara",input.text.ToString());
		
		StopCoroutine("ExitCoroutine");
		StartCoroutine("ExitCoroutine");

	}//izlazne



	IEnumerator ExitCoroutine()
	{
		OmogucenKlik = false;
		vreme = Mathf.Infinity;
		
		// The grandparent Animator gets param 2 for the closing animation and is reset to 0 after
		// it ends, before the object is deactivated.
		transform.parent.parent.GetComponent<Animator>().SetInteger("param", 2);
		
		yield return new WaitForSeconds(trajanjeAnimacije);
		
		transform.parent.parent.GetComponent<Animator>().SetInteger("param", 0);

		gameObject.SetActive(false);

	}//izlazne


	/// <summary>
	/// A press (0) stores the name in pom. A release uses pom and ignores arg, so it always
	/// un-presses the button that was pressed. A missing object or Animator is skipped.
	/// </summary>
	void AnimacijaDugmeta(string arg, Int32 on)
	{
		if(on == 0)
		{
			pom = arg;
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
				}
			}
			
		}else
		{
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
				}
			}
			
		}
	}
	
	/// <summary>
	/// Returns the name of the first collider hit within 30 units, or an empty string, which
	/// callers treat as nothing hit.
	/// </summary>
	string RaycastFunct2DCamera(Vector3 tach)
	{
		
		RaycastHit hit;
		
		
		Ray ray = (HUDCamera).ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (ray, out hit, 30)){	
			return hit.transform.name;
		}else{
			return string.Empty;
		}
		
	}
	
}
