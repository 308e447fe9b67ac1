// Stands in for DOTween's Tweener: one tween that moves a value from where it is when it starts (its first
// frame) to its end value over its duration in game time, with its ease, then calls OnComplete and is killed.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        private readonly Func<Action<float>> _startup;
        private Action<float> _apply;
        private float _elapsed;

        internal Tweener(object target, float duration, Func<Action<float>> startup)
        {
            Target = target;
            Duration = duration;
            _startup = startup;
        }

        internal object Target { get; }

        internal float Duration { get; }

        internal Ease Ease { get; set; } = Ease.OutQuad;

        internal TweenCallback CompleteCallback { get; set; }

        internal bool Active { get; private set; } = true;

        internal bool Playing { get; set; } = true;

        internal void Step(float deltaTime)
        {
            if (Target is UnityEngine.Object unityTarget && unityTarget == null)
            {
                // The target was destroyed: the tween is dropped silently, as DOTween's safe mode does.
                Active = false;
                return;
            }
            if (!Playing)
            {
                return;
            }
            _apply = _apply ?? _startup();
            _elapsed += deltaTime;
            // A hundredth of a millisecond of slack keeps the float sum of frame times from costing an extra frame.
            float t = _elapsed >= Duration - 1E-5f ? 1f : _elapsed / Duration;
            _apply(Evaluate(Ease, t));
            if (t >= 1f)
            {
                Kill(false);
                if (CompleteCallback != null)
                {
                    DOTween.Safely(() => CompleteCallback());
                }
            }
        }

        internal void Kill(bool complete)
        {
            if (!Active)
            {
                return;
            }
            Active = false;
            if (complete)
            {
                (_apply ?? _startup())(1f);
                if (CompleteCallback != null)
                {
                    DOTween.Safely(() => CompleteCallback());
                }
            }
        }

        private static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InOutCirc:
                    return t < 0.5f
                        ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f
                        : (Mathf.Sqrt(1f - (2f * t - 2f) * (2f * t - 2f)) + 1f) / 2f;
                default:
                    return t * (2f - t);
            }
        }
    }
}
