using UnityEngine;

/// <summary>
/// The rooms' 3D sets by room number (0 living room, 1 kitchen, 2 bathroom, 3 bedroom, 4-7 their
/// decor rooms, 8 toilet, 9 bath, 10 dress-up, 11 level-up view, 12 music), as
/// KontrolaProtokaKrozEkrane switches them. One set is shown at a time.
/// </summary>
public class KontrolaEkrana3D : MonoBehaviour
{
	public GameObject[] sobe;

	public void PromeniSobu(int brojSobe)
	{
		for (int i = 0; i < sobe.Length; i++)
		{
			// A number with no set of its own leaves its slot empty.
			if (sobe[i] != null)
			{
				sobe[i].SetActive(i == brojSobe);
			}
		}
	}

	public void UgasiSve()
	{
		for (int i = 0; i < sobe.Length; i++)
		{
			if (sobe[i] != null)
			{
				sobe[i].SetActive(false);
			}
		}
	}
}
