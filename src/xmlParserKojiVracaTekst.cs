/*
 * Looks up single localized strings by position from XML files in five folders under Lokalizacija,
 * one file per language named by the saved "jezik" value. Each method reloads and parses its file
 * on every call, takes the InnerText of the arg-th child of the document's first node, and
 * reshapes it with ArabicFixer when the language is Arapski. The BezEntera variants also turn each
 * newline into a space, after the Arabic step.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class xmlParserKojiVracaTekst : MonoBehaviour {


	static string pathToLocalizationFile="Lokalizacija/MiniIgrice/";
	static string pathToLocalizationFileFortune="Lokalizacija/DearSanta/";
	static string pathToLocalizationFileMisije="Lokalizacija/Misije/";
	static string pathToLocalizationFileInterfejs="Lokalizacija/Interfejs/";
	static string pathToLocalizationFileItems="Lokalizacija/Items/";
	/// <summary>
	/// Holds the file loaded last; each call overwrites it.
	/// </summary>
	TextAsset aset;
	
	public string VratiMiTekstItems(int arg)
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		// If no file exists for the saved language, Resources.Load gives null and aset.ToString()
		// throws.
		aset=(TextAsset)Resources.Load(pathToLocalizationFileItems+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		// arg is a zero-based child position, so 0 is the first entry; past the last child the
		// list gives null and reading InnerText throws.
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		
		
		return pricaPom;
	}

	/// <summary>
	/// Reads the same Interfejs files that xmlParser and hintText use.
	/// </summary>
	public string VratiMiTekstInterfejs(int arg)
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFileInterfejs+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		
		
		return pricaPom;
	}

	public string VratiMiTekstInterfejsBezEntera(int arg)
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFileInterfejs+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		// The replace runs after the Arabic fix, so line breaks in the reshaped text also become
		// spaces.
		pricaPom=pricaPom.Replace("\n"," ");
		
		return pricaPom;
	}


	/// <summary>
	/// Same lookup in the MiniIgrice folder.
	/// </summary>
	public string VratiMiTekst(int arg)
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFile+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		
		
		return pricaPom;
	}

		/// <summary>
		/// Same lookup in the DearSanta folder.
		/// </summary>
		public string VratiMiTekstFortune(int arg)
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFileFortune+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		
		
		return pricaPom;
	}

	
	/// <summary>
	/// Same lookup in the Misije folder, with newlines kept.
	/// </summary>
	public string VratiMiTekstMisije(int arg)
	{

		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFileMisije+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		
		
		return pricaPom;
	}

	
	/// <summary>
	/// Misije lookup with each newline turned into a space.
	/// </summary>
	public string VratiMiTekstMisijeBezEntera(int arg)
	{
		
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFileMisije+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;
		
		string pricaPom;
		
		pricaPom=head.ChildNodes[arg].InnerText;
		
		if (jezik == "Arapski") {
			pricaPom = ArabicSupport.ArabicFixer.Fix (pricaPom);
		}
		
		pricaPom=pricaPom.Replace("\n"," ");
		
		return pricaPom;
	}


	
}
