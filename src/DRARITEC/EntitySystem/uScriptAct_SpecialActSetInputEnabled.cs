/*
 * Enables or disables user input for a special action by passing a flag to
 * SpecialActionController.SetUserInputEnabled on the target. Like the hint node, it locates the
 * controller with GetComponent and logs an error if it is missing.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem/SpecialAction/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Включает/выключает пользовательский ввод используя SpecialAction")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Set input enabled by SpecialAction", "Включает/выключает пользовательский ввод используя SpecialAction")]
    public class uScriptAct_SpecialActSetInputEnabled : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c SpecialActionController")] GameObject target,
            [FriendlyName("Is UserInput Enable", "Вкл/выкл подсказку.")] bool isUserInputEnable)
        {
            var specialActionController = target.GetComponent<SpecialActionController>();
            if (specialActionController == null)
            {
                Debug.LogError("Can't find SpecialActionController on " + target.name);
                return;
            }
            // GetComponent searches only the target itself. A controller on a child or parent
            // object is not found, so in that case the input setting stays unchanged.
            specialActionController.SetUserInputEnabled(isUserInputEnable);
        }
    }
}
