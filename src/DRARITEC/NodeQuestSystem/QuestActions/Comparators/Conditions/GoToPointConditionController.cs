/*
 * Waits for a chosen character to stand within a per-axis distance of a target point, then fulfils
 * the condition. Init first resolves the character id and the target position in PrepareData. It
 * then checks whether the character already stands there, and completes at once if so. Otherwise,
 * while subscribed, each EntityDestinationReached event is tested against the same target with
 * CheckDelta and against the chosen character. The target is either a fixed world position or an
 * anchor on a waypoint entity found on the current location.
 */
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class GoToPointConditionController : ConditionController<GoToPointCondition>
    {
        /// <summary>
        /// Character id used when UseCharacterGuid is off. It holds either the current player
        /// character or the configured Character.
        /// </summary>
        private EntityIDs _selectedChar;
        /// <summary>
        /// Target point. It keeps its default zero vector if the waypoint cannot be found.
        /// </summary>
        private Vector3 _worldPosition;

        public GoToPointConditionController()
        {
        }

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        [Dependency]
        public ILocationController LocationController { get; set; }

        [Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }

        public override Condition BaseCondition => ConditionData;

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as GoToPointCondition;
            PrepareData();
            // This check runs inside Init, before any subscription, so a character already at the
            // point completes the condition immediately.
            if (CheckInitialCharPosition())
            {
                CompleteCondition();
            }
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            EntitiesController.EntityDestinationReached -= EntitiesControllerOnEntityDestinationReached;
        }

        public override void Subscribe()
        {
            base.Subscribe();
            EntitiesController.EntityDestinationReached += EntitiesControllerOnEntityDestinationReached;
        }

        /// <summary>
        /// Each axis is compared separately against Delta, so the accepted region is a cube, not a
        /// sphere. Example: with Delta 1, a difference of (0.8, 0, 0.9) passes although its length
        /// is about 1.2.
        /// </summary>
        private bool CheckDelta(Vector3 worldPos, Vector3 checkingPos)
        {
            var delta = worldPos - checkingPos;
            Debug.Log("[GoToPointConditionController]: CheckDelta " + delta);
            if (Mathf.Abs(delta.x) <= ConditionData.Delta && Mathf.Abs(delta.y) <= ConditionData.Delta &&
                Mathf.Abs(delta.z) <= ConditionData.Delta)
            {
                return true;
            }

            return false;
        }

        private void EntitiesControllerOnEntityDestinationReached(EntityFullModel entityFullModel, Vector3 vector3)
        {
            if (IsPaused)
                return;

            var deltaCheck = CheckDelta(_worldPosition, vector3);
            // The reported destination is compared with the target, not the entity's transform.
            // The entity is matched by CharacterGuid when UseCharacterGuid is set, otherwise by
            // the resolved id.
            var entityCheck = ConditionData.UseCharacterGuid ? entityFullModel.EntitiyGuid == ConditionData.CharacterGuid : entityFullModel.DataModel.EntityId == _selectedChar;
            if (entityCheck && deltaCheck)
            {
                CompleteCondition();
            }
        }

        private void CompleteCondition()
        {
            Unsubscribe();
            IsConditionFullfilled = true;
            OnConditionFullfilled();
        }

        private void PrepareData()
        {
            if (ConditionData.UsePlayerCurrentCharacter)
            {
                // The current character id is read once here, so switching characters afterwards
                // does not change which character is awaited.
                _selectedChar = CurrentCharacterController.CurrentCharacterId;
            }
            else
            {
                _selectedChar = ConditionData.Character;
            }

            if (!ConditionData.UseWorldPosition)
            {
                // The waypoint entity must be on the location and implement IWaypoinyController.
                // Otherwise an error is logged and the target keeps its default.
                var wayPointController = LocationController.EntitiesOnLocation
                    .FirstOrDefault(x => x.EntityId == ConditionData.Waypoint) as IWaypoinyController;
                if (wayPointController == null)
                {
                    Debug.LogError("Can't find waypoint on location! ");
                    return;
                }

                var wayPointDataModel = EntitySystemTools.GetDataModelById(ConditionData.Waypoint);
                var wayPointAnchorList = wayPointDataModel.Components.OfType<WaypointAnchorComponent>().ToList();
                // WaypointNumber indexes the waypoint's anchor components in the order they appear
                // on its data model.
                var wayPointAnchor = wayPointAnchorList[ConditionData.WaypointNumber];
                _worldPosition = wayPointController.GetWorldPoint(wayPointAnchor);
            }
            else
            {
                _worldPosition = ConditionData.WorldPosition;
            }
        }

        private bool CheckInitialCharPosition()
        {
            // Uses the entity's current transform position. A missing character logs an error and
            // counts as not yet at the point.
            var entity = ConditionData.UseCharacterGuid ? EntitiesController.GetEntityOnLocation(ConditionData.CharacterGuid) : EntitiesController.GetEntityOnLocation(_selectedChar);
            if (entity == null)
            {
                Debug.LogError("[GoToPointConditionController] char is null");
                return false;
            }

            Vector3 charWorldPos = entity.transform.position;
            if (CheckDelta(_worldPosition, charWorldPos))
            {
                return true;
            }

            return false;
        }
    }
}
