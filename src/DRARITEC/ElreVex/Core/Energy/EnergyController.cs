/*
 * Tracks an energy value for each playable character, spending it for the active character while
 * it plays and restoring it for the others. Setup runs 0.2 seconds after Awake: it loads saved
 * records, adds missing ones from each character's EnergyComponent, saves, hooks character-change
 * and window events, then starts counting. Each LateUpdate calls CountEnergy, which moves every
 * record one step once at least a second has passed since its last change time. Losing focus,
 * pausing or quitting switches every record to Restoring and saves. Resuming reloads, credits
 * whole points earned while away, and picks the current character's state from location, sleep and
 * open windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ScenesSystem;
using DRARITEC.TimeManagement;
using DRARITEC.UI;
using UniRx;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DRARITEC.ElreVex.Core.Energy
{
    public class EnergyController: SceneObject, ISaveLoadSerializer<EnergyDataKeeper>
    {
        #region Public

        /// <summary>
        /// These four events re-raise the matching events of each CharacterEnergyData that passed
        /// through Subscribe, so listeners only need this controller and not the individual
        /// records.
        /// </summary>
        public event Action<CharacterEnergyData> EnergyRestored;

        public event Action<CharacterEnergyData> EnergySpent;
        
        public event Action<CharacterEnergyData> EnergyStateChanged;
        
        public event Action<CharacterEnergyData> MaxEnergyChanged;

        /// <summary>
        /// Holds every character's record and is what gets serialized. It stays null until Load
        /// finds saved data or CheckDataKeeper creates it.
        /// </summary>
        public EnergyDataKeeper EnergyDataKeeper { get; private set; }
        
        [UnityDI.Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }

        [UnityDI.Dependency]
        public EnergyConfig EnergyConfig { get; set; }
        
        [UnityDI.Dependency]
        public BaseUIController UiController { get; set; }  

        [UnityDI.Dependency]
        public ICurrentTimeProvider TimeProvider { get; set; }
        
        [UnityDI.Dependency]
        public ILocationController LocationController { get; set;} 
        
        public bool IsEnergyPausedByUi => IsPausedByUi();
        
        /// <summary>
        /// True when at least one open window id is missing from EnergyConfig.NonPausedWindows. For
        /// example, open windows [A, B] with non-paused [A] leave [B] after Except, so the count is
        /// 1 and energy pauses.
        /// </summary>
        private bool IsPausedByUi()
        {
            var opendWindows = UiController.OpenedWindows.Select(x => x.WindowId).ToList();
            return opendWindows.Except(EnergyConfig.NonPausedWindows).ToList().Count > 0;
        }

        #endregion
        
        #region private const fields
        
        /// <summary>
        /// In these two scenes, and in the two scenes matched by name below, the current character
        /// restores instead of spending.
        /// </summary>
        private const SceneId HubLocation = SceneId.LOC_Hub;
        private const SceneId TutorLocation = SceneId.LOC_Tutorial;
        private const string EmptyScene = "Empty";
        private const string StartScene = "_Start";

        #endregion
        
        #region private fields

        /// <summary>
        /// Gates CountEnergy. It is cleared during a character switch and by StopEnergy, and set
        /// again by StartCounting.
        /// </summary>
        private bool _isCounting;
        /// <summary>
        /// Set only at the end of the deferred setup in Awake. Until then CountEnergy and the focus
        /// and pause handlers do nothing, so they never touch EnergyDataKeeper before it has been
        /// loaded.
        /// </summary>
        private bool _isInitilized;
        
        #endregion
        
        #region EnergyData props

        /// <summary>
        /// Runs a new linear search on every read and logs a warning when the current character has
        /// no record. Callers that read it several times repeat the lookup each time.
        /// </summary>
        public CharacterEnergyData CurrentCharacterEnergyData 
        {
            get
            {
                var curCharEnergyData = EnergyDataKeeper
                                                    .CharactersEnergy
                                                    .FirstOrDefault(x => x.PlayableCharId == CurrentCharacterController.CurrentCharacterId);
          if (curCharEnergyData == null) Debug.LogWarning("CurCharEnergy data is null!");
                
                return curCharEnergyData;
            }
        }
        
        public CharacterEnergyData PreviousCharacterEnergyData 
        {
            get 
            {
                var prevCharEnergyData = EnergyDataKeeper
                    .CharactersEnergy
                    .FirstOrDefault(x => x.PlayableCharId == CurrentCharacterController.PreviousCharacterId);
                if (prevCharEnergyData == null) Debug.LogWarning("PrevCharEnergy data is null!");
                
                return prevCharEnergyData;
            }
        } 
        
        #endregion
        
        #region life circle
        
        public override void Awake()
        {
            base.Awake();

            // Observable.Timer emits once and then completes, so DoOnCompleted runs the setup a
            // single time, 0.2 seconds after Awake.
            Observable
                .Timer(TimeSpan.FromSeconds(0.2))
                .DoOnCompleted(() =>
                {
                    Debug.Log("[EnergyController]: Awakes!");
                    // Load must come before CheckDataKeeper so that saved records are kept and
                    // only missing characters get new ones. Save must follow, because StartEnergy
                    // calls Load again and would otherwise replace the keeper with a saved copy
                    // that lacks the new records.
                    Load();
                    CheckDataKeeper();
                    Save();
                    CurrentCharacterController.CurrentCharacterChanged += OnCurrentCharacterChanged;
                    UiController.WindowOpened += OnWindowOpened;
                    UiController.WindowClosed += OnWindowClosed;
                    
                    _isInitilized = true;
                    
                    StartEnergy();
                })
                .Subscribe();
        }

        private void OnWindowClosed(BaseWindow baseWindow)
        {
            CheckEnergyPauseByUi();
        }

        private void OnWindowOpened(BaseWindow baseWindow)
        {
            CheckEnergyPauseByUi();
        }
        
        /// <summary>
        /// A missing LocationController counts as a restoring location, so the current character
        /// restores rather than spends.
        /// </summary>
        private bool CheckRestoringLocations()
        {
            if (LocationController == null)
                return true;
            return LocationController.CurrentSceneId == HubLocation || 
                             LocationController.CurrentSceneId == TutorLocation ||
                             SceneManager.GetActiveScene().name == EmptyScene ||
                             SceneManager.GetActiveScene().name == StartScene;
        }

        /// <summary>
        /// The state is chosen in priority order. A restoring location forces Restoring; otherwise
        /// a sleeping character restores; otherwise an open window outside the non-paused list
        /// gives Pause, and none gives Spending.
        /// </summary>
        private void CheckEnergyPauseByUi()
        {
            if (CurrentCharacterEnergyData == null)
                return;

            if (CheckRestoringLocations())
            {
                SetEnergyState(CurrentCharacterEnergyData, EnergyState.Restoring);
                return;
            }

            if (CurrentCharacterEnergyData.IsSleep)
            {
                SetEnergyState(CurrentCharacterEnergyData, EnergyState.Restoring);
            }
            else
            {
                SetEnergyState(CurrentCharacterEnergyData, IsEnergyPausedByUi ? EnergyState.Pause : EnergyState.Spending);
            }
        }
        
        /// <summary>
        /// Counting is stopped while the states change so that LateUpdate does not count a
        /// half-switched pair. The previous character is set to Restoring, the current one is set
        /// from its sleep flag, and CheckEnergyPauseByUi then refines that. The result is saved
        /// before counting resumes.
        /// </summary>
        private void OnCurrentCharacterChanged(EntityIDs entityIDs)
        {
            StopCounting();
            if (CurrentCharacterController.PreviousCharacterId != EntityIDs.None)
            {
                SetEnergyState(PreviousCharacterEnergyData, EnergyState.Restoring);
            }
            
            SetEnergyState(CurrentCharacterEnergyData, CurrentCharacterEnergyData?.IsSleep == true ? EnergyState.Restoring : EnergyState.Spending);
            CheckEnergyPauseByUi();
            Save();
            StartCounting();
        }

        /// <summary>
        /// Called for every record on each Load and in CheckDataKeeper, so the same record can pass
        /// through here many times. RemoveSubscription is called first, each time, before the four
        /// forwarders are attached.
        /// </summary>
        private void Subscribe(CharacterEnergyData data)
        {
            data.RemoveSubscription();

            data.EnergyRestored += OnEnergyRestored;
            data.EnergySpent += OnEnergySpent;
            data.EnergyStateChanged += OnEnergyStateChanged;
            data.MaxEnergyChanged += OnMaxEnergyChanged;
        }

        private void OnMaxEnergyChanged(CharacterEnergyData characterEnergyData)
        {
            MaxEnergyChanged?.Invoke(characterEnergyData);
        }

        private void OnEnergyStateChanged(CharacterEnergyData characterEnergyData)
        {
            EnergyStateChanged?.Invoke(characterEnergyData);
        }

        private void OnEnergySpent(CharacterEnergyData characterEnergyData)
        {
            EnergySpent?.Invoke(characterEnergyData);
        }

        private void OnEnergyRestored(CharacterEnergyData characterEnergyData)
        {
            EnergyRestored?.Invoke(characterEnergyData);
        }

        private void Unsubscribe(CharacterEnergyData data)
        {
            data.RemoveSubscription();
        }

        /// <summary>
        /// Runs on each StartEnergy. Only Restoring records get credit for the time since their
        /// last change, and StopEnergy sets every record to Restoring before saving.
        /// </summary>
        private void RestoreEnergyForSaveThreshold()
        {
            Debug.Log("[EnergyController]: RestoreEnergyForSaveThreshold");
            foreach (var data in EnergyDataKeeper.CharactersEnergy)
            {
                Debug.LogFormat("[EnergyController]: RestoreEnergyForSaveThreshold for charId: {0}, curEnergy val {1}", data.PlayableCharId, data.CurrentEnergy);
                if (data.CurrentState == EnergyState.Restoring)
                {
                    RestoreEnergyFromLastSession(data);
                }
            }
        }

        /// <summary>
        /// Does nothing at or below 0.01 energy, or when less than a second has passed. Otherwise
        /// it subtracts one SpendEnergyPerSecond, however long the gap was; for example, a 3.4 s
        /// gap still costs a single step. It passes curTime to SetCurrentEnergy as the new change
        /// time.
        /// </summary>
        private void SpendEnergy(CharacterEnergyData data)
        {
            if (data.CurrentEnergy <= 0.01f) return;
            
            DateTime curTime = TimeProvider.CurrentTimeUtc;
            var timeSpan = curTime.Subtract(data.LastChangeDateTime);
            double deltaSeconds = timeSpan.TotalSeconds;

            const double minDeltaSeconds = 1f;

            if (deltaSeconds >= minDeltaSeconds)
            {
                float newEnergyVal = data.CurrentEnergy;
                newEnergyVal -= EnergyConfig.SpendEnergyPerSecond;
                data.SetCurrentEnergy(newEnergyVal, curTime);
            }
        }

        /// <summary>
        /// Skips when within 0.01 of MaxEnergy or when less than a second has passed. A gap of up
        /// to 1.5 s adds exactly 1/SecondsToRestoreEnergy. Longer gaps add
        /// gap/SecondsToRestoreEnergy. With SecondsToRestoreEnergy = 60, a 1.2 s gap adds about
        /// 0.0167 and a 30 s gap adds 0.5.
        /// </summary>
        private void RestoreEnergy(CharacterEnergyData data)
        {

            if (data.MaxEnergy - data.CurrentEnergy <= 0.01f) return;

            DateTime curTime = TimeProvider.CurrentTimeUtc;
            var timeSpan = curTime.Subtract(data.LastChangeDateTime);
            var deltaSeconds = timeSpan.TotalSeconds;
            const double minDeltaSeconds = 1f;

            if (deltaSeconds < minDeltaSeconds)
                return;
            
            if (deltaSeconds >= minDeltaSeconds)
            {
                float newEnergyVal = data.CurrentEnergy;
                
                if (deltaSeconds > 0.9f && deltaSeconds <= 1.5f) 
                {
                    float valToAdd = (1f / EnergyConfig.SecondsToRestoreEnergy);
                    newEnergyVal += valToAdd;
                }
                else 
                {
                        double restoredValue = deltaSeconds / EnergyConfig.SecondsToRestoreEnergy;
                        newEnergyVal += (float) restoredValue;
                }
                
                data.SetCurrentEnergy(newEnergyVal, curTime);
            }
        }

        /// <summary>
        /// Credits only whole points for time spent away. For example, 150 s away with
        /// SecondsToRestoreEnergy = 60 gives 2.5 restoring points, so 2 are added. curTime goes to
        /// SetCurrentEnergy as the change time, so the remaining half point's worth of time is not
        /// carried forward. Records within 0.1 of max are skipped.
        /// </summary>
        private void RestoreEnergyFromLastSession(CharacterEnergyData data)
        {
            Debug.LogFormat("[EnergyController]: RestoreEnergyFromLastSession for charId {0}, curEnergy {1}", data.PlayableCharId, data.CurrentEnergy);
            
            if (data.MaxEnergy - data.CurrentEnergy < 0.1f) return;
            DateTime curTime = TimeProvider.CurrentTimeUtc;
            var timeSpan = curTime.Subtract(data.LastChangeDateTime);
            
            var deltaSeconds = timeSpan.TotalSeconds;
            var restoringPoints = deltaSeconds / EnergyConfig.SecondsToRestoreEnergy;
            
            Debug.LogFormat("[EnergyController]: RestoringPoints for charId {0}, restoringPoints {1}", data.PlayableCharId, restoringPoints);
            
            if (restoringPoints >= 1)
            {
                float newEnergyVal = data.CurrentEnergy;
                newEnergyVal += Mathf.FloorToInt((float)restoringPoints);
                
                data.SetCurrentEnergy(newEnergyVal, curTime);
                
                Debug.LogFormat("[EnergyController]: After restoring for charId {0}, curEnergy {1}", data.PlayableCharId, data.CurrentEnergy);
            }
        }

        /// <summary>
        /// Both state checks run for every record, not only the current character. Non-current
        /// characters are normally Restoring, so they refill while the current one spends; paused
        /// or undefined records are left unchanged.
        /// </summary>
        private void CountEnergy()
        {
            if (!_isInitilized) return;
            if (!_isCounting) return;

            foreach (var data in EnergyDataKeeper.CharactersEnergy)
            {
                if (data.CurrentState == EnergyState.Spending)
                {
                    SpendEnergy(data);
                }
                
                if (data.CurrentState == EnergyState.Restoring)
                {
                    RestoreEnergy(data);
                }
            }
        }

        /// <summary>
        /// Drives counting once per frame. The one-second minimum in SpendEnergy and RestoreEnergy
        /// turns this into roughly one step per second.
        /// </summary>
        private void LateUpdate()
        {
            CountEnergy();
        }

        public void StartCounting()
        {
            _isCounting = true;
        }
        
        public void StopCounting()
        {
            _isCounting = false;
        }
        
        /// <summary>
        /// Null records are skipped, which lets callers pass the lookup properties directly even
        /// when a character has no record. The list overload still needs a non-null list.
        /// </summary>
        private void SetEnergyState(CharacterEnergyData data, EnergyState state)
        {
            if (data != null)
            {
                data.SetEnergyState(state);
            }
        }
        
        private void SetEnergyState(List<CharacterEnergyData> data, EnergyState state)
        {
            foreach (var energyData in data)
            {
                if (energyData != null)
                {
                    energyData.SetEnergyState(state);   
                }
            }
        }
        
        /// <summary>
        /// Event handlers are detached before the final StopEnergy, so no window or character event
        /// can change states after the last save.
        /// </summary>
        private void OnApplicationQuit()
        {
            CurrentCharacterController.CurrentCharacterChanged -= OnCurrentCharacterChanged;
            UiController.WindowOpened -= OnWindowOpened;
            UiController.WindowClosed -= OnWindowClosed;
            StopEnergy();
        }

        /// <summary>
        /// Gaining focus resumes through StartEnergy and losing it stops through StopEnergy.
        /// Nothing happens before the deferred setup has finished.
        /// </summary>
        public void OnApplicationFocus(bool isFocused)
        {
            if (!_isInitilized) return;

            if (isFocused)
            {
                StartEnergy();
            }
            else
            {
                StopEnergy();
            }
        }

        /// <summary>
        /// Same mapping as focus, inverted: pausing stops and resuming starts. It is also ignored
        /// until initialization is complete.
        /// </summary>
        public void OnApplicationPause(bool isPaused)
        {
            if (!_isInitilized) return;

            if (isPaused)
            {
                StopEnergy();
            }
            else
            {
                StartEnergy();
            }
        }

        /// <summary>
        /// Setting every record to Restoring before saving is what lets
        /// RestoreEnergyForSaveThreshold credit the time spent away on the next StartEnergy.
        /// </summary>
        private void StopEnergy()
        {
            Debug.Log("[EnergyController]: StopEnergy");
            StopCounting();
            SetEnergyState(EnergyDataKeeper.CharactersEnergy, EnergyState.Restoring);
            Save();
        }
        
        /// <summary>
        /// Load replaces the in-memory keeper with the saved copy whenever saved data exists, and
        /// re-subscribes its records. Offline time is credited before the current character's state
        /// is set, so the current character is still Restoring from StopEnergy when the credit is
        /// applied.
        /// </summary>
        private void StartEnergy()
        {
            Debug.Log("[EnergyController]: StartEnergy");
            Load();
            RestoreEnergyForSaveThreshold();
            
            if (CurrentCharacterEnergyData != null)
            {
                SetEnergyState(CurrentCharacterEnergyData, CurrentCharacterEnergyData.IsSleep ? EnergyState.Restoring : EnergyState.Spending);
            }

            CheckEnergyPauseByUi();
            StartCounting();
        }
        
        #endregion

        /// <summary>
        /// Guarantees a keeper with a list. Then, for each playable character entity, it either
        /// subscribes the existing record or creates one that starts full (current equals max
        /// equals the component's Energy), with Undefiend state and not sleeping. A character
        /// without a data model or EnergyComponent ends the whole method, so characters after it in
        /// the list get no record.
        /// </summary>
        private void CheckDataKeeper()
        {
            if (EnergyDataKeeper == null || EnergyDataKeeper.CharactersEnergy == null || EnergyDataKeeper.CharactersEnergy.Count == 0)
            {
                Debug.Log("[EnergyController]: EnergyDataKeeper or EnergyDataKeeper.CharactersEnergy is null or empty");
                EnergyDataKeeper = new EnergyDataKeeper()
                {
                    CharactersEnergy = new List<CharacterEnergyData>()
                };
            }
            
            List<EntityIDs> playableChars = EntitySystemTools.GetEntitiesIDsByType(EntityType.PlaybleCharacter);
            foreach (var playableChar in playableChars)
            {
                EntityDataModel charDataModel = EntitySystemTools.GetDataModelById(playableChar);
                if (charDataModel == null)
                {
                    Debug.LogError("[EnergyController]: Can't find Character Data Model for " + playableChar);
                    return;
                }

                EnergyComponent energyComponent = charDataModel.Components.FirstOrDefault(x => x is EnergyComponent) as EnergyComponent;
                if (energyComponent == null)
                {
                    Debug.LogError("[EnergyController]: Can't find Character Energy Component for " + playableChar);
                    return;
                }

                CharacterEnergyData energyCharacterData = EnergyDataKeeper.CharactersEnergy?.FirstOrDefault(x => x.PlayableCharId == playableChar);
                if (energyCharacterData != null)
                {
                    Subscribe(energyCharacterData);
                    Debug.Log("[EnergyController]: characterCheck - true");
                }
                else
                {
                    Debug.Log("[EnergyController]: characterCheck - false");
                    var data = new CharacterEnergyData(playableChar,
                                                       energyComponent.Energy,
                                                       energyComponent.Energy,
                                                       TimeProvider.CurrentTimeUtc,
                                                       EnergyState.Undefiend, false);
                    Subscribe(data);
                    EnergyDataKeeper.CharactersEnergy.Add(data);
                }
            }
        }

        #region SaveLoad
        
        /// <summary>
        /// The record list is stored as a JSON string under this key.
        /// </summary>
        public PlayerPrefKey SaveLoadKey => PlayerPrefKey.CharactersEnergy;

        /// <summary>
        /// Writes the whole keeper as JSON and calls ZPlayerPrefs.Save to persist it. onComplete
        /// then runs synchronously.
        /// </summary>
        public void Save(Action onComplete = null)
        {
              string data = Serialize();
              Debug.Log("[EnergyController]: Save");
              PlayerPrefsKeys.ZPlayerPrefs.SetString(SaveLoadKey, data);
              ZPlayerPrefs.Save();

              onComplete?.Invoke();
        }

        /// <summary>
        /// An empty or missing save leaves EnergyDataKeeper untouched, which is null on a first run
        /// until CheckDataKeeper fills it. onComplete runs in both cases.
        /// </summary>
        public void Load(Action onComplete = null)
        {
            Debug.LogWarning("[EnergyController]: Load");
            var data = PlayerPrefsKeys.ZPlayerPrefs.GetString(SaveLoadKey);
            if (string.IsNullOrEmpty(data))
            {
              Debug.LogWarning("[EnergyController]: Serialized CharacterEnergy is empty!");
            }
            else
            {
                Debug.Log("[EnergyController]: Load unserialize: " + data);

                EnergyDataKeeper = Unserialize(data);

                foreach(var charEnergyData in EnergyDataKeeper.CharactersEnergy)
                {
                    Subscribe(charEnergyData);
                }
            }
            
            onComplete?.Invoke();
        }

        public string Serialize()
        {
            string json = JsonSerializer.Serialize(EnergyDataKeeper);
            Debug.Log("[EnergyController]: Serialize: " + json);
            return json;
        }

        public EnergyDataKeeper Unserialize(string json)
        {
            Debug.Log("[EnergyController]: Unserialize: " + json);
            return JsonSerializer.Unserialize<EnergyDataKeeper>(json);
        }
        
        #endregion
        
        /// <summary>
        /// The amount added is capped at the gap to MaxEnergy. For example, with max 10, current 8
        /// and val 5, it adds 2 and ends at 10. It logs an error and does nothing when the current
        /// character has no record.
        /// </summary>
        public void AddEnergyToCurCharacter(float val)
        {
            var curCharId = CurrentCharacterController.CurrentCharacterId;
            var curCharEnergyData = EnergyDataKeeper.CharactersEnergy.FirstOrDefault(x => x.PlayableCharId == curCharId);
            if (curCharEnergyData == null)
            {
                Debug.LogError("[EnergyController]: Can't add energy!");
                return;
            }

            float diff = curCharEnergyData.MaxEnergy - curCharEnergyData.CurrentEnergy;
            float adding = val <= diff ? val : diff;
            
            var curTime = TimeProvider.CurrentTimeUtc;
            curCharEnergyData.SetCurrentEnergy(curCharEnergyData.CurrentEnergy + adding, curTime);
        }
        
        /// <summary>
        /// The amount removed is capped at the current energy. For example, with current 3 and val
        /// 5, it removes 3 and ends at 0.
        /// </summary>
        public void RemoveEnergyFromCurCharacter(int val)
        {
            var curCharId = CurrentCharacterController.CurrentCharacterId;
            var curCharEnergyData = EnergyDataKeeper.CharactersEnergy.FirstOrDefault(x => x.PlayableCharId == curCharId);
            if (curCharEnergyData == null)
            {
                Debug.LogError("[EnergyController]: Can't remove energy!");
                return;
            }

            float diff = val <= curCharEnergyData.CurrentEnergy? val : curCharEnergyData.CurrentEnergy;
            
            var curTime = TimeProvider.CurrentTimeUtc;
            curCharEnergyData.SetCurrentEnergy(curCharEnergyData.CurrentEnergy - diff, curTime);
        }
    }

    /// <summary>
    /// Serializable container whose single list is the whole persisted state written by Save and
    /// read back by Load.
    /// </summary>
    [Serializable]
    public class EnergyDataKeeper
    {
        public List<CharacterEnergyData> CharactersEnergy;
    }
}
