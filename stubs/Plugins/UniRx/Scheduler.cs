// Stands in for UniRx's Scheduler: the schedulers that the code names. Both run on the player loop's thread in
// game time; ThreadPool work runs there too (on the next frame), so that every run is deterministic.
using System.Reactive.Concurrency;

namespace UniRx
{
    public static class Scheduler
    {
        public static readonly IScheduler MainThread = new MainThreadScheduler();

        public static readonly IScheduler ThreadPool = MainThread;
    }
}
