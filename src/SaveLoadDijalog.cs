/// <summary>
/// The save/load dialog (17) that the drawer's SaveLoadButton opens: save opens the save screen
/// (28), load the load screen (29); X and the back key close it.
/// </summary>
public class SaveLoadDijalog : ObicanDijalog
{
	protected override void KlikNa2DObjekat(string imeObjekta)
	{
		if (imeObjekta == "SaveDugme")
		{
			kojiZvuk.PustiZvukInterface(0);
			kontrolaProtoka.UpaliSaveGameEkran();
		}
		else if (imeObjekta == "LoadDugme")
		{
			kojiZvuk.PustiZvukInterface(0);
			kontrolaProtoka.UpaliLoadGameEkran();
		}
		else
		{
			base.KlikNa2DObjekat(imeObjekta);
		}
	}
}
