using UnityEngine;

/// <summary>
/// The Connect mini game's level manager as its end screen (KrajIgriceConnect) reads it: this
/// round's score (GlobalScore, cleared when the end screen closes) and the coins won in it.
/// </summary>
public class LevelManager : MonoBehaviour
{
	public static LevelManager THIS;
	public static int GlobalScore;
	public int CoinsWon;

	void Awake()
	{
		THIS = this;
	}
}
