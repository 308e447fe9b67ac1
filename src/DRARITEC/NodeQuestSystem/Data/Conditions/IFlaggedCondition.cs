/*
 * Declares a condition that carries one readable and writable IsFlagged switch.
 */
namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
    public interface IFlaggedCondition
    {
        public bool IsFlagged { get; set; }
    }
}
