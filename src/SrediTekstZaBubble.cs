/*
 * On enable, sets its TextMesh to interface entry brojUXml after passing it through wrap's
 * SrediDuzinuTekstaCustom with 10.
 */
using UnityEngine;

public class SrediTekstZaBubble : MonoBehaviour {

	public int brojUXml;
	public xmlParserKojiVracaTekst xmlParser;
	public WrapText wrap;
	
	void OnEnable ()
	{
		string tekst=this.xmlParser.VratiMiTekstInterfejs(brojUXml);
		tekst = wrap.SrediDuzinuTekstaCustom( tekst,10);

		gameObject.GetComponent<TextMesh>().text=tekst;
	}	

}
