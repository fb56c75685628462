/*
 * Snaps this object's x to the right screen edge in world space at start, and again each time the
 * app resumes.
 */
using UnityEngine;
using System.Collections;

public class zalepiDesno : MonoBehaviour
{
    public Camera GlavnaKameran;
    float xPoz;

	void Start()
	{
		PodesiDugmice ();
	}


	void PodesiDugmice()
	{
		// The screen's right edge, converted through the assigned camera, gives the world x; y and
		// z are kept.
		xPoz = GlavnaKameran.ScreenToWorldPoint (new Vector3 (Screen.width, 0f, 0f)).x;
		transform.position = new Vector3 (xPoz, transform.position.y, transform.position.z);
	}
	void OnApplicationPause(bool paused)
	{
		if(paused == false)
		{
			StartCoroutine(PodesavanjeDugmica());

		}
	}

	IEnumerator PodesavanjeDugmica()
	{

		// Two frames are waited after resuming before the screen width is read again.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		PodesiDugmice ();
	}
}
