/*
 * On entering the animator state, passes the state's length to VratiSamoDuzinuAnimacije on the
 * AnimationKontroler object, if that object exists.
 */
using UnityEngine;

public class ReturnAnimDuration : StateMachineBehaviour {

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        if (GameObject.Find("AnimationKontroler") != null)
        {
            GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().VratiSamoDuzinuAnimacije(stateInfo.length);
        }

    }//Enter


}
