// Stands in for UnityEngine.Rigidbody: kept as state; nothing is simulated.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
    }
}
