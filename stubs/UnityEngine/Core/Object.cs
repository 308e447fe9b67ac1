// Stands in for UnityEngine.Object: the base of every engine object, with Unity's null rules,
// Destroy at frame end, Instantiate as a deep clone and the Find functions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private static int _nextId;
        private readonly int _instanceId = ++_nextId;
        private string _name;
        internal bool _destroyed;

        public string name
        {
            get => this is Component c && !ReferenceEquals(c._gameObject, null) ? c._gameObject.name : _name;
            set
            {
                if (this is Component c && !ReferenceEquals(c._gameObject, null))
                {
                    c._gameObject.name = value;
                }
                else
                {
                    _name = value;
                }
            }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() => _instanceId;

        public override string ToString() => $"{name} ({GetType().FullName})";

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

        public override int GetHashCode() => _instanceId;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o._destroyed;

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                PlayerLoop.ScheduleDestroy(obj, Time.time + t);
            }
        }

        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);

        /// <summary>
        /// allowDestroyingAssets is ignored in this stub, so an asset is destroyed like any other
        /// object. Unity refuses to destroy an asset unless the flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!IsNull(obj))
            {
                PlayerLoop.DestroyNow(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                // This moves the whole tree of any object by way of its root. Unity applies
                // DontDestroyOnLoad only to root GameObjects or to components on them, and only
                // warns for other objects.
                go.transform.root.gameObject._scene = SceneManagement.SceneManager.DontDestroyOnLoadScene;
            }
        }

        public static Object Instantiate(Object original) => ObjectCloner.Clone(original, null, true, null);

        public static Object Instantiate(Object original, Transform parent) => Instantiate(original, parent, false);

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
            => ObjectCloner.Clone(original, parent, instantiateInWorldSpace, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
            => ObjectCloner.Clone(original, null, true, (position, rotation));

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
            => ObjectCloner.Clone(original, parent, true, (position, rotation));

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
            => (T)Instantiate((Object)original, parent, worldPositionStays);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Instantiate((Object)original, position, rotation);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
            => (T)Instantiate((Object)original, position, rotation, parent);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static Object FindObjectOfType(Type type) => FindAll(type).FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object => FindAll(typeof(T)).Cast<T>().ToArray();

        public static Object[] FindObjectsOfType(Type type) => FindAll(type).ToArray();

        internal static IEnumerable<Object> FindAll(Type type, bool includeInactive = false)
        {
            foreach (GameObject go in PlayerLoop.GameObjects.ToArray())
            {
                if (!includeInactive && !go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                }
                foreach (Component c in go.Components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        yield return c;
                    }
                }
            }
            foreach (ScriptableObject so in PlayerLoop.ScriptableObjects.ToArray())
            {
                if (type.IsInstanceOfType(so) && !so._destroyed)
                {
                    yield return so;
                }
            }
        }
    }
}
