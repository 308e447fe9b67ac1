/*
 * Serializable pairing that holds one virtual camera controller and one camera modifier
 * controller.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

namespace DRARITEC.ElreVex.Models.Cameras
{
    [System.Serializable]
    public class VirtCameraModifierPair
    {
        public VirtualCameraController VirtualCamera;
        public CameraModifierController CameraModifier;
    }
}
