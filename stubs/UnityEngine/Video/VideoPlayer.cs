// Stands in for Unity's VideoPlayer: nothing is shown, but its clip plays in game time. Prepare
// completes (prepareCompleted) at the next frame; Play prepares if needed, then starts (started)
// and plays for the clip's length, when loopPointReached is raised and it stops, or starts over
// when looping. Without a clip there is nothing to prepare or play.
using System;

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        [SerializeField] private VideoClip _clip;
        [NonSerialized] private bool _preparing;
        [NonSerialized] private bool _playbackStarted;

        public event EventHandler prepareCompleted;
        public event EventHandler started;
        public event EventHandler loopPointReached;

        public VideoClip clip
        {
            get { return _clip; }
            set
            {
                Stop();
                _clip = value;
            }
        }

        public bool isLooping { get; set; }

        public Camera targetCamera { get; set; }

        [field: NonSerialized]
        public bool isPrepared { get; private set; }

        [field: NonSerialized]
        public bool isPlaying { get; private set; }

        [field: NonSerialized]
        public double time { get; private set; }

        public void Prepare()
        {
            _preparing = !isPrepared && _clip != null;
        }

        public void Play()
        {
            if (_clip == null)
            {
                return;
            }
            Prepare();
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
            isPrepared = false;
            _preparing = false;
            _playbackStarted = false;
            time = 0d;
        }

        private void Update()
        {
            if (_preparing)
            {
                _preparing = false;
                isPrepared = true;
                prepareCompleted?.Invoke(this);
                return;
            }
            if (!isPlaying || !isPrepared)
            {
                return;
            }
            if (!_playbackStarted)
            {
                _playbackStarted = true;
                started?.Invoke(this);
                return;
            }
            time += Time.deltaTime;
            double length = _clip.length;
            if (time >= length)
            {
                if (isLooping)
                {
                    time -= length;
                }
                else
                {
                    Stop();
                }
                loopPointReached?.Invoke(this);
            }
        }
    }
}
