using UnityEngine;

/// <summary>
/// The load screen (dialog 29): lists the save slots as the save screen does; a tapped slot is
/// asked about in dialog 23 (AreYouSureDijalog), whose Yes then calls Ucitaj. X and the back key close it.
/// </summary>
public class LoadGameEkran : ObicanDijalog
{
	// slotovi[i] is the button of slot i+1, opisiSlotova[i] shows when it was saved.
	public GameObject[] slotovi;
	public TextMesh[] opisiSlotova;

	int izabraniSlot = 1;

	protected override void OnEnable()
	{
		base.OnEnable();
		SaveLoadControll.PrikaziSlotove(slotovi, opisiSlotova);
	}

	protected override void KlikNa2DObjekat(string imeObjekta)
	{
		for (int i = 0; i < slotovi.Length; i++)
		{
			if (slotovi[i].activeInHierarchy && imeObjekta == slotovi[i].name)
			{
				kojiZvuk.PustiZvukInterface(0);
				izabraniSlot = i + 1;
				kontrolaProtoka.AreYouSureDijalog();
				return;
			}
		}
		base.KlikNa2DObjekat(imeObjekta);
	}

	public void Ucitaj()
	{
		SaveLoadControll.UcitajIgru(izabraniSlot);
	}
}
