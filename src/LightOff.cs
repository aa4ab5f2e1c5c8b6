/*
 * Clears the animator's LightUp flag whenever its attached animation state exits.
 */
using UnityEngine;

public class LightOff : StateMachineBehaviour
{
     override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
         animator.SetBool("LightUp", false);
     }
}
