/*
 * Sets a TextMesh's character size from the digit count of the coin total, read from PlayerPrefs
 * on enable and then followed through Konstante.brojKoina.
 */
using UnityEngine;

public class PodesiVelicinuTekstaCoins : MonoBehaviour {


	int trenutnibrojCoina;
	void OnEnable ()
	{
		
		int pom = PlayerPrefs.GetInt ("brojKoina", 100);
		PodesiVelicinuTeksta (pom.ToString().Length);
		trenutnibrojCoina = pom;
	}

	void PodesiVelicinuTeksta(int duzina)
	{
		// Each digit takes 0.0025 off: 3 digits give 0.045, 5 give 0.04.
		float pom = -0.0025f * duzina + 0.0525f;
		gameObject.GetComponent<TextMesh> ().characterSize = pom;
	}

	void Update()
	{
		if (trenutnibrojCoina != Konstante.brojKoina) {
			trenutnibrojCoina = Konstante.brojKoina;
			PodesiVelicinuTeksta (Konstante.brojKoina.ToString ().Length);
		} else {
			
		}
	}
}
