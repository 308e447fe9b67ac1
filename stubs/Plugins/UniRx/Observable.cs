// Stands in for UniRx's Observable: the factories and operators the code calls. The operators hand on to
// System.Reactive; timers count game time and everything runs on the player loop (MainThreadScheduler and
// coroutines on the MainThreadDispatcher).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using UnityEngine;
using Rx = System.Reactive.Linq.Observable;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<T> Create<T>(Func<IObserver<T>, IDisposable> subscribe) => Rx.Create(subscribe);

        public static IObservable<T> Defer<T>(Func<IObservable<T>> observableFactory) => Rx.Defer(observableFactory);

        public static IObservable<long> Timer(TimeSpan dueTime) => Rx.Timer(dueTime, Scheduler.MainThread);

        // Counts frames from the next one, as UniRx's frame coroutines start on the loop's next pass.
        public static IObservable<long> TimerFrame(int dueTimeFrameCount, FrameCountType frameCountType = FrameCountType.Update)
            => FromMainThreadCoroutine<long>((observer, cancel) => TimerFrameCore(observer, dueTimeFrameCount, frameCountType, cancel));

        public static IObservable<Unit> FromCoroutine(Func<IEnumerator> coroutine)
            => FromMainThreadCoroutine<Unit>((observer, cancel) => WrapCoroutine(coroutine(), observer, cancel));

        public static IObservable<T> FromEvent<T>(Action<Action<T>> addHandler, Action<Action<T>> removeHandler)
        {
            return Rx.Create<T>(observer =>
            {
                Action<T> handler = observer.OnNext;
                addHandler(handler);
                return System.Reactive.Disposables.Disposable.Create(() => removeHandler(handler));
            });
        }

        public static IObservable<T> Concat<T>(params IObservable<T>[] sources) => Rx.Concat(sources);

        public static IObservable<T> Concat<T>(this IEnumerable<IObservable<T>> sources) => Rx.Concat(sources);

        public static IObservable<T> Concat<T>(this IObservable<T> first, params IObservable<T>[] seconds)
            => Rx.Concat(first, Rx.Concat(seconds));

        public static IObservable<T> Start<T>(Func<T> function, IScheduler scheduler) => Rx.Start(function, scheduler);

        public static IObservable<T> Do<T>(this IObservable<T> source, Action<T> onNext) => Rx.Do(source, onNext);

        public static IObservable<T> DoOnCompleted<T>(this IObservable<T> source, Action onCompleted)
            => Rx.Do(source, _ => { }, onCompleted);

        public static IObservable<T> DoOnError<T>(this IObservable<T> source, Action<Exception> onError)
            => Rx.Do(source, _ => { }, onError);

        public static IObservable<T> DoOnSubscribe<T>(this IObservable<T> source, Action onSubscribe)
        {
            return Rx.Defer(() =>
            {
                onSubscribe();
                return source;
            });
        }

        public static IObservable<T> ObserveOnMainThread<T>(this IObservable<T> source) => Rx.ObserveOn(source, Scheduler.MainThread);

        public static IObservable<T> SubscribeOn<T>(this IObservable<T> source, IScheduler scheduler) => Rx.SubscribeOn(source, scheduler);

        public static IObservable<T> Timeout<T>(this IObservable<T> source, TimeSpan dueTime) => Rx.Timeout(source, dueTime, Scheduler.MainThread);

        // Runs a coroutine on the dispatcher for each subscription; disposing the subscription stops it.
        internal static IObservable<T> FromMainThreadCoroutine<T>(Func<IObserver<T>, BooleanDisposable, IEnumerator> coroutine)
        {
            return Rx.Create<T>(observer =>
            {
                var cancel = new BooleanDisposable();
                MainThreadDispatcher.Instance.StartCoroutine(coroutine(observer, cancel));
                return cancel;
            });
        }

        private static IEnumerator TimerFrameCore(IObserver<long> observer, int frames, FrameCountType type, BooleanDisposable cancel)
        {
            int yields = type == FrameCountType.EndOfFrame ? frames + 1 : frames;
            for (int i = 0; i < yields && !cancel.IsDisposed; i++)
            {
                // FixedUpdate counts like Update here (yield null), whereas UniRx waits on
                // WaitForFixedUpdate for it.
                yield return type == FrameCountType.EndOfFrame ? new WaitForEndOfFrame() : null;
            }
            if (!cancel.IsDisposed)
            {
                MainThreadDispatcher.Run(() =>
                {
                    observer.OnNext(0L);
                    observer.OnCompleted();
                });
            }
        }

        private static IEnumerator WrapCoroutine(IEnumerator routine, IObserver<Unit> observer, BooleanDisposable cancel)
        {
            while (!cancel.IsDisposed)
            {
                bool hasNext;
                try
                {
                    hasNext = routine.MoveNext();
                }
                catch (Exception e)
                {
                    MainThreadDispatcher.Run(() => observer.OnError(e));
                    yield break;
                }
                if (!hasNext)
                {
                    MainThreadDispatcher.Run(() =>
                    {
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    });
                    yield break;
                }
                yield return routine.Current;
            }
        }
    }
}
