/*
 * Loads the UISystemModelKeeper asset from the Resources path UISystem/UISystemModelKeeper and
 * registers it as an instance in the given DI container.
 */
using DRARITEC.UI.Model;
using UnityDI;
using UnityEngine;

namespace DRARITEC.UI
{
    public static class UiSystemRegistrator
    {
        public static void Registrate(Container container)
        {
            container.RegisterInstance(Resources.Load<UISystemModelKeeper>("UISystem/UISystemModelKeeper"));
        }
    }
}
