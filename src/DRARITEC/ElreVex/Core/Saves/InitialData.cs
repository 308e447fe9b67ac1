/*
 * Editor asset holding a new game's starting player state and position, plus a Resources path.
 * LoadLocationsData parses the text asset there through SaveSerializator, so ParsersFactory must
 * be initialised first.
 */
using System.Collections.Generic;
using DRARITEC.ElreVex.Core.Saves;
using UnityEngine;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ScenesSystem;
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.ElreVex.Core.Saves
{
    [CreateAssetMenu(fileName = "InitialData", menuName = "Saves/InitialData")]
    public class InitialData: ScriptableObject
    {
        public PlayerState InitialPlayerState;
        public string LocationsDataFilePath;
        public Vector3 InitialPosition;

        public List<LocationEntitiesPair> LoadLocationsData()
        {
            var resource = Resources.Load<TextAsset>(LocationsDataFilePath);
            var loadedData = SaveSerializator.GetObject<List<LocationEntitiesPair>>(resource.text);

            return loadedData;
        }
    }
}
