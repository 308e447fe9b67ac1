// Stands in for UnityEngine.NPOTSupport: support for textures whose sizes are not powers of two.
namespace UnityEngine
{
    public enum NPOTSupport
    {
        None = 0,
        Restricted = 1,
        Full = 2,
    }
}
