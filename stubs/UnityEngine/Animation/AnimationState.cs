// Stands in for Unity's AnimationState: the clip of a legacy Animation, its speed and play time.
namespace UnityEngine
{
    public class AnimationState
    {
        internal AnimationState(AnimationClip clip)
        {
            this.clip = clip;
        }

        public AnimationClip clip { get; }

        public float speed { get; set; } = 1f;

        public float time { get; set; }

        public float length => clip.length;
    }
}
