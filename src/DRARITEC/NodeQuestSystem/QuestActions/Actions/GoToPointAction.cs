/*
 * Quest action that moves a chosen character on the current location to a target point. Execute
 * turns a polling coroutine into an observable that waits until the location checker reports the
 * location loaded, then waits two more end-of-frame ticks and calls OnAsyncOperationComplete. That
 * method finds the character and works out the target from a waypoint anchor or a fixed world
 * position. It then optionally starts a look-at, orders the run or teleport, and finishes. The
 * pause check runs both before the wait and after it, so a quest paused during loading stops
 * there.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class GoToPointAction : QuestAction<GoToPointQuestData, GoToPointNode>, IAsyncQuestAction
    {
        [Dependency]
        public ILocationController LocationController { get; set; }
        [Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }
        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker { get; set; }

        /// <summary>
        /// _selectedChar and _worldPosition are written only in OnAsyncOperationComplete and are
        /// overwritten on each run.
        /// </summary>
        private ICharController _selectedChar;
        private Vector3 _worldPosition;

        public override Node BaseNode
        {
            get { return Node; }
        }

        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as GoToPointNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();
            if (Quest.IsPaused)
            {
                return;
            }

            Observable.FromCoroutine(WaitForEntityInitilize)
                .DoOnCompleted(() =>
                {
                    if (Quest.IsPaused)
                    {
                        Debug.Log("[GoToPointAction] Quest action is paused" + QuestData);
                        return;
                    }
                    // Subscribe starts the frame timer. Without it no frames are counted, and
                    // OnAsyncOperationComplete never runs.
                    Observable.TimerFrame(2, FrameCountType.EndOfFrame)
                        .DoOnCompleted(OnAsyncOperationComplete)
                        .Subscribe();
                })
                .Subscribe();
        }

        private IEnumerator WaitForEntityInitilize()
        {
            // Polls once per end of frame. If the location is already loaded, the coroutine ends
            // at once and the completion callback still fires.
            while (!LocationLoadedChecker.IsLocationLoaded())
            {
                yield return new WaitForEndOfFrame();
            }
        }

        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            var outputNode = Node.GetConnectedNode(Node.OutputKnob);
            if (outputNode == null)
            {
                Debug.LogWarning("Can't get nex node in " + BaseNode.Title);
                return;
            }
            foreach (var action in actions)
            {
                if (action.BaseNode.NodeGuid == outputNode.NodeGuid)
                {
                    NexAction = action;
                    return;
                }
            }
        }

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        public void OnAsyncOperationComplete()
        {
            Debug.Log("GoToPoint Action");
            // Character choice has a fixed priority: a GUID match wins over the player's current
            // character, which wins over the entity id in the node data. Each lookup takes the
            // first matching entity and casts it, so an entity that is not an ICharController
            // gives null.
            if (QuestData.UseCharacterGuid)
            {
                _selectedChar = LocationController.EntitiesOnLocation.FirstOrDefault(
                    x => x.BaseModel.EntitiyGuid == QuestData.CharacterGuid) as ICharController;
            }
            else if (QuestData.UsePlayerCurrentCharacter)
            {
                var curCharId = CurrentCharacterController.CurrentCharacterId;
                _selectedChar = LocationController.EntitiesOnLocation.FirstOrDefault(
                    x => x.EntityId == curCharId) as ICharController;
            }
            else
            {
                _selectedChar = LocationController.EntitiesOnLocation
                    .FirstOrDefault(
                        x => x.EntityId == Node.QuestData.Character) as ICharController;
            }

            // If the character or the waypoint is missing, the method logs an error and nothing is
            // moved.
            if (_selectedChar == null)
            {
                Debug.LogError("Can\'t find character!");
                return;
            }

            if (!QuestData.UseWorldPosition)
            {
                var waypointController = LocationController.EntitiesOnLocation
                    .FirstOrDefault(x => x.EntityId == Node.QuestData.Waypoint) as IWaypoinyController;

                if (waypointController == null)
                {
                    Debug.LogError("Can't find waypoint on location! ");
                    return;
                }

                // The waypoint's anchor components are listed in component order, and
                // WaypointNumber indexes that list, so it must lie between 0 and count minus 1.
                // For example, WaypointNumber 1 with three anchors picks the second anchor, which
                // the waypoint controller converts to a world point.
                var waypoint = Node.QuestData.Waypoint.GetDataModelById();
                var waypointAnchors = waypoint.Components.OfType<WaypointAnchorComponent>().ToList();
                var anchorPoint = waypointAnchors[Node.QuestData.WaypointNumber];
                _worldPosition = waypointController.GetWorldPoint(anchorPoint);
            }
            else
            {
                _worldPosition = Node.QuestData.WorldPosition;
            }

            // The look-at is issued before the run order, using the node's look target, tween
            // duration and navmesh flag.
            if (QuestData.LookAtTargetAfterArrival)
            {
                _selectedChar.LookAtPoint(Node.QuestData.LookTarget, Node.QuestData.RotationTweenDuration,
                    Node.QuestData.AdaptRotationForNavmesh);
            }
            _selectedChar.RunToPoint(_worldPosition, QuestData.IsTeleport, QuestData.Delta);
            // FinishExecution follows as soon as RunToPoint returns; no arrival callback is
            // awaited here.
            FinishExecution();
        }
    }
}
