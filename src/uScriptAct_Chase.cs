/*
 * uScript action node that makes a character run toward another object's current position, or
 * toward a fixed point when no object is given. It raises OnChaseComplete on arrival. The first
 * UpdateChase binds the node to one character and subscribes to its DestinationReached event.
 * Later calls must pass that same character and only re-aim the move, so calling it repeatedly
 * follows a moving target. The finalizer detaches the handler from the stored controller.
 */
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using System;
using UnityEngine;

[NodePath("DRARITEC/EntitySystem/Actions")]
[FriendlyName("Command chase", "Заставляет выбранного персонажа бежать за игровым объектом(например игроком)")]
[NodeToolTip("Заставляет выбранного персонажа бежать за игровым объектом(например игроком). Если ObjectForChase = null, бежит в указанную точку(default 0,0,0)")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeAuthor("Interactive Ralnetor @Petrov Ivan", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
public class uScriptAct_Chase : uScriptLogic
{
    private ICharController _charController;
    private GameObject _char;

    [FriendlyName("On Chase Complete", "Срабатывает в момент, когда персонаж догнал объект")]
    public event uScriptEventHandler OnChaseComplete;
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public void UpdateChase([FriendlyName("Character gameobject", "На этом GO должен быть комопонент-наследник ICharController")]
        GameObject character,
        [FriendlyName("Object for chase", "За этим игровым объектом будет следоавать персонаж")]
        GameObject objectForChase,
        [FriendlyName("DestinationPoint", "Или бежать в эту точку, если ObjectForChase = null")]
        Vector3 destinationPoint,
        [FriendlyName("Stopping Distance", "Дистанция остановки")]
        float stopingDistance)
    {
        if(character == null)
        {
            Debug.LogError("[uScriptAct_Chase] Character is null");
            return;
        }

        // On the first call only, the character is remembered and the handler is attached once, so
        // repeated updates do not stack handlers.
        if (_char == null)
        {
            _char = character;
            _charController = _char.GetComponent<ICharController>();
            _charController.DestinationReached += OnDestinationReached;
        }
        else if(character != _char)
        {
            Debug.LogError("[uScriptAct_Chase] Input character not equal saved in node");
            return;
        }

        // The target position is sampled at call time. An object at (3,0,5) gives that point even
        // if it moves afterward, until UpdateChase runs again.
        Vector3 destinationPos = objectForChase != null ? objectForChase.transform.position : destinationPoint;
        _charController.RunToPoint(destinationPos, false, stopingDistance);
    }

    /// <summary>
    /// Fires on every arrival the controller reports, without checking which entity arrived or
    /// whether the target has moved.
    /// </summary>
    private void OnDestinationReached(EntityFullModel entityModel, Vector3 pos)
    {
        if(OnChaseComplete != null)
        {
            OnChaseComplete(this, new EventArgs());
        }
    }

    ~uScriptAct_Chase()
    {
        if (_charController != null)
        {
            _charController.DestinationReached -= OnDestinationReached;
        }
    }
}
