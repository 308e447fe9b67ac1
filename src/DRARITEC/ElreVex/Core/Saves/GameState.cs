/*
 * Describes a serializable snapshot of a whole game: a time stamp, player state, inventory, the
 * entities of each location, and playlist pairs. The constructor stamps the current time and fills
 * every field with an empty object, and Clone builds its copy on top of that.
 */
using System;
using System.Collections.Generic;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ElreVex.MusicChange;

namespace DRARITEC.ElreVex.Core.Saves
{
    [Serializable]
    public class GameState
    {
        public string StateDateTime;
        public PlayerState PlayerState;
        public PlayerInventory CurrentInventory;
        public List<LocationEntitiesPair> LocationsState;
        public List<PlaylistLocationPair> PlaylistLocationPairs = new List<PlaylistLocationPair>();
        
        public GameState()
        {
            StateDateTime = DateTime.Now.ToString();
            LocationsState = new List<LocationEntitiesPair>();
            PlayerState = new PlayerState();
            CurrentInventory = new PlayerInventory();
            PlaylistLocationPairs = new List<PlaylistLocationPair>();
        }
        
        public GameState Clone()
        {
            // StateDateTime is not copied, so a clone carries the time it was cloned.
            // PlaylistLocationPairs gets a new list holding the same pair objects, while
            // inventory, player state and each location are cloned.
            var gameState = new GameState
            {
                CurrentInventory = this.CurrentInventory.Clone(),
                PlayerState = this.PlayerState.Clone(),
                LocationsState = new List<LocationEntitiesPair>(),
                PlaylistLocationPairs = new List<PlaylistLocationPair>(PlaylistLocationPairs)
            };

            foreach (var location in LocationsState)
            {
                gameState.LocationsState.Add(location.Clone());
            }

            return gameState;
        }
    }
}
