/*
 * Asset listing scene entries; GetSceneModel returns the first entry with the given SceneId, or
 * null when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.ScenesSystem
{
    [CreateAssetMenu(fileName = "ScenesModelKeeper", menuName = "SceneSystem/New ScenesModelKeeper")]
    public class ScenesModelKeeper : ScriptableObject
    {
        public List<SceneModel> LocationModels;

        public SceneModel GetSceneModel(SceneId sceneId)
        {
            return LocationModels.FirstOrDefault(x => x.SceneId == sceneId);
        }
    }
}
