/*
 * Serializable quest data for moving or teleporting a character. The character is chosen by entity
 * id, guid, GameObject name or the player's current character. The target is a waypoint id and
 * number or a world position, with options for rotation tweening, looking at a point afterwards
 * and a Delta value.
 */
using System;
using DRARITEC.EntitySystem;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Actions
{
    [Serializable]
    public class GoToPointQuestData : QuestData
    {
        public EntityIDs Character;

        public string CharacterGuid;

        public string CharacterGameobjectName;

        public bool UseCharacterGuid;

        public bool IsTeleport;

        public EntityIDs Waypoint;

        public int WaypointNumber;

        public bool UsePlayerCurrentCharacter;

        public bool UseWorldPosition;

        public bool AdaptRotationForNavmesh = true;

        public float RotationTweenDuration = 0.1f;

        public Vector3 WorldPosition;

        public bool LookAtTargetAfterArrival;

        public Vector3 LookTarget;

        public float Delta;
    }
}
