// Stands in for Cinemachine's CinemachineBrain: on the Unity camera; its live virtual camera is CinemachineCore's
// top one, whose pose (State) it gives its own transform each frame.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineBrain : MonoBehaviour
    {
        public ICinemachineCamera ActiveVirtualCamera => isActiveAndEnabled ? CinemachineCore.Instance.TopCamera : null;

        private void OnEnable() => CinemachineCore.Instance.AddBrain(this);

        private void OnDisable() => CinemachineCore.Instance.RemoveBrain(this);

        private void LateUpdate()
        {
            if (ActiveVirtualCamera is CinemachineVirtualCameraBase live)
            {
                live.UpdateState();
                transform.position = live.StatePosition;
                transform.rotation = live.StateRotation;
            }
        }
    }
}
