using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Chooses the scene that follows the in-between loader, then loads that loader at build index 1.
/// </summary>
public class LoaderUlaz : MonoBehaviour {
			public GameObject Ugasi;


    void OnEnable()
    {

    }

	private AsyncOperation async;//da bi znali da je sve ucitano da provere loading bara necemo preko ove ali znaj da svejedno mozes koristiti async
	
	IEnumerator Start () {
		if(Ugasi!=null)
		Ugasi.SetActive(false);
		
		// The first run goes to scene 13 and marks the key; later runs go to scene 2.
		if(PlayerPrefs.HasKey("OdgledaoIntroIGodine")){
			MedjuScenaLoader.sceneForLoadMedjuscena=2;
		}else{
			PlayerPrefs.SetString("OdgledaoIntroIGodine", "aaa");
			MedjuScenaLoader.sceneForLoadMedjuscena=13;
		}
		
		async=SceneManager.LoadSceneAsync(1);
		yield return async;
		
		Debug.Log("Loading complete MedjuScena");
	}//Start
}
