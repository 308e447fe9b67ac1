// Stands in for UnityEngine.Physics: raycasts against the world bounds of the enabled colliders
// on active objects (slab test); a ray starting inside a box does not hit it. Each physics step, a trigger and a
// collider whose world bounds overlap, one of them on an object with a Rigidbody, get OnTriggerEnter, then
// OnTriggerStay each step while they overlap, and OnTriggerExit when they part (or one is disabled or gone).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        private const int DefaultRaycastLayers = ~(1 << 2);
        private static HashSet<(Collider, Collider)> _touching = new HashSet<(Collider, Collider)>();

        static Physics()
        {
            PlayerLoop.Resetting += () => _touching = new HashSet<(Collider, Collider)>();
        }

        internal static void StepTriggers()
        {
            Collider[] colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
            {
                foreach (Collider other in colliders)
                {
                    if (other.gameObject != trigger.gameObject && !now.Contains((other, trigger))
                        && (trigger.GetComponent<Rigidbody>() != null || other.GetComponent<Rigidbody>() != null)
                        && Overlap(trigger.bounds, other.bounds))
                    {
                        now.Add((trigger, other));
                    }
                }
            }
            foreach ((Collider a, Collider b) in _touching.Where(p => !now.Contains(p)).ToArray())
            {
                Tell(a, "OnTriggerExit", b);
                Tell(b, "OnTriggerExit", a);
            }
            foreach ((Collider a, Collider b) in now)
            {
                string message = _touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                Tell(a, message, b);
                Tell(b, message, a);
            }
            _touching = now;
        }

        private static bool Overlap(Bounds a, Bounds b)
        {
            Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
            return aMin.x <= bMax.x && aMax.x >= bMin.x && aMin.y <= bMax.y && aMax.y >= bMin.y && aMin.z <= bMax.z && aMax.z >= bMin.z;
        }

        // The message goes to the enabled scripts of the collider's object, as the engine sends it.
        private static void Tell(Collider collider, string message, Collider other)
        {
            if (collider == null || other == null)
            {
                return;
            }
            foreach (Component c in collider.gameObject.Components.ToArray())
            {
                if (c is MonoBehaviour && !c._destroyed && Lifecycle.IsEnabled(c) && c.gameObject.activeInHierarchy)
                {
                    Lifecycle.Call(c, message, other);
                }
            }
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
