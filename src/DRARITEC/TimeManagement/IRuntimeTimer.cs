/*
 * Declares delayed invocation of an Action with a float delay, a Cancel taking an Action, and a
 * manual Update call.
 */
using System;

namespace DRARITEC.TimeManagement
{
    public interface IRuntimeTimer
    {
        void Cancel(Action action);
        void Invoke(Action action, float delay);
        void Update();
    }
}
