// Stands in for UniRx's AsyncOperation.AsObservable: the operation, once it is done, then completion.
using System;
using System.Collections;
using System.Reactive.Disposables;
using UnityEngine;

namespace UniRx
{
    public static class AsyncOperationExtensions
    {
        public static IObservable<AsyncOperation> AsObservable(this AsyncOperation asyncOperation)
            => Observable.FromMainThreadCoroutine<AsyncOperation>((observer, cancel) => Wait(asyncOperation, observer, cancel));

        private static IEnumerator Wait(AsyncOperation operation, IObserver<AsyncOperation> observer, BooleanDisposable cancel)
        {
            if (!operation.isDone)
            {
                yield return operation;
            }
            if (!cancel.IsDisposed)
            {
                MainThreadDispatcher.Run(() =>
                {
                    observer.OnNext(operation);
                    observer.OnCompleted();
                });
            }
        }
    }
}
