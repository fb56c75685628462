/*
 * Destroys its own game object vreme seconds after each time it is enabled.
 */
using UnityEngine;
using System.Collections;

public class DestroyGameObject : MonoBehaviour {
	public float vreme=1;

	void  OnEnable (){
		StartCoroutine("Ugasi");
	}

	private IEnumerator Ugasi(){
		yield return new WaitForSeconds(vreme);
		Destroy(this.gameObject);
	}
}
