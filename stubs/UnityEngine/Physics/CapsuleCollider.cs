// Stands in for UnityEngine.CapsuleCollider: a capsule of local center, radius, height and axis (0 x, 1 y, 2 z).
namespace UnityEngine
{
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }

        public float radius { get; set; } = 0.5f;

        public float height { get; set; } = 2f;

        public int direction { get; set; } = 1;

        public override Bounds bounds
        {
            get
            {
                Vector3 size = Vector3.one * (2f * radius);
                size[Mathf.Clamp(direction, 0, 2)] = Mathf.Max(height, 2f * radius);
                return WorldBounds(center, size);
            }
        }
    }
}
