/*
 * Draws the editor inspector for a wait-for-scene condition. A searchable popup picks the scene
 * ID, and a toggle sets whether the scene ID is checked when the condition initializes. The popup
 * state is created by the field initializer and again by Refresh if it is null. DrawCondition
 * calls Refresh before drawing whenever the state is missing.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.ScenesSystem;
using DRARITEC.Unity;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class WaitForSceneConditionView : ConditionView<WaitForSceneCondition>
    {
        /// <summary>
        /// Set at construction; Refresh still checks it for null before calling UpdateState on it.
        /// </summary>
        private PopupSearchState<SceneId> _sceneIdSearchState = new PopupSearchState<SceneId>(false);

        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as WaitForSceneCondition;
        }

        public override string ConditionName
        {
            get { return "Wait For Scene"; }
        }
        public override string HelpUrl
        {
            get
            {
                return
                    "https://docs.example/wiki/pages/606208054/Wait+For+Scene+Change";
            }
        }
        public override string ConditionTooltip
        {
            get { return "Ожидает загрузки указаной сцены"; }
        }

        public override void Refresh()
        {
            base.Refresh();

            if (_sceneIdSearchState == null)
            {
                _sceneIdSearchState = new PopupSearchState<SceneId>(false);
            }

            _sceneIdSearchState.UpdateState();
        }

        public override void DrawCondition()
        {
            if (_sceneIdSearchState == null)
            {
                Refresh();
            }

            base.DrawCondition();

            // The popup result is written back to SceneId on every draw.
            Condition.SceneId = CustomControls.PopupSearch("Scene ID: ", Condition.SceneId, _sceneIdSearchState);

            // CheckSceneOnInit holds the setting for checking the scene ID when this condition
            // initializes.
            Condition.CheckSceneOnInit = NodeEditorFramework.Utilities.RTEditorGUI.Toggle(Condition.CheckSceneOnInit,
                new GUIContent("Check Scene ID on init", "Проверит ID сцены при инициализации этого условия "));

        }
    }
}
