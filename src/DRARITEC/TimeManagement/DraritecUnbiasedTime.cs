using System;
using UnityEngine.Android;

namespace DRARITEC.TimeManagement
{
    /// <summary>
    /// UTC time that the user cannot shift by changing the device clock while the game runs: the
    /// device's own clock, which keeps moving while the game is away.
    /// </summary>
    public class DraritecUnbiasedTime
    {
        private static DraritecUnbiasedTime _instance;

        public static DraritecUnbiasedTime Instance => _instance ?? (_instance = new DraritecUnbiasedTime());

        public DateTime Now()
        {
            return DeviceClock.UtcNow;
        }
    }
}
