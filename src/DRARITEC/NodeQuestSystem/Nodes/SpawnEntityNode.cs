/*
 * Editor node that configures spawning of one entity type through a spawner and reports
 * SpawnEntityAction as its action type. Two popup states drive the entity picker and the spawner
 * picker. Refresh creates them when missing, fills the spawner picker with every spawner-type
 * entity ID, and recounts the anchors of the chosen spawner. OnEnable calls Refresh so the popups
 * exist before drawing. DrawQuestData edits the payload and calls Refresh again whenever the
 * selected spawner changes, so the displayed anchor count follows the selection.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.QuestActions.EntitySystem;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using System;
using System.Linq;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    /// <summary>
    /// Нода - спавнит сущности.
    /// </summary>
    [Serializable]
    [Node(false, "Quest/EntitySystem/SpawnEntity", new Type[] { typeof(QuestSystemCanvasType) })]
    public class SpawnEntityNode : QuestNode<SpawnEntityQuestData>, IGetActionType
    {
        private string _id = "SpawnEntity";

        // Picker state for the entity to spawn. Refresh only updates it and assigns it no option
        // list.
        private PopupSearchState<EntityIDs> _entityToSpawnSearchState;
        private PopupSearchState<EntityIDs> _spawnerSearchState;

        // Number of TransformAnchorComponent entries on the chosen spawner's data model, shown as
        // a hint. For example, a model with 3 such components shows "Spawner anchors count: 3".
        private int _spawnerAnchors;
        #region Knobs
        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;
        #endregion
        #region Override
        public override string GetID => _id;
        public override string Title => "Spawn Entity";
        public override string Tooltip
        {
            get
            {
                return "Создает сущности. Можно укзать спавнер при помощи GUID или ID. " +
                    "В случае указания ID будет спавнить предметы в нужном количестве, пока не кончатся спавнеры или предметы";
            }
        }

        public override string HelpUrl
        {
            get
            {
                return "https://wiki.example/quest-nodes/Spawn+Entity";
            }
        }

        public override Vector2 MinSize => new Vector2(350f, 70f);

        public override bool AutoLayout => true;

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            // Делаем точки входа и выхода на ноде
            RTEditorGUI.Label(new GUIContent(string.Empty));
            // The empty labels lay out the row on which each knob is positioned.
            InputKnob.SetPosition();

            RTEditorGUI.Label(new GUIContent(string.Empty));
            OutputKnob.SetPosition();
            GUILayout.EndHorizontal();

            // Tells the canvas that this node changed whenever a control has raised GUI.changed.
            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();
            GUILayout.EndVertical();
        }

        /// <summary>
        /// Обнлвляет информацию о якорях выбранного спавнера.
        /// </summary>
        private void RefreshSpawners()
        {
            // Both early returns leave _spawnerAnchors unchanged, so a spawner with no data model
            // keeps showing the previous spawner's count.
            if (QuestData == null)
                return;
            // Данные об сущности-спавнере
            var model = EntitySystemTools.GetDataModelById(QuestData.SpawnerId);
            if (model == null)
                return;
            // Считаем сколько там якорей
            _spawnerAnchors = model.Components.Count(x => x is TransformAnchorComponent);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Builds the popup states as soon as the node is enabled, because DrawQuestData uses
            // them without a null check.
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            #region Check lists
            if (_entityToSpawnSearchState == null)
            {
                _entityToSpawnSearchState = new PopupSearchState<EntityIDs>(false);
            }
            if (_spawnerSearchState == null)
            {
                _spawnerSearchState = new PopupSearchState<EntityIDs>(false);
            }
            #endregion
            // The option list is reloaded on every Refresh, so it reflects the spawner-type
            // entities known at that moment.
            _spawnerSearchState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Spawner);
            _entityToSpawnSearchState.UpdateState();
            _spawnerSearchState.UpdateState();

            // Runs last, so it counts anchors for the SpawnerId current at this call.
            RefreshSpawners();
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();
            RTEditorGUI.Separator();

            QuestData.IsCaching = RTEditorGUI.Toggle(QuestData.IsCaching, new GUIContent("Is caching", "Вкл/выкл операции кэширования"));
            RTEditorGUI.Separator();

            QuestData.EntityToSpawn = CustomControls.PopupSearch("Entity to spawn:", QuestData.EntityToSpawn, _entityToSpawnSearchState);

            QuestData.UseGuid = RTEditorGUI.Toggle(QuestData.UseGuid, "Use GUID");
            // Kept so that a spawner change made by either branch below triggers Refresh and an
            // anchor recount.
            var prevSpawner = QuestData.SpawnerId;
            if (QuestData.UseGuid)
            {
                EntitySystemGUI.GuidField(ref QuestData.SpawnerId, ref QuestData.SpawnerGuid, ref QuestData.SpawnerGameObjectName, "Entity");
            }
            else
            {
                // With no spawner IDs to choose from, a label replaces the picker, and the spawner
                // ID, GUID and name are left as they were.
                if (_spawnerSearchState.DisplayedOptions.Count > 0)
                {
                    QuestData.SpawnerId = CustomControls.PopupSearch("Spawner", QuestData.SpawnerId, _spawnerSearchState);
                    // Picking by ID clears the GUID and name, so only one way of addressing the
                    // spawner is stored.
                    QuestData.SpawnerGuid = string.Empty;
                    QuestData.SpawnerGameObjectName = string.Empty;
                }
                else
                {
                    RTEditorGUI.Label(new GUIContent("No spawners!"));
                }
            }
            if (prevSpawner != QuestData.SpawnerId)
                Refresh();

            // The anchor hint is shown only once a spawner is set.
            if (QuestData.SpawnerId != EntityIDs.None)
                RTEditorGUI.Label(new GUIContent("Spawner anchors count: " + _spawnerAnchors,
                    "Сколько сущностей можно заспавнить на этом спавнере"), 
                    GUILayout.MinWidth(70f));

            // IntField accepts any integer, and no clamping is applied here.
            QuestData.Count = RTEditorGUI.IntField("Count: ", QuestData.Count);
            QuestData.DestroyPrevEntities = RTEditorGUI.Toggle(QuestData.DestroyPrevEntities,
                new GUIContent("Destroy prev entities", "Уничтожит предыдущие сущности на спавнере"));
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.white;
        }
        // Only Comment is set. Every other field keeps the SpawnEntityQuestData defaults.
        protected override void CreateQuestData()
        {
            QuestData = new SpawnEntityQuestData()
            {
                Comment = "New spawn entity"
            };
        }

        // Names the action class that executes this node's data.
        public Type GetActionType()
        {
            return typeof(SpawnEntityAction);
        }
        #endregion
    }

}
