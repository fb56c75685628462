/*
 * Drives a room button's progress display. The progress image gets a gradient color and a fill
 * amount. When both wave images are assigned, they are moved and recolored by progress, and the
 * wave animation is triggered only when progress rises.
 */
using UnityEngine;
using UnityEngine.UI;


public class DugmeSoba : MonoBehaviour {

	public GameObject AktivnoDugme;

	public Gradient gradColor;

	public Transform progressGame;

	public Transform imageTalas;
	public Transform imageIcoIspredTalas;

	private float prethodniProgres;


	public void PodesiStanjeDugmeta(bool arg) {
		AktivnoDugme.SetActive (arg);
	}

	public void PodesiProgress(float prog) {

		int progRound = Mathf.RoundToInt (prog);

		progressGame.GetComponent<Image> ().color = gradColor.Evaluate (prog / 100f);

		// The fill uses the rounded value while the color uses the raw one; for example, prog 42.6
		// gives fill 0.43.
		progressGame.GetComponent<Image> ().fillAmount = progRound * 0.01f;

		if (imageTalas == null || imageIcoIspredTalas == null)
			return;

		// Maps prog 0–100 to a wave height of 5–176; for example, prog 40 gives 73.4, and the icon
		// moves the opposite way to 77.37107 − 73.4 ≈ 3.97.
		float pom = 1.71f * prog + 5f;

		imageTalas.GetComponent<Image> ().color = gradColor.Evaluate (prog / 100f);
		imageTalas.GetComponent<RectTransform> ().anchoredPosition3D = new Vector3(0.0001878738f, pom, 0);
		imageIcoIspredTalas.GetComponent<RectTransform> ().anchoredPosition3D = new Vector3(0.2403909f, 77.37107f-pom,0);

		if (prog > prethodniProgres) {
			imageTalas.GetComponent<Animator> ().SetTrigger ("talasaj");
		}

		prethodniProgres = prog;

	}
}
