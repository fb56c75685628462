/*
 * Looks up an item string or a size value by child index in a per-language XML text asset loaded
 * from Resources. Each call reads the jezik preference (default "Engleski"), loads and parses the
 * matching asset again, and takes the arg-th child of the document's first node. When the
 * preference is "Arapski", the text goes through ArabicSupport.ArabicFixer.Fix before it is
 * returned.
 */
using UnityEngine;
using System.Xml;

public class DressUpLocalization : MonoBehaviour {
    TextAsset aset;

    public string VratiMiTekst (int arg){
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        aset = (TextAsset)Resources.Load("Lokalizacija/Items/" + jezik);
        XmlDocument doc = new XmlDocument();
        // With no resolver, LoadXml does not fetch external entities or DTDs that the asset refers
        // to.
        doc.XmlResolver = null;
        doc.LoadXml(aset.ToString());
        XmlNode node = doc.FirstChild;
        string pom = node.ChildNodes[arg].InnerText;
        if (jezik == "Arapski")
        {
            pom = ArabicSupport.ArabicFixer.Fix(pom);
        }
        return pom;
    }

    public string VratiMiTekstBezEntera(int arg)
    {
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        aset = (TextAsset)Resources.Load("Lokalizacija/Items/" + jezik);
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(aset.ToString());
        XmlNode node = doc.FirstChild;
        string pom = node.ChildNodes[arg].InnerText;
        if (jezik == "Arapski")
        {
            pom = ArabicSupport.ArabicFixer.Fix(pom);
        }

        // Line breaks become spaces, so an entry "A\nB" comes back as "A B".
        pom=pom.Replace("\n"," ");

        return pom;
       
    }

    public float VratiVelicinu(int arg)
    {
        float velicina = 1;
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        aset = (TextAsset)Resources.Load("Lokalizacija/Items/" + jezik);
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(aset.ToString());
        XmlNode node = doc.FirstChild;
        // Reads the first attribute of the entry as the size, with a dot whatever the culture;
        // parsing throws on malformed text.
        velicina = float.Parse( node.ChildNodes[arg].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        string tekst = node.ChildNodes[arg].InnerText;
        Debug.Log("Tekst je " + tekst);
        return velicina;

    }
}
