/*
 * Wraps a Unity AsyncOperation as an ExtendedCustomYieldInstruction. The implicit conversion lets
 * an operation be passed directly, and IsDone forwards to it.
 */
using UnityEngine;

namespace DRARITEC.CoroinueExtentions
{
    public class ExtendedAsyncYieldOperation<T> : ExtendedCustomYieldInstruction where T : AsyncOperation
    {
        public T asyncOperation;
        public override bool IsDone
        {
            get { return asyncOperation.isDone; }
        }

        public static implicit operator ExtendedAsyncYieldOperation<T>(T asyncOperation)
        {
            return new ExtendedAsyncYieldOperation<T> {asyncOperation = asyncOperation};
        }
    }
}
