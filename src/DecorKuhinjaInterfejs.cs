/// <summary>
/// The kitchen's decor interface: DecorInterfejs.BuyItem on the kitchen's DecorKuhinja.
/// </summary>
public class DecorKuhinjaInterfejs : DecorInterfejs {

	public DecorKuhinja logicScript;

	protected override LogikaElemenata Logika { get { return logicScript; } }
}
