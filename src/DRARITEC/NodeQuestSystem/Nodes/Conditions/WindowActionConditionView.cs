/*
 * Draws the editor inspector for a window action condition: a searchable popup picks the window
 * ID, and an enum popup picks the expected WindowAction. Refresh creates the popup state on first
 * use. DrawCondition draws the base content first, then calls Refresh if the state is still
 * missing, before either popup is drawn.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.UI;
using DRARITEC.Unity;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class WindowActionConditionView : ConditionView<WindowActionCondition>
    {
        private PopupSearchState<WindowId> _windowdSearchState;

        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as WindowActionCondition;
        }

        public override string ConditionName
        {
            get { return "Window Action"; }
        }
        public override string HelpUrl
        {
            get
            {
                // This condition returns an empty help link.
                return string.Empty;
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            if (_windowdSearchState == null)
            {
                _windowdSearchState = new PopupSearchState<WindowId>(false);
            }

            _windowdSearchState.UpdateState();
        }

        public override void DrawCondition()
        {
            base.DrawCondition();

            if (_windowdSearchState == null)
            {
                Refresh();
            }

            Condition.WindowId = CustomControls.PopupSearch("Window ID:", Condition.WindowId, _windowdSearchState);
            // EnumPopup returns an Enum, so the result is cast back to WindowAction before it is
            // stored.
            Condition.WindowAction = (WindowAction)RTEditorGUI.EnumPopup(new GUIContent("Window Action", "Укажите ожидаемое действие"), Condition.WindowAction);
        }
    }
}
