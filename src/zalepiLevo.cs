/*
 * Snaps this object's x to the left screen edge in world space at start, and again each time the
 * app resumes.
 */
using UnityEngine;
using System.Collections;

public class zalepiLevo : MonoBehaviour
{
	public Camera GlavnaKamera;
	float xPoz;

	void Start()
	{
		PodesiDugmice ();
	}

	void PodesiDugmice()
	{
		// Screen x 0, converted through the assigned camera, gives the world x of the left edge; y
		// and z are kept.
		xPoz = GlavnaKamera.ScreenToWorldPoint (new Vector3 (0f, 0f, 0f)).x;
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

		// Two frames pass after resuming before the edge is measured again.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		PodesiDugmice ();
	}
}
