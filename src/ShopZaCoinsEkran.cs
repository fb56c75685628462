using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop screen (screen 6, object "6.ShopZaCoinsEkran"), its friend-code part: shows the
/// player's own code from the database (FirebaseSve through Komunikacija.MyCode), and for a
/// friend's valid code opens a chest, else says the code is wrong.
/// </summary>
public class ShopZaCoinsEkran : MonoBehaviour
{
	public Text mojaSifraText;
	public GameObject kovcegOtvoren;
	public GameObject neispravnaSifra;
	public ItemsControllScript kontrolaItema;

	Konstante.DayType[] kovcezi = { Konstante.DayType.Chest1, Konstante.DayType.Chest2, Konstante.DayType.Chest3 };

	public void MojaSifra(string sifra)
	{
		mojaSifraText.text = sifra;
	}

	/// <summary>
	/// Opens the first chest not yet opened (the plainest choice), kept as ItemsControllScript
	/// restores bought chests: the key "kovceg&lt;N&gt;kupljen" and the chest's items unlocked.
	/// </summary>
	public void KupioKovcegUzPomocKoda()
	{
		for (int i = 0; i < kovcezi.Length; i++)
		{
			if (!PlayerPrefs.HasKey("kovceg" + (i + 1) + "kupljen"))
			{
				PlayerPrefs.SetString("kovceg" + (i + 1) + "kupljen", "da");
				kontrolaItema.UnlockBoughtItems(kovcezi[i]);
				break;
			}
		}
		neispravnaSifra.SetActive(false);
		kovcegOtvoren.SetActive(true);
	}

	public void NeispravnaSifra()
	{
		kovcegOtvoren.SetActive(false);
		neispravnaSifra.SetActive(true);
	}
}
