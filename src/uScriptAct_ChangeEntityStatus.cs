/*
 * uScript action node that tells the BaseEntityController on a chosen GameObject to switch to a
 * given EntityStatus, then continues through Out.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using UnityEngine;

[NodePath("DRARITEC/EntitySystem/Actions")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Приказывает BaseEntityController сменить статус на указаный")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Entity Change Status", "Приказывает BaseEntityController сменить статус на указаный")]
public class uScriptAct_ChangeEntityStatus : uScriptLogic
{
    /// <summary>
    /// Always true, so the graph continues after In whether or not a controller was found.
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
        [FriendlyName("Status", "Выберите статус для переключения")]
            EntityStatus status)
    {
        // Only the target GameObject itself is searched, so a controller on a child or parent is
        // not found. In that case the node only logs a message through uScriptDebug and changes
        // nothing.
        var baseEntityController = target.GetComponent<BaseEntityController>();

        if (baseEntityController != null)
        {
            baseEntityController.SetStatus(status);
        }
        else
        {
            uScriptDebug.Log("Can't find BaseEntityController in " + target.name);
        }
    }

}
