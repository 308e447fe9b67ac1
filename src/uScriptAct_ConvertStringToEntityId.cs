/*
 * uScript action node that turns a string into an EntityIDs value. When the string names no
 * member, it logs an error and falls back to EntityIDs.None.
 */
using DRARITEC.EntitySystem;
using System;
using UnityEngine;

[NodePath("DRARITEC/EntitySystem/Actions")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Превращает строку в enum EntityIDs")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Convert string to EntityIDs enum value", "Превращает строку в enum EntityIDs")]
public class uScriptAct_ConvertStringToEntityId : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Input string", "Строка для конвертации")] string stringValue, [FriendlyName("Entity Id", "Значение EntityId.")] out EntityIDs entityId)
    {
        // With a string argument, IsDefined matches member names exactly and case-sensitively. A
        // name in different casing, or a numeric string such as "3", fails here and yields None.
        if (Enum.IsDefined(typeof(EntityIDs), stringValue))
        {
            entityId = (EntityIDs)Enum.Parse(typeof(EntityIDs), stringValue);
            return;
        } else
        {
            Debug.LogError("[uScriptAct_ConvertStringToEntityId]: Can't get enum value for " + stringValue);
            entityId = EntityIDs.None;
        }
    }
}
