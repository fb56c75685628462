/// <summary>
/// The bedroom's decor interface: DecorInterfejs.BuyItem on the bedroom's DecorSpavaca.
/// </summary>
public class DecorSpavacaInterfejs : DecorInterfejs {

	public DecorSpavaca logicScript;

	protected override LogikaElemenata Logika { get { return logicScript; } }
}
