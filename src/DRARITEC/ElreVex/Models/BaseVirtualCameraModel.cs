/*
 * Abstract base for the camera entity models. It adds one flag that marks the default player
 * camera on top of the entity fields.
 */
using DRARITEC.EntitySystem.Models;
using UnityEngine;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public abstract class BaseVirtualCameraModel : EntityFullModel
    {
        [Space(5)]
        [Header("Отметьте для указания стандартной камеры")]
        public bool IsDefaultPlayerCamera;
    }
}
