using UnityEngine;

namespace DRARITEC.CoroinueExtentions
{
    /// <summary>
    /// A yield instruction that waits until IsDone.
    /// </summary>
    public abstract class ExtendedCustomYieldInstruction : CustomYieldInstruction
    {
        public abstract bool IsDone { get; }

        public override bool keepWaiting
        {
            get { return !IsDone; }
        }
    }
}
