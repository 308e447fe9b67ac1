/*
 * Finds entity data and state scripts through Resources: each EntityType maps to one
 * EntitiesModelKeeper asset, which is loaded on first use and kept in a static per-type cache.
 * Lookups by entity id scan every keeper. State enum values are named by joining an entity id and
 * a state name with an underscore, and the helpers convert between EntitiesStates values,
 * EntityStatePair entries and the script Type to attach. BaseEntityController calls GetEntityState
 * to pick an initial state and GetStateComponentType to get the component it adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.States;
using UnityEngine;

public static class EntitySystemTools
{
    public static string EnumsFolderPath => Application.dataPath + "/Scripts/EntitySystem"; 
    public static string ResourcesFolderPath => "Assets/Resources/EntitySystem";
    public static string EntityIDsPath => EnumsFolderPath + "/EntityIDs.cs";
    public static string ResourcesPostfix => "Model";
    
    /// <summary>
    /// Entries can hold null when Resources.Load found no asset; such an entry is then returned
    /// from the cache and not loaded again.
    /// </summary>
    private static readonly Dictionary<EntityType, EntitiesModelKeeper> Cache = new Dictionary<EntityType, EntitiesModelKeeper>();

    public static EntitiesModelKeeper GetResource(EntityType type, bool forceUpdateCache = false, bool inTest = false)
    {
        if (forceUpdateCache || !Cache.ContainsKey(type))
        {
                // For a type named X the path is EntitySystem/XModel, relative to a Resources
                // folder and without an extension, as Resources.Load expects.
                var resource = Resources.Load<EntitiesModelKeeper>("EntitySystem/" + type + ResourcesPostfix);

            // The old entry is removed first so that Add does not throw when a forced reload
            // replaces it.
            if (Cache.ContainsKey(type))
            {
                Cache.Remove(type);
            }
            Cache.Add(type, resource);

            return resource;
        }
        
        return Cache[type];
    }

    /// <summary>
    /// Получает список Entity ID связанных с определенным типом
    /// </summary>
    /// <param name="type">Тип</param>
    /// <returns>Список Entity ID</returns>
    public static List<EntityIDs> GetEntitiesIDsByType(EntityType type)
    {
        var resource = GetResource(type);
        var entityIdList = new List<EntityIDs>();
        
        // Entries whose id is None are left out; the rest keep the keeper's order.
        foreach (var entityIdItem in resource.EntitiesModels.Where(x => x.EntityId != EntityIDs.None))
        {
            entityIdList.Add(entityIdItem.EntityId);
        }

        return entityIdList;
    }

    /// <summary>
    /// Получает объединенный список Entity ID соответствующий списку Entity Type переданному методу
    /// </summary>
    /// <param name="types">Список типов</param>
    /// <returns>Список Entity ID</returns>
    public static List<EntityIDs> GetEntitiesIDsByTypes(IList<EntityType> types)
    {
        // The results are joined in the order of types, and duplicates are kept.
        return types.SelectMany(GetEntitiesIDsByType).ToList();
    }
    
    /// <summary>
    /// Обновляет кэш сохраненных ресурсов - перезагружает уже закэшированные EntitiesModelKeeper
    /// </summary>
    public static void UpdateCache()
    {
        // The keys are copied because ForceCache clears the dictionary; the live key collection
        // would be empty by the time ForceCache reloads from it.
        var entityTypes = Cache.Keys.ToList();
        ForceCache(entityTypes);
    }

    /// <summary>
    /// Очищает кэш и загружает ресурсы системы состояний для переданных типов
    /// </summary>
    public static void ForceCache(IEnumerable<EntityType> entityTypes)
    {
        Cache.Clear();
        
        foreach (var entityType in entityTypes)
        {
            var newResource = Resources.Load<EntitiesModelKeeper>("EntitySystem/" + entityType + ResourcesPostfix);
            // Add throws on a repeated type, so the sequence must list each type only once.
            Cache.Add(entityType, newResource);
        }        
    }

    /// <summary>
    /// Возвращает строку для загрузки модели с Resources папке
    /// </summary>
    public static string GetResourcePath(EntityType entityType)
    {
        // This is the editor asset path, Assets/Resources/EntitySystem/XModel.asset, not the
        // shorter path that Resources.Load takes.
        return ResourcesFolderPath + "/" + entityType + ResourcesPostfix + ".asset";
    }

    /// <summary>
    /// Возвращает EntityDataModel для Entity ID, также обращаясь ко всем загруженным EntitiesModelKeeper
    /// </summary>
    public static EntityDataModel GetDataModelById(EntityIDs entityId)
    {
        // Types are tried in enum declaration order, each keeper is loaded through the cache, and
        // the first model with a matching id wins.
        foreach (var entityType in (EntityType[])Enum.GetValues(typeof(EntityType)))
        {
            EntitiesModelKeeper modelKeeper = GetResource(entityType);
            var entityDataModel = modelKeeper.EntitiesModels.FirstOrDefault(x => x.EntityId == entityId);

            if (entityDataModel != null)
                return entityDataModel;
        }

        return null;
    }

    /// <summary>
    /// Возвращает список EntitiesStates существующих для Entity ID
    /// </summary>
    public static List<EntitiesStates> GetEntityStates(EntityIDs entityId)
    {
        List<EntitiesStates> stateList = new List<EntitiesStates>();
        EntityDataModel dataModel = GetDataModelById(entityId);
        
        if (dataModel == null)
            return stateList;

        if (dataModel.States.Count == 0)
            return stateList;

        foreach (EntityStatePair state in dataModel.States)
        {
            try
            {
                // Enum.Parse is case-sensitive here; a state whose joined name does not parse is
                // logged and skipped, and the rest of the list is still built.
                EntitiesStates entityState =
                    (EntitiesStates)Enum.Parse(typeof(EntitiesStates), dataModel.EntityId + "_" + state.State);
                stateList.Add(entityState);
            }
            catch (ArgumentException)
            {
                Debug.LogError("Can't find enum value for " + dataModel.EntityId + "_" + state.State);
            }
        }

        return stateList;
    }

    public static EntitiesStates GetEntityState(EntityIDs entityId, EntityStatePair statePair)
    {
        try
        {
            EntitiesStates entityState =
                (EntitiesStates)Enum.Parse(typeof(EntitiesStates), entityId + "_" + statePair.State);
            return entityState;
        }
        catch (ArgumentException)
        {
            Debug.LogError("Can't find enum value for " + entityId + "_" + statePair.State);
            // Unlike GetEntityStates, this rethrows a missing name to the caller after logging it.
            throw;
        }
    }

    /// <summary>
    /// Получает тип скрипта-обработчика состояния entitiesState, соответствующего entityId
    /// </summary>
    public static Type GetStateComponentType(EntityIDs entityId, EntitiesStates entitiesState)
    {
        if (entitiesState == EntitiesStates.None)
            return null;
        if (!Enum.IsDefined(typeof(EntitiesStates), entitiesState))
        {
            Debug.LogWarning("Попытка получить состояние, которого нет в EntitiesStates!");
            return null;
        }

        EntityDataModel dataModel = GetDataModelById(entityId);
        string state = String.Empty;
        
        try
        {
            // The id and the underscore are removed by length. For an id named Door (4
            // characters), Door_Open loses 5 characters and becomes Open. A value shorter than the
            // prefix makes Remove throw, and the method then returns null.
            state = entitiesState.ToString().Remove(0, entityId.ToString().Length + 1);
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("[EntitySystemTools] Entity ID {0}, EntityState {1}, Error {2}", entityId, entitiesState, e);
            return null;
        }

        // Returns null if no data model exists for the id.
        if (dataModel == null)
            return null;

        EntityStatePair pair =
            dataModel.States.FirstOrDefault(x => x.State == state);

        if (pair == null)
        {
            Debug.LogError("Can't find pair for " + entitiesState);
            return null;
        }

        // Type.GetType returns null when the name can't be resolved; a name that is not
        // assembly-qualified is searched for only in the calling assembly and mscorlib.
        return Type.GetType(pair.ScriptTypeStr);
    }
}
