/*
 * On every animator update while the state is active, writes a random integer from 0 to 9 to the
 * IdleIndex parameter.
 */
using UnityEngine;

public class RandomIdle : StateMachineBehaviour
{
    override public void OnStateUpdate (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        int Idle = Random.Range(0, 10);
        animator.SetInteger("IdleIndex", Idle);
    }
}
