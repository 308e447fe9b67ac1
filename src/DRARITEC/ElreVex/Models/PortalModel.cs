/*
 * Portal entity model naming a target scene and a point there. The point's rotation is a Vector3,
 * matching LocationInitialPosition.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class PortalModel : EntityFullModel
    {
        [Header("Укажите сцену куда нужно перейти и точку на ней")]
        public SceneId SceneId;

        [Header("Позиция и поворот точки - локальные относительно рут-объекта сцены")]
        public Vector3 PointLocalPosition;
        public Vector3 PointLocalRotation;
    }
}
