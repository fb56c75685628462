using UnityEngine;

/// <summary>
/// Does the same as ReturnToIdlePatch, but sends to KontrolaAnimacijaPregled.
/// </summary>
public class ReturnToIdlePatchPregled : StateMachineBehaviour {


	 public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	
		if(GameObject.Find("AnimationKontroler")!=null){
                                    GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacijaPregled>().VratiUIdlePoPotrebi(stateInfo.length);
		}
  	}//Enter

}
