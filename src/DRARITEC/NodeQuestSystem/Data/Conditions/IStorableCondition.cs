/*
 * Declares a condition that exposes one readable and writable IsStorable switch.
 */
namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
    public interface IStorableCondition
    {
        public bool IsStorable { get; set; }
    }
}
