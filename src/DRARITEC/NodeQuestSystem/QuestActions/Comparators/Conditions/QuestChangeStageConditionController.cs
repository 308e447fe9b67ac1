/*
 * Fulfils the condition when a named quest is in a named stage. While subscribed, it checks every
 * QuestStageChanged event. If IsAlreadyInStage is set, CheckFirstpassConditionState also looks the
 * quest up in QuestSystem.QuestPairs, so a quest already in that stage completes without waiting.
 * Both paths end in CheckQuestData, which applies the pause check and compares the quest id and
 * stage.
 */
using System.Linq;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Quests.Model;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class QuestChangeStageConditionController : ConditionController<QuestChangeStageCondition>
    {
        public QuestChangeStageConditionController()
        {
        }

        [Dependency]
        public IQuestSystem QuestSystem { get; set; }

        public override Condition BaseCondition => ConditionData;

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as QuestChangeStageCondition;
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
            // Without IsAlreadyInStage, a quest already in the stage does not count; only a later
            // change into that stage does.
            if (ConditionData.IsAlreadyInStage)
            {
                QuestData questData =
                    QuestSystem.QuestPairs.FirstOrDefault(x => x.QuestId == ConditionData.QuestId);
                if (questData != null)
                {
                    CheckQuestData(questData);
                }
                else
                {
                    Debug.LogWarning("[QuestChangeStageConditionController] Can't find QuestData pair with id " +
                                     ConditionData.QuestId);
                }
            }
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            QuestSystem.QuestStageChanged -= OnQuestStageChanged;
        }

        public override void Subscribe()
        {
            base.Subscribe();
            QuestSystem.QuestStageChanged += OnQuestStageChanged;
        }

        /// <summary>
        /// Every quest's stage change arrives here. The stage argument is ignored, and the stage
        /// stored in the quest's data is compared instead.
        /// </summary>
        private void OnQuestStageChanged(Quest quest, Quests.QuestStages questStage)
        {
            CheckQuestData(quest.QuestData);
        }

        private void CheckQuestData(QuestData questData)
        {
            // Because the pause check sits here, it covers the first-pass lookup as well as
            // events.
            if (IsPaused)
                return;
            
            if (questData.QuestId == ConditionData.QuestId && questData.QuestStage == ConditionData.QuestStage)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
