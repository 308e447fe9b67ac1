// Stands in for UnityEngine.Transform: position, rotation and scale of a GameObject and its place in the hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> Children = new List<Transform>();
        private Transform _parent;
        private Vector3 _localPosition;
        private Quaternion _localRotation = Quaternion.identity;
        private Vector3 _localScale = Vector3.one;

        public Transform parent
        {
            get => _parent;
            set => SetParent(value);
        }

        public Transform root => _parent == null ? this : _parent.root;

        public int childCount => Children.Count;

        public Vector3 localPosition
        {
            get => _localPosition;
            set => _localPosition = value;
        }

        public Quaternion localRotation
        {
            get => _localRotation;
            set => _localRotation = value;
        }

        public Vector3 localScale
        {
            get => _localScale;
            set => _localScale = value;
        }

        public Vector3 localEulerAngles
        {
            get => _localRotation.eulerAngles;
            set => _localRotation = Quaternion.Euler(value);
        }

        public Vector3 position
        {
            get => _parent == null ? _localPosition : _parent.TransformPoint(_localPosition);
            set => _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => _parent == null ? _localRotation : _parent.rotation * _localRotation;
            set => _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 lossyScale => _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale);

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public Vector3 up => rotation * Vector3.up;

        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformPoint(Vector3 position) => this.position + rotation * Vector3.Scale(lossyScale, position);

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (position - this.position);
            Vector3 s = lossyScale;
            return new Vector3(Divide(local.x, s.x), Divide(local.y, s.y), Divide(local.z, s.z));
        }

        public void LookAt(Transform target) => LookAt(target.position, Vector3.up);

        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 1e-10f)
            {
                rotation = Quaternion.LookRotation(direction, worldUp);
            }
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == _parent)
            {
                return;
            }
            for (Transform t = parent; t != null; t = t._parent)
            {
                if (t == this)
                {
                    return;
                }
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            var scene = gameObject.scene;
            _parent?.Children.Remove(this);
            _parent = parent;
            if (parent == null)
            {
                gameObject._scene = scene;
            }
            else
            {
                parent.Children.Add(this);
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 parentScale = parent == null ? Vector3.one : parent.lossyScale;
                _localScale = new Vector3(Divide(scale.x, parentScale.x), Divide(scale.y, parentScale.y),
                    Divide(scale.z, parentScale.z));
            }
            Lifecycle.ActivationChanged(gameObject, wasActive);
        }

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list in this stub,
        /// whereas Unity throws a UnityException.
        /// </summary>
        public Transform GetChild(int index) => Children[index];

        /// <summary>
        /// In this stub a root transform always reports sibling index 0 and cannot be reordered.
        /// Unity orders the root objects of a scene by sibling index.
        /// </summary>
        public int GetSiblingIndex() => _parent == null ? 0 : _parent.Children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            if (_parent != null)
            {
                _parent.Children.Remove(this);
                _parent.Children.Insert(Mathf.Clamp(index, 0, _parent.Children.Count), this);
            }
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                current = current.Children.Find(c => c.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public IEnumerator GetEnumerator() => Children.ToArray().GetEnumerator();

        internal void CopyLocal(Transform from)
        {
            _localPosition = from._localPosition;
            _localRotation = from._localRotation;
            _localScale = from._localScale;
        }

        internal void ReplaceBy(Transform other)
        {
            other._parent = _parent;
            other.CopyLocal(this);
            other.Children.AddRange(Children);
            foreach (Transform child in Children)
            {
                child._parent = other;
            }
            if (_parent != null)
            {
                _parent.Children[_parent.Children.IndexOf(this)] = other;
            }
        }

        private static float Divide(float a, float b) => b == 0f ? 0f : a / b;
    }
}
