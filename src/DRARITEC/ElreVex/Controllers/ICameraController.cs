/*
 * Exposes a Cinemachine virtual camera with its model and its live flag, and calls that raise it
 * to top priority and set its follow target.
 */
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Models;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    public interface ICameraController
    {
        Cinemachine.CinemachineVirtualCameraBase CinemachineCamera { get; }
        BaseVirtualCameraModel CameraModel { get; }
        bool IsLiveCamera { get; }

        void SetToTopPriority();
        void SetFollowTarget(Transform target);
    }
}
