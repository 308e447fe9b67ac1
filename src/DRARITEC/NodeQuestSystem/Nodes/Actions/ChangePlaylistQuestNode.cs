/*
 * Editor node that edits a change-playlist action and maps to ChangePlaylistQuestAction at run
 * time. It holds a scene ID and a playlist name. NodeGUI lays out the in and out knobs, notifies
 * the canvas of GUI changes, then draws the two fields through DrawQuestData. DrawQuestData writes
 * the fields straight into QuestData on each draw.
 */
using System;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [NodeEditorFramework.Node(false, NodeUrl, new Type[] { typeof(QuestSystemCanvasType) })]
    public class ChangePlaylistQuestNode : QuestNode<ChangePlaylistQuestData>, IGetActionType
    {
        #region STATIC

        private const string NodeUrl = "Quest/Actions/Change Playlist";
        private string _id = "ChangePlaylist";

        #endregion

        // Each knob takes a single connection of the "QuestData" type: input on the left, output
        // on the right.
        [NodeEditorFramework.ValueConnectionKnob("Value", NodeEditorFramework.Direction.In, "QuestData",
            ConnectionCount.Single, NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        [NodeEditorFramework.ValueConnectionKnob("Value", NodeEditorFramework.Direction.Out, "QuestData",
            ConnectionCount.Single, NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;

        public override string GetID => _id;
        public override string Title => "Change Playlist";
        public override string Tooltip => "Меняет плейлист на указанной локацииЫ";
        public override string HelpUrl => "";

        public Type GetActionType()
        {
            return typeof(ChangePlaylistQuestAction);
        }

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(GUIContent.none);
            OutputKnob.SetPosition();
            RTEditorGUI.Label(GUIContent.none);
            InputKnob.SetPosition();
            GUILayout.EndHorizontal();

            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }

            DrawQuestData();

            GUILayout.EndVertical();
        }

        protected override void CreateQuestData()
        {
            QuestData = new ChangePlaylistQuestData() {Comment = "New Activate Quest"};
        }

        protected override void SetNodeColor()
        {
            backgroundColor = new Color32(21, 250, 255, 255);
        }

        // Refresh runs only once QuestData exists; this node adds no popup state of its own, so
        // the base Refresh is what runs.
        protected override void OnCreate()
        {
            base.OnCreate();
            if (QuestData == null)
                return;
            Refresh();
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();

            // Without QuestData there is nothing to edit, so only the base part is drawn.
            if (QuestData == null)
                return;

            // EnumPopup returns a general Enum, so the result is cast back to ScenesSystem.SceneId
            // before it is stored.
            QuestData.SceneId = (ScenesSystem.SceneId) RTEditorGUI.EnumPopup(
                new GUIContent("Scene Id", "Сцена на которой нужно сменить музыку"),
                QuestData.SceneId);
            // The playlist name is free text; it is not checked against any list here.
            QuestData.PlaylistName = RTEditorGUI.TextField(
                new GUIContent("Playlist name", "Укажите название плейлиста"),
                QuestData.PlaylistName);
        }

        public override Vector2 DefaultSize => new Vector2(500, 400);
        public override bool AutoLayout => true;
    }
}
