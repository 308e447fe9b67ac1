/*
 * Describes one character to place: a location, a character id, and a local position and rotation.
 * All four are set through the constructor and stay as public fields.
 */
using DRARITEC.EntitySystem;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.ElreVex.Models
{
    public class InstancingModel
    {
        public SceneId Location;
        public EntityIDs Character;
        public Vector3 LocalPos;
        public Quaternion LocalRot;

        public InstancingModel(SceneId location, EntityIDs character, Vector3 localPos, Quaternion localRot)
        {
            Location = location;
            Character = character;
            LocalPos = localPos;
            LocalRot = localRot;
        }
    }
}
