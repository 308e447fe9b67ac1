/*
 * Tracks the current and previous character, raises an event with the new id on a change, and
 * switches characters with an optional fader and placement.
 */
using System;
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface ICurrentCharacterController
    {
        event Action<EntityIDs> CurrentCharacterChanged;
        
        EntityIDs CurrentCharacterId { get; }
        
        EntityIDs PreviousCharacterId { get; }
        
        void SetCurrentCharacter(EntityIDs curChar, bool withFader = true, Vector3 localPosition = default, Quaternion localRotation = default);

    }
}
