using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.EntitySystem.Extensions
{
    /// <summary>
    /// Класс-контейнер, на него можно завязать нужные DI зависимости, если необходимо в Uscript получить доступ к грубым ссылкам типа BattleController и AppCOntext
    /// </summary>
    public class DiResolverForUScript : SceneObject
    {
        [Dependency] public Container Container { get; set; }

        /// <summary>
        /// Returns null after logging if injection has not happened yet.
        /// </summary>
        public Container GetContainer()
        {
            if (Container == null)
                Debug.LogError("[DiResolverForUScript] Can't get DI container!");

            return Container;
        }
    }
}
