/*
 * Defines the editor node that lists actions on UI windows; GetActionType maps it to
 * WindowActQuestAction. Its data holds either a list of window-ID/action pairs or, when
 * IsAllWindows is set, a single action chosen for all windows. Each pair gets two searchable
 * popups, and their states sit in two lists kept index-aligned with WindowIdActionPairs. Refresh
 * sizes those lists to the pair count, AddWindowIdAction appends to all three lists, and the
 * remove button deletes the same index from all three. DrawQuestData runs Refresh lazily before
 * its first use of these lists.
 */
using System;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.UI;
using DRARITEC.NodeQuestSystem.QuestActions.UI;
using DRARITEC.UI;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;
using DRARITEC.Unity;

namespace DRARITEC.NodeQuestSystem.Nodes.UI
{
    /// <summary>
    /// Unlike the other quest nodes, this Node attribute names no canvas type.
    /// </summary>
    [Serializable]
    [Node(false, "Quest/UI/WindowActionsNode")]
    public class WindowActionsNode : QuestNode<WindowActionsData>, IGetActionType
    {
        /// <summary>
        /// Holds one popup state per pair, at the same index as its WindowIdActionPair.
        /// DrawWindowIdAndAction indexes these lists with the pair index, so they must stay as long
        /// as the pair list.
        /// </summary>
        private List<PopupSearchState<WindowAction>> _windowActionSearchStates;
        private List<PopupSearchState<WindowId>> _windowIdSearchStates;
        /// <summary>
        /// Popup state for the single action used when IsAllWindows is on; created here and
        /// recreated in Refresh if it is ever null.
        /// </summary>
        private PopupSearchState<WindowAction> _allWindowsActionSearchState = new PopupSearchState<WindowAction>(false);

        [ValueConnectionKnob("Value", Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left, 0)]
        public ValueConnectionKnob inputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right, 0)]
        public ValueConnectionKnob outputKnob;

        private string _id = "WindowActionsNode";

        #region Base constructor

        public override string GetID
        {
            get { return _id; }
        }

        public override string HelpUrl =>
            "https://wiki.example/pages/606273573/Window+Actions";

        public override string Title => "Window Actions";
        public override Vector2 MinSize => new Vector2(350, 100);
        public override bool AutoLayout => true;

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

        protected override void CreateQuestData()
        {
            var newData = new WindowActionsData
            {
                Comment = "New Window Action",
                WindowIdActionPairs = new List<WindowIdActionPair>(),
                IsAllWindows = false
            };

            QuestData = newData;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.magenta;
        }

        public override void Refresh()
        {
            base.Refresh();
            // An empty list is rebuilt as well, so lists made while the node had no pairs are
            // resized to the current pair count on the next Refresh. This step needs QuestData and
            // its pair list to exist.
            if (_windowActionSearchStates == null || _windowActionSearchStates.Count == 0)
            {
                _windowActionSearchStates = PopupSearchState<WindowAction>.CreateList(QuestData.WindowIdActionPairs.Count);
            }

            if (_windowIdSearchStates == null || _windowIdSearchStates.Count == 0)
            {
                _windowIdSearchStates = PopupSearchState<WindowId>.CreateList(QuestData.WindowIdActionPairs.Count);
            }

            if (_allWindowsActionSearchState == null)
            {
                _allWindowsActionSearchState = new PopupSearchState<WindowAction>(false);
            }

            // Every popup state is updated, including those of pairs currently hidden by
            // IsAllWindows.
            _windowIdSearchStates.ForEach(x => x.UpdateState());
            _windowActionSearchStates.ForEach(x => x.UpdateState());
            _allWindowsActionSearchState.UpdateState();

        }

        protected override void DrawQuestData()
        {
            // Only the window-ID list is checked here, but Refresh creates both pair lists when
            // they are missing.
            if (_windowIdSearchStates == null)
            {
                Refresh();
            }

            base.DrawQuestData();
            if (QuestData == null)
            {
                return;
            }

            RTEditorGUI.Separator();
            GUILayout.BeginVertical();
            QuestData.IsAllWindows =
                RTEditorGUI.Toggle(QuestData.IsAllWindows, new GUIContent("Is all windows?", "Этот флаг игнорирует действие Open"));
            // When IsAllWindows is on, the pairs stay in the data but are neither drawn nor
            // editable; switching the flag off brings them back.
            if (!QuestData.IsAllWindows)
            {
                if (QuestData.WindowIdActionPairs != null && QuestData.WindowIdActionPairs.Count > 0)
                {
                    for (int i = 0; i < QuestData.WindowIdActionPairs.Count; i++)
                    {
                        if (QuestData.WindowIdActionPairs.Contains(QuestData.WindowIdActionPairs[i]))
                        {
                            DrawWindowIdAndAction(i);
                        }
                    }
                }

                if (GUILayout.Button("Add window id"))
                {
                    AddWindowIdAction();
                }
            }
            else
            {
                // In all-windows mode, only this one action is edited, through its own popup
                // state.
                QuestData.AllWindowsAction = CustomControls.PopupSearch("Action: ",
                    QuestData.AllWindowsAction, _allWindowsActionSearchState);
            }

            GUILayout.EndVertical();
        }

        private void DrawWindowIdAndAction(int i)
        {
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            RTEditorGUI.Label(new GUIContent("Window ID & Action pair: " + i));
            // Each popup uses the state at index i, which relies on the popup lists being aligned
            // with the pair list.
            QuestData.WindowIdActionPairs[i].WindowId =
                CustomControls.PopupSearch("Window ID: ", QuestData.WindowIdActionPairs[i].WindowId,
                    _windowIdSearchStates[i]);
            QuestData.WindowIdActionPairs[i].WindowAction =
                CustomControls.PopupSearch("Action: ", QuestData.WindowIdActionPairs[i].WindowAction,
                    _windowActionSearchStates[i]);
            GUILayout.EndVertical();
            // Removing deletes index i from the pair list and from both popup lists together,
            // keeping all three aligned.
            if (GUILayout.Button("-"))
            {
                QuestData.WindowIdActionPairs.RemoveAt(i);
                _windowIdSearchStates.RemoveAt(i);
                _windowActionSearchStates.RemoveAt(i);
            }

            GUILayout.EndHorizontal();
        }

        private void AddWindowIdAction()
        {
            if (QuestData.WindowIdActionPairs == null)
            {
                QuestData.WindowIdActionPairs = new List<WindowIdActionPair>();
            }
            
            // A pair is added only when WindowId defines a member with value 0; otherwise the
            // button does nothing.
            if (Enum.IsDefined(typeof(WindowId), 0))
            {
                var newPair = new WindowIdActionPair(WindowId.None, WindowAction.None);
                QuestData.WindowIdActionPairs.Add(newPair);
                // Appending to both popup lists places their new states at the same end index as
                // the new pair.
                _windowActionSearchStates.Add(new PopupSearchState<WindowAction>(true));
                _windowIdSearchStates.Add(new PopupSearchState<WindowId>(true));
            }
        }

        public Type GetActionType()
        {
            return typeof(WindowActQuestAction);
        }
    }
}
