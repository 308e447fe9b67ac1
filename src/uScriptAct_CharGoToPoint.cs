/*
 * uScript action node that sends a character to a position through its ICharController and fires
 * OnArrivingToPoint once that character reports arrival. In looks up the controller, subscribes to
 * its DestinationReached event and then starts the move. The handler reacts only when the reported
 * entity's GUID matches this character; it then unsubscribes and raises the graph event.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using System;
using UnityEngine;

[NodePath("DRARITEC/EntitySystem/Actions")]
[NodeAutoAssignMasterInstance(true)]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Отправляет указанного персонажа в указанную точку при помощи NavMeshAgent")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Command character go to point", "Отправляет указанного персонажа в указанную точку при помощи NavMeshAgent")]
public class uScriptAct_CharGoToPoint : uScriptLogic
{
    /// <summary>
    /// The same component as _charController, cast to BaseEntityController. Its BaseModel GUID
    /// identifies this character in the arrival handler.
    /// </summary>
    private BaseEntityController _charEntityController;
    private ICharController _charController;

    /// <summary>
    /// Always true, so the node's Immediate output fires right after In returns, long before the
    /// character arrives.
    /// </summary>
    public bool Immediate
    {
        get
        {
            return true;
        }
    }

    public event uScriptEventHandler OnArrivingToPoint;
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    /// <summary>
    /// Each call keeps a single DestinationReached subscription; it is removed only once arrival
    /// matching this character is seen.
    /// </summary>
    public void In([FriendlyName("Character gameobject", "На этом GO должен быть комопонент-наследник ICharController")]
                       GameObject character,
                       [FriendlyName("Point", "Позиция куда персонаж должен перейти")]
                       Vector3 point,
                       [FriendlyName("Is teleport", "Мгновенное перемещение персонажа")]
                        bool isTeleport,
                       [FriendlyName("Stopping Distance", "Дистанция остановки")]
                       float stoppingDistance)
    {
        // The controller is looked up on the character GameObject. Each call overwrites the stored
        // controller, so a later In points the node at whichever character it was given.
        _charController = character.GetComponent<ICharController>();

        if (_charController == null)
        {
            Debug.LogError("[uScriptAct_CharGoToPoint] Can't get ICharController on " + character.gameObject);
            return;
        }

        _charEntityController = _charController as BaseEntityController;
        _charController.DestinationReached -= OnDestinationReached;
        _charController.DestinationReached += OnDestinationReached;
        // The handler is attached before the move starts. If RunToPoint raises DestinationReached
        // right away, for example on a teleport, the arrival is still seen.
        _charController.RunToPoint(point, isTeleport, stoppingDistance);
    }

    private void OnDestinationReached(EntityFullModel entityFullModel, Vector3 vector3)
    {
        // Arrivals reported for other entities are ignored, and the subscription stays in place
        // until this character's own arrival comes in.
        if(entityFullModel.EntitiyGuid == _charEntityController.BaseModel.EntitiyGuid)
        {
            _charController.DestinationReached -= OnDestinationReached;

            if (OnArrivingToPoint != null)
                OnArrivingToPoint(this, new EventArgs());
        }
    }
}
