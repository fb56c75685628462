using UnityEngine;
using System;

/// <summary>
/// Decides at the main scene's start whether the daily reward is due; KontrolaProtokaKrozEkrane.Start
/// then opens the daily rewards screen when Konstante.upaliDnevnenagradeEkran is set.
/// </summary>
public class KontrolaDnevnihNagrada : MonoBehaviour
{
	/// <summary>
	/// The reward is due once a full day has passed since "StaroVremeDnevniZadatak", the time that
	/// KontrolaProtokaKrozEkrane.Awake seeds on the first run; the time is then moved to now.
	/// </summary>
	public void PodesiDnevneNagrade()
	{
		DateTime sada = DateTime.Now;
		Int64 staroVreme = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeDnevniZadatak", sada.ToBinary().ToString()));
		TimeSpan proslo = sada.Subtract(DateTime.FromBinary(staroVreme));

		if (proslo.TotalDays >= 1)
		{
			Konstante.upaliDnevnenagradeEkran = true;
			PlayerPrefs.SetString("StaroVremeDnevniZadatak", sada.ToBinary().ToString());
		}
	}
}
