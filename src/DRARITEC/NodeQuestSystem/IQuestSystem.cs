/*
 * Declares the quest system: lists of quests, canvases and saved QuestData, four change events,
 * and matching setters. Each setter takes the type its event carries: QuestState, QuestStages,
 * BaseQuestAction or a pause bool. Quests are addressed by QuestIDs, except in the one
 * SetQuestCurrentAction overload that takes the Quest itself.
 */
using System;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.QuestActions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;

namespace DRARITEC.NodeQuestSystem
{
    public interface IQuestSystem
    {

        public List<Quest> Quests { get; }
        public List<QuestSystemCanvasType> QuestsCanvases { get; }
        public List<QuestData> QuestPairs { get; }

        public event Action<Quest, QuestState> QuestStateChanged;
        public event Action<Quest, QuestStages> QuestStageChanged;

        public event Action<Quest, BaseQuestAction> QuestCurrentActionChanged;
        public event Action<Quest, bool>            QuestSetPause;

        public void SetQuestState(QuestIDs questId, QuestState questState);
        public void SetQuestStage(QuestIDs questId, QuestStages questStage);

        public void SetQuestCurrentAction(QuestIDs questId, BaseQuestAction questAction);

        public void SetQuestCurrentAction(Quest quest, BaseQuestAction questAction);

        public void SetQuestPaused(QuestIDs questId, bool isPaused);

        public void InitQuests(List<QuestData> questStates, Action onCompleted);

        /// <summary>
        /// Takes the same inputs as InitQuests but puts the callback first. StartQuest also puts
        /// its callback first, and its stage defaults to QuestStages.None.
        /// </summary>
        public void StartPlayerQuests(Action onComplete, List<QuestData> questStates);

        public void StartQuest(Action onComplete, QuestIDs questId, QuestStages stage = QuestStages.None);

        public void FinishQuest(QuestIDs questId);
    }
}
