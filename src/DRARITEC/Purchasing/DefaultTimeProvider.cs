/*
 * Supplies the current UTC time from the system clock.
 */
using System;

namespace DRARITEC.Purchasing
{
    public class DefaultTimeProvider : ITimeProvider
    {
        public DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }
    }
}
