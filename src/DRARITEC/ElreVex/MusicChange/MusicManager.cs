/*
 * Chooses and starts background music for each scene, and remembers the chosen playlist per scene
 * in the game cache. When a location starts changing, the manager instantiates that scene's
 * DynamicSoundGroupCreator prefab and keeps the former instance as PrevSoundGroup. It then plays
 * the scene's cached playlist, or the scene's default playlist if none is cached. Once the new
 * location is initialised, OnLocationInited destroys the previous group, so the two calls are
 * expected in that order. ChangePlaylist is public for switching playlists directly, and it
 * records every choice in the cache.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.NodeQuestSystem;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.MusicChange
{
    public class MusicManager : IDependent, IChangePlaylist
    {
        [Dependency] public ILeoTigBundleManager BundleManager { get; set; }
        [Dependency] public ILocationController LocationController { get; set; }
        [Dependency] public IGameCacheController GameCacheController { get; set; }
        
        /// <summary>
        /// Filled lazily by the MusicChangeModelKeeper property, so read it through that property
        /// rather than the field.
        /// </summary>
        private MusicChangeModelKeeper _musicChangeModelKeeper;

        public DynamicSoundGroupCreator CurrentSoundGroup { get; private set; }
        public DynamicSoundGroupCreator PrevSoundGroup { get; private set; }
        
        public void OnInjected()
        {
        }

        public MusicChangeModelKeeper MusicChangeModelKeeper
        {
            get
            {
                // The asset is loaded on first access; if loading returns null, the load is tried
                // again on the next access.
                if (_musicChangeModelKeeper == null)
                {
                    _musicChangeModelKeeper = MusicChangeTools.LoadKeeper();
                }
                return _musicChangeModelKeeper;
            }
        }

        private void PrepareBeforeSoundChanged(bool canDownload, System.Action onCompleted)
        {
            // The callback runs synchronously, so the sound group is created and the playlist
            // changed inside OnLocationStartChanging itself.
            onCompleted.Invoke();
        }

        public void OnLocationInited(ScenesSystem.SceneId sceneId)
        {
            if (PrevSoundGroup != null)
            {
                // Removes the group of the location that was left; CreateSoundGroup set it when
                // the new group was made.
                GameObject.Destroy(PrevSoundGroup.gameObject);
            }
        }

        public void OnLocationStartChanging(ScenesSystem.SceneId sceneId)
        {
            PrepareBeforeSoundChanged(false, () =>
            {
                CreateSoundGroup(sceneId);
                CheckSaveAndChangePlaylist(sceneId);
            });
        }

        private void CheckSaveAndChangePlaylist(ScenesSystem.SceneId currentScene)
        {
            var sceneMusic = MusicChangeModelKeeper.MusicChangeModels.FirstOrDefault(x => x.SceneId == currentScene);
            
            if (sceneMusic == null)
            {
                Debug.LogError($"[MusicManager] Can't find Music Model for scene: {currentScene}");
                return;
            }

            if (sceneMusic.PlaylistData == null ||
                sceneMusic.PlaylistData.Count == 0)
            {
                Debug.LogError($"[MusicManager] Can't find Playlists for scene: {currentScene}");
                return;
            }

            // A cached pair means a playlist was already chosen for this scene, and it takes
            // priority over the default. Example: if the cache holds this scene with a playlist
            // name, that name is played; if there is no entry, the first PlaylistData marked
            // IsDefault is used.
            PlaylistLocationPair playlistLocPair = GameCacheController.PlaylistLocationPairs.FirstOrDefault(x => x.SceneId == currentScene);

            if (playlistLocPair == null)
            {
                var defPlaylist = sceneMusic.PlaylistData.FirstOrDefault(x => x.IsDefault);
            
                if (defPlaylist == null)
                {
                    Debug.LogError($"[MusicManager] Can't find default playlist for scene: {currentScene}");
                    return;
                }
                ChangePlaylist(currentScene, defPlaylist.PlaylistName);
            } 
            else
            {
                ChangePlaylist(currentScene, playlistLocPair.PlaylistName);
            }
        }

        public void ChangePlaylist(ScenesSystem.SceneId sceneId, string playlistName, bool checkCurrentScene = false)
        {
            // With checkCurrentScene true, the music changes only if sceneId is the current scene;
            // with false, it always changes. The two branches never both run.
            if (LocationController.CurrentSceneId == sceneId && checkCurrentScene)
            {
                MasterAudio.ChangePlaylistByName(playlistName, true);
            }

            if (!checkCurrentScene)
            {
                MasterAudio.ChangePlaylistByName(playlistName, true);
            }
            
            // The cache is updated whether or not the music was switched, so a choice made for
            // another scene is played when that scene loads.
            AddPlaylistToCache(new PlaylistLocationPair(){SceneId = sceneId, PlaylistName = playlistName});
        }

        private void AddPlaylistToCache(PlaylistLocationPair locPlaylist)
        {
            // Replaces the first existing pair for the scene, so adding through this method keeps
            // one pair per scene.
            PlaylistLocationPair pair = GameCacheController.PlaylistLocationPairs.FirstOrDefault(x => x.SceneId == locPlaylist.SceneId);
            if (pair != null)
            {
                GameCacheController.PlaylistLocationPairs.Remove(pair);
            }
            GameCacheController.PlaylistLocationPairs.Add(locPlaylist);
        }
        
        public DynamicSoundGroupCreator GetSoundGroup(ScenesSystem.SceneId sceneId)
        {
            // Returns the prefab from the scene's model, not an instance. It returns null and logs
            // an error when the scene has no model or no prefab.
            var sceneMusic = MusicChangeModelKeeper.MusicChangeModels.FirstOrDefault(x => x.SceneId == sceneId);
            
            if (sceneMusic == null)
            {
                Debug.LogError($"[MusicManager] Can't find Sound Group for scene: {sceneId}");
                return null;
            }

            if (sceneMusic.DynamicSoundGroup == null)
            {
                Debug.LogError($"[MusicManager] SoundGroup prefab is null. Scene [{sceneId}];");
                return null;
            }
            
            return sceneMusic.DynamicSoundGroup;
        }

        private void CreateSoundGroup(ScenesSystem.SceneId sceneId)
        {
            if (CurrentSoundGroup != null)
            {
                PrevSoundGroup = CurrentSoundGroup;
            }
            DynamicSoundGroupCreator soundGroupPrefab = GetSoundGroup(sceneId);
            // A missing prefab leaves CurrentSoundGroup null, and the next call then leaves
            // PrevSoundGroup as it was.
            CurrentSoundGroup = soundGroupPrefab != null ? GameObject.Instantiate(soundGroupPrefab) : null;
        }
    }
}
