// Stands in for DOTween's shortcut extensions (core and UI module) that the code calls; each tween's target is
// the component it was started on, so DOKill on that component stops it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
            => DOTween.Add(target, duration, () => target.alpha, x => target.alpha = x, endValue, DOTween.Lerp);

        public static Tweener DOValue(this Slider target, float endValue, float duration)
            => DOTween.Add(target, duration, () => target.value, x => target.value = x, endValue, DOTween.Lerp);

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            return DOTween.Add(target, duration, () => target.anchoredPosition.y,
                y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y), endValue, DOTween.Lerp);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(target, duration, () => target.localScale, x => target.localScale = x,
                new Vector3(endValue, endValue, endValue), Vector3.LerpUnclamped);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => DOTween.Add(target, duration, () => target.position, x => target.position = x, endValue, Vector3.LerpUnclamped);

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(target, duration, () => target.localPosition, x => target.localPosition = x, endValue,
                Vector3.LerpUnclamped);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(target, duration, () => target.localPosition.x,
                x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue,
                DOTween.Lerp);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(target, duration, () => target.localPosition.y,
                y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue,
                DOTween.Lerp);
        }

        // Turns toward the point; a constrained axis is left out of the direction (Y: turn about the vertical only).
        public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration,
            AxisConstraint axisConstraint = AxisConstraint.None)
        {
            return DOTween.Add(new Tweener(target, duration, () =>
            {
                Quaternion from = target.rotation;
                Vector3 direction = towards - target.position;
                direction.x = (axisConstraint & AxisConstraint.X) != 0 ? 0f : direction.x;
                direction.y = (axisConstraint & AxisConstraint.Y) != 0 ? 0f : direction.y;
                direction.z = (axisConstraint & AxisConstraint.Z) != 0 ? 0f : direction.z;
                Quaternion to = direction == Vector3.zero ? from : Quaternion.LookRotation(direction, Vector3.up);
                return t => target.rotation = Quaternion.Slerp(from, to, t);
            }));
        }

        // Moves along the waypoints at constant speed, starting from where the target is.
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear)
        {
            return DOTween.Add(new Tweener(target, duration, () =>
            {
                List<Vector3> points = new[] { target.position }.Concat(path).ToList();
                var lengths = new float[points.Count];
                for (int i = 1; i < points.Count; i++)
                {
                    lengths[i] = lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
                }
                return t => target.position = PathPoint(points, lengths, t, pathType);
            }));
        }

        public static int DOKill(this Component target, bool complete = false) => DOTween.KillTarget(target, complete);

        private static Vector3 PathPoint(List<Vector3> points, float[] lengths, float t, PathType pathType)
        {
            float total = lengths[lengths.Length - 1];
            if (points.Count == 1 || total <= 0f || t >= 1f)
            {
                return points[points.Count - 1];
            }
            float distance = Mathf.Max(0f, t) * total;
            int i = 1;
            while (i < points.Count - 1 && lengths[i] < distance)
            {
                i++;
            }
            float segment = lengths[i] - lengths[i - 1];
            float u = segment <= 0f ? 1f : (distance - lengths[i - 1]) / segment;
            if (pathType == PathType.Linear)
            {
                return Vector3.LerpUnclamped(points[i - 1], points[i], u);
            }
            // CatmullRom time is split by straight-line segment lengths, so speed along the curve
            // is not constant. DOTween measures the curve itself for constant speed.
            Vector3 p0 = points[Mathf.Max(i - 2, 0)];
            Vector3 p1 = points[i - 1];
            Vector3 p2 = points[i];
            Vector3 p3 = points[Mathf.Min(i + 1, points.Count - 1)];
            return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u)
                + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
        }
    }
}
