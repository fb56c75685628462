using UnityEngine;

/// <summary>
/// The pinata balloon that the pet's animation pops (KontrolaAnimacija.Pinjata): the balloon hides and
/// its burst shows; it is whole again the next time it is shown.
/// </summary>
public class BalonPinjata : MonoBehaviour
{
	public GameObject balon;
	public GameObject efekatPucanja;

	void OnEnable()
	{
		balon.SetActive(true);
		efekatPucanja.SetActive(false);
	}

	public void Pukni()
	{
		balon.SetActive(false);
		efekatPucanja.SetActive(true);
	}
}
