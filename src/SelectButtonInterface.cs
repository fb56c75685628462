using UnityEngine;

/// <summary>
/// The select button of the dress-up room ("SelectButtons"): one object per state, of which only
/// the one DressUpSoba.SetSelectButton asks for is shown, with the level and price texts.
/// </summary>
public class SelectButtonInterface : MonoBehaviour {

	public enum SelectButtonType { Selected, LockedUntilLevel, Select, Premium, Buy, DialyBonus, InstallGame, GameStones, BuyDiamonds, WatchVideo };

	// The states' objects in the order of SelectButtonType; two states may share one object.
	public GameObject[] stanja;

	public TextMesh unlockAtLevelText;
	public TextMesh buyPriceText;
	public TextMesh buyPriceTextDiamonds;

	public void Activate(SelectButtonType tip)
	{
		for (int i = 0; i < stanja.Length; i++)
		{
			stanja[i].SetActive(false);
		}
		stanja[(int)tip].SetActive(true);
	}

	// The texts hold the number only; the words around it are part of the button's art.
	public void SetUnlockAtLevelText(int level)
	{
		unlockAtLevelText.text = level.ToString();
	}

	public void SetBuyPriceText(int cena)
	{
		buyPriceText.text = cena.ToString();
	}

	public void SetBuyPriceTextDiamonds(int cena)
	{
		buyPriceTextDiamonds.text = cena.ToString();
	}
}
