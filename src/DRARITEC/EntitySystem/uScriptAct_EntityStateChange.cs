/*
 * Asks the BaseEntityController on a target GameObject to switch to a chosen EntitiesStates value,
 * and passes on whether the state machine should start at once. Beyond finding the controller and
 * handing over both arguments, the node does no work of its own. If the controller is missing, it
 * logs a message and returns.
 */
using System;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.States;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Приказывает BaseEntityController сменить состояние на указаное. Внимание! Текущее состояние будет уничтожено")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Entity State Change Action",
        "Приказывает BaseEntityController сменить состояние на указаное. Внимание! Текущее состояние будет уничтожено.")]
    public class uScriptAct_EntityStateChange : uScriptLogic
    {
        public void In([FriendlyName("Target", "Выберите gameobject c BaseEntityController")] GameObject target,
            [FriendlyName("State", "Выберите состояние для переключения")] EntitiesStates state, 
            [FriendlyName("IsImmediate", "Запустить ли машину состояний сразу?")] bool isImmediate)
        {
            var entityController = target.GetComponent<BaseEntityController>();
            if (entityController == null)
            {
                uScriptDebug.Log("Can't find BaseEntityController in " + target.name);
                return;
            }
            // state and isImmediate are forwarded untouched; what true or false for isImmediate
            // changes is decided inside SetStateScript.
            entityController.SetStateScript(state, isImmediate);
        }
    }
}
