/*
 * Runs the end screen of a mini game. When the object is enabled it shows the coins won and the
 * shared LevelManager score, raises the stored "ConnectHighScore" if needed, and sends the score
 * to a "Komunikacija" object when one exists. Start adjusts the layout for native ads and store
 * type, stops background audio, updates mini-game counters and logs an end-game event chosen by
 * build index. Update turns presses and releases over named colliders into button actions.
 * OnDisable clears the shared score.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class KrajIgriceConnect : MonoBehaviour 
{
	public AudioSource KlikZvuk;
	public AudioSource pozadinskiZvuk;
	private string rez;
	public int KojaIgrica;
	public GameObject loader;
	private string pom=string.Empty;
	public TextMesh brojKoina;
	public TextMesh score;
	public TextMesh highScore;
	public Text scoreUI;
	public Text highScoreUI;
	public GameObject leaderBoardDugme;
	public GameObject leaderBoardOkvir;
	public GameObject restartDugme;
	public GameObject restartOkvir;
	public GameObject dialogRegular;
	public GameObject dialogNative;
	public Transform tekstovi;
	public Transform isprekidanaObjekat;
	public Transform wonObjekat;
	public Transform closeDugme;
	public GameObject leaderBoardOkvirNative;
	public GameObject restartOkvirNative;
	public Camera smashCamera;
	
	/// <summary>
	/// When Konstante.imaNativeAd is set, swaps the regular dialog for the native one and moves
	/// texts and buttons to fixed local Y values, keeping their X and Z.
	/// </summary>
	private void ProveriNative ()
	{
		if (!Konstante.imaNativeAd)
			return;
		if (GameObject.Find("Komunikacija") != null)
			GameObject.Find("Komunikacija").SendMessage("PrikazanNativeBubbleAd");
		dialogRegular.SetActive(false);
		dialogNative.SetActive(true);
		tekstovi.localPosition = new Vector3 (tekstovi.localPosition.x, 1.06f, tekstovi.localPosition.z);
		wonObjekat.localPosition = new Vector3 (wonObjekat.localPosition.x, 1.36f, wonObjekat.localPosition.z);
		closeDugme.localPosition = new Vector3 (closeDugme.localPosition.x, 3.16f, closeDugme.localPosition.z);
		isprekidanaObjekat.localPosition = new Vector3 (isprekidanaObjekat.localPosition.x, 0.2f, isprekidanaObjekat.localPosition.z);
		
		leaderBoardDugme.transform.localPosition = new Vector3 (leaderBoardDugme.transform.localPosition.x, -4.068f, leaderBoardDugme.transform.localPosition.z);
		restartDugme.transform.localPosition = new Vector3 (restartDugme.transform.localPosition.x, -4.068f, restartDugme.transform.localPosition.z);
	}
	
	/// <summary>
	/// On Amazon or Windows store types the leaderboard button and frame are hidden, and restart is
	/// recentred: the button goes to X 0 and its frame to X 1.61.
	/// </summary>
	private void ProveriStore ()
	{
		if (Konstante.tipStora == Konstante.TipStora.Amazon ||
			Konstante.tipStora == Konstante.TipStora.Windows) {
			leaderBoardDugme.SetActive(false);
			leaderBoardOkvir.SetActive(false);
			restartDugme.transform.localPosition = new Vector3 (0.0f, restartDugme.transform.localPosition.y, restartDugme.transform.localPosition.z);
			restartOkvir.transform.localPosition = new Vector3 (1.61f, restartOkvir.transform.localPosition.y, restartOkvir.transform.localPosition.z);
		}
	}
	
	/// <summary>
	/// High score rises only when GlobalScore is strictly greater than the stored value, which
	/// defaults to 0. For example, stored 120 and score 150 gives 150 on both labels, while score
	/// 90 leaves 120.
	/// </summary>
	void OnEnable () {
		brojKoina.text = LevelManager.THIS.CoinsWon.ToString();
		score.text = LevelManager.GlobalScore.ToString();
		scoreUI.text = LevelManager.GlobalScore.ToString();
		if (PlayerPrefs.GetInt("ConnectHighScore",0)<LevelManager.GlobalScore)
		{
			PlayerPrefs.SetInt("ConnectHighScore", LevelManager.GlobalScore);
		}
		highScore.text = PlayerPrefs.GetInt("ConnectHighScore",0).ToString();
		highScoreUI.text = PlayerPrefs.GetInt("ConnectHighScore",0).ToString();

		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").SendMessage("ScoreZaConnect", LevelManager.GlobalScore);
		}
	}
	
	/// <summary>
	/// Clears the shared static score whenever this screen is disabled.
	/// </summary>
	void OnDisable () {
		LevelManager.GlobalScore = 0;
	}
	
	void Start() {

		// Both adjustments can move restartDugme: the native layout sets its Y and the store
		// layout sets its X, so they combine.
		ProveriNative();

		ProveriStore();

		if (pozadinskiZvuk!=null)
		{
			pozadinskiZvuk.Stop();
		}
		Konstante.odigraoMiniIgricu = true;
		Konstante.brojacPartijaMiniGames += 1;

		// Build indices 4 to 9 map to event names. Any other index leaves dogadjaj empty, and that
		// empty name is still sent.
		int brojLevela = SceneManager.GetActiveScene ().buildIndex;

		string dogadjaj = string.Empty;

		if (brojLevela == 4)
		{
			dogadjaj = "juicy_splash_endgame";
		}
		else if (brojLevela == 5)
		{
			dogadjaj = "tictactoe_endgame";
		}
		else if (brojLevela == 6)
		{
			dogadjaj = "clashofpets_endgame";
		}
		else if (brojLevela == 7)
		{
			dogadjaj = "catchthecake_endgame";
		}
		else if (brojLevela == 8)
		{
			dogadjaj = "colorswitch_endgame";
		}
		else if (brojLevela == 9)
		{
			dogadjaj = "drawlines_endgame";
		}
		
		if (GameObject.Find("Komunikacija")!=null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", dogadjaj);
		}
		if (Konstante.pustenVideoIzMiniIgrica)
		{
			// The flag is reset here, so it affects only one end screen.
			Konstante.pustenVideoIzMiniIgrica = false;
			return;
		}
	}

	/// <summary>
	/// The coroutine runs synchronously up to its first yield, so the message goes out before the
	/// restart branch reloads the scene. The 0.1 s wait delays nothing else.
	/// </summary>
	IEnumerator PustiReklame ()
	{
		if (GameObject.Find("Komunikacija")!=null)
		{
			GameObject.Find("Komunikacija").SendMessage("Reklame", "KrajMiniIgrice"+Application.loadedLevelName); //pokazi chartboost i rewarded na kraju igrice
		}
		yield return new WaitForSeconds(0.1f);
	}
	
	void Update () 
	{
		// On Escape release, if no native interstitial is shown, it either shows the loader or
		// asks Komunikacija to dismiss the ad.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if (!Konstante.prikazanNativeInterstitial)
			{
				if (!Konstante.Chartboost) {
					loader.SetActive (true);
				} else {
					if (GameObject.Find ("Komunikacija") != null) {
						GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");
					}
				}
			}
		}
		// On press, the hit name is kept in rez. On release, an action fires only if the release
		// ray hits an object with that same name, so dragging off a button cancels it.
		if (Input.GetMouseButtonDown(0))
       {
           rez = RaycastFunct(Input.mousePosition); 
			if(rez != string.Empty)
			{
				AnimacijaDugmeta(rez, 0);
            }
        }
		
       else if (Input.GetMouseButtonUp(0))
       {
         if (rez != string.Empty)
         {
       		string result2 = RaycastFunct(Input.mousePosition);
            if (rez == result2)
            {
				if(result2 == "LeaderboardDugme")
				{
					KlikZvuk.Play();
					if (GameObject.Find ("Komunikacija") != null) {
						GameObject.Find ("Komunikacija").GetComponent<Komunikacija>().OtvoriLeaderBoard(KojaIgrica);
					}

				}

				else if(result2 == "RestartDugme")
				{
					StartCoroutine("PustiReklame");

					Debug.Log("Klik na restart");
					LevelManager.GlobalScore = 0;
					KlikZvuk.Play();
					// Reloading the current scene also recreates this component, so Start runs
					// again.
					Application.LoadLevel (Application.loadedLevel);
				}
				else if(result2 == "QuitDugme")
				{
					StartCoroutine("PustiReklame");

					KlikZvuk.Play();
					loader.SetActive (true);
				}
				else if (result2 == "DoubleCoinsDugme") {

					KlikZvuk.Play();
					if (GameObject.Find("Komunikacija")!=null)
					{
						GameObject.Find("Komunikacija").SendMessage("InAppKupovina", "DoubleCoins");
					}
				}
				else if (result2 == "NativeInstallDugme" ||
				         result2 == "NaslovNativeAd" ||
				         result2 == "OpisTextNativeAd" ||
				         result2 == "ImageNativeAd") {
					
					OtvoriNativeAd();
				}
				else if (result2 == "AdSenceDugme") {
					
					Debug.Log ("AdSenceDugme clicked");
					KlikZvuk.Play ();
				}
             }
         }
           // Always clears the pressed animation of the object named in pom, which keeps the last
           // pressed name even when this press hit nothing.
           AnimacijaDugmeta(rez, 1);
       }
    }
	public void OtvoriNativeAd ()
	{
		Debug.Log ("NativeInstallDugme clicked");
		KlikZvuk.Play ();
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").GetComponent<Komunikacija>().OtvoriNativeAd();
		}
	}
	
	void OnApplicationPause (bool paused)
	{

	}
	/// <summary>
	/// With on equal to 0, stores arg in pom and sets "dugmePritisnuto"; with any other value, arg
	/// is ignored and the bool is cleared on the object named in pom. Objects are looked up by name
	/// with GameObject.Find.
	/// </summary>
	private void AnimacijaDugmeta(string arg, int on)
	{
		if(on == 0)
		{
			pom = arg;	
			if(GameObject.Find(pom)!=null && GameObject.Find(pom).GetComponent<Animator>()!=null)
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
		}
		else 

		{
			if(GameObject.Find(pom)!=null && GameObject.Find(pom).GetComponent<Animator>()!=null)		
			{	
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
			}
		}
	}
	
	/// <summary>
	/// Returns the name of the first collider hit within 30 units of smashCamera's ray through the
	/// given screen point, or an empty string on a miss.
	/// </summary>
	string RaycastFunct(Vector3 tach) 
	{
		RaycastHit rHit = new RaycastHit ();
		Ray ray = smashCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (ray, out rHit, 30f)) {
			return rHit.transform.name;
			
		} else {
			return string.Empty;
		}
	}
}
