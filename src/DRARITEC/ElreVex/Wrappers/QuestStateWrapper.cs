/*
 * Reacts only to quest completion. When a finished quest has a dialog-location pair, its
 * repeatable dialog is cleared and it is unhidden, then the dialog wrapper is told the dialog
 * quest ended. Start and save reports do nothing.
 */
using System.Linq;
using DRARITEC.ElreVex.Core;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.NodeQuestSystem.Quests;
using UnityDI;

namespace DRARITEC.ElreVex.Wrappers
{
    public class QuestStateWrapper : IStateWrapper, IDependent
    {
        [Dependency] public ShowDialogWrapper ShowDialogWrapper { get; set; }

        public void OnInjected()
        {
        }
        
        public void ReportStartQuestState(QuestIDs questId)
        {
        }

        public void ReportFinishQuestState(QuestIDs questId)
        {
            var dialogPair = ShowDialogWrapper.DialogLocationPairs.FirstOrDefault(x => x.QuestId == questId);

            if (dialogPair != null)
            {
                // Both fields change before ReportDialogQuestEnd, so that call sees the updated
                // pair.
                dialogPair.RepeatableDialog = null;
                dialogPair.HidenByDefault = false;
                ShowDialogWrapper.ReportDialogQuestEnd(questId);
            }
        }
        
        public void ReportSaveQuestState(QuestIDs questId)
        {
        }
    }
}
