using UnityEngine;

namespace DRARITEC.ElreVex.AnimationEvents
{
    /// <summary>
    /// Data passed when an animator state is entered or exited. IsStateEnter and IsStateExit tell
    /// the two apart.
    /// </summary>
    public struct AnimatorStateReportParams
    {
        public Animator Animator;
        public AnimatorStateInfo StateInfo;
        public int LayerIndex;
        public string Message;
        public bool IsStateExit;
        public bool IsStateEnter;
    }
    
    /// <summary>
    /// Receives reports from animator states.
    /// </summary>
    public interface IAnimatorReportReceiver
    {
        void Report(AnimatorStateReportParams reportParams);
    }
}
