/*
 * Generic base for the editor view of a single condition. It holds the typed condition, draws a
 * header row with the name, tooltip, help button and delete button, and below that a comment box.
 * Subclasses set Condition in Init and draw their own fields after calling this DrawCondition.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    public class ConditionView<T> : BaseConditionView where T : Condition
    {
        //Модель
        public T Condition;
        /// <summary>
        /// Placeholder name and tooltip, shown unless a subclass overrides them.
        /// </summary>
        public override string ConditionName => "BaseName";
        public override string ConditionTooltip => "BaseTooltip";
        /// <summary>
        /// Empty by default, so the "?" button below does nothing until a subclass supplies a help
        /// address.
        /// </summary>
        public override string HelpUrl { get { return string.Empty; } }

        public override void DrawCondition()
        {
            GUILayout.BeginHorizontal(new GUILayoutOption[]{});
            GUILayout.BeginVertical(new GUILayoutOption[]{});
            RTEditorGUI.Label(new GUIContent(ConditionName, ConditionTooltip));
            GUILayout.EndVertical();
            if (GUILayout.Button("?"))
            {
                if (!string.IsNullOrEmpty(HelpUrl))
                    Application.OpenURL(HelpUrl);
            }
            if (GUILayout.Button("DEL"))
            {
               ButtonDelPress(); 
            }
            GUILayout.EndHorizontal();

            // The comment box is skipped while Condition is null, for example when a subclass's
            // cast in Init produced null.
            if (Condition != null)
            {
                GUILayout.BeginVertical(new GUILayoutOption[]{});
                RTEditorGUI.Label(new GUIContent("Comment:"), null);
                Condition.Comment = RTEditorGUI.TextArea(Condition.Comment, (GUIStyle)null, new GUILayoutOption[]{GUILayout.MinHeight(25)});
                GUILayout.EndVertical();
            }
        }

        public override void DeleteConditionObject()
        {
            // allowDestroyingAssets is true, so the condition is destroyed even when it is stored
            // as an asset.
            Object.DestroyImmediate(Condition, true);
        }

        public override void OnEnable()
        {
        }
        
        
    }
}
