// Stands in for UnityEngine.Component: a part of a GameObject, forwarding the GameObject's lookups.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _gameObject;
        internal bool _awoken;
        internal bool _enableSent;
        internal bool _started;

        public GameObject gameObject => _gameObject;

        public Transform transform => _gameObject?.transform;

        public string tag
        {
            get => _gameObject.tag;
            set => _gameObject.tag = value;
        }

        public bool CompareTag(string tag) => _gameObject.CompareTag(tag);

        public T GetComponent<T>() => _gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => _gameObject.GetComponent(type);

        public Component GetComponent(string type) => _gameObject.GetComponent(type);

        public T[] GetComponents<T>() => _gameObject.GetComponents<T>();

        public void GetComponents<T>(List<T> results) => _gameObject.GetComponents(results);

        public Component[] GetComponents(Type type) => _gameObject.GetComponents(type);

        public T GetComponentInChildren<T>() => _gameObject.GetComponentInChildren<T>();

        public T GetComponentInChildren<T>(bool includeInactive) => _gameObject.GetComponentInChildren<T>(includeInactive);

        public Component GetComponentInChildren(Type type) => _gameObject.GetComponentInChildren(type);

        public T[] GetComponentsInChildren<T>() => _gameObject.GetComponentsInChildren<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => _gameObject.GetComponentsInChildren<T>(includeInactive);

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
            => _gameObject.GetComponentsInChildren(type, includeInactive);

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
            => _gameObject.GetComponentsInChildren(includeInactive, results);

        public T GetComponentInParent<T>() => _gameObject.GetComponentInParent<T>();

        public T[] GetComponentsInParent<T>(bool includeInactive = false) => _gameObject.GetComponentsInParent<T>(includeInactive);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
            => _gameObject.SendMessage(methodName, value, options);
    }
}
