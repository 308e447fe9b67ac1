// Stands in for DOTween's tween settings and controls that the code calls on a Tweener.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static Tweener OnComplete(this Tweener t, TweenCallback action)
        {
            t.CompleteCallback = action;
            return t;
        }

        public static Tweener SetEase(this Tweener t, Ease ease)
        {
            t.Ease = ease;
            return t;
        }

        public static Tweener Play(this Tweener t)
        {
            t.Playing = true;
            return t;
        }

        public static void Kill(this Tweener t, bool complete = false) => t?.Kill(complete);

        public static bool IsActive(this Tweener t) => t != null && t.Active;

        public static bool IsPlaying(this Tweener t) => t.IsActive() && t.Playing;
    }
}
