/*
 * Returns the device's current local clock time through the ILocalTimeProvider interface.
 */
using System;

namespace DRARITEC.TimeManagement
{
    public class LocalTimeProvider : ILocalTimeProvider
    {
        public DateTime GetLocalTime()
        {
            return DateTime.Now;
        }
    }
}
