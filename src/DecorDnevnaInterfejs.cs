/// <summary>
/// The living room's decor interface: DecorInterfejs.BuyItem on the living room's DecorDnevna.
/// </summary>
public class DecorDnevnaInterfejs : DecorInterfejs {

	public DecorDnevna logicScript;

	protected override LogikaElemenata Logika { get { return logicScript; } }
}
