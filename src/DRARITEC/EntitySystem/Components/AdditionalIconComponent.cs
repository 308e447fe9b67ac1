using UnityEngine;

namespace DRARITEC.EntitySystem.Components
{
    public class AdditionalIconComponent : BaseComponent
    {
        /// <summary>
        /// Unity serializes this field by name. Renaming it drops saved sprite values.
        /// </summary>
        public Sprite AdditionnalIconSprite;
    }
}
