/*
 * A ScriptableObject asset that holds every sound localization model; the manager loads it from
 * Resources. EraseOnBuild uses reflection to find each public instance field of
 * SoundLocalizationModel that carries EraseOnBuildAttribute. It then sets that field in every
 * model to the attribute's Variable value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DRARITEC.BuildUtils;
using DRARITEC.BuildUtils.Attributes;
using UnityEngine;

namespace DRARITEC.ElreVex.SoundLocalization
{
    [CreateAssetMenu(fileName = "SoundLocalizationModelKeeper", menuName = "SoundLocalization/New SoundLocalizationModelKeeper")]
    public class SoundLocalizationModelKeeper : ScriptableObject, IEraseOnBuild
    {
        public const string FileName = "SoundLocalizationModelKeeper";

        public List<SoundLocalizationModel> LocalizationModels;
	    public void EraseOnBuild()
	    {
		    var type = typeof(SoundLocalizationModel);
		    var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance)
			    .ToList()
			    .Where(x => x.IsDefined(typeof(EraseOnBuildAttribute), false)).ToList();
		    foreach (var fieldInfo in fields)
		    {
			    // Index 0 always exists here, because the filter above kept only fields where this
			    // attribute is defined.
			    var erase = (EraseOnBuildAttribute)fieldInfo.GetCustomAttributes(typeof(EraseOnBuildAttribute), false)[0];
			    foreach (var model in LocalizationModels)
			    {
				    fieldInfo.SetValue(model, erase.Variable);
			    }
		    }
	    }
    }
}
