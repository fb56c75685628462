using UnityEngine;

/// <summary>
/// The start of the Tap The Color mini game. prikazaoTut tells whether its tutorial was already
/// shown; KontrolaProtokaKrozEkrane.Start clears it so the tutorial shows on the next game.
/// </summary>
public class PodesiNaPocetkuTapTheColor : MonoBehaviour
{
	public static bool prikazaoTut;
}
