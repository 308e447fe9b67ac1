// Stands in for UnityEngine.WaitForSecondsRealtime: a coroutine wait in unscaled time.
namespace UnityEngine
{
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private float _until = -1f;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (_until < 0f)
                {
                    // Reads Time.unscaledTime; Unity reads Time.realtimeSinceStartup.
                    _until = Time.unscaledTime + waitTime;
                }
                bool waiting = Time.unscaledTime < _until;
                if (!waiting)
                {
                    _until = -1f;
                }
                return waiting;
            }
        }
    }
}
