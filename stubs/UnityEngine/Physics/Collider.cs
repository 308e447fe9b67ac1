// Stands in for UnityEngine.Collider: a shape on an object; raycasts meet its world bounds; a trigger's overlaps
// raise OnTriggerEnter/OnTriggerExit (see Physics).
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }

        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);

        // The world box around the local box at center with the given full size.
        protected Bounds WorldBounds(Vector3 center, Vector3 size)
        {
            Transform t = transform;
            Vector3 c = t.TransformPoint(center);
            Vector3 half = Vector3.Scale(size * 0.5f, t.lossyScale);
            Quaternion r = t.rotation;
            Vector3 extents = Abs(r * new Vector3(half.x, 0f, 0f)) + Abs(r * new Vector3(0f, half.y, 0f)) + Abs(r * new Vector3(0f, 0f, half.z));
            return new Bounds(c, extents * 2f);
        }

        protected float MaxScale()
        {
            Vector3 s = transform.lossyScale;
            return Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
        }

        private static Vector3 Abs(Vector3 v) => new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
    }
}
