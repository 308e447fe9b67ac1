/*
 * Generic base for quest nodes that carry a typed QuestData payload and expose it untyped through
 * BaseQuestData. On creation it calls the SetNodeColor hook, then calls the CreateQuestData hook
 * only if no payload exists yet. Subclasses override both hooks. DrawQuestData draws the shared
 * Comment field, which subclasses extend by calling the base first. CopyParams assigns a Clone of
 * the source node's payload instead of sharing its reference.
 */
using DRARITEC.NodeQuestSystem.Data;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    /// <summary>
    /// Базовый класс для всех нод.
    /// </summary>
    [Serializable]
    [Node(true, "Quest/QuestNode", new Type[] { })]
    public class QuestNode<T> : BaseQuestNode where T : QuestData
    {
        public const string ID = "QuestNode";
        protected GUIStyle DefaultStyle;
        #region Поля для нод
        /// <summary>
        /// Данные для выполнения QuestAction
        /// </summary>
        public T QuestData;
        #endregion
        #region Override
        public override Vector2 MinSize => new Vector2(200f, 80f);
        public override string Title => "Base Quest Node";
        public override string GetID => ID;
        // Always returns true, since nothing is computed here.
        public override bool Calculate()
        {
            return true;
        }
        // Lets code that only knows BaseQuestNode read the payload without knowing T.
        public override QuestData BaseQuestData => QuestData;

        protected override void OnCreate()
        {
            base.OnCreate();
            SetNodeColor();

            // Existing data is kept. Only a node without a payload gets defaults from
            // CreateQuestData.
            if (QuestData == null)
                CreateQuestData();
        }
        #endregion
        // Empty by default. A subclass that does not override it leaves QuestData null, and
        // DrawQuestData then draws nothing.
        protected virtual void CreateQuestData() { }
        protected virtual void DrawQuestData()
        {
            if (QuestData != null)
            {
                GUILayout.BeginVertical();
                RTEditorGUI.Label(new GUIContent("Comment:"));
                QuestData.Comment = RTEditorGUI.TextArea(QuestData.Comment, null, GUILayout.MinHeight(40f));
                GUILayout.EndVertical();
            }
        }
        protected virtual void SetNodeColor() { }
        // Returns the body of the knob's first connection, or null when the knob is unconnected.
        // Connections past index 0 are ignored.
        public Node GetConnectedNode(ValueConnectionKnob knob)
        {
            if (!knob.connected())
                return null;

            var connectionKnob = knob.connection(0);
            var connectedNode = connectionKnob.body;
            return connectedNode;
        }

        public override void CopyParams(Node node)
        {
            base.CopyParams(node);
            // The source is cast to this same QuestNode<T>. A node of another type throws
            // InvalidCastException, and a source with null QuestData throws
            // NullReferenceException.
            QuestData = (T)((QuestNode<T>)node).QuestData.Clone();
        }
    }
}
