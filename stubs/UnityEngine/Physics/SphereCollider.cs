// Stands in for UnityEngine.SphereCollider: a sphere of local center and radius.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }

        public float radius { get; set; } = 0.5f;

        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.one * (2f * radius * MaxScale()));
    }
}
