// Stands in for Unity's NavMeshPathStatus.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus
    {
        PathComplete,
        PathPartial,
        PathInvalid
    }
}
