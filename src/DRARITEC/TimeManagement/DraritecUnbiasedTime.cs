using System;
using System.Diagnostics;

namespace DRARITEC.TimeManagement
{
    /// <summary>
    /// UTC time that the user cannot shift by changing the device clock while the game runs: the
    /// clock is read once, then advanced by a monotonic stopwatch.
    /// </summary>
    public class DraritecUnbiasedTime
    {
        private static DraritecUnbiasedTime _instance;

        private readonly DateTime _startUtc = DateTime.UtcNow;
        private readonly Stopwatch _elapsed = Stopwatch.StartNew();

        public static DraritecUnbiasedTime Instance => _instance ?? (_instance = new DraritecUnbiasedTime());

        public DateTime Now()
        {
            return _startUtc + _elapsed.Elapsed;
        }
    }
}
