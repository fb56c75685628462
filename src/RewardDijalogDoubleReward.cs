using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The doubled-reward dialog after the level-up video: shows the coins and diamonds that
/// ItemsControllScript.DoubleReward puts here, as "+" and the amount.
/// </summary>
public class RewardDijalogDoubleReward : MonoBehaviour {

	public static int coins;
	public static int diamonds;

	public Text coinsText;
	public Text diamondsText;

	void OnEnable()
	{
		coinsText.text = "+" + coins;
		diamondsText.text = "+" + diamonds;
	}
}
