/*
 * Builds a popup menu of condition types once, in the constructor, and passes on the picked
 * entry's Type through the MenuItemSelect event. Each item carries its Type as user data and
 * routes to SelectMenuItem, which casts it back and raises the event.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityEngine;
using NodeEditorFramework.Utilities.OverlayGUI;

namespace DRARITEC.NodeQuestSystem.Extensions
{
	public class ConditionsContextMenu
    {
        public event Action<Type> MenuItemSelect;
        /// <summary>
        /// Built once and reused; callers get it through ConditionsMenu.
        /// </summary>
        private GenericMenu _conditionsMenu;

        public GenericMenu ConditionsMenu
        {
            get { return _conditionsMenu; }
        }

        public ConditionsContextMenu()
        {
            InitMenu();
        }

        private void InitMenu()
        {
            _conditionsMenu = new GenericMenu(true);
            // A condition type appears in this menu only if it has a line here; the label is
            // display text and need not match the class, e.g. "CollectingItemCondition" yields
            // CollectItemsCondition.
            _conditionsMenu.AddItem(new GUIContent("SimpleCondition"), true, SelectMenuItem, typeof(SimpleCondition));
			_conditionsMenu.AddItem(new GUIContent("GoToPointCondition"), true, SelectMenuItem, typeof(GoToPointCondition));
			_conditionsMenu.AddItem(new GUIContent("CollectingItemCondition"), true, SelectMenuItem, typeof(CollectItemsCondition));
			_conditionsMenu.AddItem(new GUIContent("EntityChangeStateCondition"), true, SelectMenuItem, typeof(EntityChangeStateCondition));
			_conditionsMenu.AddItem(new GUIContent("EntityInteractedCondition"), true, SelectMenuItem, typeof(EntityInteractedCondition));
			_conditionsMenu.AddItem(new GUIContent("EntityEnterTriggerCount"), true, SelectMenuItem, typeof(EntityEnterTriggerCountCondition));
			_conditionsMenu.AddItem(new GUIContent("TriggerStayCondition"), true, SelectMenuItem, typeof(TriggerStayCondition));
			_conditionsMenu.AddItem(new GUIContent("WaitForSceneCondition"), true, SelectMenuItem, typeof(WaitForSceneCondition));
			_conditionsMenu.AddItem(new GUIContent("KillEntityCondition"), true, SelectMenuItem, typeof(KillEntityCondition));
			_conditionsMenu.AddItem(new GUIContent("QuestChangeStageCondition"), true, SelectMenuItem, typeof(QuestChangeStageCondition));
			_conditionsMenu.AddItem(new GUIContent("EntityFinishStateCondition"), true, SelectMenuItem, typeof(EntityFinishStateCondition));
			_conditionsMenu.AddItem(new GUIContent("WindowActionCondition"), true, SelectMenuItem, typeof(WindowActionCondition));
		}

        private void SelectMenuItem(object userData)
        {
            // The cast relies on every AddItem call above passing a Type as user data.
            Type type = (Type)userData;
            // With no handler subscribed the selection is simply dropped.
            if (MenuItemSelect != null) MenuItemSelect(type);
        }
    }
}
