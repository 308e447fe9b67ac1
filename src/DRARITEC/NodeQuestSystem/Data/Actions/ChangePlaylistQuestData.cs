/*
 * Serializable quest data pairing a scene id with a playlist name.
 */
using System;
using DRARITEC.ScenesSystem;

namespace DRARITEC.NodeQuestSystem.Data.Actions
{
    [Serializable]
    public class ChangePlaylistQuestData : QuestData
    {
        public SceneId SceneId;
        public string PlaylistName;
    }
}
