/*
 * Tells the BaseEntityController on the given GameObject that its current state has finished, by
 * calling FinishStateExecution. The node takes no data besides the GameObject and outputs nothing.
 * A missing controller is logged and the call is skipped.
 */
using System;
using DRARITEC.EntitySystem.Controllers;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Fires an finish event to BaseEntityController.")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Entity State Finish Action",
        "Оповещает BaseEntityController о том что текущее состояние завершилось.")]
    public class uScriptAct_EntityStateFinished : uScriptLogic
    {
        [FriendlyName("Out")]
        public bool Out
        {
            get { return true; }
        }

        [FriendlyName("In")]
        public void In([FriendlyName("GameObject", "Please, select current gameobject")]GameObject gameObject)
        {
            var entityController = gameObject.GetComponent<BaseEntityController>();
            if (entityController == null)
            {
                uScriptDebug.Log("Can't find BaseEntityController in " + gameObject.name);
                return;
            }
            // Called once per In; if the component lookup failed, no finish notification reaches
            // any controller.
            entityController.FinishStateExecution();
        }
    }
}
