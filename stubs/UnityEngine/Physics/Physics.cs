// Stands in for UnityEngine.Physics: raycasts against the world bounds of the enabled colliders
// on active objects (slab test); a ray starting inside a box does not hit it. Each fixed step, a trigger collider
// and another collider whose world bounds overlap, one of the two with a Rigidbody, get OnTriggerEnter once, then
// OnTriggerStay each step, and OnTriggerExit when they part.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        private const int DefaultRaycastLayers = ~(1 << 2);
        private static HashSet<(Collider trigger, Collider other)> _contacts = new HashSet<(Collider, Collider)>();

        static Physics()
        {
            PlayerLoop.Resetting += () => _contacts.Clear();
        }

        internal static void SimulateTriggers()
        {
            Collider[] colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled && c.gameObject.activeInHierarchy).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
            {
                foreach (Collider other in colliders)
                {
                    if (other != trigger && !now.Contains((other, trigger)) && Overlap(trigger.bounds, other.bounds)
                        && (trigger.GetComponent<Rigidbody>() != null || other.GetComponent<Rigidbody>() != null))
                    {
                        now.Add((trigger, other));
                    }
                }
            }
            foreach (var (trigger, other) in now.ToArray())
            {
                Notify(trigger, other, _contacts.Contains((trigger, other)) ? "OnTriggerStay" : "OnTriggerEnter");
            }
            foreach (var (trigger, other) in _contacts.Where(p => !now.Contains(p) && p.trigger != null && p.other != null).ToArray())
            {
                Notify(trigger, other, "OnTriggerExit");
            }
            _contacts = now;
        }

        private static void Notify(Collider trigger, Collider other, string message)
        {
            trigger.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
            if (other != null && trigger != null)
            {
                other.gameObject.SendMessage(message, trigger, SendMessageOptions.DontRequireReceiver);
            }
        }

        private static bool Overlap(Bounds a, Bounds b)
        {
            Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
            return aMin.x <= bMax.x && bMin.x <= aMax.x && aMin.y <= bMax.y && bMin.y <= aMax.y && aMin.z <= bMax.z && bMin.z <= aMax.z;
        }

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
