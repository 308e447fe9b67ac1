// Stands in for the engine's hand-over from other threads (network, Java side) to the main thread: work
// posted here runs on the player loop, at the start of the next frame. While work started elsewhere is still in
// flight (a network request), frames keep real time, as on a device, so game-time timeouts wait for real answers.
// The loop thread's SynchronizationContext posts here too, so System.Progress callbacks come back to the loop.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    internal static class MainLoopQueue
    {
        private static readonly ConcurrentQueue<Action> _actions = new ConcurrentQueue<Action>();
        private static readonly Stopwatch _frameWatch = Stopwatch.StartNew();
        private static int _inFlight;

        static MainLoopQueue()
        {
            PlayerLoop.Resetting += () => _actions.Clear();
        }

        public static void Post(Action action) => _actions.Enqueue(action);

        public static void Begin() => Interlocked.Increment(ref _inFlight);

        public static void End(Action action)
        {
            Post(action);
            Interlocked.Decrement(ref _inFlight);
        }

        public static void RunPending()
        {
            var wait = 1000 / 30 - (int)_frameWatch.ElapsedMilliseconds;
            if (Volatile.Read(ref _inFlight) > 0 && wait > 0)
            {
                Thread.Sleep(wait);
            }
            _frameWatch.Restart();
            if (!(SynchronizationContext.Current is LoopContext))
            {
                SynchronizationContext.SetSynchronizationContext(new LoopContext());
            }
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

        private class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback callback, object state) => MainLoopQueue.Post(() => callback(state));
        }
    }
}
