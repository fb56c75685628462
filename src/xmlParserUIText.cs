using UnityEngine;
using UnityEngine.UI;
using System;
using System.Xml;

/// <summary>
/// Fills the listed UI Texts from Resources/Lokalizacija/Interfejs/&lt;language&gt;.xml. The
/// language comes from PlayerPrefs "jezik" and defaults to "Engleski".
/// </summary>
public class xmlParserUIText : MonoBehaviour {
	static string pathToLocalizationFile = "Lokalizacija/Interfejs/";
	public Font specijalniFont;
	public Font StandardFont;
	public Font thaiFont;
	[Malee.Reorderable]
	public TextElementList texts;
	int brojPom;
	TextAsset aset;
	bool prviPut = false;
	string[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski",
		"Nemacki", "Arapski", "Holandski", "Turski", "Danski", "Italijanski",
		"Vijetnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski", "Svedski", "Japanski", "Ceski", "Koreanski", "Madjarski", "Rumunski"};
	bool proveriLokalizaciju = false;
	String trenutniJezik = string.Empty;

	[Serializable]
	public class TextElementList : Malee.ReorderableArray<Texts> { }

	[Serializable]
	public class Texts
	{
		public Transform textTransform;
		public int xmlIndex;
		public string description = string.Empty;
		public bool lokalizujText = true;
		/// <summary>
		/// When set, the literal "/n" sequences in this text are replaced by spaces.
		/// </summary>
		public bool flatTheText;//koristi se kod slike sa X dijalogom
	}

	void Update(){
	}
	private void ProveriLokalizaciju(){
		String jezik = PlayerPrefs.GetString ("jezik", "Engleski");
		// Localizing is skipped entirely if no file exists for the saved language.
		if (Resources.Load ( pathToLocalizationFile + jezik ) != null) {//ova provera, ovde se nalazi trenutni jezik
			proveriLokalizaciju = true;
		} else {
			proveriLokalizaciju = false;
		}
	}
	void Start(){
		ProveriLokalizaciju ();//oce da nadje da li uopste moze da se lokalizuje, da li ima tacan xml file za lokalizaciju
		if (proveriLokalizaciju) {
			PromeniJezik();//ovde se vrsi promena jezika
			trenutniJezik = PlayerPrefs.GetString ("jezik", "Engleski");
			prviPut = true;
		}

	}
	void OnEnable(){
		ProveriLokalizaciju ();
		if (proveriLokalizaciju) {
			// Only reloads after Start has run once and only if the language changed since, so
			// re-enabling without a change does no XML work.
			if (trenutniJezik != PlayerPrefs.GetString ( "jezik", "Engleski" ) && prviPut) {//u slucaju da se jezik promeni unutar jedne instance ove skripte, ovo ne radi na awake jer on puca.
				PromeniJezik ();
				trenutniJezik = PlayerPrefs.GetString ( "jezik", "Engleski" );
			}
		}
	}
	bool ProveriJezikZaFont(string trenutni){//kontrola da li specijalan font treba
		// These languages fall back to StandardFont; Thai is handled separately before this check.
		if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski") {
			return false;//nece specijalalni font
		}
		return true;//ako nije nijedan od gornjih jezika, koristi se specijalni font
	}


	public void PromeniJezik(){//promeni jezik u igri
		string lokalizacija = PlayerPrefs.GetString ( "jezik", "Engleski" );
		Debug.Log ( "*************************** Jezik je *************************** " + lokalizacija );
		aset = Resources.Load ( pathToLocalizationFile + lokalizacija ) as TextAsset;
		XmlDocument xmlDoc = new XmlDocument ();
		// A null resolver keeps the parser from fetching external DTDs or entities.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml ( aset.ToString () );
		XmlNode root = xmlDoc.FirstChild;
		// Strings are indexed by their position under the first node, and xmlIndex must point into
		// this range.
		String[] txt = new String[ xmlDoc.FirstChild.ChildNodes.Count ];
		for (int i =0; i< txt.Length; i++) {
			txt [i] = root.ChildNodes [i].InnerText;
		}
		// Fonts are set before the texts, for every entry, including ones with lokalizujText off.
		if (lokalizacija == "Tajlandski") {//u ovim slucajevima treba drugi font
			PromeniFontZaTai ();
		}else if (ProveriJezikZaFont(lokalizacija)) {
			VratiSpecijalniFont ();
		}else if( lokalizacija != "Tajlandski"){
			VratiObicanFont ();
		}
		for (int i=0; i< texts.Length; i++) {
			if (texts [i] != null && texts [i].textTransform != null) {
				if (texts[i].lokalizujText) {
					if (texts [i].flatTheText) {
						// Edits the shared array, so every later entry with the same xmlIndex also
						// gets the flattened string.
						txt [ texts[ i ].xmlIndex ]=txt [ texts[ i ].xmlIndex ].Replace ( "/n", " " );
					}
					texts [ i ].textTransform.GetComponent<Text> ().text = txt [ texts[ i ].xmlIndex ];
				}
			} else {
				Debug.LogError ( "Text fali: " + i );
			}
		}
		// Shaping runs last, on the final texts, so it is applied once per load.
		if (lokalizacija == "Arapski") {
			SrediArapskiObicni ();
		}
	}
	void PromeniFontZaTai(){//ako je trenutni jezik tajlandski
		for (int i = 0; i < texts.Length; i++) {
			if (texts [ i ] != null && texts [ i ].textTransform != null) {
				texts[i].textTransform.GetComponent<Text> ().font = thaiFont;
			}
		}
	}
	void VratiObicanFont(){//u slucaju kad je jezik drugaciji od povratka na obican font nakon zamene fonta
		for (int i = 0; i < texts.Length; i++) {
			if (texts [ i ] != null && texts [ i ].textTransform != null) {
				texts[i].textTransform.GetComponent<Text> ().font = StandardFont;
			}
		}
	}
	void VratiSpecijalniFont(){//ako trenutni jezik koristi specijalni font
		for (int i = 0; i < texts.Length; i++) {
			if (texts [ i ] != null && texts [ i ].textTransform != null) {
				texts[i].textTransform.GetComponent<Text> ().font = specijalniFont;
			}
		}
	}
	void SrediArapskiObicni(){//cita arapski jezik i prebacuje ga u zdesna nalevo pismo
		for (int i = 0; i < texts.Length; i++) {
			if (texts [ i ] != null && texts [ i ].textTransform != null) {
				if (texts[i].lokalizujText) {
					texts [ i ].textTransform.GetComponent<Text> ().text = ArabicSupport.ArabicFixer.Fix (texts [ i ].textTransform.GetComponent<Text> ().text);
				}
			}
		}
	}
	public float VratiVelicinu( int arg ){//metoda za vracanje velicine fonta za odredjeni tekst
		float resenje = 1;
		string lokalizacija = PlayerPrefs.GetString ( "jezik", "Engleski" );
		aset = Resources.Load ( pathToLocalizationFile + lokalizacija ) as TextAsset;
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml ( aset.ToString () );
		XmlNode root = xmlDoc.FirstChild;
		// The size is read from the first attribute of the indexed node, a float with a dot.
		resenje = float.Parse ( root.ChildNodes [ arg ].Attributes[ 0 ].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat );
		String posaljiMi = root.ChildNodes [ arg ].InnerText;
		Debug.Log ( "Tekst je " + posaljiMi );
		return resenje;
	}
	public string VratiMiTekst( int arg ){//vraca tekst za odredjeni argument
		String resenje = "";
		string lokalizacija = PlayerPrefs.GetString ( "jezik", "Engleski" );
		aset = Resources.Load ( pathToLocalizationFile + lokalizacija ) as TextAsset;
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml ( aset.ToString () );
		XmlNode root = xmlDoc.FirstChild;
		resenje = root.ChildNodes[ arg ].InnerText;
		// Arabic text is shaped before it is returned, since the caller assigns it directly to a
		// Text.
		if (lokalizacija == "Arapski") {
			resenje = ArabicSupport.ArabicFixer.Fix ( resenje );
		}
		return resenje;
	}
	public string VratiMiTekst2( int arg ){//vraca tekst za odredjeni argument
		String resenje = "";
		string lokalizacija = PlayerPrefs.GetString ( "jezik", "Engleski" );
		aset = Resources.Load ( pathToLocalizationFile + lokalizacija ) as TextAsset;
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml ( aset.ToString () );
		XmlNode root = xmlDoc.FirstChild;
		resenje = root.ChildNodes [ arg ].InnerText;
		if (lokalizacija == "Arapski") {
			resenje = ArabicSupport.ArabicFixer.Fix ( resenje );
		}
		return resenje;
	}
}
