/*
 * Hides the assigned object while this component is enabled, and shows it again on disable.
 */
using UnityEngine;

public class GasiDugmice : MonoBehaviour {

	public GameObject dugmici;
	// Use this for initialization
	void OnEnable () {
		dugmici.SetActive (false);
	}
	
	void OnDisable()
	{
		dugmici.SetActive (true);
	}
}
