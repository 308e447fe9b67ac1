/*
 * Editor node that sets up an activate-quest action and reports ActivateQuestAction as its runtime
 * action type. The user picks a quest ID and, if wanted, a stage of that quest. NodeGUI places the
 * in and out knobs, tells the canvas about GUI changes, then draws the fields through
 * DrawQuestData. Two popup search states persist between frames: Refresh creates them, and
 * DrawQuestData calls Refresh when they are missing. RefreshStages is the stage state's OnUpdate
 * callback, and UpdateState runs again on that state when the quest selection changes.
 */
using System;
using System.Linq;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [NodeEditorFramework.Node(false, NodeUrl, new Type[] {typeof(QuestSystemCanvasType)})]
    public class ActivateQuestNode : QuestNode<ActivateQuestData>, IGetActionType
    {
        #region STATIC

        private const string NodeUrl = "Quest/Actions/Activate Quest";
        // Instance field returned by GetID as this node's identifier.
        private string _id = "ActivateQuest";

        #endregion


        /// <summary>
        /// Активация квеста
        /// </summary>
        private PopupSearchState<QuestIDs> _activateQuestSearchState = null;

        // Search state for the stage popup; RefreshStages narrows its options to the stages of the
        // selected quest.
        private PopupSearchState<QuestStages> _selectedStageSearchState = null;

        // Both knobs carry the "QuestData" type and accept one connection each, so action nodes
        // chain from left to right.
        [NodeEditorFramework.ValueConnectionKnob("Value", NodeEditorFramework.Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left)]
        public ValueConnectionKnob InputKnob;
        [NodeEditorFramework.ValueConnectionKnob("Value", NodeEditorFramework.Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;

        public override string GetID => _id;
        public override string Title => "Activate Quest";
        public override string Tooltip => "Стартует квест с указаным ID и стадией, если указана";

        public override string HelpUrl =>
            "https://docs.example/wiki/pages/444825628/Activate+Quest";

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(GUIContent.none);
            OutputKnob.SetPosition();
            RTEditorGUI.Label(GUIContent.none);
            InputKnob.SetPosition();
            GUILayout.EndHorizontal();

            // GUI.changed is read after the knobs are placed and before DrawQuestData runs, so
            // field edits drawn below come after this check in the same call.
            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }
            DrawQuestData();

            GUILayout.EndVertical();
        }

        public override void Refresh()
        {
            base.Refresh();

            // The null checks keep existing states across repeated Refresh calls; only the first
            // call creates them and sets RefreshStages as the stage state's OnUpdate.
            if (_activateQuestSearchState == null)
                _activateQuestSearchState = new PopupSearchState<QuestIDs>();
            if (_selectedStageSearchState == null)
                _selectedStageSearchState = new PopupSearchState<QuestStages>() {OnUpdate = RefreshStages};

            _activateQuestSearchState.UpdateState();
            _selectedStageSearchState.UpdateState();
        }

        protected override void CreateQuestData()
        {
            QuestData = new ActivateQuestData() {Comment = "New Activate Quest"};
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.white;
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // When base.OnCreate leaves QuestData null, Refresh is skipped; DrawQuestData also
            // returns early in that case.
            if (QuestData == null)
                return;
            Refresh();
        }

        // Keeps only QuestStages members whose name contains the name of the selected QuestIDs
        // value. For example, with QuestToActivate named Intro, a stage named Intro_Start stays
        // and one named Outro_End is dropped. The test is a plain substring match.
        private void RefreshStages()
        {
            _selectedStageSearchState.DisplayedOptions =
                ((QuestStages[]) Enum.GetValues(typeof(QuestStages)))
                .Where(x => (x.ToString()
                    .Contains(QuestData.QuestToActivate.ToString()))).ToList();
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();

            if (QuestData == null)
                return;
            // Only the quest state is checked here, since Refresh creates both states together.
            if (_activateQuestSearchState == null)
            {
                Refresh();
            }

            QuestData.QuestToActivate =
                CustomControls.PopupSearch<QuestIDs>("Activate Quest", QuestData.QuestToActivate,
                    _activateQuestSearchState);

            // A new quest choice re-runs the stage state's update, so the stage options follow the
            // new quest.
            if (_activateQuestSearchState.IsSelectedItemChanged)
            {
                _selectedStageSearchState.UpdateState();
            }

            QuestData.SelectStage = RTEditorGUI.Toggle(QuestData.SelectStage, "Quest Stage");

            // The stage popup appears only while SelectStage is on; the stored QuestStage is kept
            // but hidden when it is off.
            if (QuestData.SelectStage)
            {
                QuestData.QuestStage =
                    CustomControls.PopupSearch<QuestStages>("Select stage:", QuestData.QuestStage,
                        _selectedStageSearchState);
            }
        }

        public override Vector2 DefaultSize => new Vector2(500, 400);
        public override bool AutoLayout => true;

        // Links this editor node to the runtime action type that carries out its data.
        public Type GetActionType()
        {
            return typeof(ActivateQuestAction);
        }
    }
}
