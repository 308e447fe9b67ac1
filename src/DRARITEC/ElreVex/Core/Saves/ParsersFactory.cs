/*
 * Maps each model type to one shared parser instance, which the writer and the reader both look
 * up. Init must run before any save or load, and it builds the whole table anew. Lookup is by
 * exact runtime type with no fallback to base types. Every concrete model that can appear
 * therefore needs its own entry, which is why subclasses with no extra fields get a
 * DummyInheritanceParser.
 */
using System;
using System.Collections.Generic;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Models;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Saves
{
    public static class ParsersFactory
    {
        /// <summary>
        /// Null until Init runs; GetParser treats null as not initialised.
        /// </summary>
        static Dictionary<Type, IParser> _parsers;

        public static void Init()
        {
            _parsers = new Dictionary<Type, IParser>();

            //Data types serialization parser
            RegisterParser<List<GameState>, GameSaveParser>();

            // Game save
            RegisterParser<GameState, GameStateParser>();

            // Player state
            RegisterParser<PlayerState, PlayerStateParser>();
            RegisterParser<NodeQuestSystem.Quests.Model.QuestData, QuestDataParser>();
            RegisterParser<DialogLocationPair, DialogLocationPairParser>();
            RegisterParser<DialogData, DialogDataParser>();

            // Player inventory
            RegisterParser<PlayerInventory, PlayerInventoryParser>();

            // Entities
            RegisterParser<EntityDataModel, EntityDataModelParser>();

            // Locations
            RegisterParser<LocationEntitiesPair, LocationEntitiesPairParser>();
            // The list type needs its own entry, apart from its element type, because InitialData
            // loads it as a root object.
            RegisterParser<List<LocationEntitiesPair>, LocationsInitialDataParser>();

            //Music change parsers
            RegisterParser<PlaylistLocationPair, PlaylistLocationPairParser>();

            // Entities types
            RegisterParser<EntityFullModel, EntityFullModelParser>();
            // Reuses EntityFullModel's fields. As an inheritance parser it also makes the writer
            // tag each CameraBrainModel with its ClassId.
            RegisterParser<CameraBrainModel, DummyInheritanceParser<CameraBrainModel, EntityFullModel>>();
            RegisterParser<CameraModifierModel, CameraModifierModelParser>();
            RegisterParser<CharModel, CharModelParser>();
            RegisterParser<GenericEntityModel, DummyInheritanceParser<GenericEntityModel, EntityFullModel>>();
            RegisterParser<ItemModel, DummyInheritanceParser<ItemModel, EntityFullModel>>();
            RegisterParser<PortalModel, PortalModelParser>();
            RegisterParser<SpawnerModel, SpawnerModelParser>();
            RegisterParser<SpecialActionModel, SpecialActionModelParser>();
            RegisterParser<TriggerModel, DummyInheritanceParser<TriggerModel, EntityFullModel>>();
            RegisterParser<WaypointModel, DummyInheritanceParser<WaypointModel, EntityFullModel>>();
            RegisterParser<BlendListCameraModel, DummyInheritanceParser<BlendListCameraModel, BaseVirtualCameraModel>>();
            RegisterParser<MixingCameraModel, DummyInheritanceParser<MixingCameraModel, BaseVirtualCameraModel>>();
            RegisterParser<PlayableCharModel, PlayableCharModelParser>();
            RegisterParser<PlayableDirectorModel, DummyInheritanceParser<PlayableDirectorModel, BaseVirtualCameraModel>>();
            RegisterParser<VirtualCameraModel, DummyInheritanceParser<VirtualCameraModel, BaseVirtualCameraModel>>();
            // Its place after the camera types that use it doesn't matter, since base parsers are
            // looked up on first use, not during Init.
            RegisterParser<BaseVirtualCameraModel, BaseVirtualCameraModelParser>();
        }

        static void RegisterParser<TModel, TParser>() where TParser : IParser, new()
        {
            var parserInstance = new TParser();

            var key = typeof(TModel);
            // Dictionary.Add throws on a duplicate key, so registering one model twice fails the
            // whole Init.
            _parsers.Add(key, parserInstance);
        }

        /// <summary>
        /// Logs and returns null when Init hasn't run or the exact type has no entry, so every type
        /// that is saved or loaded must be registered.
        /// </summary>
        public static IParser GetParser(Type type)
        {
            if (_parsers == null)
            {
                Debug.LogError("Parser factory not inited");
                return null;
            }

            if (!_parsers.ContainsKey(type))
            {
                Debug.LogError("[SaveSerializator] Type not registered. Type: " + type.Name);
                return null;
            }

            return _parsers[type];
        }
    }
}
