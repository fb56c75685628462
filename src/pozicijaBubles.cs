/*
 * Sets this bubble's local height on enable from which room is active: 0.65 in the kitchen, -0.63
 * in the bedroom and 0.643 otherwise, with x and z kept. Five objects picked by name use 0.30,
 * -0.16 and 0.45 instead.
 */
using UnityEngine;

public class pozicijaBubles : MonoBehaviour {


	public GameObject kuhinjaSoba;
	public GameObject spavacaSoba;

	void OnEnable()
	{
		int velicinaMode = PlayerPrefs.GetInt ("velicinaModela", 1);

		// The kitchen is checked first, so if both rooms are active the kitchen heights are used.
		if (kuhinjaSoba.activeInHierarchy) {
			float pom;

			// The kitchen default is 0.65.
			pom = 0.65f;
			if (gameObject.name == "EmmaBubble" || gameObject.name == "MashaBubble" || gameObject.name == "Dog2Bubble" || gameObject.name == "LadyBubble" || gameObject.name == "4.nativeAdFacebook") {
				pom = 0.30f;
			}
			transform.localPosition = new Vector3 (transform.localPosition.x, pom, transform.localPosition.z);
		} else if (spavacaSoba.activeInHierarchy) {
			float pom=0f;

			pom=-0.63f;

			if (gameObject.name == "EmmaBubble" || gameObject.name == "MashaBubble" || gameObject.name == "Dog2Bubble" || gameObject.name == "LadyBubble" || gameObject.name == "4.nativeAdFacebook") {
				pom=-0.16f;
			}

			transform.localPosition = new Vector3 (transform.localPosition.x, pom, transform.localPosition.z);
		}
		else 
		{
			float pom;
			pom=0.643f;

			if (gameObject.name == "EmmaBubble" || gameObject.name == "MashaBubble" || gameObject.name == "Dog2Bubble" || gameObject.name == "LadyBubble" || gameObject.name == "4.nativeAdFacebook") {
				pom=0.45f;
			}

			transform.localPosition = new Vector3 (transform.localPosition.x, pom, transform.localPosition.z);

		}

	}
}
