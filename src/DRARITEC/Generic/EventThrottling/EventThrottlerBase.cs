/*
 * Holds the accumulated time and delay shared by the throttlers. Update adds the given time, and
 * CanDispatch turns true once the total reaches ThrottleDelay.
 */
namespace DRARITEC.Generic.EventThrottling {
    public abstract class EventThrottlerBase {
        
        /// <summary>
        /// Starts at 0, so with a positive delay the first event is dropped until Update has added
        /// enough time.
        /// </summary>
        protected float ElapsedTime;

        protected EventThrottlerBase(float throttleDelay) {
            ThrottleDelay = throttleDelay;
        }
        
        public float ThrottleDelay { get; private set; }

        protected bool CanDispatch {
            get {
                return ElapsedTime >= ThrottleDelay;
            }
        }

        public void Update(float time) {
            ElapsedTime += time;
        }
    }
}
