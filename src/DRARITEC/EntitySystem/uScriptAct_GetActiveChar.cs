/*
 * Finds the character the player currently controls. It resolves the current-character and
 * location controllers from the DI container and reads the current character ID. It then searches
 * the entities on the location for the one whose data model carries that ID, and outputs both the
 * ID and that entity's GameObject.
 */
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using UnityDI;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/EntitySystem/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Получает текущего игрового персонажа под управлением игрока")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [FriendlyName("Get Current Playable Character", "Получает текущего игрового персонажа под управлением игрока")]
    public class uScriptAct_GetActiveChar : uScriptLogic
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("DI Container", "Контейнер DependencyInjection")] Container container,
            [FriendlyName("Player Character GameObject", "Gameobject текущего игрового персонажа")] out GameObject characterGameObject,
            [FriendlyName("Player Character ID", "ID текущего игрового персонажа")] out EntityIDs characterId)
        {
            var currCharContrl = container.Resolve<ICurrentCharacterController>();
            var locationController = container.Resolve<ILocationController>();
            // If either service is null, both outputs still get values (null and EntityIDs.None),
            // because out parameters must be assigned on every path.
            if (currCharContrl == null || locationController == null)
            {
                Debug.LogError("[uScriptAct_GetActiveChar]: Can't get DI singletones!");
                characterGameObject = null;
                characterId = EntityIDs.None;
                return;
            }

            var charId = currCharContrl.CurrentCharacterId;
            // FirstOrDefault yields the first match in enumeration order or null, so with
            // duplicate IDs only the first entity is used.
            var entityController = locationController.EntitiesOnLocation
                .FirstOrDefault(x => x.BaseModel.DataModel.EntityId == charId);
            // The ID is output even without a match; for example, if the current character is not
            // on this location, the real ID comes out with a null GameObject.
            characterId = charId;
            characterGameObject = entityController == null ? null : entityController.gameObject;
        }
    }
}
