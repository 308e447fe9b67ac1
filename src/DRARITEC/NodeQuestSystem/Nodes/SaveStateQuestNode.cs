/*
 * Defines the editor node that moves a quest to a user-chosen save stage; GetActionType maps it to
 * SaveStateAction. Unlike the fixed start and finish stages, the stage here is picked from a
 * searchable popup whose options come from the canvas's SaveStages list. Refresh builds that popup
 * state, and DrawQuestData calls Refresh lazily the first time it finds none. The quest ID is
 * still copied from the canvas on each draw. The chosen stage is looked up in the canvas's quest
 * models so its comment can be edited in place. Input and output knobs let the graph continue
 * after this node.
 */
using System;
using System.Linq;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    [Serializable]
    [Node(false, "Quest/States/SaveState", new[] 
    {
        typeof(QuestSystemCanvasType)
    })]
    public class SaveStateQuestNode : QuestNode<QuestStateData>, IGetActionType
    {
        // Popup state for the stage picker; created in Refresh and filled with the canvas's
        // SaveStages.
        private PopupSearchState<QuestStages> _questStageSearchState;
        // Cached stage model, taken from the canvas's quest models, whose comment this node edits;
        // it is looked up again only when the popup selection changes or nothing is cached yet.
        private QuestStageModel _questStage;

        [ValueConnectionKnob("Value", Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left, 0)]
        public ValueConnectionKnob inputKnob;
        
        [ValueConnectionKnob("Value", Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right, 0)]
        public ValueConnectionKnob outputKnob;

        private string _id = "SaveQuestNode";

        #region Base constructor
        public override string GetID 
        { 
            get 
            { 
                return _id; 
            } 
        }

        public override string Title => "Save Quest Stage";
        public override string Tooltip => "Изменит стадию квеста с указаным ID и сохранит все игровое состояние";
        public override string HelpUrl => "https://wiki.example/pages/444399689/Save+Quest+Stage";
        public override Vector2 DefaultSize => new Vector2(500, 200);
        public override bool AutoLayout => true;

        #endregion

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            inputKnob.SetPosition();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            outputKnob.SetPosition();
            GUILayout.EndHorizontal();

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
            // The state is created once and kept, so the popup's search state survives later
            // refreshes and only its option list is replaced.
            if (_questStageSearchState == null)
            {
                _questStageSearchState = new PopupSearchState<QuestStages>(false);
            }

            // Re-read on every refresh, so stages added to the canvas appear in the popup.
            _questStageSearchState.DisplayedOptions = QuestCanvas.SaveStages;
            _questStageSearchState.UpdateState();
        }

        protected override void DrawQuestData()
        {
            // Covers a draw that happens before any Refresh, since the stage popup below needs
            // this state.
            if (_questStageSearchState == null)
            {
                Refresh();
            }

            base.DrawQuestData();
            RTEditorGUI.Separator();
            // The separator is drawn before this check, so a node without data still shows it.
            if (QuestData == null)
            {
                return;
            }

            if (NodeEditor.curNodeCanvas is QuestSystemCanvasType)
            {
                var canvas = NodeEditor.curNodeCanvas as QuestSystemCanvasType;
                // As in the start and finish nodes, the quest ID always comes from the canvas on
                // each draw.
                QuestData.QuestId = canvas.QuestId;
                RTEditorGUI.Label(new GUIContent($"Quest ID: {QuestData.QuestId}"), GUILayout.Width(400));
                
                // With no save stages there is nothing to choose from, so a notice naming the
                // quest ID is shown instead and the stored stage is left unchanged.
                if (QuestCanvas.SaveStages != null && QuestCanvas.SaveStages.Count > 0)
                {
                    QuestData.QuestStage =
                        CustomControls.PopupSearch("Quest Stage: ", QuestData.QuestStage, _questStageSearchState);

                    // For example, picking another stage sets IsSelectedItemChanged. The code then
                    // finds the quest model with this QuestId and, within it, the stage model
                    // whose QuestStage matches. If no quest matches, the previously cached stage
                    // is kept.
                    if (_questStageSearchState.IsSelectedItemChanged || _questStage == null)
                    {
                        var quest = canvas.QuestModelKeeper.QuestModels
                            .FirstOrDefault(x => x.QuestId == QuestData.QuestId);

                        if (quest != null)
                        {
                            _questStage = quest.QuestStages
                                .FirstOrDefault(x => x.QuestStage == QuestData.QuestStage);
                        }
                    }

                    // The edit writes straight into the stage model held by the canvas's
                    // QuestModelKeeper, so the comment is stored with the stage, not with this
                    // node.
                    if (_questStage != null)
                    {
                        _questStage.Comment =
                            RTEditorGUI.TextField(new GUIContent("Stage comment: "), _questStage.Comment);
                    }
                }
                else
                {
                    RTEditorGUI.Label(new GUIContent("Can't find stages for " + QuestData.QuestId));
                }

                QuestData.SaveHere = RTEditorGUI.Toggle(QuestData.SaveHere, new GUIContent("Save here: "));
            }
        }

        protected override void CreateQuestData()
        {
            // The ID comes from the canvas on the first draw, and the stage comes from the popup.
            var newData = new QuestStateData
            {
                Comment = "New Start"
            };

            QuestData = newData;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.red;
        }

        public Type GetActionType()
        {
            return typeof(SaveStateAction);
        }
    }
}
