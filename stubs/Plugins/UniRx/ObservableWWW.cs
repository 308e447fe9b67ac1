// Stands in for UniRx's ObservableWWW: a WWW request as an observable, started at subscription and watched on
// the player loop; a failed request ends the sequence with an error.
using System;
using System.Collections;
using System.Reactive.Disposables;
using UnityEngine;

namespace UniRx
{
    public static class ObservableWWW
    {
        public static IObservable<string> Get(string url)
            => Observable.FromMainThreadCoroutine<string>((observer, cancel) => Fetch(() => new WWW(url), www => www.text, null, observer, cancel));

        public static IObservable<AssetBundle> LoadFromCacheOrDownload(string url, Hash128 hash128, IProgress<float> progress = null)
        {
            return Observable.FromMainThreadCoroutine<AssetBundle>((observer, cancel)
                => Fetch(() => WWW.LoadFromCacheOrDownload(url, hash128), www => www.assetBundle, progress, observer, cancel));
        }

        private static IEnumerator Fetch<T>(Func<WWW> start, Func<WWW, T> result, IProgress<float> progress, IObserver<T> observer,
            BooleanDisposable cancel)
        {
            using (WWW www = start())
            {
                while (!www.isDone && !cancel.IsDisposed)
                {
                    progress?.Report(www.progress);
                    yield return null;
                }
                if (cancel.IsDisposed)
                {
                    yield break;
                }
                progress?.Report(www.progress);
                MainThreadDispatcher.Run(() =>
                {
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        // UniRx raises WWWErrorException holding the WWW; this stub gives a plain
                        // Exception with only error and url.
                        observer.OnError(new Exception($"{www.error} ({www.url})"));
                        return;
                    }
                    observer.OnNext(result(www));
                    observer.OnCompleted();
                });
            }
        }
    }
}
