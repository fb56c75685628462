/*
 * On state entry, clears the stajling bool when "46 Menja Stajling pocetak" starts. It also
 * reports the length of "46 Menja Stajling kraj" to the KontrolaAnimacija on AnimationKontroler.
 */
using UnityEngine;

public class ReturnAnimDurationDressUp : StateMachineBehaviour {

   

	 public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        if (stateInfo.IsName("46 Menja Stajling pocetak")){
            animator.SetBool("stajling", false);
        }

        if(GameObject.Find("AnimationKontroler")!=null && stateInfo.IsName("46 Menja Stajling kraj")){
                                    GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().VratiSamoDuzinuAnimacije(stateInfo.length);
        }
  	}//Enter


}
