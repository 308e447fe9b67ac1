// Stands in for UnityEngine.Space: the frame a Transform operation works in.
namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }
}
