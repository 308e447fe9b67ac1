// Stands in for UnityEngine.Physics: raycasts against the world bounds of the enabled colliders
// on active objects (slab test); a ray starting inside a box does not hit it. Triggers: after the fixed updates, each
// trigger collider and each other collider whose world bounds meet it, one of the two with a Rigidbody, get
// OnTriggerEnter, then OnTriggerStay each step, and OnTriggerExit once they part.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        private const int DefaultRaycastLayers = ~(1 << 2);
        private static HashSet<(Collider trigger, Collider other)> _touching = new HashSet<(Collider trigger, Collider other)>();

        static Physics()
        {
            PlayerLoop.Resetting += () => _touching.Clear();
        }

        internal static void SimulateTriggers()
        {
            List<Collider> colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider trigger, Collider other)>();
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
            {
                foreach (Collider other in colliders.Where(c => c.gameObject != trigger.gameObject && Meet(c.bounds, trigger.bounds)))
                {
                    if (trigger.GetComponentInParent<Rigidbody>() != null || other.GetComponentInParent<Rigidbody>() != null)
                    {
                        now.Add((trigger, other));
                    }
                }
            }
            HashSet<(Collider trigger, Collider other)> before = _touching;
            _touching = now;
            foreach (var (trigger, other) in now)
            {
                Send(trigger, other, before.Contains((trigger, other)) ? "OnTriggerStay" : "OnTriggerEnter");
            }
            foreach (var (trigger, other) in before.Where(p => !now.Contains(p) && p.trigger != null && p.other != null))
            {
                Send(trigger, other, "OnTriggerExit");
            }
        }

        private static void Send(Collider trigger, Collider other, string message)
        {
            trigger.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
            other.gameObject.SendMessage(message, trigger, SendMessageOptions.DontRequireReceiver);
        }

        private static bool Meet(Bounds a, Bounds b) => a.min.x <= b.max.x && a.max.x >= b.min.x
            && a.min.y <= b.max.y && a.max.y >= b.min.y && a.min.z <= b.max.z && a.max.z >= b.min.z;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = Hits(ray, maxDistance, layerMask).OrderBy(h => h.distance).FirstOrDefault();
            return hitInfo.collider != null;
        }

        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
            => Raycast(ray, out _, maxDistance, layerMask);

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
            => Hits(ray, maxDistance, layerMask).ToArray();

        private static IEnumerable<RaycastHit> Hits(Ray ray, float maxDistance, int layerMask)
        {
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                if (collider.enabled && (layerMask & (1 << collider.gameObject.layer)) != 0
                    && Slab(ray, collider.bounds, out float distance, out Vector3 normal) && distance <= maxDistance)
                {
                    yield return new RaycastHit { collider = collider, distance = distance, point = ray.GetPoint(distance), normal = normal };
                }
            }
        }

        private static bool Slab(Ray ray, Bounds box, out float distance, out Vector3 normal)
        {
            float tMin = float.NegativeInfinity;
            float tMax = float.PositiveInfinity;
            normal = Vector3.zero;
            Vector3 lo = box.min;
            Vector3 hi = box.max;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i];
                float d = ray.direction[i];
                if (Mathf.Abs(d) < 1E-8f)
                {
                    if (o < lo[i] || o > hi[i])
                    {
                        distance = 0f;
                        return false;
                    }
                    continue;
                }
                float tNear = ((d > 0f ? lo[i] : hi[i]) - o) / d;
                float tFar = ((d > 0f ? hi[i] : lo[i]) - o) / d;
                if (tNear > tMin)
                {
                    tMin = tNear;
                    normal = Vector3.zero;
                    normal[i] = d > 0f ? -1f : 1f;
                }
                tMax = Mathf.Min(tMax, tFar);
            }
            distance = tMin;
            return tMin <= tMax && tMin >= 0f;
        }
    }
}
