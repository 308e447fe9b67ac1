/*
 * uScript action node that reports a user interaction of a chosen type to the BaseEntityController
 * on a target GameObject, then continues through Out.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using UnityEngine;

[NodePath("DRARITEC/EntitySystem/Actions")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Оповещает BaseEntityController о том что был перехвачен пользовательский ввод указаного типа")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Entity Interacted", "Оповещает BaseEntityController о том что был перехвачен пользовательский ввод указаного типа")]
public class uScriptAct_EntityInteracted : uScriptLogic
{
    /// <summary>
    /// Always true, so Out fires even when no controller was found and only a log message was
    /// written.
    /// </summary>
    [FriendlyName("Out")]
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In(
        [FriendlyName("Target", "Выберите gameobject c BaseEntityController")]
            GameObject target,
        [FriendlyName("Interaction type", "Выберите тип пользовательского ввода")]
            EntityInteractionType type)
    {
        // Only components on the target itself are considered. When none is there, the node logs
        // through uScriptDebug and notifies nothing.
        var baseEntityController = target.GetComponent<BaseEntityController>();

        if (baseEntityController != null)
        {
            baseEntityController.OnEntityInteracted(type);
        }
        else
        {
            uScriptDebug.Log("Can't find BaseEntityController in " + target.name);
        }
    }

}
