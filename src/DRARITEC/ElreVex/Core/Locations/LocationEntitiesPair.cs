/*
 * Serializable record pairing a location id with the entity models on it, used as save data.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ScenesSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Locations
{
    [Serializable]
    public class LocationEntitiesPair
    {
        public SceneId LocationId;
        public List<EntityFullModel> EntitiesOnLocation;
        
        /// <summary>
        /// Parameterless form gives a None location with an empty, non-null list.
        /// </summary>
        public LocationEntitiesPair()
        {
            LocationId = SceneId.None;
            EntitiesOnLocation = new List<EntityFullModel>();
        }
        
        /// <summary>
        /// Keeps the caller's list reference rather than copying it.
        /// </summary>
        public LocationEntitiesPair(SceneId locationId, List<EntityFullModel> entities)
        {
            LocationId = locationId;
            EntitiesOnLocation = entities;
        }

        /// <summary>
        /// Builds a new list from each model's PrepareForSave result, so adding to or removing from
        /// the clone's list leaves this one untouched.
        /// </summary>
        public LocationEntitiesPair Clone()
        {
            var locationEntitiesPair = new LocationEntitiesPair
            {
                LocationId = LocationId,
                EntitiesOnLocation = EntitiesOnLocation.Select(x => x.PrepareForSave()).ToList()
            };
            return locationEntitiesPair;
        }
    }
}
