using UnityEngine;

namespace Assets.MyCatSleep.Scripts
{
	/// <summary>
	/// The bedroom's sleep countdown: while the pet sleeps it shows the time left until the sleep meter
	/// is full, at the rate KontrolaEnergija fills it.
	/// </summary>
	public class KontrolaTajmeraSpavanje : MonoBehaviour
	{
		public KontrolaEnergija energije;
		public GameObject tajmer;
		public TextMesh tekstTajmera;

		bool ukljucen;

		public void UkljuciTajmer(bool ukljuci)
		{
			ukljucen = ukljuci;
			tajmer.SetActive(ukljuci);
			if (ukljuci)
			{
				OsveziTekst();
			}
		}

		void Update()
		{
			if (ukljucen)
			{
				OsveziTekst();
			}
		}

		/// <summary>
		/// Shown as h:mm:ss; for example 3725 s left shows 1:02:05.
		/// </summary>
		void OsveziTekst()
		{
			float preostalo = energije.VratiVremeDoNaspavanosti();
			int sekunde = Mathf.CeilToInt(Mathf.Clamp(preostalo, 0f, float.MaxValue));
			tekstTajmera.text = string.Format("{0}:{1:00}:{2:00}", sekunde / 3600, (sekunde / 60) % 60, sekunde % 60);
		}
	}
}
