/*
 * Extension methods that measure, invert, rescale and solve AnimationCurves. Duration and Rerange
 * read the key list; Inverse builds a curve with time and value swapped; InverseEvaluate finds the
 * times at which the curve reaches a given value by scanning the key span in steps and bisecting
 * each interval the scan yields.
 */
using System.Collections.Generic;
using DRARITEC.Generic;
using UnityEngine;

namespace DRARITEC.Unity.Extensions {
    public static class AnimationCurveExtensions {
        public static float Duration(this AnimationCurve curve) {
            // A null or keyless curve has no span and gives 0.
            if (curve == null || curve.length <= 0) {
                return 0;
            }
            return curve.keys[curve.length - 1].time - curve.keys[0].time;
        }
        
        
        public static AnimationCurve Inverse(this AnimationCurve curve) {
            var keys = curve.keys;
            var newKeys = new Keyframe[keys.Length];
            for (var i = 0; i < keys.Length; i++) {
                // Each value becomes a key time, so the result is a meaningful inverse only when
                // the values do not repeat.
                newKeys[i] = new Keyframe(keys[i].value, keys[i].time);
            }

            var animationCurve = new AnimationCurve {keys = newKeys};

            // The old tangents were slopes along the other axis, so every key gets smoothed
            // tangents instead.
            for (var i = 0; i < keys.Length; i++) {
                animationCurve.SmoothTangents(i, 1f);
            }

            return animationCurve;
        }

        public static AnimationCurve Rerange(this AnimationCurve curve, float v0Min, float v0Max, float v1Min, float v1Max) {
            var keyframes = curve.keys;
            var newKeyframes = new Keyframe[keyframes.Length];

            // Tangents are slopes of value over time, so they scale by the ratio of the output to
            // the input range: 0..1 to 0..10 gives 10.
            var scale = (v1Max - v1Min) / (v0Max - v0Min);
            for (var i = 0; i < keyframes.Length; i++) {
                newKeyframes[i] = new Keyframe
                {
                    time = keyframes[i].time, 
                    value = keyframes[i].value.Rerange(v0Min, v0Max, v1Min, v1Max),
                    inTangent = keyframes[i].inTangent * scale,
                    outTangent = keyframes[i].outTangent * scale,
                    tangentMode = keyframes[i].tangentMode
                };
            }

            var newCurve = new AnimationCurve { keys = newKeyframes };

            return newCurve;
        }
        
        public static IEnumerable<float> InverseEvaluate(this AnimationCurve curve, float value, float e = 0.01f) {
            // Needs at least one key, since keys[0] on an empty curve throws; the scan step is
            // range.Distance / 100.
            var range = new FloatRange(curve.keys[0].time, curve.keys[curve.length - 1].time);
            foreach (var interval in InverseEvaluateIntervals(curve, value, range, range.Distance / 100)) {
                var xl = interval.Lower;
                var xu = interval.Upper;
                var yl = curve.Evaluate(xl);
                var yu = curve.Evaluate(xu);
                
                float xm, ym;
                // Bisection: dir makes the comparison work on a falling interval too, and the loop
                // stops once the midpoint's value is within e of value.
                do {
                    xm = (xl + xu) * 0.5f;
                    ym = curve.Evaluate(xm);

                    var dir = yl < yu ? 1 : -1;
                    if (ym * dir < value * dir) {
                        xl = xm;
                        yl = ym;
                    }
                    else {
                        xu = xm;
                        yu = ym;
                    }
                }
                while (Mathf.Abs(ym - value) > e);
                yield return xm;
            }
        }
        
        private static IEnumerable<FloatRange> InverseEvaluateIntervals(AnimationCurve curve, float value, FloatRange range, float step) {
            var xl = range.Lower;
            var yl = curve.Evaluate(xl);

            do {
                // Clamping keeps the last step from passing range.Upper; a one-key curve gives a
                // zero step and a single pass.
                var xu = Mathf.Clamp(xl + step, range.Lower, range.Upper);
                var yu = curve.Evaluate(xu);
                // Both comparisons are inclusive, so an endpoint exactly equal to value also
                // counts.
                if (yl <= value && yu >= value || yu <= value && yl >= value) {
                    yield return new FloatRange(xl, xu);
                }
                xl = xu;
            }
            while (xl < range.Upper);
        }
    }
}
