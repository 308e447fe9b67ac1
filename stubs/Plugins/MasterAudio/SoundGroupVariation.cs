// Stands in for Master Audio's SoundGroupVariation: one playing sound, named after its variation. It counts its
// clip's time in game time (not while paused) and raises SoundFinished (logged) when it ends or is stopped.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class SoundGroupVariation : MonoBehaviour
    {
        private MasterAudio _owner;
        private float _remaining;

        public delegate void SoundFinishedEventHandler();

        public event SoundFinishedEventHandler SoundFinished;

        public string GroupName { get; private set; }

        public bool IsPlaying { get; private set; }

        public bool IsPaused { get; set; }

        internal void Begin(MasterAudio owner, string groupName, float length)
        {
            _owner = owner;
            GroupName = groupName;
            _remaining = length;
            IsPlaying = true;
        }

        internal void FadeOut(float fadeTime) => _remaining = Mathf.Min(_remaining, fadeTime);

        internal void Stop()
        {
            if (!IsPlaying)
            {
                return;
            }
            IsPlaying = false;
            Debug.Log($"[MasterAudio] '{name}' ended");
            _owner.Finished(this);
            SoundFinished?.Invoke();
            Destroy(gameObject);
        }

        private void Update()
        {
            if (IsPlaying && !IsPaused)
            {
                _remaining -= Time.deltaTime;
                if (_remaining <= 1E-4f) // slack for the float sum of frame times
                {
                    Stop();
                }
            }
        }
    }
}
