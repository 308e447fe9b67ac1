// Stands in for Unity's AnimationClip: an asset with a length in seconds; nothing is animated.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; internal set; }
    }
}
