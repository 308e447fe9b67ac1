/*
 * Draws the editor inspector for a condition that waits for a quest to reach a stage, with the
 * quest ID and the stage picked from searchable popups. Names and comments come from a
 * QuestModelKeeper asset loaded from Resources and are shown under the popups. The stage options
 * are filtered by the selected quest ID, so DrawCondition calls Refresh whenever the quest
 * selection changes. The selected quest and stage models are cached in fields and looked up again
 * only when the quest ID or the stage selection changes.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.Unity;
using System;
using System.Linq;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class QuestChangeStageConditionView : ConditionView<QuestChangeStageCondition>
    {
        /// <summary>
        /// Loaded on first draw; Unity's object truth test also triggers a reload if the asset has
        /// been destroyed.
        /// </summary>
        private QuestModelKeeper _keeper;

        /// <summary>
        /// Cached lookups: they are valid only while their QuestId matches Condition.QuestId.
        /// </summary>
        private QuestModel _selectedQuestModel;
        private QuestStageModel _selectedQuestStageModel;

        private PopupSearchState<QuestIDs> _questIdSearchState;
        private PopupSearchState<QuestStages> _questStageSearchState;

        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as QuestChangeStageCondition;
        }

        public override string ConditionName
        {
            get { return "Quest Change Stage"; }
        }
        public override string HelpUrl
        {
            get
            {
                return "https://docs.example/wiki/pages/603717681/Quest+Change+Stage+Condition";
            }
        }
        public override string ConditionTooltip
        {
            get { return "Ожидает перехода выбранного квеста в выбранное состояние"; }
        }

        public override void Refresh()
        {
            base.Refresh();

            if (_questStageSearchState == null)
            {
                _questStageSearchState = new PopupSearchState<QuestStages>(false);
            }
            if (_questIdSearchState == null)
            {
                _questIdSearchState = new PopupSearchState<QuestIDs>(false);
            }


            // Stages are matched by name: a QuestStages value is offered when its name contains
            // the current QuestId name. For example, with QuestId None, every stage whose name
            // contains "None" is listed.
            _questStageSearchState.DisplayedOptions = Enum.GetValues(typeof(QuestStages)).Cast<QuestStages>().Where(x => x.ToString().Contains(Condition.QuestId.ToString())).ToList();

            _questStageSearchState.UpdateState();
            _questIdSearchState.UpdateState();
        }

        public override void DrawCondition()
        {
            if (_questStageSearchState == null || _questIdSearchState == null)
            {
                Refresh();
            }

            base.DrawCondition();

            if (!_keeper)
            {
                // Takes the first QuestModelKeeper under the "QuestSystem" resources path;
                // indexing element 0 requires at least one such asset to exist.
                _keeper = Resources.LoadAll<QuestModelKeeper>("QuestSystem")[0];
            }

            Condition.QuestId = CustomControls.PopupSearch("Quest ID: ", Condition.QuestId,
                _questIdSearchState);
            if (_questIdSearchState.IsSelectedItemChanged)
            {
                Refresh();
            }

            if (Condition.QuestId != QuestIDs.None)
            {
                // Queries again only when the cache belongs to another quest; FirstOrDefault gives
                // null when no model matches, and the name label is then skipped.
                if (_selectedQuestModel == null || _selectedQuestModel.QuestId != Condition.QuestId)
                {
                    _selectedQuestModel = _keeper.QuestModels.FirstOrDefault(x => x.QuestId == Condition.QuestId);
                }

                if (_selectedQuestModel != null && _selectedQuestModel.QuestId == Condition.QuestId)
                {
                    RTEditorGUI.Label(new GUIContent("Quest name: " + _selectedQuestModel.QuestName));
                }
            }

            Condition.IsAlreadyInStage = RTEditorGUI.Toggle(Condition.IsAlreadyInStage,
                new GUIContent("Check on init",
                    "Если этот флаг отмечен, то состояние выбраного квеста будет проверено при иницализации этого условия"));
            Condition.QuestStage = CustomControls.PopupSearch("Quest stage", Condition.QuestStage, _questStageSearchState);
            // A stage comment is shown only when the cached quest matches the current ID and a
            // stage other than None is chosen.
            if (_selectedQuestModel != null && _selectedQuestModel.QuestId == Condition.QuestId && Condition.QuestStage != QuestStages.None)
            {
                // The stage cache is reloaded when it is empty or when the stage popup reports a
                // new selection.
                if (_selectedQuestStageModel == null || _questStageSearchState.IsSelectedItemChanged)
                {
                    _selectedQuestStageModel = _selectedQuestModel.QuestStages.FirstOrDefault(x => x.QuestStage == Condition.QuestStage);
                }

                if (_selectedQuestStageModel != null)
                {
                    RTEditorGUI.Label(new GUIContent("Comment: " + _selectedQuestStageModel.Comment));
                }
            }
        }
    }
}
