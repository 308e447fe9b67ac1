// Stands in for Cinemachine's CinemachineVirtualCameraBase: a virtual camera with a priority, registered with
// CinemachineCore while enabled; it works out its pose (State) when the brain asks.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Cinemachine
{
    public abstract class CinemachineVirtualCameraBase : MonoBehaviour, ICinemachineCamera
    {
        public int m_Priority = 10;

        public int Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }

        public GameObject VirtualCameraGameObject => gameObject;

        public abstract Transform Follow { get; set; }

        // The pose worked out by the last UpdateState; a plain virtual camera moves its transform to it.
        internal Vector3 StatePosition => _stateSet ? _statePosition : transform.position;

        internal Quaternion StateRotation => _stateSet ? _stateRotation : transform.rotation;

        private bool _stateSet;
        private Vector3 _statePosition;
        private Quaternion _stateRotation;

        internal void SetState(Vector3 position, Quaternion rotation)
        {
            _stateSet = true;
            _statePosition = position;
            _stateRotation = rotation;
        }

        internal CinemachineVirtualCameraBase ParentCamera
            => transform.parent != null ? transform.parent.GetComponent<CinemachineVirtualCameraBase>() : null;

        internal List<CinemachineVirtualCameraBase> ChildCameras
            => Enumerable.Range(0, transform.childCount).Select(i => transform.GetChild(i).GetComponent<CinemachineVirtualCameraBase>()).Where(c => c != null).ToList();

        public void MoveToTopOfPrioritySubqueue() => CinemachineCore.Instance.MoveToTop(this);

        internal virtual bool IsLiveChild(CinemachineVirtualCameraBase child) => false;

        internal abstract void UpdateState();

        protected virtual void OnEnable() => CinemachineCore.Instance.MoveToTop(this);

        protected virtual void OnDisable() => CinemachineCore.Instance.RemoveCamera(this);
    }
}
