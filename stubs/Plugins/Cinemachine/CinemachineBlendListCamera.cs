// Stands in for Cinemachine's CinemachineBlendListCamera: a camera made of its child cameras; the stand-in
// does not blend, so its pose is its first enabled child's.
using System.Linq;
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineBlendListCamera : CinemachineVirtualCameraBase
    {
        public Transform m_Follow;

        public override Transform Follow
        {
            get { return m_Follow; }
            set { m_Follow = value; }
        }

        private CinemachineVirtualCameraBase Current => ChildCameras.FirstOrDefault(c => c.isActiveAndEnabled);

        internal override bool IsLiveChild(CinemachineVirtualCameraBase child) => child == Current;

        internal override void UpdateState()
        {
            CinemachineVirtualCameraBase current = Current;
            if (current != null)
            {
                current.UpdateState();
                SetState(current.StatePosition, current.StateRotation);
            }
        }
    }
}
