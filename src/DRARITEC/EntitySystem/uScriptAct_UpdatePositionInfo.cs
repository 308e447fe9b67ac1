/*
 * Asks the BaseEntityController on a target GameObject to refresh its scene position information
 * through UpdatePositionInfo.
 */
using DRARITEC.EntitySystem.Controllers;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Обновляет информацию о позиции объекта на сцене")]
    [NodeAuthor("Example Studio @ Dev Two", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Update Position Info", "Обновляет информацию о позиции объекта на сцене")]
    public class uScriptAct_UpdatePositionInfo : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Target", "Выберите gameobject c EntityController")]GameObject target)
        {
            // Unlike the other nodes in this set, a null target here returns silently, with no
            // lookup and no log.
            if (target == null)
                return;
            var entityController = target.GetComponent<BaseEntityController>();
            if (entityController == null)
            {
                // A target without the controller is logged as an error and skipped, so no
                // position update happens.
                Debug.LogError("[uScriptAct_UpdatePositionInfo] Entity controller is null");
                return;
            }

            entityController.UpdatePositionInfo();
        }
    }
}
