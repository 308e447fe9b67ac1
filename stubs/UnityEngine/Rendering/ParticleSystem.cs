// Stands in for UnityEngine.ParticleSystem: emits nothing; plays for its duration in game time
// (5 s, not looping), with its child systems when asked.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private const float Duration = 5f;
        private bool _playing;
        private float _startTime;

        public bool isPlaying => _playing && Time.time < _startTime + Duration;

        public void Play() => Play(true);

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem system in Targets(withChildren))
            {
                system._playing = true;
                system._startTime = Time.time;
            }
        }

        public void Stop() => Stop(true);

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem system in Targets(withChildren))
            {
                system._playing = false;
            }
        }

        // There are no live particles to remove.
        public void Clear()
        {
        }

        private ParticleSystem[] Targets(bool withChildren)
            => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
    }
}
