// Stands in for the engine's hand-over from other threads (network, Java side) to the main thread: work
// posted here runs on the player loop, at the start of the next frame.
using System;
using System.Collections.Concurrent;

namespace UnityEngine
{
    internal static class MainLoopQueue
    {
        private static readonly ConcurrentQueue<Action> _actions = new ConcurrentQueue<Action>();

        static MainLoopQueue()
        {
            PlayerLoop.Resetting += () => _actions.Clear();
        }

        public static void Post(Action action) => _actions.Enqueue(action);

        public static void RunPending()
        {
            for (var count = _actions.Count; count > 0 && _actions.TryDequeue(out var action); count--)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
