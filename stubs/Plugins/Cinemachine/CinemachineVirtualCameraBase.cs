// Stands in for Cinemachine's CinemachineVirtualCameraBase: a virtual camera with a priority, registered with
// CinemachineCore while enabled; it works out its own pose (its transform) when the brain asks.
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
