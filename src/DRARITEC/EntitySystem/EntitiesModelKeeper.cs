/*
 * Holds the entity data models for one entity type as a ScriptableObject asset, which
 * EntitySystemTools loads by type name. Before a build, EraseOnBuild resets, in every model in the
 * list, each public instance field of EntityDataModel marked with EraseOnBuildAttribute to the
 * value stored on that attribute.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DRARITEC.BuildUtils;
using DRARITEC.BuildUtils.Attributes;
using UnityEngine;

namespace DRARITEC.EntitySystem
{
    [CreateAssetMenu(fileName = "EntitiesModelKeeper", menuName = "EntitySystem/New EntitiesModelKeeper")]
    public class EntitiesModelKeeper : ScriptableObject, IEraseOnBuild
    {
        public List<EntityDataModel> EntitiesModels;

        /// <summary>
        /// Очищаем поля помеченные аттрибутом EraseOnBuild
        /// </summary>
        public void EraseOnBuild()
        {
            var type = typeof(EntityDataModel);
            // Only attributes declared directly on the field count, because inherit is false; the
            // same filter guarantees that index 0 below exists.
            var fieldsToErase = type.GetFields(BindingFlags.Instance | BindingFlags.Public).ToList().Where(x => x.IsDefined(typeof(EraseOnBuildAttribute), false)).ToList();

            foreach (var field in fieldsToErase)
            {
                var eraseOnBuildAttribute = (EraseOnBuildAttribute)field.GetCustomAttributes(typeof(EraseOnBuildAttribute), false)[0];

                foreach (EntityDataModel model in EntitiesModels)
                {
                    field.SetValue(model, eraseOnBuildAttribute.Variable);
                }
            }
        }
    }
}
