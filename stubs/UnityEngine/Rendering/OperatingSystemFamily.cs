// Stands in for UnityEngine.OperatingSystemFamily: Android counts as Other, as in the engine.
namespace UnityEngine
{
    public enum OperatingSystemFamily
    {
        Other = 0,
        MacOSX = 1,
        Windows = 2,
        Linux = 3,
    }
}
