// Stands in for UniRx's main-thread scheduler: work is queued on the MainThreadDispatcher and runs in its Update
// once its due game time has come (work due now runs on the next frame).
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using UnityEngine;

namespace UniRx
{
    public sealed class MainThreadScheduler : IScheduler
    {
        private static readonly DateTimeOffset Origin = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);

        public DateTimeOffset Now => Origin.AddSeconds(Time.time);

        public IDisposable Schedule<TState>(TState state, Func<IScheduler, TState, IDisposable> action)
            => Schedule(state, TimeSpan.Zero, action);

        public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<IScheduler, TState, IDisposable> action)
            => Schedule(state, dueTime - Now, action);

        public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            var result = new SingleAssignmentDisposable();
            MainThreadDispatcher.Instance.Enqueue(Time.time + Math.Max(0.0, dueTime.TotalSeconds), () =>
            {
                if (!result.IsDisposed)
                {
                    result.Disposable = action(this, state);
                }
            });
            return result;
        }
    }
}
