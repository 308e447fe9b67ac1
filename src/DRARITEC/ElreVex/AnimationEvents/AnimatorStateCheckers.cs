/*
 * Turns the enter and exit callbacks of an animator state into one report value and passes it to
 * each receiver component. Both callbacks go through one private helper and differ only in the
 * enter flag. The exit flag is always set to its opposite.
 */
using UnityEngine;

namespace DRARITEC.ElreVex.AnimationEvents
{
    /// <summary>
    /// A value type, so each receiver gets its own copy, and a receiver that changes fields does
    /// not affect the next receiver.
    /// </summary>
    public struct AnimatorStateReportParams
    {
        public Animator Animator;
        public AnimatorStateInfo StateInfo;
        public int LayerIndex;
        public string Message;
        /// <summary>
        /// When the checker below builds the value, this is always the negation of IsStateEnter.
        /// </summary>
        public bool IsStateExit;
        public bool IsStateEnter;
    }
    
    public interface IAnimatorReportReceiver
    {
        void Report(AnimatorStateReportParams reportParams);
    }

    /// <summary>
    /// Sits on animator states and reports each enter and exit, with its message, to the receivers
    /// on the animator's object.
    /// </summary>
    public class AnimatorStateCheckers : StateMachineBehaviour
    {
        /// <summary>
        /// Set in the inspector; the same text is sent on enter and on exit.
        /// </summary>
        [SerializeField]
        private string _message;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Report(animator, stateInfo, layerIndex, true);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Report(animator, stateInfo, layerIndex, false);
        }

        private void Report(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, bool isEnter)
        {
            var reportParams = new AnimatorStateReportParams
            {
                Animator = animator,
                StateInfo = stateInfo,
                LayerIndex = layerIndex,
                Message = _message,
                IsStateEnter = isEnter,
                IsStateExit = !isEnter
            };
            // GetComponents searches only the animator's own GameObject, not its parents or
            // children, and returns a new array on each call. If no component implements the
            // interface, nothing is reported.
            foreach (var receiver in animator.GetComponents<IAnimatorReportReceiver>())
            {
                receiver.Report(reportParams);
            }
        }
    }
}
