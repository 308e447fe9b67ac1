/*
 * Per-scene music setup. It holds a sound group creator reference marked EraseOnBuild, the group's
 * path and bundle folder as strings, a comment, and playlist data that starts as an empty list.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using DRARITEC.BuildUtils.Attributes;
using DRARITEC.ScenesSystem;
using UnityEngine.SceneManagement;

namespace DRARITEC.ElreVex.MusicChange
{
    [System.Serializable]
    public class MusicChangeModel
    {
        public SceneId SceneId;
        
        [EraseOnBuild]
        public DynamicSoundGroupCreator DynamicSoundGroup;
        public string DynamicSoundGroupPath;
        public string BundleFolder;
        public string Comment;

        public List<PlaylistData> PlaylistData = new List<PlaylistData>();
    }
}
