/// <summary>
/// The bathroom's decor interface: DecorInterfejs.BuyItem on the bathroom's DecorKupatilo.
/// </summary>
public class DecorKupatiloInterfejs : DecorInterfejs {

	public DecorKupatilo logicScript;

	protected override LogikaElemenata Logika { get { return logicScript; } }
}
