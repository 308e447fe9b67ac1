using UnityEngine;

namespace DRARITEC.EntitySystem.Components
{
    public class TransformAnchorComponent : BaseComponent
    {
        public Vector3 LocalPosition;
        /// <summary>
        /// The defaults are zero offset, identity rotation and unit scale.
        /// </summary>
        public Quaternion LocalRotation = Quaternion.identity;
        public Vector3 Scale = Vector3.one;
    }
}
