// Stands in for UnityEngine.YieldInstruction: the base of the values a coroutine waits on.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
