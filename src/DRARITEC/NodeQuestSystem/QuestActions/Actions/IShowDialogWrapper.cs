/*
 * Declares dialog display in three forms: a list of DialogData, one DialogData, or a character id
 * with a localization key and two flags that default to false. Every show call takes a quest id
 * defaulting to QuestIDs.None, while SetDialogDefaultPosition requires one, and DialogSeqEnds is a
 * parameterless event.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public interface IShowDialogWrapper
    {
        public void ShowDialogs(List<DialogData> dialogs, QuestIDs questIDs = QuestIDs.None);
        public void ShowDialog(DialogData dialog, QuestIDs questIDs = QuestIDs.None);
        public void ShowDialog(EntityIDs characterId, string localizationKey, bool manualMode = false, bool isRepeatable = false, QuestIDs questIDs = QuestIDs.None);

        public void SetDialogDefaultPosition(bool hiden, QuestIDs questId);

        public event Action DialogSeqEnds;
    }
}
