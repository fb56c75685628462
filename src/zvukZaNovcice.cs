/*
 * Plays interface sound kojiZvuk or kojiZvukPokupljen through the shared sound controller; both
 * default to 9.
 */
using UnityEngine;

public class zvukZaNovcice : MonoBehaviour
{
  public int kojiZvuk = 9;
  public int kojiZvukPokupljen = 9;

	public void ZvukZaNovcic()
	{

    KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(kojiZvuk);

	}

	public void ZvukZaNovcicPokupljen()
	{
    KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(kojiZvukPokupljen);

	}

}
