/*
 * On enable, asks the room or dress-up script picked by the flags for its chest type. For types 1
 * to 3 it fills the label with the matching localized interface line, in a font suited to the
 * saved language.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProveriPremiumKovceg : MonoBehaviour
{
    public Text textPremium;
    public Transform skripta;
    public bool dnevna;
    public bool kuhinja, kupatilo, spavaca, dressUp;
    public xmlParserKojiVracaTekst xmlParser;


	public Font specijalniFont, StandardFont, thaiFont;
    void OnEnable()
    {
        int tipKovcega = 0;
        if (dnevna)
        {
            // If several flags are set, the last one checked wins. With none set, the type stays 0
            // and the label is left untouched.
            tipKovcega = skripta.GetComponent<DecorDnevna>().VratiTipKovcega();

        }
        if (kuhinja)
        {
            tipKovcega = skripta.GetComponent<DecorKuhinja>().VratiTipKovcega();
        }
        if (kupatilo)
        {
            tipKovcega = skripta.GetComponent<DecorKupatilo>().VratiTipKovcega();
        }
        if (spavaca)
        {
            tipKovcega = skripta.GetComponent<DecorSpavaca>().VratiTipKovcega();
        }
        if (dressUp)
        {
            tipKovcega = skripta.GetComponent<DressCharacter>().VratiTipKovcega();
        }

        if (tipKovcega == 1)
        {
            SrediFont(textPremium);
            textPremium.text = this.xmlParser.VratiMiTekstInterfejsBezEntera(289);
        }
        else if (tipKovcega == 2)
        {
            SrediFont(textPremium);
            textPremium.text = this.xmlParser.VratiMiTekstInterfejsBezEntera(290);
        }
        else if (tipKovcega == 3)
        {
            SrediFont(textPremium);
            textPremium.text = this.xmlParser.VratiMiTekstInterfejsBezEntera(291);
        }
    }

	/// <summary>
	/// "Tajlandski" gets thaiFont. Languages for which ProveriJezikZaFont returns true get
	/// specijalniFont, and the six it lists get StandardFont.
	/// </summary>
	private void SrediFont(Text textPremium)
	{
		string trenutni = PlayerPrefs.GetString ("jezik", "Engleski");
		if(trenutni == "Tajlandski")
			textPremium.font= thaiFont;
		else if(ProveriJezikZaFont(trenutni) == true)
			textPremium.font= specijalniFont;
		else if( trenutni != "Tajlandski")
			textPremium.font= StandardFont;
	}

	private bool ProveriJezikZaFont(string trenutni)
	{
		// Returns false only for these six names; any other name, including an unknown one, gives
		// true.
		if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski")
		{
			return false;
		}

		return true;
	}
}
