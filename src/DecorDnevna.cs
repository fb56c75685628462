/// <summary>
/// Decor of the living room (KanvasiDnevna, KonzoleDnevna, PodoviDnevna, TepisiDnevna, ZidoviDnevna),
/// with the shared logic of LogikaElemenata; its PlayerPrefs keys start with "dnevna".
/// </summary>
public class DecorDnevna : LogikaElemenata {

	protected override string Kljuc { get { return "dnevna"; } }
}
