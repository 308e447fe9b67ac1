/*
 * Declares a view that exposes its IFlaggedCondition and a call to draw the flagged part.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    public interface IFlaggedConditionView
    {
        public IFlaggedCondition FlaggedCondition { get; }
        public void DrawFlaggedPart();
    }
}
