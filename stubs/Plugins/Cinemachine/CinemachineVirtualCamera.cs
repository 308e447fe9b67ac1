// Stands in for Cinemachine's CinemachineVirtualCamera: keeps the offset to its Follow target that it had when
// it first saw that target, and turns toward its LookAt target. A child of a manager camera (mixing, blend list)
// with no Follow of its own follows its parent's.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        public Transform m_LookAt;
        public Transform m_Follow;
        private Transform _offsetTarget;
        private Vector3 _followOffset;

        public override Transform Follow
        {
            get { return m_Follow != null || ParentCamera == null ? m_Follow : ParentCamera.Follow; }
            set { m_Follow = value; }
        }

        internal override void UpdateState()
        {
            Transform follow = Follow;
            if (follow != null)
            {
                if (_offsetTarget != follow)
                {
                    _offsetTarget = follow;
                    _followOffset = transform.position - follow.position;
                }
                transform.position = follow.position + _followOffset;
            }
            if (m_LookAt != null && m_LookAt.position != transform.position)
            {
                transform.rotation = Quaternion.LookRotation(m_LookAt.position - transform.position);
            }
        }
    }
}
