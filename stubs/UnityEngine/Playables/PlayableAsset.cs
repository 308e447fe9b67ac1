// Stands in for Unity's PlayableAsset (a timeline): an asset with a duration in seconds.
namespace UnityEngine.Playables
{
    public class PlayableAsset : ScriptableObject
    {
        public virtual double duration { get; internal set; }
    }
}
