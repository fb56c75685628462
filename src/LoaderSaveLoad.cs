/*
 * Unless this is the first loader, it picks splash 1 or 2 at random, records the choice and shows
 * that sprite.
 */
using UnityEngine;

public class LoaderSaveLoad : MonoBehaviour {

    void  Start (){
	    if(!MedjuScenaLoader.firstLoader){
		    int ind=Random.Range(1,3);
		    MedjuScenaLoader.numberForSplash=ind;
		    transform.Find("splash 1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Splash/"+ind);
	    }
    }

}
