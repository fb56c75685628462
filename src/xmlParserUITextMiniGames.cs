using UnityEngine;
using System.Xml;
using Malee;
using ArabicSupport;
using System;
using UnityEngine.UI;

/// <summary>
/// Fills the listed Unity UI Text objects with lines from a per-language XML file under Resources,
/// and picks the font for that language.
/// </summary>
public class xmlParserUITextMiniGames : MonoBehaviour
{

	#region Atributi

	public Font specijalniFont, StandardFont, thaiFont;

	/// <summary>
	/// Elementi liste koja sadrzi tekstove.
	/// </summary>
	[System.Serializable]
	public class TextElementList : ReorderableArray<Texts>
	{

	}

	/// <summary>
	/// Putanja do file-a koji sadrzi sve lokalizacije.
	/// </summary>
	private static string pathToLocalizationFile = "Lokalizacija/MiniIgrice/";

	/// <summary>
	/// Datoteka ciji se tekstovi menjaju kada se izabere druga lokalizacija.
	/// </summary>
	[Reorderable]
	public TextElementList texts;

	private int brojPom;

	/// <summary>
	/// Podloga za formiranje Lokalizacija objekata.
	/// Predstavljena iz xml file-a.
	/// </summary>
	private TextAsset aset;

	/// <summary>
	/// Primenjuje se za pom, kako bi izbegli slanje informacije da se updajtuje lokalizacija.
	/// </summary>
	private bool prviPut = false;

	/// <summary>
	/// Da li postoji fajl sa podacima o trenutnoj lokalizaciji.
	/// </summary>
	private bool proveriLokalizaciju;

	/// <summary>
	/// Imena svih Lokalizacija koje podrzava XMLParser.
	/// </summary>
	private string[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski", "Danski", "Italijanski", "Vijetnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski", "Svedski", "Japanski", "Ceski", "Koreanski", "Madjarski", "Rumunski" };

	/// <summary>
	/// Trenutna lokalizacija.
	/// </summary>
	private string trenutniJezik = string.Empty;

	#endregion




	#region SrediLokalizaciju

	/// <summary>
	/// Dobija title i menja u zavisnosti od izabrane lokalizacije.
	/// </summary>
	[System.Serializable]
	public class Texts
	{
		public Transform textTransform;
		public int xmlIndex;
		public string description = string.Empty;
		public bool lokalizujText = true;
		public bool flatTheText = false;

	}

	void Update()
	{
	}

	private void ProveriLokalizaciju()
	{
		// The language comes from the "jezik" PlayerPrefs key, with "Engleski" as the default when
		// the key is unset.
		string trenutni = PlayerPrefs.GetString("jezik", "Engleski");
		// The flag is set only if a resource exists for the current language, so a language
		// without a mini-game file leaves every text unchanged.
		if (Resources.Load(pathToLocalizationFile + trenutni) != null)
		{
			proveriLokalizaciju = true;
		}
		else
		{
			proveriLokalizaciju = false;
		}
	}


	void Start()
	{
		ProveriLokalizaciju();
		// When the language file is missing, prviPut stays false and OnEnable never relocalizes
		// either.
		if (proveriLokalizaciju == true)
		{
			PromeniJezik();
			trenutniJezik = PlayerPrefs.GetString("jezik", "Engleski");
			// Marks that Start has already localized once, so OnEnable relocalizes only after
			// Start has run.
			prviPut = true;
		}
	}

	/// <summary>
	/// On re-enable, texts are reloaded only when the stored language has a file and differs from
	/// the one last applied.
	/// </summary>
	void OnEnable()
	{
		ProveriLokalizaciju();
		if (proveriLokalizaciju == true)
		{
			if (trenutniJezik != PlayerPrefs.GetString("jezik", "Engleski"))
			{
				if (prviPut == true)
				{
					PromeniJezik();
					trenutniJezik = PlayerPrefs.GetString("jezik", "Engleski");
				}
			}
		}
	}

	/// <summary>
	/// Returns false for languages that take StandardFont, and true for all the others, which take
	/// specijalniFont.
	/// </summary>
	private bool ProveriJezikZaFont(string trenutni)
	{
		if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski")
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Ucitava fajl na osnovu lokalizacije, i menja tekst u svakom text mesh.
	/// </summary>
	public void PromeniJezik()
	{
		// Each xmlIndex refers to the position of a child of the document's first node, so the XML
		// element order must match the indices set in the Inspector.
		string trenutni = PlayerPrefs.GetString("jezik", "Engleski");
		Debug.Log("*************************** Jezik je *************************** " + trenutni);
		aset = (TextAsset)Resources.Load(pathToLocalizationFile + trenutni);
		XmlDocument xdoc = new XmlDocument();
		xdoc.LoadXml(aset.ToString());
		XmlNode xnode = xdoc.FirstChild;
		string[] xmlTekstovi = new string[xdoc.FirstChild.ChildNodes.Count];
		for (int i = 0; i < xmlTekstovi.Length; i++)
		{
			xmlTekstovi[i] = xnode.ChildNodes[i].InnerText;
		}

		// Thai always gets thaiFont. The second test is true for most languages, which get
		// specijalniFont; the final branch covers the six languages listed in ProveriJezikZaFont.
		if (trenutni == "Tajlandski")
			PromeniFontZaTai();
		else if (ProveriJezikZaFont(trenutni) == true)
			VratiSpecijalniFont();
		else if (trenutni != "Tajlandski")
			VratiObicanFont();


		for (int i = 0; i < texts.Length; i++)
		{
			if (texts[i] != null && texts[i].textTransform != null)
			{
				if (texts[i].lokalizujText == true)
				{
					// The XML uses the literal two characters "/n" as a line break; here they
					// become spaces for single-line texts. The cached string array is also changed
					// for later entries that share the same index.
					if (texts[i].flatTheText == true)
						xmlTekstovi[texts[i].xmlIndex] = xmlTekstovi[texts[i].xmlIndex].Replace("/n", " ");

					texts[i].textTransform.GetComponent<Text>().text = xmlTekstovi[texts[i].xmlIndex];
				}
			}
			else
			{
				Debug.LogError("Text fali: " + i);
			}
		}
		// Arabic is shaped after every text has been set, and only for entries that are localized.
		if (trenutni == "Arapski")
			SrediArapskiObicni();
	}

	private void PromeniFontZaTai()
	{
		for (int i = 0; i < texts.Length; i++)
		{
			if (texts[i] != null && texts[i].textTransform != null)
			{
				texts[i].textTransform.GetComponent<Text>().font = thaiFont;
			}
		}

	}

	private void VratiObicanFont()
	{
		for (int i = 0; i < texts.Length; i++)
		{
			if (texts[i] != null && texts[i].textTransform != null)
			{
				texts[i].textTransform.GetComponent<Text>().font = StandardFont;
			}
		}

	}

	private void VratiSpecijalniFont()
	{
		for (int i = 0; i < texts.Length; i++)
		{
			if (texts[i] != null && texts[i].textTransform != null)
			{
				texts[i].textTransform.GetComponent<Text>().font = specijalniFont;
			}
		}

	}

	private void SrediArapskiObicni()
	{
		for (int i = 0; i < texts.Length; i++)
		{
			if (texts[i] != null && texts[i].textTransform != null)
			{
				if (texts[i].lokalizujText == true)
				{
					texts[i].textTransform.GetComponent<Text>().text = ArabicFixer.Fix(texts[i].textTransform.GetComponent<Text>().text);
				}
			}
		}
	}

	#endregion

	#region kakvaJeVelicina?

	/// <summary>
	/// Reads the first attribute of the arg-th XML entry as a float. The file is reloaded and
	/// parsed on every call.
	/// </summary>
	public float VratiVelicinu(int arg)
	{
		float ret = 1f;
		string trenutni = PlayerPrefs.GetString("jezik", "Engleski");
		aset = (TextAsset)Resources.Load(pathToLocalizationFile + trenutni);
		XmlDocument xdoc = new XmlDocument();
		xdoc.LoadXml(aset.ToString());
		XmlNode xnode = xdoc.FirstChild;
		// A value such as "1.2" is read with a dot whatever the device's decimal separator.
		ret = float.Parse(xnode.ChildNodes[arg].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		string tekst = xnode.ChildNodes[arg].InnerText;
		Debug.Log("Tekst je " + tekst);
		return ret;
	}

	/// <summary>
	/// Returns one entry from the current language file; Arabic text is shaped before it is
	/// returned.
	/// </summary>
	public string VratiMiTekst(int arg)
	{
		string trenutni = PlayerPrefs.GetString("jezik", "Engleski");
		aset = (TextAsset)Resources.Load(pathToLocalizationFile + trenutni);
		XmlDocument xdoc = new XmlDocument();
		xdoc.LoadXml(aset.ToString());
		XmlNode xnode = xdoc.FirstChild;
		string tekst = xnode.ChildNodes[arg].InnerText;
		if (trenutni == "Arapski")
		{
			tekst = ArabicFixer.Fix(tekst);
		}
		return tekst;
	}
	public string VratiMiTekst2(int arg)
	{
		string trenutni = PlayerPrefs.GetString("jezik", "Engleski");
		aset = (TextAsset)Resources.Load(pathToLocalizationFile + trenutni);
		XmlDocument xdoc = new XmlDocument();
		xdoc.LoadXml(aset.ToString());
		XmlNode xnode = xdoc.FirstChild;
		string tekst = xnode.ChildNodes[arg].InnerText;
		if (trenutni == "Arapski")
		{
			tekst = ArabicFixer.Fix(tekst);
		}
		return tekst;
	}
	#endregion
}
