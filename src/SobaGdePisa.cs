using UnityEngine;

/// <summary>
/// The toilet (room 8), opened by UpaliSobuGdePisa: on entering, the pet plays the toilet
/// animation (Piski3, 8.4 s with Piski3Korutina's waits); when it ends, or on the back key, the
/// game goes back to the room it came from and the pet reacts (KadSeIspiski).
/// </summary>
public class SobaGdePisa : MonoBehaviour
{
	public KontrolaAnimacija animacije;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;

	void OnEnable()
	{
		animacije.Piski3();
		Invoke("Ispiskio", 8.4f);
	}

	void OnDisable()
	{
		CancelInvoke("Ispiskio");
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial)
		{
			Ispiskio();
		}
	}

	void Ispiskio()
	{
		animacije.StopCoroutine("Piski3Korutina");
		kontrolaProtoka.UpaliPrethodnuSobu();
		animacije.KadSeIspiski();
	}
}
