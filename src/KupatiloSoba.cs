/// <summary>
/// The bathroom (room 2), handled as the living room: the shared room buttons, the bath button to
/// the toilet or the bath as the pet needs, brushing the teeth, the back key to the quit dialog. Its
/// decor button opens the bathroom's decor room and its camera counts room 2 for mission 61.
/// </summary>
public class KupatiloSoba : DnevnaSoba
{
	protected override int BrojSobe { get { return 2; } }

	protected override void UpaliDecorSobu()
	{
		kontrolaProtokaKrozEkrane.UpaliDecorSobuKupatilo();
	}
}
