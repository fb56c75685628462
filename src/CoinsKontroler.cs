using UnityEngine;

/// <summary>
/// The wallet (on the object "CoinsControler"). Coins and diamonds live in Konstante.brojKoina and
/// Konstante.brojDijamanata, are kept in the PlayerPrefs keys "brojKoina" and "brojDijamanata"
/// (which Komunikacija.PodesiBalans seeds), and are shown on the two counters.
/// </summary>
public class CoinsKontroler : MonoBehaviour
{
	public TextMesh koiniText;
	public TextMesh dijamantiText;

	void Awake()
	{
		// With nothing stored, coins start at 100 as PodesiVelicinuTekstaCoins reads them, diamonds at 0.
		Konstante.brojKoina = PlayerPrefs.GetInt("brojKoina", 100);
		Konstante.brojDijamanata = PlayerPrefs.GetInt("brojDijamanata", 0);
		OsveziTekst();
	}

	public void PovecajBrojKoina(int broj)
	{
		PodesiStanje(Konstante.brojKoina + broj, Konstante.brojDijamanata);
	}

	public void SmanjiBrojKoina(int broj)
	{
		PodesiStanje(Konstante.brojKoina - broj, Konstante.brojDijamanata);
	}

	public void PovecajBrojDijamanata(int broj)
	{
		PodesiStanje(Konstante.brojKoina, Konstante.brojDijamanata + broj);
	}

	public void SmanjiBrojDijamanata(int broj)
	{
		PodesiStanje(Konstante.brojKoina, Konstante.brojDijamanata - broj);
	}

	void PodesiStanje(int koini, int dijamanti)
	{
		Konstante.brojKoina = koini;
		Konstante.brojDijamanata = dijamanti;
		PlayerPrefs.SetInt("brojKoina", koini);
		PlayerPrefs.SetInt("brojDijamanata", dijamanti);
		OsveziTekst();
	}

	void OsveziTekst()
	{
		koiniText.text = Konstante.brojKoina.ToString();
		dijamantiText.text = Konstante.brojDijamanata.ToString();
	}
}
