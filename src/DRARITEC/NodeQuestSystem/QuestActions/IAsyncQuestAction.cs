/*
 * Declares one parameterless OnAsyncOperationComplete call for quest actions.
 */
namespace DRARITEC.NodeQuestSystem.QuestActions {
    public interface IAsyncQuestAction
    {
        public void OnAsyncOperationComplete();
    }
}
