/*
 * Extends the dialog-showing wrapper with setup from dialog location pairs and with flags for
 * whether a dialog or a quest dialog is showing. Report calls pass on a dialog being shown,
 * hidden, destroyed or toggled in visibility, and the end of a quest.
 */
using System.Collections.Generic;
using DRARITEC.ElreVex.Models;
using DRARITEC.NodeQuestSystem.QuestActions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.NodeQuestSystem.Quests;
using UnityEngine;

namespace DRARITEC.ElreVex.Wrappers
{
    public interface ILeoTigDialogWrapper : IShowDialogWrapper
    {
        void Init(List<DialogLocationPair> locationPairs);

        bool IsCurrentlyShowingDialog { get; }
        bool IsCurrentlyShowingQuestDialog { get; }
        
        void ReportDialogShow();
        void ReportDialogHide();
        void ReportDialogWindowDestroy();
        void ReportDialogChangeVisibility(bool isVisible);
        void ReportDialogQuestEnd(QuestIDs questId);
    }
}
