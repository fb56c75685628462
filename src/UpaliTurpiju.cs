/*
 * Brackets an animator state. On entry it passes the state's length to UpaliTurpiju, and on exit
 * it calls UgasiTurpiju, both on the KontrolaAnimacija of the AnimationKontroler object when that
 * object exists.
 */
using UnityEngine;

public class UpaliTurpiju : StateMachineBehaviour {


	 public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        if (GameObject.Find("AnimationKontroler") != null)
        {
            GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().UpaliTurpiju(stateInfo.length);
        }
  	}//Enter

     public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
     {
         if (GameObject.Find("AnimationKontroler") != null)
         {
             GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().UgasiTurpiju();
         }

     }

}
