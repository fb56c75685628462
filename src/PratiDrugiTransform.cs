using UnityEngine;

public class PratiDrugiTransform : MonoBehaviour {

	public Transform targetTrans;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the world position every frame; rotation and scale are not followed.
        transform.position = targetTrans.position;
	}
}
