/*
 * Declares the data behind per-scene music: a ScriptableObject asset that lists MusicChangeModel
 * entries, a serializable playlist entry with a default flag, and a scene-to-playlist pair that
 * MusicManager stores in the game cache.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;

namespace DRARITEC.ElreVex.MusicChange
{
    [CreateAssetMenu(fileName = FileName, menuName = "MusicChange/New MusicChangeModelKeeper")]
    public class MusicChangeModelKeeper : ScriptableObject
    {
        /// <summary>
        /// Name of the asset, used both by the create menu and by MusicChangeTools when it loads
        /// the asset from Resources.
        /// </summary>
        public const string FileName = "MusicChange";
        public List<MusicChangeModel> MusicChangeModels = new List<MusicChangeModel>();
    }

    [System.Serializable]
    public class PlaylistData
    {
        public string PlaylistName;
        public bool IsDefault;

        public PlaylistData(bool isDefault, string playlistName)
        {
            PlaylistName = playlistName;
            IsDefault = isDefault;
        }
    }


    public class PlaylistLocationPair
    {
        public ScenesSystem.SceneId SceneId;
        public string PlaylistName;

        public PlaylistLocationPair Clone()
        {
            return new PlaylistLocationPair()
            {
                SceneId = SceneId,
                PlaylistName = PlaylistName
            };
        }
    }
}
