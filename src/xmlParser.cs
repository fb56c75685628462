/*
 * Localizes a list of TextMesh objects from the interface XML of the language saved under "jezik".
 * Start checks that a Resources file exists for that language and, if so, runs PromeniJezik once
 * and records the language. OnEnable repeats this only when the saved language has changed.
 * PromeniJezik swaps font and material on all listed texts, then sets each localized text and its
 * uniform scale from its entry, and reshapes Arabic text with ArabicFixer. The other public
 * methods reload the same file on each call to return one entry's text or scale.
 */
using UnityEngine;
using System.Xml;
using System;
using ArabicSupport;
using Malee;

public class xmlParser : MonoBehaviour {
	
	/// <summary>
	/// One managed text: its TextMesh transform, its entry position under the XML root, a label for
	/// the error log when the transform is missing, and whether its text and scale come from the
	/// file.
	/// </summary>
	[System.Serializable]
	public class Texts
	{
		public Transform textTransform;
		public int xmlIndex;
		public string description=string.Empty;
		/// <summary>
		/// Overwritten with the scale read from the file on each PromeniJezik.
		/// </summary>
		public float textScale=1;
		public bool lokalizujText=true;
	}
	
	
	/// <summary>
	/// Non-generic subclass of ReorderableArray&lt;Texts&gt;, the type the texts field is declared
	/// with.
	/// </summary>
	[System.Serializable]
	public class TextElementList : ReorderableArray<Texts> 
	{
    }

	[Header("Special:")]
	public Font specijalniFont;
	public Material specijalniFontMaterijal;

	[Header("Standard:")]
	public Font StandardFont;
	public Material StandardFontMat;

	[Header("Thai:")]
	public Font thaiFont;
	public Material ThaiMat;


	[Header("Texts:")]
	[Reorderable]
	public TextElementList texts;
	int brojPom;

	TextAsset aset;

	static string pathToLocalizationFile="Lokalizacija/Interfejs/";
	/// <summary>
	/// True only after Start has localized with an existing file.
	/// </summary>
	bool prviPut;

	/// <summary>
	/// False while the stored language has no file, so neither Start nor OnEnable touches the
	/// texts.
	/// </summary>
	bool proveriLokalizaciju=false;

	string[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski", "Danski", "Italijanski", "Vijetnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski", "Svedski", "Japanski", "Ceski", "Koreanski", "Madjarski", "Rumunski" };

	/// <summary>
	/// Language last applied; OnEnable compares it with the saved one.
	/// </summary>
	string trenutniJezik =string.Empty;




	// Update is called once per frame
	void Update () {
	}

	void ProveriLokalizaciju()
	{
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		// Resources.Load gives null when no asset exists at that path.
		if (Resources.Load (pathToLocalizationFile + jezik) != null) {
			proveriLokalizaciju = true;
		} else {
			proveriLokalizaciju = false;
		}
	}
	void Start () {
		ProveriLokalizaciju ();

		if (proveriLokalizaciju) {
			PromeniJezik ();
			trenutniJezik = PlayerPrefs.GetString ("jezik", "Engleski");
			prviPut = true;
		}
	}


	bool ProveriJezikZaFont(string trenutni)
	{
		if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski") {
			return false;
		}


		return true;
	}

	void OnEnable()
	{



		// OnEnable only reapplies once Start has run and the stored language, which has a file,
		// has changed since.
		ProveriLokalizaciju ();
		if (proveriLokalizaciju) {

			// An empty trenutniJezik differs from any saved language, but prviPut still blocks
			// reapplying before Start has run.
			if (trenutniJezik != PlayerPrefs.GetString ("jezik", "Engleski")) {
				if (prviPut) {
					PromeniJezik ();
					trenutniJezik = PlayerPrefs.GetString ("jezik", "Engleski");
				}


			}
		}



	}


	public void PromeniJezik()
	{

		
			string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
			Debug.Log ("*************************** Jezik je *************************** " + jezik);
			float pom=1;
		
			aset=(TextAsset)Resources.Load(pathToLocalizationFile+jezik);
		
			XmlDocument doc=new XmlDocument();
			doc.LoadXml (aset.ToString());
			XmlNode head=doc.FirstChild;
		
		
			// Every entry's text is copied up front, so each xmlIndex must be below this count.
			string[] pricaPom=new string[doc.FirstChild.ChildNodes.Count];
		
			for (int i=0; i<pricaPom.Length; i++) {
				pricaPom [i] = head.ChildNodes [i].InnerText;
			}
		
			// Font swap covers every entry, including non-localized ones; those with a null
			// textTransform are skipped, as below.
			if (jezik=="Tajlandski"){
				PromeniFontZaTai();
			}else		if (ProveriJezikZaFont(jezik))
					VratiSpecijalniFont();
			else		if (jezik!="Tajlandski")
					VratiObicanFont ();
		
			for (int i=0; i<texts.Length; i++) {
				if (texts[i].textTransform != null) {
					// Entries with lokalizujText false keep their text and scale but still get the
					// new font.
					if (texts [i].lokalizujText) {
						texts[i].textTransform.GetComponent<TextMesh> ().text = pricaPom [texts [i].xmlIndex];
		
						// The first attribute of the node must parse as a float; it sets the
						// uniform scale, e.g. 0.8 gives (0.8, 0.8, 0.8), whatever the device culture.
						pom = float.Parse (head.ChildNodes [texts [i].xmlIndex].Attributes [0].Value.ToString (), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
						texts[i].textScale=pom;
						texts [i].textTransform.localScale = new Vector3 (pom, pom, pom);
					}
				} else {
					// A missing transform is only logged, and the loop goes on with the next
					// entry.
					Debug.LogError ("Text fali: " + texts [i].description);
					continue;
				}
			}
		
			// Arabic reshaping runs after all texts are set, on the text each localized TextMesh
			// now shows.
			if (jezik=="Arapski")
			{
				SrediArapskiObicni();
			}
	}

	/// <summary>
	/// Each font swap sets the TextMesh font and its Renderer's material as a pair.
	/// </summary>
	void PromeniFontZaTai()
	{
		for (int i=0; i<texts.Length; i++) {
			if (texts[i].textTransform == null) continue;
			texts[i].textTransform.GetComponent<TextMesh>().font=thaiFont;

			texts[i].textTransform.GetComponent<TextMesh>().GetComponent<Renderer>().material=ThaiMat;
		}
	}

	void VratiObicanFont()
	{
		for (int i=0; i<texts.Length; i++) {
			if (texts[i].textTransform == null) continue;
			texts[i].textTransform.GetComponent<TextMesh>().font=StandardFont;
			texts[i].textTransform.GetComponent<TextMesh>().GetComponent<Renderer>().material=StandardFontMat ;
		}
	}

	void VratiSpecijalniFont()
	{
		for (int i=0; i<texts.Length; i++) {
			if (texts[i].textTransform == null) continue;
			texts[i].textTransform.GetComponent<TextMesh>().font=specijalniFont;
			texts[i].textTransform.GetComponent<TextMesh>().GetComponent<Renderer>().material=specijalniFontMaterijal ;
		}
	}


	/// <summary>
	/// Runs ArabicFixer.Fix on the current text of each localized entry whose transform is set.
	/// </summary>
	void SrediArapskiObicni()
	{
		for (int i=0; i<texts.Length; i++) {
			if (texts[i].textTransform == null) continue;
			if (texts [i].lokalizujText) {
				texts [i].textTransform.GetComponent<TextMesh> ().text = ArabicFixer.Fix (texts [i].textTransform.GetComponent<TextMesh> ().text);
			}		
		}
	}

	/// <summary>
	/// Reloads and parses the current language file on each call and returns the first attribute of
	/// entry arg as a float, read with invariant culture so "0.8" gives 0.8 on any device; the
	/// entry's text is only logged.
	/// </summary>
	public float VratiVelicinu(int arg)
	{
		float pom=1;
		
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		aset=(TextAsset)Resources.Load(pathToLocalizationFile+jezik);
		
		XmlDocument doc=new XmlDocument();
		doc.LoadXml (aset.ToString());
		XmlNode head=doc.FirstChild;

		pom=float.Parse(head.ChildNodes[arg].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		string pricaPom=head.ChildNodes[arg].InnerText;
		Debug.Log("Tekst je "+pricaPom);

		return pom;
	}

	/// <summary>
	/// Reloads the file on each call and returns the entry's InnerText, reshaped for Arabic, with
	/// newlines kept.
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
		/// Gives the same result as VratiMiTekst.
		/// </summary>
		public string VratiMiTekst2(int arg)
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
}
