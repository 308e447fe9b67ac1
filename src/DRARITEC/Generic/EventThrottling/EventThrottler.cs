/*
 * Throttlers for zero, one and two payload arguments. Each forwards a handled event to Dispatched
 * only once the base's elapsed time has reached the delay, then restarts the timer. Events that
 * arrive earlier are dropped, not queued.
 */
using System;
using DRARITEC.Generic.Extensions;

namespace DRARITEC.Generic.EventThrottling {
    public class EventThrottler : EventThrottlerBase {
        public event Action Dispatched;

        public EventThrottler(float throttleDelay) : base(throttleDelay) { }

        public void HandleEvent() {
            if (CanDispatch) {
                Dispatched.Dispatch();
                // The timer restarts even when Dispatched has no subscribers. For example, with a
                // delay of 0.5, events after Update(0.3) are dropped; after a second Update(0.3)
                // the total is 0.6, so the next event fires and the timer starts again.
                ElapsedTime = 0;
            }
        }
    }

    public class EventThrottler<T> : EventThrottlerBase {

        public event Action<T> Dispatched;
        
        public EventThrottler(float throttleDelay) : base(throttleDelay) { }

        public void HandleEvent(T payload) {
            if (CanDispatch) {
                Dispatched.Dispatch(payload);
                ElapsedTime = 0;
            }
        }
    }

    public class EventThrottler<T1, T2> : EventThrottlerBase {

        public event Action<T1, T2> Dispatched;
        
        public EventThrottler(float throttleDelay) : base(throttleDelay) { }

        public void HandleEvent(T1 payload1, T2 payload2) {
            if (CanDispatch) {
                Dispatched.Dispatch(payload1, payload2);
                ElapsedTime = 0;
            }
        }
    }
}
