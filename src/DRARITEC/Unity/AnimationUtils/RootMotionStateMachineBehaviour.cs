/*
 * Two StateMachineBehaviours that set Animator.applyRootMotion from their RootMotion field. One
 * does so when its state is entered, with root motion on by default. The other does so when its
 * state is exited, with root motion off by default.
 */
using UnityEngine;

namespace DRARITEC.Unity.AnimationUtils
{
    public class RootMotionStateEnterBehaviour : StateMachineBehaviour
    {
        public bool RootMotion = true;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.applyRootMotion = RootMotion;
        }
    }

    public class RootMotionStateExitBehaviour : StateMachineBehaviour
    {
        public bool RootMotion = false;

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.applyRootMotion = RootMotion;
        }
    }
}
