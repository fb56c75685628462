/*
 * Writes the diamond count from Konstante.brojDijamanataZaBudjenje into this object's Text. It
 * picks one of three localized interface lines by count and language, puts the count in place of
 * "#", and reshapes the result for Arabic.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;


// Ovo je script za apdejtovanje dijamanata na natpisu "Dijamanti za dalje budjenje: 10"

public class RefreshDiamondsText : MonoBehaviour {

	public xmlParserKojiVracaTekst xmlParser;

	public void RefreshDiamonds()
	{

		int brojDij = Konstante.brojDijamanataZaBudjenje;
		int red = 364;
		string trenutni =  PlayerPrefs.GetString ("jezik", "Engleski");
		if (  trenutni == "Srpski" 
		   || trenutni ==  "Hrvatski" 
		   || trenutni ==  "Ruski" )
		{
			if ( brojDij == 1 )
				red = 364;
			else if ( brojDij < 5 )
				red = 365;
			else 
				red = 366;
		}
		else 
		{
			if ( brojDij == 1 )
				red = 364;
			else if ( brojDij < 7 )
				red = 365;
			else 
				red = 366;
		}



		string tekst = xmlParser.VratiMiTekstInterfejs(red);
		// Every "#" in the line becomes the count.
		tekst = tekst.Replace("#", brojDij.ToString ());
		if (  trenutni ==  "Arapski" )
		{
			tekst = ArabicFixer.Fix (tekst);
		}
		GetComponent<Text> ().text = tekst;
	}

	private void SrediFont(Text textPremium)
	{
		string trenutni = PlayerPrefs.GetString ("jezik", "Engleski");

		if ( GameObject.Find ("xmlParser") != null )
		{
			Transform parserLokalizacija = GameObject.Find ("xmlParser").transform;
			if( trenutni == "Tajlandski")
				textPremium.font= parserLokalizacija.GetComponent<xmlParser>().thaiFont;
			else if(ProveriJezikZaFont(trenutni) == true)
				textPremium.font= parserLokalizacija.GetComponent<xmlParser>().specijalniFont;
			else if( trenutni != "Tajlandski")
				textPremium.font= parserLokalizacija.GetComponent<xmlParser>().StandardFont;
		}
	}

	private bool ProveriJezikZaFont(string trenutni)
	{
		if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski")
		{
			return false;
		}

		return true;
	}
}
