using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level-up screen (the object "NoviLevelUp" that KontrolaProtokaKrozEkrane.UpaliLevelUp
/// shows). On opening it pays the level's reward and fills its items through
/// ItemsControllScript.SetNewLevelUpDrop, which sets levelNumberText and brojNagrada here. The
/// video button doubles the reward (Komunikacija "reward", then ItemsControllScript.DoubleReward
/// and OdgledaoVideoReward); the close button ends the level-up and lets LevelKontroler start the next.
/// </summary>
public class NoviLevelUp : MonoBehaviour {

	public static int brojNagrada;
	public static string levelNumberText = string.Empty;

	public ItemsControllScript itemsKontroler;
	public LevelKontroler levelKontroler;
	public Text levelNumber;
	public Camera HudCamera;
	public Transform dugmeVideo;
	public Transform dugmeZatvori;

	private Transform pritisnut;

	void OnEnable()
	{
		itemsKontroler.SetNewLevelUpDrop();
		levelNumber.text = levelNumberText;
		dugmeVideo.gameObject.SetActive(true);
		// The chime for a third item plays only when the level gives three or more.
		itemsKontroler.StartCoroutine("PustiZvukeLevelUp", brojNagrada > 2);
	}

	/// <summary>
	/// The reward was doubled, so the video button goes away.
	/// </summary>
	public void OdgledaoVideoReward()
	{
		dugmeVideo.gameObject.SetActive(false);
	}

	void Update()
	{
		// A tap counts when the press and the release hit the same button.
		if (Input.GetMouseButtonDown(0))
		{
			pritisnut = PogodjenObjekat();
		}
		else if (Input.GetMouseButtonUp(0))
		{
			Transform pusten = PogodjenObjekat();
			if (pusten != null && pusten == pritisnut)
			{
				if (pusten == dugmeVideo)
				{
					if (GameObject.Find("Komunikacija") != null)
					{
						GameObject.Find("Komunikacija").SendMessage("PustiVideoReklame", "reward");
					}
				}
				else if (pusten == dugmeZatvori)
				{
					// Nothing else ends the level-up that LevelKontroler began, and the rooms
					// ignore taps while it lasts.
					Konstante.levelUpAktivan = false;
					levelKontroler.OmoguciPovecanjeLevela();
					gameObject.SetActive(false);
				}
			}
		}
	}

	private Transform PogodjenObjekat()
	{
		RaycastHit hit;
		if (Physics.Raycast(HudCamera.ScreenPointToRay(Input.mousePosition), out hit))
		{
			return hit.transform;
		}
		return null;
	}
}
