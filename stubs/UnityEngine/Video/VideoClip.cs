// Stands in for Unity's VideoClip: an asset with a length in seconds; no frames.
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; internal set; }
    }
}
