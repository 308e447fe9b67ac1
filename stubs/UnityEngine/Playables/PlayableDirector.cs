// Stands in for Unity's PlayableDirector: plays its asset in game time (or unscaled time; DSP clock
// counts as game time, Manual does not advance). At the asset's end it holds (still playing), loops,
// or with None stops and rewinds.
using System;

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour
    {
        public PlayableAsset playableAsset { get; set; }

        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.None;

        public DirectorUpdateMode timeUpdateMode { get; set; } = DirectorUpdateMode.GameTime;

        public double initialTime { get; set; }

        [field: NonSerialized]
        public PlayState state { get; private set; } = PlayState.Paused;

        [field: NonSerialized]
        public double time { get; set; }

        public double duration => playableAsset != null ? playableAsset.duration : 0d;

        public void Play()
        {
            if (playableAsset == null)
            {
                return;
            }
            if (state != PlayState.Playing)
            {
                time = initialTime;
            }
            state = PlayState.Playing;
        }

        public void Stop()
        {
            if (state == PlayState.Playing)
            {
                state = PlayState.Paused;
                time = initialTime;
            }
        }

        private void Update()
        {
            if (state != PlayState.Playing || timeUpdateMode == DirectorUpdateMode.Manual)
            {
                return;
            }
            time += timeUpdateMode == DirectorUpdateMode.UnscaledGameTime ? Time.unscaledDeltaTime : Time.deltaTime;
            if (time < duration)
            {
                return;
            }
            switch (extrapolationMode)
            {
                case DirectorWrapMode.Hold:
                    time = duration;
                    break;
                case DirectorWrapMode.Loop:
                    time = duration > 0d ? time % duration : 0d;
                    break;
                default:
                    Stop();
                    break;
            }
        }
    }
}
