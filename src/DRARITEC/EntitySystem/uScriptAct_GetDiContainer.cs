/*
 * Fetches the UnityDI Container from a DiResolverForUScript component on a chosen GameObject and
 * outputs it. Nodes that take a container input, such as the character and wisp-window nodes, can
 * then resolve their controllers from it.
 */
using UnityDI;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("DRARITEC/DI/Actions")]
    [NodeCopyright("Copyright 2018 by Example Studio")]
    [NodeToolTip("Получает текущего игрового персонажа под управлением игрока")]
    [NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
    [NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
    [NodeAutoAssignMasterInstance(true)]
    [FriendlyName("Get DI Container", "Получает DI контейнер")]
    public class uScriptAct_GetDiContainer : uScriptLogic 
    {
        public bool Out { get { return true; } }

        public void In([FriendlyName("Gameobject with DI Resolver Component", "На этом GO должен быть комопнент по резолву DI Container-а")] GameObject containerResolver,
            [FriendlyName("DI Container", "Контейнер DependencyInjection")] out Container container)
        {
            // GetComponent searches only this GameObject, not its children or parents.
            var diResolver = containerResolver.GetComponent<Extensions.DiResolverForUScript>();
            if (diResolver == null)
            {
                Debug.LogError("[uScriptAct_GetDiContainer] Can't get DiResolverForUScript on " + containerResolver.gameObject);
                // The output is set to null on failure, so downstream nodes receive null instead
                // of a container.
                container = null;
                return;
            }
            container = diResolver.GetContainer();
        }
    }
}
