/*
 * Keeps a rolling history of the last two game snapshots and writes it as JSON to a main file and
 * a backup file under the persistent data path. Save builds a snapshot from the game cache and
 * appends it. It then serializes the whole list on the thread pool, writes both files on the main
 * thread and runs the queued callbacks. A save asked for while saving is disabled or already
 * running is held by a single waiting coroutine, and callbacks given meanwhile wait in a queue for
 * the next write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.NodeQuestSystem;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Saves
{
    public interface ISaveLoadSerializer<T>
    {
        string Serialize();
        T Unserialize(string json);
    }

    public class GameSaveController : SceneObject, ISaveSystem, ISaveLoadSerializer<List<GameState>>
    {
        [Dependency] public Container Container { get; set; }
        [Dependency] public IQuestSystem QuestSystem { get; set; }
        [Dependency] public ICurrentCharacterController CurrentCharacterController { get; set; }
        [Dependency] public IGameCacheController GameCacheController { get; set; }


        public List<GameState> GameSaves { get; private set; }
        public bool IsSaveEnabled { get; set; }
        public bool IsCurrentlySaving { get; protected set; }

        public bool NoSaves
        {
            get { return GameSaves == null || GameSaves.Count == 0; }
        }

        public GameState LastSave
        {
            get { return GameSaves.LastOrDefault(); }
        }

        /// <summary>
        /// Callbacks waiting for the next save that actually starts. Save hands a copy to SaveAsync
        /// and then empties this queue.
        /// </summary>
        private Queue<Action> _saveCallbackQueue = new Queue<Action>();


        private const int MaxCountOfSaves = 2;
        private const string SaveFileName = "GameSave.txt";
        private const string BackupSaveFileName = "BackupGameSave.txt";
        private static string _saveFilePath;
        private static string _backupSaveFilePath;
        public static string SaveFilePath => _saveFilePath;
        /// <summary>
        /// Non-null means a retry of Save is already waiting, so no second one is started.
        /// </summary>
        private Coroutine _scheduledSaveCoroutine;

        public override void Awake()
        {
            base.Awake();

            if (GameSaves == null)
            {
                GameSaves = new List<GameState>();
            }

            // Saving stays off until other code sets IsSaveEnabled; until then, calls to Save are
            // only scheduled.
            IsSaveEnabled = false;
            _saveFilePath = Application.persistentDataPath + "/" + SaveFileName;
            _backupSaveFilePath = Application.persistentDataPath + "/" + BackupSaveFileName;

            Load();
        }

        private void AddSave(GameState newSave)
        {
            // Drops the oldest snapshot when the list is full; for example, [A, B] plus C gives
            // [B, C].
            if (GameSaves != null && GameSaves.Count == MaxCountOfSaves)
            {
                GameSaves.RemoveAt(0);
            }

            if (GameSaves != null)
            {
                GameSaves.Add(newSave);
            }
            else
            {
                Debug.LogError("[GameSaveController]: GameSaves list is null!");
            }
        }

        public string Serialize()
        {
            return SaveSerializator.CreateJson(GameSaves);
        }

        public List<GameState> Unserialize(string json)
        {
            return SaveSerializator.GetObject<List<GameState>>(json);
        }

        public PlayerPrefKey SaveLoadKey => PlayerPrefKey.GameSaves;

        public void SaveAsync(Queue<Action> onComplete)
        {
            // Only serializing runs off the main thread. The backup is overwritten from the
            // freshly written main file, so after a successful write both files hold the same
            // data.
            Observable.Start(Serialize, Scheduler.ThreadPool)
                .ObserveOnMainThread()
                .Do(str =>
                {
                    File.WriteAllText(_saveFilePath, str, Encoding.UTF8);
                    File.Copy(_saveFilePath, _backupSaveFilePath, true);
                })
                .DoOnCompleted(() =>
                {
                    Debug.Log("[GameSaveController]: Invoke callbacks");
                    // Callbacks run while IsCurrentlySaving is still true, so a Save called from a
                    // callback is scheduled rather than started.
                    while (onComplete.Any())
                    {
                        var action = onComplete.Dequeue();
                        action();
                    }

                    // The busy flag is cleared here on success; an error in serializing or writing
                    // clears it in the error handler.
                    IsCurrentlySaving = false;

                    // A save asked for during this write starts right away here instead of waiting
                    // for the coroutine's next frame check.
                    if (_scheduledSaveCoroutine != null)
                    {
                        StopCoroutine(_scheduledSaveCoroutine);
                        _scheduledSaveCoroutine = null;

                        Save();
                    }
                })
                .DoOnError(ex =>
                {
                    // On failure the callbacks handed to this call are not run. Any waiting retry
                    // starts on its next frame check, because the busy flag is now cleared.
                    Debug.LogError(ex);
                    IsCurrentlySaving = false;
                })
                .Subscribe();
        }

        public void Save(Action onComplete = null)
        {
            if (onComplete != null)
            {
                _saveCallbackQueue.Enqueue(onComplete);
            }

            if (IsSaveEnabled && !IsCurrentlySaving)
            {
                IsCurrentlySaving = true;
                var saveCallbackQueue = new Queue<Action>(_saveCallbackQueue);
                _saveCallbackQueue.Clear();
                // The snapshot joins GameSaves before the write starts, so LastSave already
                // returns it while the file is being written.
                AddSave(CreateSaveFromCache());
                SaveAsync(saveCallbackQueue);
            }
            else if (_scheduledSaveCoroutine == null)
            {
                _scheduledSaveCoroutine = StartCoroutine(StartScheduledSave());
            }
        }

        private IEnumerator StartScheduledSave()
        {
            while (!IsSaveEnabled || IsCurrentlySaving)
            {
                yield return null;
            }

            _scheduledSaveCoroutine = null;
            Debug.Log("StartScheduledSave");
            Save();
        }

        public void Load(Action onComplete = null)
        {
            if (File.Exists(_saveFilePath))
            {
                try
                {
                    // If reading or parsing the main file fails, the backup is tried. If both
                    // fail, GameSaves keeps its value, which is the empty list from Awake at
                    // start. The backup is never tried when the main file is missing.
                    GameSaves = Unserialize(File.ReadAllText(_saveFilePath));
                }
                catch
                {
                    Debug.Log("[GameSaveController] Main save is corrupted. Try load backup");
                    try
                    {
                        GameSaves = Unserialize(File.ReadAllText(_backupSaveFilePath));
                    }
                    catch
                    {
                        Debug.Log("[GameSaveController] Backup save also corrupted. Loading from initial data");
                    }
                }
            }
            else
            {
                Debug.LogWarning("[GameSaveController]: No save file");
            }

            if (onComplete != null)
            {
                onComplete();
            }
        }

        public void LoadAsync(string json, Action onComplete = null)
        {
            // Parses on the thread pool, assigns GameSaves on the main thread, then runs
            // onComplete.
            Observable.Create<List<GameState>>(obs =>
                {
                    obs.OnNext(Unserialize(json));
                    obs.OnCompleted();
                    return Disposable.Empty;
                })
                .SubscribeOn(Scheduler.ThreadPool)
                .ObserveOnMainThread()
                .Do(x =>
                {
                    GameSaves = x;
                })
                .DoOnCompleted(onComplete)
                .Subscribe();
        }

        /// <summary>
        /// Deletes the save and its backup, so the next start begins a new game.
        /// </summary>
        public void DeleteSaveFiles()
        {
            // File.Delete does not throw when a file is missing; GameSaves in memory is left as it
            // is.
            File.Delete(_saveFilePath);
            File.Delete(_backupSaveFilePath);
        }

        public void RestoreCacheFromSave(GameState save)
        {
            GameCacheController.RestoreFromSave(save);
        }

        public void RestoreCacheFromLastSave()
        {
            // LastSave is null when there are no saves.
            GameCacheController.RestoreFromSave(LastSave);
        }

        public GameState CreateSaveFromCache()
        {
            // Refreshes position info for every entity on the current location before the snapshot
            // is taken.
            foreach (var entityController in Container.Resolve<ILocationController>().EntitiesOnLocation)
            {
                if (entityController != null)
                {
                    entityController.UpdatePositionInfo();
                }
                else
                {
                    Debug.LogError("[GameSaveController] entityController is null");
                }
            }
           
            // The cache takes the quest system's list object itself; the snapshot below stores
            // clones of its entries.
            GameCacheController.Quests = QuestSystem.QuestPairs;

            // Every collection is cloned, so later changes to the cache do not alter a snapshot
            // already held in GameSaves.
            var gameState = new GameState
            {
                StateDateTime = DateTime.Now.ToString(),
                PlayerState = new PlayerState
                {
                    CurrentCharacter = CurrentCharacterController.CurrentCharacterId,
                    CurrentLocation = Container.Resolve<ILocationController>().CurrentSceneId,
                    DialogLocationPairs = GameCacheController.DialogLocationPairs.Select(x => x.Clone()).ToList(),
                    PlayerQuests = GameCacheController.Quests.Select(x => x.Clone()).ToList()
                },
                CurrentInventory = GameCacheController.Inventory.Clone(),
                LocationsState = GameCacheController.GetLocationEntitiesPairs().Select(x => x.Clone()).ToList(),
                PlaylistLocationPairs = GameCacheController.PlaylistLocationPairs.Select(x => x.Clone()).ToList()
            };

            return gameState;
        }
    }
}
