/*
 * Special action entity model with a character id and a collider radius that defaults to 4.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Models;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class SpecialActionModel : EntityFullModel
    {
        public EntityIDs CharacterId;
        public float ColliderRadius = 4f;
    }
}
