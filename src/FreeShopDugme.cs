using UnityEngine;

using Malee;
using UnityEngine.SceneManagement;

public class FreeShopDugme : MonoBehaviour {
	// Use this for initialization
	void OnEnable () {
	}
}
