/*
 * Decides whether a time-limited character purchase offer may be shown, and saves when it was
 * first shown. Awake loads the saved ChanceOfferData and reads a stored quest flag, listening to
 * quest stage changes until the configured quest reaches its stage. StartShowingOffer stamps the
 * first-show time, sends a first-show stat once and raises StartShowingChanceOffer. LateUpdate
 * ends the offer whenever IsCurrentlyShowing is set and CanShowOffer turns false. The offer is
 * allowed only while the quest flag is set, the HowLongToShow window has not passed and nothing
 * has been purchased.
 */
using System;
using UnityDI;
using UnityEngine;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Stats;
using DRARITEC.ElreVex.Quests;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using UnityDI.SceneObjectBinding;
using PlayerPrefs = DRARITEC.ElreVex.PlayerPrefsKeys.PlayerPrefs;

// Чанс оффер - возможность предложить игроку купить персонажа 
// при соблюдении определенных условий: 
// QuestId - квест, который должен дойти до QuestStage
// HowLongToShow - время показа предложения в часах после первого показа

namespace DRARITEC.ElreVex.UI.ChanceOffer {
    public class ChanceOfferController : SceneObject, ISaveLoadSerializer<ChanceOfferData> {
        [Dependency] public InAppPurchaseController InAppPurchaseController { get; set; }
        [Dependency] public ChanceOfferSettings ChanceOfferSettings { get; set; }
        [Dependency] public LeoTigQuestSystem QuestSystem { get; set; }
        [Dependency] public IapStatsCollector IapStatsCollector { get; set; }

        /// <summary>
        /// Null until Load runs in Awake; members other than OfferShowingTime dereference it
        /// without a null check.
        /// </summary>
        private ChanceOfferData _chanceOfferData;

        public bool IsFirstTimeShow { get; private set; }
        private const PlayerPrefKey FirstTimeShow = PlayerPrefKey.ChanceOfferFirstTime;
        public event Action StartShowingChanceOffer;
        public event Action EndShowingChanceOffer;
        public bool IsCurrentlyShowing { get; set; } = false;
        /// <summary>
        /// Zero until the offer has started; after that, the UTC time elapsed since the first show.
        /// </summary>
        public TimeSpan OfferShowingTime {
            get {
                if (_chanceOfferData == null || !_chanceOfferData.IsStartShowing) {
                    return new TimeSpan();
                }
                return DateTime.UtcNow.Subtract(_chanceOfferData.InitialDateTime);
            }
        }
        /// <summary>
        /// Example: with HowLongToShow 12 and the offer first shown 3 hours ago, this is 9 hours.
        /// Before the first show it is the full 12 hours, and after expiry it goes negative.
        /// </summary>
        public TimeSpan OfferRemaningTime {
            get {
                return TimeSpan.FromHours(ChanceOfferSettings.HowLongToShow).Subtract(OfferShowingTime);
            }
        }
        private const PlayerPrefKey QuestStage = PlayerPrefKey.ChanceOfferQuestState;
        private bool _isQuestInCorrectState;

        public override void Awake() {
            base.Awake();
            // Load comes first because the rest of the controller reads _chanceOfferData.
            Load();
            
            // The quest flag is read only here, so _isQuestInCorrectState keeps this value for the
            // rest of the session.
            if (PlayerPrefs.GetInt(PlayerPrefKey.ChanceOfferQuestState) == 0) {
                _isQuestInCorrectState = false;
                QuestSystem.QuestStageChanged += OnQuestStageChanged;
            } else {
                _isQuestInCorrectState = true;
            }
        }

        private void OnQuestStageChanged(NodeQuestSystem.Quest quest, NodeQuestSystem.Quests.QuestStages questStage) {
            if (quest.QuestData.QuestId == ChanceOfferSettings.QuestId && questStage == ChanceOfferSettings.QuestStage) {
                // Stores the quest condition as met and stops listening, so later stage changes
                // are ignored.
                PlayerPrefs.SetInt(PlayerPrefKey.ChanceOfferQuestState, 1);
                QuestSystem.QuestStageChanged -= OnQuestStageChanged;
            }
        }

        public void StartShowingOffer() {
            // Only the first call stamps the start time, so later calls keep counting from the
            // original first show.
            if (!_chanceOfferData.IsStartShowing) {
                _chanceOfferData.InitialDateTime = DateTime.UtcNow;
                _chanceOfferData.IsStartShowing = true;
                Save();
            }

            // The first-show stat is sent only while the stored preference is still 0.
            // IsFirstTimeShow tells listeners whether this call was that first show.
            if (PlayerPrefs.GetInt(PlayerPrefKey.ChanceOfferFirstTime) == 0) {
                IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.Show, StatKeys.offer_random,
                    StatVals.first_show);
                PlayerPrefs.SetInt(PlayerPrefKey.ChanceOfferFirstTime, 1);
                IsFirstTimeShow = true;
            }
            else {
                IsFirstTimeShow = false;
            }
            
            StartShowingChanceOffer?.Invoke();
        }

        public void EndShowingOffer() {
            EndShowingChanceOffer?.Invoke();
        }

        private void LateUpdate() {
            // IsCurrentlyShowing is set from outside and is not cleared here, so
            // EndShowingChanceOffer is raised on every frame until it is reset.
            if (IsCurrentlyShowing && !CanShowOffer) {
                EndShowingOffer();
            }
        }

        public bool CanShowOffer {
            get {
                return CheckQuest() && CheckTime() && !InAppPurchaseController.IsAnythingPurchased();
            }
        }
        
        public bool CanSetPushForOffer {
            get {
                // Unlike CanShowOffer, this reads the stored quest flag directly and turns false
                // once the offer has started.
                return PlayerPrefs.GetInt(PlayerPrefKey.ChanceOfferQuestState) != 0 && !InAppPurchaseController.IsAnythingPurchased() && !_chanceOfferData.IsStartShowing;
            }
        }

        private bool CheckQuest() {
            return _isQuestInCorrectState;
        }

        private bool CheckTime() {
            if (_chanceOfferData.IsStartShowing) {
                // Example: with HowLongToShow 12, 11.9 hours since the first show passes and 12.1
                // hours fails.
                return OfferShowingTime.TotalHours <= ChanceOfferSettings.HowLongToShow;
            }

            return true;
        }

        #region SaveLoad
        public PlayerPrefKey SaveLoadKey { get { return PlayerPrefKey.ChanceOffer; } }

        public void Save(Action onComplete = null) {
            string json = Serialize();

            PlayerPrefsKeys.ZPlayerPrefs.SetString(SaveLoadKey, json);
            ZPlayerPrefs.Save();

            if (onComplete != null) {
                onComplete();
            }
        }

        public void Load(Action onComplete = null) {
            var jsonString = PlayerPrefsKeys.ZPlayerPrefs.GetString(SaveLoadKey);
            // A missing or empty save starts a fresh, not-yet-shown record and stores it at once.
            if (string.IsNullOrEmpty(jsonString)) {
                Debug.LogWarning("[ChanceOfferController]: Serialized ChanceOffer is empty!");

                _chanceOfferData = new ChanceOfferData();
                Save();
            }
            else {
                _chanceOfferData = Unserialize(jsonString);
            }

            if (onComplete != null) {
                onComplete();
            }
        }

        public string Serialize() {
                string str = JsonSerializer.Serialize(_chanceOfferData);
                return str;
        }

        public ChanceOfferData Unserialize(string json) {
                ChanceOfferData data = JsonSerializer.Unserialize<ChanceOfferData>(json);
                
                return data;
        }
        #endregion
    }
}
