// Stands in for Unity's RaycastResult: the object a pointer event hit.
namespace UnityEngine.EventSystems
{
    public struct RaycastResult
    {
        public GameObject gameObject;
    }
}
