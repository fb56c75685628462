/*
 * Checks that the localization components put the text of each entry's xmlIndex into TextMesh and
 * UI Text objects when they start. It also covers a text in which the caller fills in a number,
 * Arabic loaded from a copied resource file and scaled by that file's attribute, and scene texts
 * kept when the chosen language has no file. Each test builds its objects in code, runs a frame
 * through Engine so their start-up code runs, and then reads the resulting text.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LokalizacijaTests : Osnova
{
	/// <summary>
	/// Creates a labelled object whose starting text stays as it is unless a parser writes over it.
	/// </summary>
	static TextMesh Natpis(string tekst)
	{
		GameObject g = new GameObject("Natpis");
		g.AddComponent<MeshRenderer>();
		TextMesh tm = g.AddComponent<TextMesh>();
		tm.text = tekst;
		return tm;
	}

	/// <summary>
	/// Creates a parser whose list holds one entry pointing at the label's transform; callers can
	/// add more entries to the returned list before the frame runs, as the first test does.
	/// </summary>
	static xmlParser Parser(TextMesh natpis, int xmlIndex)
	{
		xmlParser p = new GameObject("xmlParser").AddComponent<xmlParser>();
		p.texts = new xmlParser.TextElementList();
		p.texts.Add(new xmlParser.Texts { textTransform = natpis.transform, xmlIndex = xmlIndex });
		return p;
	}

	[Fact]
	public void TextMeshIUITextDobijajuTekstSvogIndeksaNaStartu()
	{
		TextMesh natpis = Natpis("");
		// An entry left without its text is skipped; the others are still localized.
		Parser(natpis, 198).texts.Add(new xmlParser.Texts { xmlIndex = 198, description = "prazan" });
		Text ui = new GameObject("UINatpis").AddComponent<Text>();
		xmlParserUIText uiParser = new GameObject("UIParser").AddComponent<xmlParserUIText>();
		uiParser.texts = new xmlParserUIText.TextElementList();
		uiParser.texts.Add(new xmlParserUIText.Texts { textTransform = ui.transform, xmlIndex = 283 });

		// The texts are looked up when the components start, so one frame is needed; with no
		// language stored in PlayerPrefs the asserts expect the English strings.
		Engine.Frame();

		Assert.Equal("Game stones", natpis.text);
		Assert.Equal("Rate us on Google Play", ui.text);
	}

	[Fact]
	public void TekstNaZahtevDobijaBrojKojiUpisujePozivalac()
	{
		// The level is a static set before activation, and the object stays inactive until its
		// text references are assigned, so the dialog's enable code finds all of them in place.
		UnlockNowDijalog.kojiLevel = 7;
		GameObject g = new GameObject("UnlockNowDijalog");
		g.SetActive(false);
		UnlockNowDijalog d = g.AddComponent<UnlockNowDijalog>();
		d.xmlParser = new GameObject("xmlParser").AddComponent<xmlParserKojiVracaTekst>();
		d.lockedText = new GameObject("lockedText").AddComponent<Text>();
		d.diamondsText = new GameObject("diamondsText").AddComponent<Text>();

		g.SetActive(true);

		Assert.Equal("This item unlocks at level 7. Unlock it now?", d.lockedText.text);
	}

	[Fact]
	public void ArapskiTekstIzFajlaJeOblikovanIVelicinaIzAtributa()
	{
		// The language file is copied under Resources for this test only and deleted in the
		// finally block, so no other test finds an Arabic file there.
		string fajl = Path.Combine(AppContext.BaseDirectory, "Resources", "Lokalizacija", "Interfejs", "Arapski.xml");
		File.Copy(Path.Combine(AppContext.BaseDirectory, "Data", "Lokalizacija", "Interfejs", "Arapski.xml"), fajl, true);
		CultureInfo kultura = CultureInfo.CurrentCulture;
		try
		{
			// A phone whose culture writes decimals with a comma reads the file's "1.5" all the same.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			PlayerPrefs.SetString("jezik", "Arapski");
			TextMesh natpis = Natpis("");
			Parser(natpis, 1);

			Engine.Frame();

			// "القطة" joined (final teh marbuta, medial tah and qaf, initial lam, isolated alef), right to left.
			Assert.Equal("\uFE94\uFEC4\uFED8\uFEDF\uFE8D", natpis.text);
			// The file's value 1.5 is applied to all three axes of the label's scale.
			Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), natpis.transform.localScale);
		}
		finally
		{
			// CurrentCulture was changed for the running thread, so it is put back before any
			// later test runs on that thread.
			CultureInfo.CurrentCulture = kultura;
			File.Delete(fajl);
		}
	}

	[Fact]
	public void JezikBezFajlaOstavljaTekstIzScene()
	{
		PlayerPrefs.SetString("jezik", "Francuski");
		TextMesh natpis = Natpis("Score");
		Parser(natpis, 198);

		Engine.Frame();

		Assert.Equal("Score", natpis.text);

		// Loaded in English, then enabled again in a language with no file: the texts stay.
		PlayerPrefs.SetString("jezik", "Engleski");
		Text ui = new GameObject("UINatpis").AddComponent<Text>();
		xmlParserUITextMiniGames mini = new GameObject("MiniParser").AddComponent<xmlParserUITextMiniGames>();
		mini.texts = new xmlParserUITextMiniGames.TextElementList();
		mini.texts.Add(new xmlParserUITextMiniGames.Texts { textTransform = ui.transform, xmlIndex = 1 });
		Engine.Frame();
		mini.gameObject.SetActive(false);
		PlayerPrefs.SetString("jezik", "Francuski");
		// Re-enabling runs the enable path again under a language that has no file; the asserts
		// expect the English text loaded earlier to stay and no exception to be logged.
		mini.gameObject.SetActive(true);
		Engine.Frame();

		Assert.Equal("High score", ui.text);
		Assert.Empty(Engine.Exceptions);
	}
}
