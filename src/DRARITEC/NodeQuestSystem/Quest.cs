/*
 * Runtime state of one quest: its model and data, its action list, the action currently running,
 * and a pause flag.
 */
using System;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.NodeQuestSystem.QuestActions;

namespace DRARITEC.NodeQuestSystem
{

    [Serializable]
    public class Quest
    {
        public QuestModel QuestModel;
        public QuestData QuestData;

        public List<BaseQuestAction> QuestActions;

        public BaseQuestAction CurrentAction;
        /// <summary>
        /// Actions check this at the start of Execute and return without finishing while it is set.
        /// </summary>
        public bool IsPaused;

        public bool IsCurrentlyRunning { get; set; }
    }
}
