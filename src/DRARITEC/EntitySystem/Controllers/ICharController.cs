/*
 * Moves a character to a world point, by running or by teleport, with a stopping distance that
 * defaults to zero. Callers can poll for arrival, and an event gives the entity model and the
 * point on arrival. LookAtPoint turns the character, with an optional tween, axis locks and a
 * completion callback.
 */
using UnityEngine;
using System;
using DRARITEC.EntitySystem.Models;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface ICharController
    {
        bool IsRunningToPoint { get; }
        
        void RunToPoint(Vector3 worldPosition, bool isTeleport, float stoppingDistance = 0f);
        bool CheckPointReached();
        
        event Action<EntityFullModel,Vector3> DestinationReached;
        void OnDestinationReached();
        
        void LookAtPoint(Vector3 point, float tweenDuration = 0f, bool lockXAxis = false, bool lockYAxis = false, bool lockZAxis = false, bool immediate = true, Action onComplete = null);
    }
}
