using UnityEngine;

namespace DRARITEC.EntitySystem.Components
{
    public class OutlineComponent : BaseComponent
    {
        /// <summary>
        /// Unity serializes this field by name. It stays null until assigned.
        /// </summary>
        public Sprite OutlineSprite;
    }
}
