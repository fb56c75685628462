using UnityEngine;

/// <summary>
/// Scene 2's wheel (13), missions (14) and mini games (4) screens' buttons, and the dialogs with no script of their
/// own.
/// </summary>
public static partial class Sceni
{
	static partial void DodajEkraneIDijaloge(GlavnaScena g)
	{
		KontrolaProtokaKrozEkrane p = g.protok;

		tocakSrece tocak = g.ekrani[13].GetComponent<tocakSrece>();
		tocak.HudCamera = g.hudKamera;
		Dugme("SpinDugme", tocak.transform, new Vector3(0, -3.5f, -1));
		Dugme("xDugme", tocak.transform, new Vector3(2.3f, 4.4f, -1));

		// Missions: the controller, and a row per task (its text, progress and done mark) down the screen.
		MisijeGlavnaKontrola m = g.misije = Deo("MisijeGlavnaKontrola", p.transform.parent).AddComponent<MisijeGlavnaKontrola>();
		m.ekranMisija = g.ekrani[14];
		m.xmlParser = g.xmlParser.GetComponent<xmlParserKojiVracaTekst>();
		m.kontrolaProtoka = p; m.HudCamera = g.hudKamera;
		Dugme("xDugme", m.ekranMisija.transform, new Vector3(2.3f, 4.4f, -1));
		m.redovi = new MisijeGlavnaKontrola.RedMisije[System.Enum.GetValues(typeof(MisijeGlavnaKontrola.imeZadatka)).Length];
		for (int i = 0; i < m.redovi.Length; i++)
		{
			Transform red = Deo("Misija" + i, m.ekranMisija.transform).transform;
			red.localPosition = new Vector3(0, 3.5f - 0.9f * i, -1);
			m.redovi[i] = new MisijeGlavnaKontrola.RedMisije { tekst = Tekst("Tekst", red), napredak = Tekst("Napredak", red), ispunjena = Napravi("Ispunjena", red) };
		}

		// Mini games: a button per sister app, its download badge on it.
		MiniGamesScreenController mini = g.ekrani[4].GetComponent<MiniGamesScreenController>();
		mini.HudCamera = g.hudKamera; mini.kontrolaProtoka = p;
		mini.dugmiciIgara = new GameObject[mini.bundleIgara.Length];
		for (int i = 0; i < mini.dugmiciIgara.Length; i++)
		{
			mini.dugmiciIgara[i] = Dugme("Igra" + i, mini.transform, new Vector3(i % 2 == 0 ? -1.2f : 1.2f, 2 - 2 * (i / 2), -1));
			mini.preuzmiOznake[i].transform.SetParent(mini.dugmiciIgara[i].transform, false);
		}
		Dugme("xDugme", mini.transform, new Vector3(2.3f, 4.4f, -1));

		// Reward 4 and 32, not enough diamonds 10, volume 11, install game 13, game stone 14, microphone 21, language 0,
		// legal 1, about 16, cloud save results 24-26.
		foreach (int broj in new[] { 0, 1, 4, 10, 11, 13, 14, 16, 21, 24, 25, 26, 32 })
		{
			ObicanDijalog d = Dijalog<ObicanDijalog>(g, broj, "xDugme", "OKDugme");
			d.HudCamera = g.hudKamera; d.kojiZvuk = g.zvuk; d.kontrolaProtoka = p;
		}
		// The scripts name no package for the install dialog's quiz and adventure games: placeholders.
		g.dijalozi[13].GetComponent<ObicanDijalog>().igre = new[] { "com.igra.kviz", "com.igra.avantura" };
	}
}
