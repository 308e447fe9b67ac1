/*
 * Throws when a condition is false, naming the optional message and the caller's file and line.
 * Calls, arguments included, are dropped unless ENABLE_ASSERT is defined.
 */
using System;
using System.Diagnostics;

namespace DRARITEC.Generic {
    public static class Assert {

        [Conditional("ENABLE_ASSERT")]
        public static void Is(bool condition, string message = null) {
            if (condition) return;
            
            var sb = new System.Text.StringBuilder();
            sb.Append("ASSERT");
            if (!string.IsNullOrEmpty(message)) {
                sb.Append(" : ").Append(message);
            }

            // Frame 0 is Is itself, so frame 1 is its caller.
            var stack = new StackTrace(true).GetFrame(1);
            sb.Append(" (at ").Append(stack.GetFileName()).Append(":").Append(stack.GetFileLineNumber()).Append(")");

            throw new Exception(sb.ToString());
        }
    }
}
