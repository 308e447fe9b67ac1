/*
 * Switches a scene's playlist by name, with an optional check against the current scene.
 */
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem
{
    public interface IChangePlaylist
    {
        void ChangePlaylist(SceneId sceneId, string playlistName, bool checkCurrentScene = false);
    }
}
