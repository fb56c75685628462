using UnityEngine;

/// <summary>
/// Does the same as ReturnToIdlePatch, for the checkup (Pregled) scene's animator.
/// </summary>
public class ReturnToIdlePatchPregled : StateMachineBehaviour {


	 public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	
		if(GameObject.Find("AnimationKontroler")!=null){
                                    GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().VratiUIdlePoPotrebi(stateInfo.length);
		}
  	}//Enter

}
