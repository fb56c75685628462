/// <summary>
/// Confirmation before loading a save (dialog 23): Yes loads the slot chosen on the load screen,
/// No and X return to the load screen (29), the back key closes the dialogs.
/// </summary>
public class AreYouSureDijalog : ObicanDijalog
{
	public LoadGameEkran LoadGameSkripta;

	protected override void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "YesDugme")
		{
			kojiZvuk.PustiZvukInterface(0);
			LoadGameSkripta.Ucitaj();
		}
		else if (imeObjekta == "NoDugme" || imeObjekta == "xDugme")
		{
			kojiZvuk.PustiZvukInterface(0);
			kontrolaProtoka.UpaliLoadGameEkran();
		}
	}
}
