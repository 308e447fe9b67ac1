/*
 * Delegate helpers. Each Dispatch overload invokes its delegate only when it is not null, so an
 * event with no subscribers can be raised without a null check at the call site. CombineWith
 * returns a new action that runs two actions in order.
 */
using System;

namespace DRARITEC.Generic.Extensions {
    public static class ActionExtensions {
        public static Action CombineWith(this Action action, Action actionToComposeWith) {
            // Neither action is null-checked, and the second does not run if the first throws.
            return () => {
                action();
                actionToComposeWith();
            };
        }

        public static void Dispatch(this Action evt) {
            if (evt != null) {
                evt();
            }
        }

        public static void Dispatch<T>(this Action<T> evt, T arg0) {
            if (evt != null) {
                evt(arg0);
            }
        }

        public static void Dispatch<T, TA>(this Action<T, TA> evt, T arg0, TA arg1) {
            if (evt != null) {
                evt(arg0, arg1);
            }
        }

        public static void Dispatch<T, TA0, TA1>(this Action<T, TA0, TA1> evt, T arg0, TA0 arg1, TA1 arg2) {
            if (evt != null) {
                evt(arg0, arg1, arg2);
            }
        }
    }
}
