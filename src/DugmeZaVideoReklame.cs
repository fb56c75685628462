/*
 * Shows a video-ad button and handles taps on it. On enable and on resume from pause, the button
 * is hidden and a coroutine asks the object named Komunikacija three times whether video is
 * available, showing or hiding the button from Konstante.imaVideoReklame after each query. The
 * buttons in ostaliDugmici are restacked below this transform according to whether the video
 * button is visible. A tap counts only when the press and release raycasts hit the same name; the
 * spin button then starts PustiVideo, which hands this GameObject to Komunikacija.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DugmeZaVideoReklame : MonoBehaviour {

	public Camera HudCamera;

	private string rez2dKamera;

	public GameObject dugmeZaVideo;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	public KontrolaZvuka kojiZvuk;

	/// <summary>
	/// Set when PustiVideo starts and cleared 0.05 s later, so a second tap in that window is
	/// ignored; enable and resume also clear it.
	/// </summary>
	private bool blokirajKlik;

	public Transform[] ostaliDugmici;

	public float margina = 0.923f;

	void OnEnable() {

		AktivirajDugme (false);
		blokirajKlik = false;
		ProveriVideoReklameDugme ();

	}

	void Start () {
	
	}

	void AktivirajDugme(bool aktiviraj)
	{
		dugmeZaVideo.SetActive (aktiviraj);
		PodesiOstaleDugmice ();
	}

	void PodesiOstaleDugmice()
	{
		if (dugmeZaVideo.activeInHierarchy) {
			for (int i = 0; i < ostaliDugmici.Length; i++) {
				// With the video button visible, button i sits (i+1)·margina below this transform;
				// with margina 0.923, index 0 goes to y−0.923 and index 1 to y−1.846.
				ostaliDugmici [i].transform.localPosition = new Vector3 (ostaliDugmici [i].transform.localPosition.x, transform.localPosition.y - (i + 1) * margina, ostaliDugmici [i].transform.localPosition.z);
			}
		}
		else
		{
			for (int i = 0; i < ostaliDugmici.Length; i++) {
				// With it hidden, everything shifts up one slot, so index 0 takes this transform's
				// y.
				ostaliDugmici [i].transform.localPosition = new Vector3 (ostaliDugmici [i].transform.localPosition.x, transform.localPosition.y - i * margina, ostaliDugmici [i].transform.localPosition.z);
			}
		}
	}

	void OnApplicationPause(bool paused)
	{
		// Only the resume edge reruns the check; pausing changes nothing.
		if (paused == false) {
			AktivirajDugme (false);
			blokirajKlik = false;
			ProveriVideoReklameDugme ();
		}
	}


	private string pom = string.Empty;
	void Update () {

		// All taps are ignored while a level-up is showing.
		if (Konstante.levelUpAktivan) {
			return;
		}

		if(Input.GetMouseButtonDown (0))
		{
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
			AnimacijaDugmeta (rez2dKamera, 0);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			string rez2dKamera2 = RaycastFunct2DCamera (Input.mousePosition);

			if (rez2dKamera == rez2dKamera2) {
				KlikNa2DObjekat (rez2dKamera2);
			}

			AnimacijaDugmeta (rez2dKamera, 1);
		}

	}


	void KlikNa2DObjekat(string imeObjekta)
	{

		// The sound plays for every matching press and release, before the name is checked.
		kojiZvuk.PustiZvukInterface (0);


		// The first branch needs no open dialog; the second still starts the video while a dialog
		// is open, as long as Konstante.spavaAvatar is set.
		if (imeObjekta == "SpinTheWheelDugme" && !blokirajKlik && !Konstante.dialogActive) {

			blokirajKlik = true;

			StartCoroutine ("PustiVideo");
			
		}


		else if (imeObjekta == "SpinTheWheelDugme" && !blokirajKlik && Konstante.spavaAvatar) 
		{
			blokirajKlik = true;

			StartCoroutine ("PustiVideo");

		}


	}

	void AnimacijaDugmeta(string arg, int on)
	{
		if (on == 0) {
			// Remembering the pressed name lets the release clear the same object's animator even
			// if the pointer moved off it.
			pom = arg;

			if (GameObject.Find (pom) != null && GameObject.Find (pom).GetComponent<Animator> () != null) {
				GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", true);
			}
		}
		else if (GameObject.Find (pom) != null && GameObject.Find (pom).GetComponent<Animator> () != null)
		{
			GameObject.Find (pom).GetComponent<Animator> ().SetBool ("dugmePritisnuto", false);
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);

		// Hits count within 30 units; a miss returns an empty string.
		if (Physics.Raycast (ray, out hit, 30f)) {
			return hit.transform.name;
		}

		return string.Empty;
	}

	private IEnumerator PustiVideo()
	{
		yield return new WaitForSeconds (0.05f);

		blokirajKlik = false;

		yield return new WaitForSeconds (0.05f);


		ProveriIronsourceVideo ();

	}


	public void ProveriIronsourceVideo()
	{

		if (GameObject.Find ("Komunikacija") != null) {

			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().ProveriIronsourceVideo(gameObject);
		
		}

	}

	public void ImaAdmobVideoPrikaziDijalog(string s)
	{

		PlayerPrefs.SetString ("prikazanDijalogZaVideoReklamu2","asdads");

		PrikaziDijalogPreVideoReklama ();

	}

	public void PustiVideoReklame()
	{
		if (GameObject.Find ("Komunikacija") != null) {

			GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().PustiVideoReklame("dugme_spin");

		}

	}


	void PrikaziDijalogPreVideoReklama()
	{
		kontrolaProtoka.UpaliDijalogPreVidea ();
	}

	void ProveriVideoReklameDugme()
	{

		// Stopping first means repeated enable or resume events leave a single polling coroutine,
		// restarted from its first wait.
		StopCoroutine ("ProveriVideoZaAktiviranjeDugmeta");
		StartCoroutine ("ProveriVideoZaAktiviranjeDugmeta");
	}
		
	IEnumerator ProveriVideoZaAktiviranjeDugmeta()
	{

		bool test = false;


		// Queries go out at 1 s, 4 s and 7 s, and the button state is set at 2 s, 5 s and 8 s.
		yield return new WaitForSeconds(1f);

		if (GameObject.Find ("Komunikacija") != null) {
			
			GameObject.Find ("Komunikacija").SendMessage("ProveriVideoReklame",("ostalo"));
		}

		yield return new WaitForSeconds(1f);

		if (Konstante.imaVideoReklame || test) {
		
			AktivirajDugme (true);
		
		} else {
		
			AktivirajDugme (false);	
		}

		yield return new WaitForSeconds(2f);

		if (GameObject.Find ("Komunikacija") != null) {
			
			GameObject.Find ("Komunikacija").SendMessage("ProveriVideoReklame",("ostalo"));
		}

		yield return new WaitForSeconds(1f);

		if (Konstante.imaVideoReklame || test) {

			AktivirajDugme (true);

		} else {

			AktivirajDugme (false);	
		}

		yield return new WaitForSeconds(2f);

		if (GameObject.Find ("Komunikacija") != null) {

			GameObject.Find ("Komunikacija").SendMessage("ProveriVideoReklame",("ostalo"));
		}

		yield return new WaitForSeconds(1f);

		if (Konstante.imaVideoReklame || test) {

			AktivirajDugme (true);

		} else {

			AktivirajDugme (false);	
		}

	}
	public void ProveriBrojPrikazanoDugme()
	{
	}

}
