/*
 * Defines the editor node that describes a statistics event; GetActionType maps it to
 * SendStatisticsAction. Its SendStatisticsData holds a SendOnce flag and an ordered list of
 * strings. Every entry except the last is labelled as a key, and the last is labelled as the
 * value. DrawQuestData creates a three-entry list when none exists and lets the user grow it to
 * five entries or shrink it back to three. After every edit, it strips each entry down to ASCII
 * letters, digits and underscores.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Statistics;
using DRARITEC.NodeQuestSystem.QuestActions.Statistics;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    [Serializable]
    [Node(false, "Quest/Statistics/Send Statistics", new[] 
    {
        typeof(QuestSystemCanvasType)
    })]
    public class SendStatisticsNode : QuestNode<SendStatisticsData>, IGetActionType
    {
        // These bounds count the trailing value entry too, so three means two keys plus the value.
        private const int MinLevelsAmount = 3;
        private const int MaxLevelsAmount = 5;

        [ValueConnectionKnob("Value", Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left, 0)]
        public ValueConnectionKnob inputKnob;
        [ValueConnectionKnob("Value", Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right, 0)]
        public ValueConnectionKnob outputKnob;

        private string _id = "SendStatisticsNode";

        #region Base constructor
        public override string GetID
        {
            get { return _id; }
        }

        public override string Title => "Send Statistics";
        public override bool AutoLayout => true;

        public override string HelpUrl =>
            "https://wiki.example/pages/754942093/Statistics";

        public override string Tooltip => "Отправляет событие на Метрику с указанными ключами.";

        #endregion

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            outputKnob.SetPosition();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            inputKnob.SetPosition();
            GUILayout.EndHorizontal();

            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }

            DrawQuestData();
            GUILayout.EndVertical();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (QuestData == null)
            {
                return;
            }
        }

        protected override void DrawQuestData()
        {
            if (QuestData == null)
            {
                return;
            }

            base.DrawQuestData();
            RTEditorGUI.Separator();
            QuestData.SendOnce = RTEditorGUI.Toggle(QuestData.SendOnce, "Send Once");
            // The list is null only on data that never had one; the three empty entries match
            // MinLevelsAmount.
            if (QuestData.EventKeys == null)
            {
                QuestData.EventKeys = new List<string>
                {
                    string.Empty, string.Empty, string.Empty
                };
            }
            // The count is taken before the buttons below change the list, so an addition or
            // removal shows up on the next draw. The loop stops one short to leave the last slot
            // for the value.
            int count = QuestData.EventKeys.Count;
            for (int i = 0; i < count - 1; i++)
            {
                QuestData.EventKeys[i] =
                    RTEditorGUI.TextField(new GUIContent($"Key {i + 1}"), QuestData.EventKeys[i]);
                // Sanitizing on every draw keeps stored keys limited to the allowed characters.
                // For example, Level-1 done becomes Level1done.
                QuestData.EventKeys[i] = CheckAndFixStringInput(QuestData.EventKeys[i]);
            }

            QuestData.EventKeys[count - 1] = RTEditorGUI.TextField(new GUIContent("Value"),
                QuestData.EventKeys[count - 1]);
            QuestData.EventKeys[count - 1] = CheckAndFixStringInput(QuestData.EventKeys[count - 1]);
            // Because the count is taken before the buttons, both REMOVE and ADD appear at four
            // entries, only ADD at three, and only REMOVE at five.
            if (count > MinLevelsAmount)
            {
                if (GUILayout.Button("REMOVE"))
                {
                    // This always drops the last entry, which holds the value, so the key before
                    // it becomes the new value slot.
                    QuestData.EventKeys.RemoveAt(QuestData.EventKeys.Count - 1);
                }
            }

            if (count < MaxLevelsAmount)
            {
                if (GUILayout.Button("ADD"))
                {
                    QuestData.EventKeys.Add(string.Empty);
                }
            }
        }

        private string CheckAndFixStringInput(string stringInput)
        {
            var newString = Regex.Replace(stringInput, "[^a-zA-Z0-9_]", string.Empty);
            return newString;
        }

        protected override void CreateQuestData()
        {
            // New events are sent once by default.
            var newData = new SendStatisticsData
            {
                Comment = "New statistics event",
                SendOnce = true,
            };

            QuestData = newData;
        }

        protected override void SetNodeColor()
        {
            // Color32 is used so the green can be given as byte components.
            backgroundColor = new Color32(39, 255, 103, 255);
        }

        public Type GetActionType()
        {
            return typeof(SendStatisticsAction);
        }
    }
}
