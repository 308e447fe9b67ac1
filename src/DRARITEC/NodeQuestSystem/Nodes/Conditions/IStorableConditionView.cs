/*
 * Declares a view that exposes its IStorableCondition and a call to draw the storable part.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    public interface IStorableConditionView
    {
        public IStorableCondition StorableCondition { get; }
        public void DrawStorablePart();
    }
}
