/*
 * Serializable record of the current and the previous character ids.
 */
using DRARITEC.EntitySystem;

namespace DRARITEC.ElreVex.Models.CurrentCharacter
{
    [System.Serializable]
    public class CurCharModel
    {
        public EntityIDs CurrentCharacterId;
        public EntityIDs PreviousCharacterId;
    }
}
