/*
 * Player's saved progress: current scene, current character, quests and dialog-location pairs. The
 * constructor starts both lists empty, not null, so a fresh instance can be filled or cloned.
 * Clone copies the enums and rebuilds each list from its elements' Clone.
 */
using System;
using System.Collections.Generic;
using DRARITEC.ElreVex.Models;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.ScenesSystem;
using DRARITEC.EntitySystem;
using System.Linq;

namespace DRARITEC.ElreVex.Core.Saves
{
    [Serializable]
    public class PlayerState
    {
        public SceneId CurrentLocation;
        public EntityIDs CurrentCharacter;
        public List<QuestData> PlayerQuests;
        public List<DialogLocationPair> DialogLocationPairs;

        public PlayerState()
        {
            PlayerQuests = new List<QuestData>();
            DialogLocationPairs = new List<DialogLocationPair>();
        }

        public PlayerState Clone()
        {
            var newState = new PlayerState()
            {
                CurrentLocation = CurrentLocation,
                CurrentCharacter = CurrentCharacter,
                PlayerQuests = PlayerQuests.Select(x => x.Clone()).ToList(),
                DialogLocationPairs = DialogLocationPairs.Select(x => x.Clone()).ToList()
            };

            return newState;
        }
    }
}
