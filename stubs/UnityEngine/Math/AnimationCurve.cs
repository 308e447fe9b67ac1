// Stands in for UnityEngine.AnimationCurve: keys evaluated with cubic Hermite segments,
// clamped to the first and last key outside their range.
using System;

namespace UnityEngine
{
    [Serializable]
    public class AnimationCurve
    {
        private Keyframe[] _keys;

        public AnimationCurve()
            : this(new Keyframe[0])
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public Keyframe[] keys
        {
            get => (Keyframe[])_keys.Clone();
            set
            {
                _keys = value != null ? (Keyframe[])value.Clone() : new Keyframe[0];
                Array.Sort(_keys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length => _keys.Length;

        // Weight 0 averages the slopes to the neighbouring keys; weight 1 takes the incoming one.
        public void SmoothTangents(int index, float weight)
        {
            Keyframe key = _keys[index];
            float slopeIn = index > 0 ? Slope(_keys[index - 1], key) : float.NaN;
            float slopeOut = index < _keys.Length - 1 ? Slope(key, _keys[index + 1]) : float.NaN;
            float tangent = float.IsNaN(slopeIn) ? (float.IsNaN(slopeOut) ? 0f : slopeOut)
                : float.IsNaN(slopeOut) ? slopeIn
                : (1f + weight) * 0.5f * slopeIn + (1f - weight) * 0.5f * slopeOut;
            key.inTangent = key.outTangent = tangent;
            _keys[index] = key;
        }

        private static float Slope(Keyframe a, Keyframe b) => b.time != a.time ? (b.value - a.value) / (b.time - a.time) : 0f;

        public float Evaluate(float time)
        {
            if (_keys.Length == 0)
            {
                return 0f;
            }
            if (time <= _keys[0].time)
            {
                return _keys[0].value;
            }
            int last = _keys.Length - 1;
            if (time >= _keys[last].time)
            {
                return _keys[last].value;
            }
            int i = 0;
            while (time > _keys[i + 1].time)
            {
                i++;
            }
            Keyframe a = _keys[i];
            Keyframe b = _keys[i + 1];
            float dt = b.time - a.time;
            if (dt <= 0f)
            {
                return b.value;
            }
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
            {
                return a.value;
            }
            float t = (time - a.time) / dt;
            float t2 = t * t;
            float t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
                + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
        }
    }
}
