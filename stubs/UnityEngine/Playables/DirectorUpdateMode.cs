// Stands in for Unity's DirectorUpdateMode: which clock advances a director.
namespace UnityEngine.Playables
{
    public enum DirectorUpdateMode
    {
        DSPClock,
        GameTime,
        UnscaledGameTime,
        Manual
    }
}
