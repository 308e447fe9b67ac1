// Stands in for Cinemachine's ICinemachineCamera: what the brain and the code know of a virtual camera.
using UnityEngine;

namespace Cinemachine
{
    public interface ICinemachineCamera
    {
        GameObject VirtualCameraGameObject { get; }

        Transform Follow { get; set; }
    }
}
