/*
 * Asset that holds every UIModel entry. EraseOnBuild uses reflection to find each public instance
 * field of UIModel marked with EraseOnBuildAttribute. It then sets that field on every model in
 * UiModels to the attribute's Variable value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using DRARITEC.BuildUtils;
using DRARITEC.BuildUtils.Attributes;
using UnityDI;
using UnityEngine;

namespace DRARITEC.UI.Model
{
    [CreateAssetMenu(fileName = "UISystemModelKeeper", menuName = "UISystem/New UISystemModelKeeper")]
    public class UISystemModelKeeper:ScriptableObject, IEraseOnBuild
    {
        public List<UIModel> UiModels;

        public void EraseOnBuild()
        {
            var t = typeof(UIModel);
            // Inherit is false, so only attributes declared directly on UIModel's fields are
            // matched.
            var fs = t.GetFields(BindingFlags.Instance | BindingFlags.Public).ToList().Where(x => x.IsDefined(typeof(EraseOnBuildAttribute), false)).ToList();
            foreach (var f in fs)
            {
                // Index 0 exists because the filter above kept only fields that have this
                // attribute, again without inherited attributes.
                EraseOnBuildAttribute attr = (EraseOnBuildAttribute)f.GetCustomAttributes(typeof(EraseOnBuildAttribute), false)[0];

                foreach (var uiModel in UiModels)
                {
                    // The value is written once per model, so with no models this loop does
                    // nothing.
                    f.SetValue(uiModel, attr.Variable);
                }
            }
        }
    }
}
