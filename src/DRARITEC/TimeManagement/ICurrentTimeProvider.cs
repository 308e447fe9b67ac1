/*
 * Declares the current time in UTC as a read-only DateTime property.
 */
using System;

namespace DRARITEC.TimeManagement
{
    public interface ICurrentTimeProvider
    {
        DateTime CurrentTimeUtc { get; }
    }    
}
