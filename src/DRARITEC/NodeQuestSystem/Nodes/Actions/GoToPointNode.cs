/*
 * Defines the quest-editor node that sets up a "go to point" action. It creates default
 * GoToPointQuestData, draws input and output knobs, and reports GoToPointAction as its action
 * type. OnEnable and Refresh load entity ID lists from EntitySystemTools into three popup search
 * states: characters, waypoints, and the anchors of the waypoint chosen in QuestData. The anchor
 * list is cached from QuestData.Waypoint, so Refresh needs QuestData to exist first and must run
 * again when the waypoint changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.Unity;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [Node(false, "Quest/Actions/GoToPoint", typeof(QuestSystemCanvasType))]
    public class GoToPointNode : QuestNode<GoToPointQuestData>, IGetActionType
    {
        #region PopupSearch

        /// <summary>
        /// Popup state for choosing the character; its options combine regular and playable
        /// characters.
        /// </summary>
        private PopupSearchState<EntityIDs> _characterSearchState;
        
        private PopupSearchState<EntityIDs> _waypointSearchState;
        private PopupSearchState<string> _waypointAnchorSearchState;

        #endregion
        
        private GameObject _worldPositionProvider;
        
        /// <summary>
        /// Data model of the waypoint named in QuestData.Waypoint; null when that ID has no model.
        /// </summary>
        private EntityDataModel _waypointModel;
        private const string Id = "GoToPoint";
        
        /// <summary>
        /// Cached results of RefreshWaypoints; both start empty so building the anchor labels works
        /// before the first refresh.
        /// </summary>
        private List<EntityIDs> _waypoints = new List<EntityIDs>();
        private List<WaypointAnchorComponent> _waypointAnchors = new List<WaypointAnchorComponent>();

        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left, 0f)]
        public ValueConnectionKnob InputKnob;
        
        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right, 0f)]
        public ValueConnectionKnob OutputKnob;

        public override string GetID => Id;

        public override string Title => "Go To Point";

        public override string Tooltip =>
            "Приказывает игровому или обычному персонажу перейти в указаную точку";

        public override string HelpUrl =>
            "https://docs.example/wiki/pages/444661812/Go+to+Point";

        public override Vector2 MinSize => new Vector2(300, 150);

        public override bool AutoLayout => true;

        /// <summary>
        /// Reloads every waypoint ID, then the model for QuestData.Waypoint and its
        /// WaypointAnchorComponent list. If no model is found it returns before touching
        /// _waypointAnchors, so the previous anchor list stays in place.
        /// </summary>
        private void RefreshWaypoints()
        {
            _waypoints = EntitySystemTools.GetEntitiesIDsByType(EntityType.Waypoint);

            _waypointModel = EntitySystemTools.GetDataModelById(QuestData.Waypoint);

            if (_waypointModel == null)
                return;

            _waypointAnchors =
                _waypointModel.Components.OfType<WaypointAnchorComponent>().ToList();
        }
        
        protected override void OnEnable()
        {
            base.OnEnable();
            // RefreshWaypoints reads QuestData.Waypoint, so Refresh is skipped until quest data
            // exists.
            if (QuestData == null)
                return;
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            // Search states are created once and then reused; later calls only replace their
            // options.
            if (_characterSearchState == null)
                _characterSearchState = new PopupSearchState<EntityIDs>();
            
            if (_waypointAnchorSearchState == null)
                _waypointAnchorSearchState = new PopupSearchState<string>();

            if (_waypointSearchState == null)
                _waypointSearchState = new PopupSearchState<EntityIDs>();

            // Must come before the option assignments below, which read _waypoints and
            // _waypointAnchors.
            RefreshWaypoints();

            var chars = EntitySystemTools.GetEntitiesIDsByType(EntityType.Character);
            var players = EntitySystemTools.GetEntitiesIDsByType(EntityType.PlaybleCharacter);

            // Characters come first, then playable characters; with 3 and 2 IDs the popup lists 5
            // entries in that order.
            _characterSearchState.DisplayedOptions = chars.Concat(players).ToList();
            
            _waypointSearchState.DisplayedOptions = _waypoints;
            _waypointAnchorSearchState.DisplayedOptions = GetDisplaydOptionsForWaypointAnchor();

            _characterSearchState.UpdateState();
            _waypointAnchorSearchState.UpdateState();
            _waypointSearchState.UpdateState();
        }

        /// <summary>
        /// Builds one label per anchor from its index, " - " and its Position text. A null anchor
        /// logs an error and adds an empty string instead of being skipped, so label i always
        /// matches _waypointAnchors[i].
        /// </summary>
        private List<string> GetDisplaydOptionsForWaypointAnchor()
        {
            var result = new List<string>();
            
            for (int i = 0; i < _waypointAnchors.Count; i++)
            {
                var point = _waypointAnchors[i];
                
                if(point != null)
                    result.Add($"{i} - {point.Position}");
                else
                {
                    Debug.LogError("Waypoint anchor is null!");
                    result.Add(string.Empty);
                }
            }

            return result;
        }

        /// <summary>
        /// New data targets no character or waypoint and sits at the world origin;
        /// player-character, world-position and teleport modes start off.
        /// </summary>
        protected override void CreateQuestData()
        {
            var data = new GoToPointQuestData()
            {
                Comment = "New go to point",
                Character = EntityIDs.None,
                Waypoint = EntityIDs.None,
                UsePlayerCurrentCharacter = false,
                UseWorldPosition = false,
                WorldPosition = new Vector3(0, 0, 0),
                IsTeleport = false
            };

            QuestData = data;
        }

        protected override void SetNodeColor() => backgroundColor = Color.white;

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();

            // Each SetPosition aligns its knob with the empty label drawn just before it in this
            // row.
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            OutputKnob.SetPosition();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            InputKnob.SetPosition();
            GUILayout.EndHorizontal();

            // Tells the current canvas when any control drawn above changed during this GUI pass.
            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();

            GUILayout.EndVertical();
        }

        protected override void DrawQuestData()
        {
        }

        public Type GetActionType() => typeof(GoToPointAction);
    }
}
