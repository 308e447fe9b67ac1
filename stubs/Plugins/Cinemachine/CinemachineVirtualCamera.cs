// Stands in for Cinemachine's CinemachineVirtualCamera: keeps the offset to its Follow target that it had when
// it first saw that target, and turns toward its LookAt target.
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
            get { return m_Follow; }
            set { m_Follow = value; }
        }

        internal override void UpdateState()
        {
            if (m_Follow != null)
            {
                if (_offsetTarget != m_Follow)
                {
                    _offsetTarget = m_Follow;
                    _followOffset = transform.position - m_Follow.position;
                }
                transform.position = m_Follow.position + _followOffset;
            }
            if (m_LookAt != null && m_LookAt.position != transform.position)
            {
                transform.rotation = Quaternion.LookRotation(m_LookAt.position - transform.position);
            }
        }
    }
}
