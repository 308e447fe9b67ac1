// Stands in for UnityEngine.BoxCollider: a box of local center and size.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds => WorldBounds(center, size);
    }
}
