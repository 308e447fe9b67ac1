/*
 * Editor node that holds a list of condition containers, each with its own right-side output knob,
 * and lets the user add, reorder and delete them. The condition objects are ScriptableObjects
 * owned by the node: GetScriptableObjects lists them, CopyScriptableObjects remaps them, and they
 * are destroyed with the node or with their container. Three lists run in parallel by index:
 * QuestData.ConditionContainers, _containerViews and dynamicConnectionPorts. Each container's
 * ContainerCount must equal its index, because UpdateContainers uses it to pick that container's
 * knob. On each GUI pass NodeGUI calls DrawQuestData, which resyncs knobs and first/last flags
 * before drawing the views.
 */
using System;
using System.Linq;
using UnityEngine;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Comparators;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators;
using DRARITEC.Unity;
using UnityEngine.Events;

namespace DRARITEC.NodeQuestSystem.Nodes.Comparators
{
    [Serializable]
    [Node(false, "Quest/Comparators/Comparator", new Type[] { typeof(QuestSystemCanvasType) })]
    public class ComparatorNode : QuestNode<ComparatorData>, IGetActionType
    {
        // Returned by GetID.
        private readonly string _id = "Comparator2";
        // Built lazily from QuestData by InitContainerViews and kept in the same order as the
        // containers; null until the first DrawQuestData.
        private List<ConditionContainerView> _containerViews;
        // Popup state for choosing the quest stage, created in Refresh only once container views
        // exist.
        private PopupSearchState<QuestStages> _questStageSearchState;
        private int _stagedIdNum;

        [ValueConnectionKnob("Input", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        public ComparatorNode() { }

        public override string GetID
        {
            get
            {
                return _id;
            }
        }

        public override bool AllowRecursion
        {
            get
            {
                return true;
            }
        }

        public override string Title => "Comparator";

        public override string HelpUrl => "https://wiki.example/pages/444399726/Comparator";
        public override string Tooltip => "Нода ожидания удовлетворения условиям. Контейнеры связаны при помощи ИЛИ, условия внутри контейнера при помощи И";
        public override Vector2 MinSize => new Vector2(350, 140);
        public override bool AutoLayout => true;

        public override ScriptableObject[] GetScriptableObjects()
        {
            return GetScriptableObjectsFromQuestData();
        }

        public override bool ForceRefreshScriptableObjects => true;


        // Refresh returns before touching the stage popup while no container views exist, so on
        // the first NodeGUI the state stays null. After DrawQuestData builds the views, the next
        // NodeGUI calls Refresh again and creates it. Each call reloads the popup options from
        // QuestCanvas.SaveStages and then refreshes every view.
        public override void Refresh()
        {
            base.Refresh();

            if(_containerViews == null)
                return;

            if (_questStageSearchState == null)
            {
                _questStageSearchState = new PopupSearchState<QuestStages>(false);
            }

            _questStageSearchState.DisplayedOptions = QuestCanvas.SaveStages;
            _questStageSearchState.UpdateState();

            _containerViews.ForEach(x => { x.Refresh(); });
        }

        // Forwards enabling to each existing container view; nothing happens before the views are
        // built.
        protected override void OnEnable()
        {
            if (_containerViews == null)
                return;

            for (int i = 0; i < _containerViews.Count; i++)
            {
                _containerViews[i].OnEnable();
            }
        }

        // Replaces every condition in every container with the object returned by replaceSO. The
        // result is cast to Condition, so returning any other ScriptableObject type throws
        // InvalidCastException.
        protected internal override void CopyScriptableObjects(Func<ScriptableObject, ScriptableObject> replaceSO)
        {
            foreach (var container in QuestData.ConditionContainers)
            {
                container.Conditions = container.Conditions.Select(x => (Condition)replaceSO(x)).ToList();
            }
        }

        // Searches containers in list order and returns the first condition whose ConditionGuid
        // matches, or null when none does.
        private Condition GetConditionByGuid(string guid)
        {
            foreach (var container in QuestData.ConditionContainers)
            {
                var condition = container.Conditions.FirstOrDefault(x => x.ConditionGuid == guid);
                if (condition != null)
                {
                    return condition;
                }
            }
            return null;
        }


        // After the base deletion, destroys every condition asset the node owns, with asset
        // destruction allowed.
        protected internal override void OnDelete()
        {
            base.OnDelete();
            var scriptableObjects = GetScriptableObjects();
            foreach (var scriptableObject in scriptableObjects)
            {
                UnityEngine.Object.DestroyImmediate(scriptableObject, true);
            }
        }

        // True when some non-null container has a condition implementing IStorableCondition whose
        // IsStorable is set. No containers, or only null ones, give false.
        public bool HasStorableCondition
        {
            get
            {
                return QuestData.ConditionContainers.Any(x => x != null && x.Conditions != null && x.Conditions.OfType<IStorableCondition>().Any(c => c.IsStorable));
            }
        }

        // Flattens all containers' conditions into one array. Missing data gives an empty array, a
        // container with null Conditions is skipped, and a null condition is logged and left out.
        private ScriptableObject[] GetScriptableObjectsFromQuestData()
        {
            if (QuestData == null || QuestData.ConditionContainers == null)
                return new ScriptableObject[0];
            List<ScriptableObject> scriptableObjects = new List<ScriptableObject>();
            foreach (var container in QuestData.ConditionContainers)
            {
                if (container.Conditions == null)
                    continue;
                foreach (var condition in container.Conditions)
                {
                    if (condition == null)
                    {
                        Debug.LogError($"[GetScriptableObjectsFromQuestData] condition is null");
                        continue;
                    }
                    scriptableObjects.Add(condition);
                }
            }
            return scriptableObjects.ToArray();
        }

        public Type GetActionType()
        {
            return typeof(ComparatorAction);
        }

        // Draws the input, the comment box, then the containers. The quest ID and stage selector
        // appear only when a condition is storable and the canvas is a quest canvas.
        // HasStorableData is recomputed on every pass, so it follows condition edits without a
        // separate event.
        public override void NodeGUI()
        {
            if (QuestData == null)
                return;

            if (_questStageSearchState == null)
            {
                Refresh();
            }

            GUILayout.BeginVertical();
            RTEditorGUI.Label(new GUIContent("Input"));
            InputKnob.SetPosition();
            RTEditorGUI.Label(new GUIContent("Comment:"));
            QuestData.Comment = RTEditorGUI.TextArea(QuestData.Comment, GUILayout.MinHeight(30));
            RTEditorGUI.Separator();

            QuestData.HasStorableData = HasStorableCondition;

            if (QuestData.HasStorableData && NodeEditor.curNodeCanvas is QuestSystemCanvasType canvas)
            {
                // While storable conditions exist, copies the canvas quest ID into the data on
                // each pass.
                QuestData.QuestId = canvas.QuestId;
                RTEditorGUI.Label(new GUIContent("Quest ID: " + QuestData.QuestId));

                // Still null on the first pass, as described at Refresh, so the stage selector
                // appears from the second pass on.
                if(_questStageSearchState != null)
                {
                    QuestData.QuestStage = CustomControls.PopupSearch("Quest Stage: ", QuestData.QuestStage, _questStageSearchState);
                }

                RTEditorGUI.Separator();
            }
            DrawQuestData();
            GUILayout.EndVertical();
        }

        // A new node starts with an empty, non-null container list.
        protected override void CreateQuestData()
        {
            ComparatorData comparatorData = new ComparatorData()
            {
                ConditionContainers = new List<ConditionContainer>()
            };

            QuestData = comparatorData;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.cyan;
        }

        // Builds the views only once; containers added later get their views through
        // CreateContainerView. With a null container list it leaves an empty view list, so the
        // node still draws.
        private void InitContainerViews()
        {
            if (_containerViews == null)
            {
                _containerViews = new List<ConditionContainerView>();

                if (QuestData.ConditionContainers == null)
                    return;

                foreach (var container in QuestData.ConditionContainers)
                {
                    CreateContainerView(container);
                }
            }
        }

        // Rebinds each container's OutputKnob to the port at its ContainerCount, then sets the
        // flags: index 0 is marked first, index Count-1 is marked last, and the others neither.
        // With three containers, indices 0, 1 and 2 get first, neither and last. With a single
        // container, index 0 takes the first branch, so it is marked first and not last.
        private void UpdateContainers()
        {
            if (QuestData.ConditionContainers == null)
                return;
            foreach (var container in QuestData.ConditionContainers)
            {
                if (dynamicConnectionPorts != null)
                {
                    container.OutputKnob = dynamicConnectionPorts[container.ContainerCount];
                }
                if (container.ContainerCount == 0)
                {
                    container.IsFirst = true;
                    container.IsLast = false;
                    continue;
                }
                if (container.ContainerCount == QuestData.ConditionContainers.Count - 1)
                {
                    container.IsFirst = false;
                    container.IsLast = true;
                    continue;
                }

                container.IsFirst = false;
                container.IsLast = false;
            }
        }

        // Finds the container by ContainerGuid and moves the same index in the data, view and port
        // lists, so the three stay aligned, then renumbers.
        private void OnContainerViewMoveUp(ConditionContainerView view)
        {
            if (QuestData.ConditionContainers == null || _containerViews == null)
                return;
            var index = QuestData.ConditionContainers.FindIndex(x => x.ContainerGuid == view.ConditionContainer.ContainerGuid);
            QuestData.ConditionContainers.Move(index, MoveDirection.Up);
            _containerViews.Move(index, MoveDirection.Up);
            if (dynamicConnectionPorts != null)
            {
                dynamicConnectionPorts.Move(index, MoveDirection.Up);
            }
            UpdateDataInContainers();
        }

        // Mirror of the move-up handler, shifting the same index down in all three lists.
        private void OnContainerViewMoveDown(ConditionContainerView view)
        {
            if (QuestData.ConditionContainers == null || _containerViews == null)
                return;
            var index = QuestData.ConditionContainers.FindIndex(x => x.ContainerGuid == view.ConditionContainer.ContainerGuid);
            QuestData.ConditionContainers.Move(index, MoveDirection.Down);
            _containerViews.Move(index, MoveDirection.Down);
            if (dynamicConnectionPorts != null)
            {
                dynamicConnectionPorts.Move(index, MoveDirection.Down);
            }
            UpdateDataInContainers();
        }

        // Resets ContainerCount to each container's position and repaints. For example, after the
        // container at index 2 moves up, the two swapped containers again carry 1 and 2 by
        // position.
        private void UpdateDataInContainers()
        {
            for (int i = 0; i < QuestData.ConditionContainers.Count; i++)
            {
                var container = QuestData.ConditionContainers[i];
                container.ContainerCount = i;
            }
            NodeEditor.RepaintClients();
        }


        // Wires the view's delete and move events to this node; OnContainerViewDelete removes
        // these handlers again.
        private void CreateContainerView(ConditionContainer container)
        {
            var containerView = new ConditionContainerView(container);
            containerView.DeleteView += OnContainerViewDelete;
            containerView.MoveViewDown += OnContainerViewMoveDown;
            containerView.MoveViewUp += OnContainerViewMoveUp;
            _containerViews.Add(containerView);
        }

        // Ignores views that are not tracked. Port removal uses the container's ContainerCount
        // from before renumbering, which still matches its port's position. With containers 0, 1
        // and 2, deleting 1 removes port 1, destroys its condition assets and renumbers the rest
        // to 0 and 1.
        private void OnContainerViewDelete(ConditionContainerView view)
        {
            if (_containerViews == null || _containerViews.Count == 0)
            {
                return;
            }
            if (!_containerViews.Contains(view))
            {
                return;
            }
            view.DeleteView -= OnContainerViewDelete;
            view.MoveViewDown -= OnContainerViewMoveDown;
            view.MoveViewUp -= OnContainerViewMoveUp;
            var data = view.ConditionContainer;
            QuestData.ConditionContainers.Remove(data);
            DeleteConnectionPort(dynamicConnectionPorts[data.ContainerCount]);
            if (data.Conditions != null && data.Conditions.Count > 0)
            {
                foreach (var condition in data.Conditions)
                {
                    UnityEngine.Object.DestroyImmediate(condition, true);
                }
            }
            _containerViews.Remove(view);
            UpdateDataInContainers();
        }

        protected override void DrawQuestData()
        {
            // UpdateContainers runs before the views are drawn, so each container already has its
            // knob and flags for this pass.
            UpdateContainers();
            InitContainerViews();

            GUILayout.BeginVertical();
            if (_containerViews != null && _containerViews.Count > 0)
            {
                for (int i = 0; i < _containerViews.Count; i++)
                {
                    _containerViews[i].DrawContainer();
                }
            }
            if (GUILayout.Button("Add container"))
            {
                if (QuestData.ConditionContainers == null)
                    QuestData.ConditionContainers = new List<ConditionContainer>();

                // The new container's index is the count before adding, so it equals its position;
                // with two containers, it gets 2.
                int id = QuestData.ConditionContainers.Count;

                // Each added container gets a new unnamed output knob on the right side.
                var availableConnection = CreateConnectionKnob(new ValueConnectionKnobAttribute(string.Empty, Direction.Out, "QuestData", NodeSide.Right)) as ValueConnectionKnob;

                var container = new ConditionContainer(id, availableConnection);
                QuestData.ConditionContainers.Add(container);
                CreateContainerView(container);
            }
            GUILayout.EndVertical();
        }

        // After the base copy, creates one new right-side output knob on this node for each
        // container of the source node and assigns it to that container's OutputKnob.
        public override void CopyParams(Node node)
        {
            base.CopyParams(node);
            var comparatorNode = (ComparatorNode)node;
            foreach (var conditionContainer in comparatorNode.QuestData.ConditionContainers)
            {
                conditionContainer.OutputKnob = CreateConnectionKnob(new ValueConnectionKnobAttribute(string.Empty, Direction.Out, "QuestData", NodeSide.Right)) as ValueConnectionKnob;
            }
        }
    }
}
