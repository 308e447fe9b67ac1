/*
 * Editor-only node that keeps a free-text note on the canvas. It declares no connection knobs of
 * its own, draws a labelled text area bound to NoteStr, and tints itself light violet when
 * created.
 */
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    /// <summary>
    /// Нода для вывода простых заметок в визуальном скрипте.
    /// </summary>
    [Serializable]
    [Node(false, "Misc/Note", new Type[] {})]
    public class NoteNode : Node
    {
        // Holds the note text. Every NodeGUI pass overwrites it with the text area's result.
        public string NoteStr;

        private string id = "NoteNode";

        public override string GetID => id;

        public override string HelpUrl
        {
            get
            {
                return "https://wiki.example/quest-nodes/Note";
            }
        }
        public override string Title => "Note";
        public override bool AutoLayout => true;
        public override Vector2 MinSize => new Vector2(180f, 180f);
        public override void NodeGUI()
        {
            base.NodeGUI();

            GUILayout.BeginVertical();
            RTEditorGUI.Label(new GUIContent("Note:"));

            // TextArea returns the edited string, so assigning it back is what stores the user's
            // typing. The 170 minimum width and height fit inside the 180 MinSize.
            NoteStr = RTEditorGUI.TextArea(NoteStr, null, GUILayout.MinWidth(170f), GUILayout.MinHeight(170f));

            GUILayout.EndVertical();
        }

        public override string Tooltip
        {
            get
            {
                return "Для заметок";
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // Set after base.OnCreate, so it overrides any colour the base assigns. The colour is
            // opaque because alpha is 255.
            backgroundColor = new Color32(214, 154, 218, 255);
        }
    }
}
