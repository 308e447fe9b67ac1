// Stands in for UnityEngine.RuntimePlatform (the members the code compares with).
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        IPhonePlayer = 8,
        Android = 11
    }
}
