/*
 * Counts particle collisions on a foam piece. On the third, it plays PenaReverse and destroys the
 * object 0.1 s later.
 */
using UnityEngine;
using System;
using System.Collections;
using Random = UnityEngine.Random;

public class proveraKolizijePena : MonoBehaviour {

	int brojKolizija;
	// Use this for initialization
	void Start () {
	
	}

	void OnParticleCollision (GameObject other) {
		brojKolizija++;
		if(brojKolizija >= 3)
		{
			gameObject.GetComponent<Animation>().Play("PenaReverse");
			StartCoroutine("UnistiObjekat");
		}
	}
	
	IEnumerator UnistiObjekat()
	{
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);
	}

}
