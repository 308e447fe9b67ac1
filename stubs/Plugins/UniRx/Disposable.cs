// Stands in for UniRx's Disposable helpers.
using System;

namespace UniRx
{
    public static class Disposable
    {
        public static readonly IDisposable Empty = System.Reactive.Disposables.Disposable.Empty;
    }
}
