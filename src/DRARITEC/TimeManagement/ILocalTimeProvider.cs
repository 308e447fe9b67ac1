/*
 * Declares one method returning local time as a DateTime.
 */
using System;

namespace DRARITEC.TimeManagement
{
    public interface ILocalTimeProvider
    {
        DateTime GetLocalTime();
    }
}
