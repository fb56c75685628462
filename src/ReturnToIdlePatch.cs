/*
 * Passes each entered state's length to VratiUIdlePoPotrebi on AnimationKontroler's
 * KontrolaAnimacija, when that object is found.
 */
using UnityEngine;

public class ReturnToIdlePatch : StateMachineBehaviour {


	 public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	
		if(GameObject.Find("AnimationKontroler")!=null){
                                    GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().VratiUIdlePoPotrebi(stateInfo.length);
		}
  	}//Enter

}
