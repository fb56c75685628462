/// <summary>
/// Decor of the bathroom (Lavaboi, Kade, PodoviKupatilo, TepisiKupatilo, ZidoviKupatilo),
/// with the shared logic of LogikaElemenata; its PlayerPrefs keys start with "kupatilo".
/// </summary>
public class DecorKupatilo : LogikaElemenata {

	protected override string Kljuc { get { return "kupatilo"; } }
}
