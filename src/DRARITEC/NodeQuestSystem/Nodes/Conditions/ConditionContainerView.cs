/*
 * Editor view for one condition container in the node editor. DrawContainer first builds one view
 * per stored condition. It then lays out a header with the container ID, the output knob and
 * DEL/UP/DOWN buttons, followed by an editable comment, the condition views and an Add Condition
 * button. The header buttons do not delete or reorder the container here; they only raise events
 * for whoever owns the list of containers. Adding or removing a condition changes the model and
 * _conditionViews together, so the condition and its view are gained or lost as a pair.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Extensions;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;
namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    public class ConditionContainerView
    {
        //Модель
        public ConditionContainer ConditionContainer;
        //Контекстовое меню для добавления нового условия
        private ConditionsContextMenu _conditionsMenu;
        //Вьюхи дя условий содержащихся в контейнере
        private List<BaseConditionView> _conditionViews;
        /// <summary>
        /// Each event passes this view, so the owner can tell which container to delete or move.
        /// Each is raised only when a handler is attached.
        /// </summary>
        public event System.Action<ConditionContainerView> DeleteView;
        public event System.Action<ConditionContainerView> MoveViewUp;
        public event System.Action<ConditionContainerView> MoveViewDown;

        public ConditionContainerView(ConditionContainer conditionContainer)
        {
            this.ConditionContainer = conditionContainer;
        }

        //Подключены ли обработчики событий
        public bool IsEventsConnected
        {
            // True only when all three handlers are set. For example, with DeleteView and
            // MoveViewUp attached but MoveViewDown null, the result is false.
            get { return DeleteView != null && MoveViewDown != null && MoveViewUp != null; }
        }
        
        //Обновление модели для каждой вьюхи содержащейся внутри
        public void OnEnable()
        {
            for (int i = 0; i < _conditionViews.Count; i++)
            {
                _conditionViews[i].OnEnable();
            }
        }

        public void Refresh()
        {
            for (int i = 0; i < _conditionViews.Count; i++)
            {
                _conditionViews[i].Refresh();
            }
        }

        public void DrawContainer()
        {
            // Runs before any drawing so that the view list exists. Later calls do nothing because
            // the list is already non-null.
            InitConditionViews(); 
            
            GUILayout.BeginVertical(new GUILayoutOption[]{});
            GUILayout.BeginHorizontal(new GUILayoutOption[]{});
            
            // Without an output knob, both the ID label and the knob placement are skipped, and
            // the header row holds only the buttons.
            if (ConditionContainer.OutputKnob != null)
            {
                // The knob's SetPosition call comes right after this label, so the knob is
                // positioned from the last layout element drawn, which is this label.
                RTEditorGUI.Label(new GUIContent("Container ID: " + ConditionContainer.ContainerCount), null,
                    new GUILayoutOption[] {GUILayout.MinWidth(200)});
                (ConditionContainer.OutputKnob as ValueConnectionKnob).SetPosition();
            }
            // The handler runs in the middle of this layout pass. This view only reports the click
            // and leaves changes to the container list to the owner.
            if (GUILayout.Button("DEL"))
            {
                if (DeleteView != null) DeleteView(this);
            }
            if (GUILayout.Button("UP"))
            {
                if (MoveViewUp != null) MoveViewUp(this);
            }

            if (GUILayout.Button("DOWN"))
            {
                if (MoveViewDown != null) MoveViewDown(this);
            }
            GUILayout.EndHorizontal();

            RTEditorGUI.Space(7);

            
            GUILayout.BeginVertical(new GUILayoutOption[] { });
            RTEditorGUI.Label(new GUIContent("Comment:"), null, new GUILayoutOption[] { });
            // TextArea returns the edited text every frame, so assigning it back is what stores
            // the typing in the model.
            ConditionContainer.Comment = RTEditorGUI.TextArea(ConditionContainer.Comment, (GUIStyle)null,
                new GUILayoutOption[] {GUILayout.MinHeight(25)});
            GUILayout.EndVertical();
            // The condition views are drawn inside a boxed group between the comment and the Add
            // Condition button.
            GUILayout.BeginVertical("Box", new GUILayoutOption[]{});
            DrawConditions();
            GUILayout.EndVertical();
            
            if (GUILayout.Button("Add Condition"))
            {
                if (_conditionsMenu == null)
                {
                    _conditionsMenu = new ConditionsContextMenu();
                    _conditionsMenu.MenuItemSelect += ConditionsMenuOnItemSelect;
                }
                // This only shows the menu. The chosen type arrives later through MenuItemSelect
                // in ConditionsMenuOnItemSelect.
                _conditionsMenu.ConditionsMenu.ShowAsContext();
            }

            RTEditorGUI.Separator();
            // Closes the outer vertical group opened at the start of the method; each Begin call
            // above has a matching End in nested order.
            GUILayout.EndVertical();
        }

        //Нажали на элемент контекстового меню добавления новых условий
        private void ConditionsMenuOnItemSelect(System.Type type)
        {
            // Creates a ScriptableObject instance of the chosen type and initialises it. The view
            // is made before the condition is added to the model. _conditionViews already exists
            // at this point, because the menu is only reachable from DrawContainer after
            // InitConditionViews has run.
            Condition c = ScriptableObject.CreateInstance(type) as Condition;
            c.InitCondition();
            CreateConditionView(c);
            ConditionContainer.AddCondition(c);
        }

        private void DrawConditions()
        {
            // Skips drawing while InitConditionViews has not yet created the list.
            if (_conditionViews != null)
            {
                for (int i = 0; i < _conditionViews.Count; i++)
                {
                    if (i >= _conditionViews.Count)
                    {
                        return;
                    }
                    // Each view draws its own header and fields and is followed by a separator
                    // line.
                    _conditionViews[i].DrawCondition();
                    RTEditorGUI.Separator();
                }
            }
        }
        
        
        //Инициализация вьюх для условий
        private void InitConditionViews()
        {
            if (_conditionViews == null)
            {
                // The list is created before the null check on Conditions. A container with no
                // conditions therefore still gets an empty list and is not rebuilt on later
                // frames.
                _conditionViews = new List<BaseConditionView>();
                if (ConditionContainer.Conditions == null){return;}
                foreach (var condition in ConditionContainer.Conditions)
                {
                    // Null entries are logged and skipped, so the view list can be shorter than
                    // Conditions.
                    if (condition == null) { Debug.LogError("Condition is null!"); continue;}
                    CreateConditionView(condition);
                }
                
            }
        }

        private void CreateConditionView(Condition condition)
        {
            // Each condition names its own view type. Activator.CreateInstance needs that type to
            // have a public parameterless constructor.
            System.Type type = condition.GetViewType();
            BaseConditionView conditionView = System.Activator.CreateInstance(type) as BaseConditionView;
            // If the created object is not a BaseConditionView, no view is added and the condition
            // is not drawn.
            if (conditionView != null)
            {
                conditionView.Init(condition);
                // Subscribing here lets a view request its own removal; OnDeleteConditionView
                // undoes this subscription.
                conditionView.DeleteConditionView += OnDeleteConditionView;
                _conditionViews.Add(conditionView);
            }
        }

        private void OnDeleteConditionView(BaseConditionView baseConditionView)
        {
            if (_conditionViews == null) { return;}
            // The steps run in order: unsubscribe so the view raises nothing more, remove the
            // condition from the model, destroy the condition object through the view, then drop
            // the view from the list.
            baseConditionView.DeleteConditionView -= OnDeleteConditionView;
            ConditionContainer.RemoveCondition(baseConditionView.BaseCondition);
            baseConditionView.DeleteConditionObject();
            _conditionViews.Remove(baseConditionView);
        }
        
        

    }
}
