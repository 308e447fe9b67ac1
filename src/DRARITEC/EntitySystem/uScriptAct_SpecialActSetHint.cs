/*
 * Shows or hides a special action's hint by calling SetHintVisible on the target's
 * SpecialActionController. Only visibility is toggled; reading the anchor and enabling input are
 * done by separate nodes.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem/SpecialAction/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Вкл/выкл подсказку специального действия")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Set Special Action Hint", "Вкл/выкл подсказку специального действия")]
    public class uScriptAct_SpecialActSetHint : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c SpecialActionController")] GameObject target,
            [FriendlyName("Is Hint Enable", "Вкл/выкл подсказку.")] bool isHintEnable)
        {
            var specialActionController = target.GetComponent<SpecialActionController>();
            if (specialActionController == null)
            {
                Debug.LogError("Can't find SpecialActionController on " + target.name);
                return;
            }
            // The flag is passed as given: true shows the hint and false hides it. Repeated calls
            // with the same value are left to the controller.
            specialActionController.SetHintVisible(isHintEnable);
        }
    }
}
