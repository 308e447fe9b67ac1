// Stands in for UnityEngine.GameObject: a named node of the scene holding components, with tags,
// activation and the Find functions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        internal Scene _scene;
        internal bool _isAsset;
        internal bool _activeSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            _isAsset = isAsset;
            _scene = SceneManager.GetActiveScene();
            Components.Add(new Transform { _gameObject = this });
            if (!isAsset)
            {
                PlayerLoop.GameObjects.Add(this);
            }
        }

        public Transform transform => (Transform)Components[0];

        public GameObject gameObject => this;

        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error for others.
        /// </summary>
        public int layer { get; set; }

        public Scene scene => transform.root.gameObject._scene;

        public bool activeSelf => _activeSelf;

        public bool activeInHierarchy => !_destroyed && !_isAsset && _activeSelf
            && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal bool ActiveInTree => _activeSelf && (transform.parent == null || transform.parent.gameObject.ActiveInTree);

        public bool CompareTag(string value) => tag == value;

        public void SetActive(bool value)
        {
            if (value == _activeSelf)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            _activeSelf = value;
            Lifecycle.ActivationChanged(this, wasActive);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType) => Lifecycle.AddComponent(this, componentType);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => Components.FirstOrDefault(type.IsInstanceOfType);

        public Component GetComponent(string type) => Components.FirstOrDefault(c => TypeMatches(c.GetType(), type));

        public T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component[] GetComponents(Type type) => Components.Where(type.IsInstanceOfType).ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);

        public Component GetComponentInChildren(Type type, bool includeInactive)
            => ComponentsInChildren(type, includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
            => ComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
            => ComponentsInChildren(type, includeInactive).ToArray();

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.ActiveInTree ? t.gameObject.GetComponent(type) : null;
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.ActiveInTree)
                {
                    result.AddRange(t.gameObject.GetComponents<T>());
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Inactive objects get the message here too, unlike Unity, which sends no messages to
        /// objects that are not active.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in Components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    MethodInfo m = Lifecycle.FindMethod(c.GetType(), methodName);
                    if (m != null)
                    {
                        received = true;
                        m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null);
                    }
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError($"SendMessage {methodName} has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in PlayerLoop.GameObjects.ToArray())
            {
                if (go.name != parts[0] || !go.activeInHierarchy || (rooted && go.transform.parent != null))
                {
                    continue;
                }
                Transform found = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
            => PlayerLoop.GameObjects.Where(go => go.activeInHierarchy && go.CompareTag(tag)).ToArray();

        internal static bool TypeMatches(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (t.Name == name || t.FullName == name)
                {
                    return true;
                }
            }
            return false;
        }

        private IEnumerable<Component> ComponentsInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !ActiveInTree)
            {
                yield break;
            }
            foreach (Component c in Components.Where(type.IsInstanceOfType))
            {
                yield return c;
            }
            foreach (Transform child in transform.Children.ToArray())
            {
                foreach (Component c in child.gameObject.ComponentsInChildren(type, includeInactive))
                {
                    yield return c;
                }
            }
        }
    }
}
