/*
 * Both methods play the same assigned AudioSource, so they sound alike.
 */
using UnityEngine;

public class zvukZaNovciceFidget : MonoBehaviour
{
	public AudioSource zvuk;

	public void ZvukZaNovcic()
	{

		zvuk.Play ();

	}

	public void ZvukZaNovcicPokupljen()
	{

		zvuk.Play ();

	}

}
