// Stands in for DOTween's DOTween class and tween manager: the running tweens, stepped each frame by a hidden
// object kept across scenes (as DOTween's own [DOTween] object does).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tweener> _tweens = new List<Tweener>();
        private static DOTweenComponent _driver;

        static DOTween()
        {
            PlayerLoop.Resetting += () =>
            {
                _tweens.Clear();
                _driver = null;
            };
        }

        public static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
            => Add(null, duration, getter, setter, endValue, Vector3.LerpUnclamped);

        internal static Tweener Add<T>(object target, float duration, Func<T> getter, Action<T> setter, T endValue,
            Func<T, T, float, T> lerp)
        {
            return Add(new Tweener(target, duration, () =>
            {
                T start = getter();
                return t => setter(lerp(start, endValue, t));
            }));
        }

        internal static Tweener Add(Tweener tween)
        {
            if (_driver == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _driver = go.AddComponent<DOTweenComponent>();
            }
            _tweens.Add(tween);
            return tween;
        }

        internal static int KillTarget(object target, bool complete)
        {
            Tweener[] killed = _tweens.Where(t => t.Active && ReferenceEquals(t.Target, target)).ToArray();
            foreach (Tweener tween in killed)
            {
                tween.Kill(complete);
            }
            return killed.Length;
        }

        internal static void Update()
        {
            foreach (Tweener tween in _tweens.ToArray())
            {
                if (tween.Active)
                {
                    tween.Step(Time.deltaTime);
                }
            }
            _tweens.RemoveAll(t => !t.Active);
        }

        internal static float Lerp(float a, float b, float t) => a + (b - a) * t;

        // A failing callback is logged and the other tweens go on, as in DOTween's safe mode.
        internal static void Safely(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
