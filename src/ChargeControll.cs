using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level bar: stretched by the progress towards the next level, as
/// PregnancyProgressionChargeControll stretches its bar, and showing "+N" for a moment when points
/// are added.
/// </summary>
public class ChargeControll : MonoBehaviour
{
	public Transform scaleObj;
	/// <summary>
	/// The bar's width along x at progress 1.
	/// </summary>
	public float punaSirina = 1f;
	public Text poeniText;

	public void SetProgress(float prog)
	{
		scaleObj.localScale = new Vector3(punaSirina * prog, scaleObj.localScale.y, scaleObj.localScale.z);
	}

	/// <summary>
	/// The "+N" stays 1.5 s (a choice); points added meanwhile restart it.
	/// </summary>
	public void PointsAdded(int broj)
	{
		poeniText.text = "+" + broj;
		poeniText.gameObject.SetActive(true);
		CancelInvoke("SakrijPoene");
		Invoke("SakrijPoene", 1.5f);
	}

	void SakrijPoene()
	{
		poeniText.gameObject.SetActive(false);
	}
}
