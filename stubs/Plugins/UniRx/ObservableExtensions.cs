// Stands in for UniRx's Subscribe overloads, for files that do not import System (where System.Reactive's own
// Subscribe lives). The optional parameters make System.Reactive's exact overloads win where both are in scope.
using System;
using System.Runtime.ExceptionServices;

namespace UniRx
{
    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext = null, Action<Exception> onError = null,
            Action onCompleted = null)
        {
            return System.ObservableExtensions.Subscribe(source, onNext ?? (_ => { }),
                onError ?? (e => ExceptionDispatchInfo.Capture(e).Throw()), onCompleted ?? (() => { }));
        }
    }
}
