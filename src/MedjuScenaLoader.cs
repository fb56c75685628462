using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// In-between scene that shows a splash and loads the scene set in sceneForLoadMedjuscena.
/// </summary>
public class MedjuScenaLoader : MonoBehaviour
{

    void OnEnable()
    {

    }

    public Transform loader_bar;
	public Transform loader_bar_lazni;
    /// <summary>
    /// These statics are set by earlier scenes before this one loads.
    /// </summary>
    public static int sceneForLoadMedjuscena=2;
    public static bool firstLoader=true;
    public static int numberForSplash=1;
	

	private AsyncOperation async;//da bi znali da je sve ucitano da provere loading bara necemo preko ove ali znaj da svejedno mozes koristiti async
	 
    // Unity method
	IEnumerator Start () {
		
		Debug.Log("Medju Scena : "+numberForSplash);
		transform.Find("splash 1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Splash/"+numberForSplash);
		
		// Frees the assets of the previous scene before the next one loads.
		Resources.UnloadUnusedAssets();
		
		// Cleared so that later loaders pick a random splash.
		firstLoader=false;
        // PROVERAVAJ U PROJECT SETTINGS->PLAYER SETTINGS AKO KOD A NE RADI: PUBLISHING SETTINGS->OPTIONS->STRIPPING LEVEL - STRIP ENGINE CODE = FALSE (SAMO ZA KOD)
		async=SceneManager.LoadSceneAsync(sceneForLoadMedjuscena);
		yield return async;
		
		Debug.Log("Loading complete");
	}//Start

    public UnityEngine.UI.Image loaderBar;
    public UnityEngine.UI.Image loaderBarLazni;

    private float procenat; // procenat ucitavanja
    private float procenat_lazni; // procenat ucitavanja - lazni
	
	private int i_test=1;
	private float levo=360; // pozicija levog dela bara za ucitavanje
	private float koef=264; // pozicija desnog dela bara za ucitavanje

    void Update()
    {

        // At 0.1 per second the fake bar fills in 10 seconds.
        procenat_lazni += Time.deltaTime*0.1f;
        procenat_lazni=Mathf.Clamp(procenat_lazni,0,1);
		
		if(procenat_lazni<=1)
        loaderBarLazni.rectTransform.offsetMax = new Vector2(-(levo) + procenat_lazni * koef, loaderBar.rectTransform.offsetMax.y);
		
		
		// progress stays at or below 1, so this always runs; async load progress stops at 0.9
		// until the scene activates.
		if(async.progress<=1)
        loaderBar.rectTransform.offsetMax = new Vector2(-(levo) + async.progress * koef, loaderBar.rectTransform.offsetMax.y);

    }//Update
}
