/// <summary>
/// Tooth brushing: the teeth count as dirty by the teeth meter that KontrolaEnergija keeps
/// (Konstante.prljaviZubi), one state under both names.
/// </summary>
public static class KontrolaPranjaZuba
{
	public static bool prljaviSuMuZubi
	{
		get { return Konstante.prljaviZubi; }
	}
}
