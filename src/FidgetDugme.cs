using UnityEngine;
using UnityEngine.SceneManagement;

public class FidgetDugme : MonoBehaviour {
	// Use this for initialization
	void OnEnable () {
	}
}
