/*
 * An attribute that attaches one integer priority to a method or delegate type, at most once.
 */
using System;

namespace DRARITEC.Generic {

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Delegate, AllowMultiple = false)]
    public class DispatchPriorityAttribute : Attribute {

        public DispatchPriorityAttribute(int priority) {
            Priority = priority;
        }

        public int Priority { get; private set; }
    }
}
