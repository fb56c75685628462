/*
 * Shows a random localized hint in a UI Text each time the object is enabled. IzaberiTekst picks
 * one of the entry positions in indeksi and sets the font by the language saved under "jezik".
 * LokalizujTekst loads that language's interface XML and returns the chosen entry with newlines
 * turned into spaces. In Update the Z and X keys step the saved language forward or back through
 * ImenaLok and show a new hint.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using ArabicSupport;

public class hintText : MonoBehaviour {



	public Text hintTXT;
	public Font specijalniFont;
	public Font StandardFont;
	public Font thaiFont;
	/// <summary>
	/// Position in ImenaLok for the Z and X keys; it starts at 0 whatever the saved language is.
	/// </summary>
	int brojPom;

	TextAsset aset;
	/// <summary>
	/// Each value is a child position under the XML root, so every language file needs at least 239
	/// entries.
	/// </summary>
	int [] indeksi = {136,141,142,148,149,233,236,237,238};

	static string pathToLocalizationFile="Lokalizacija/Interfejs/";


	string[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski", "Danski", "Italijanski", "Vijetnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski", "Svedski", "Japanski", "Ceski", "Koreanski", "Madjarski", "Rumunski" };

	void OnEnable()
	{
		IzaberiTekst ();
	}



	void IzaberiTekst()
	{
		int i=Random.Range(0,indeksi.Length);

		string jez = PlayerPrefs.GetString ("jezik", "Engleski");

		if (jez == "Tajlandski") {
			hintTXT.font=thaiFont;
		} else if (ProveriJezikZaFont (jez)) {
			hintTXT.font=specijalniFont;
		} else if (jez != "Tajlandski") {
			hintTXT.font=StandardFont;
		}
		hintTXT.text = LokalizujTekst (indeksi[i]);
		
	}

	string LokalizujTekst(int arg)
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		Debug.Log ("Jezik je : " + jezik);
		aset=(TextAsset)Resources.Load(pathToLocalizationFile+jezik);

		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		pricaPom=pricaPom.Replace("\n", " ");
		
		
		return pricaPom;
	}


	bool ProveriJezikZaFont(string trenutni)
	{
		if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski") {
			return false;
		}
		
		
		return true;
	}


	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Z))
		{
			brojPom++;
			// Wraps both ways: past Rumunski goes back to Engleski at 0, and below 0 goes to the
			// last name.
			if (brojPom>ImenaLok.Length-1)
			{
				brojPom=0;
			}
			PlayerPrefs.SetString("jezik",ImenaLok[brojPom]);
			IzaberiTekst();
		}
		else 	if (Input.GetKeyUp(KeyCode.X))
		{
			brojPom--;
			if (brojPom<0)
			{
				brojPom=ImenaLok.Length-1;
			}
			PlayerPrefs.SetString("jezik",ImenaLok[brojPom]);
			IzaberiTekst();
		}
	}
}
