/*
 * Outputs the anchor GameObject exposed by the SpecialActionController on the target, or null if
 * the controller is absent. A missing component here is reported with Debug.LogError rather than
 * uScriptDebug.Log.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem/SpecialAction/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Получает якорь из ноды специального действия")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Get SpecialAction Anchor", "Получает якорь из ноды специального действия")]
    public class uScriptAct_GetSpecialActionAnchor : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c SpecialActionController")] GameObject target,
            [FriendlyName("Anchor", "Якорь.")] out GameObject anchor)
        {
            var specialActionController = target.GetComponent<SpecialActionController>();
            if (specialActionController == null)
            {
                Debug.LogError("Can't find SpecialActionController on " + target.name);
                // null is assigned before returning because the out parameter must be set on every
                // path; the anchor itself may also come back null from the controller.
                anchor = null;
                return;
            }
            anchor = specialActionController.SpecialActionAnchor;
        }
    }
}
