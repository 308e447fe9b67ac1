// Stands in for Unity's legacy Animation component: Play plays its clip, which stays playing for the
// clip's length (at its state's speed) in game time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable
    {
        [NonSerialized] private AnimationState _state;
        [NonSerialized] private bool _playing;

        public AnimationClip clip { get; set; }

        public bool isPlaying => _playing;

        public bool Play()
        {
            _playing = State != null;
            if (_playing)
            {
                _state.time = 0f;
            }
            return _playing;
        }

        public void Stop() => _playing = false;

        public IEnumerator GetEnumerator() => (State != null ? new[] { State } : new AnimationState[0]).GetEnumerator();

        private AnimationState State
            => clip == null ? null : _state != null && _state.clip == clip ? _state : _state = new AnimationState(clip);

        private void Update()
        {
            if (_playing)
            {
                _state.time += Time.deltaTime * _state.speed;
                _playing = _state.time < _state.length;
            }
        }
    }
}
