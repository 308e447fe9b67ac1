// Stands in for Unity's PlayState.
namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused,
        Playing,
        Delayed
    }
}
