/*
 * Schedules and cancels local push notifications around app focus and quit. Losing focus or
 * quitting schedules three kinds of push: energy-restored pushes for sleeping characters, morning
 * reminders one, three and seven days ahead, and an offer push when ChanceOfferController allows
 * it. Regaining focus after that cancels every NotificationId and resets the flags, so the pushes
 * can be scheduled again. Each push goes through SetNotification, which checks its fire time
 * against a night window outside 10:00–22:00 and then either drops the push or moves it to 10:00.
 * Nothing is scheduled when GameSettingsController is missing or pushes are disabled in the game
 * settings.
 */
using System;
using System.Linq;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityUi.Localization;
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.Core.Settings;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.UI.ChanceOffer;

namespace DRARITEC.ExtendedNotifications
{
    public class NotificationsManagerWrapper : SceneObject
    {
        /// <summary>
        /// Localization keys, resolved with Localization.Get when a push is built; AppNameKey
        /// supplies the title of every push scheduled here.
        /// </summary>
        [SerializeField]
        private string CharEnergyRestoredKey;
        [SerializeField]
        private string AllCharsEnergyRestoredKey;
        [SerializeField]
        private string NextDayReminderKey;
        [SerializeField]
        private string ThreeDaysReminderKey;
        [SerializeField]
        private string SevenDaysReminderKey;
        [SerializeField]
        private string CharOfferKey;
        [SerializeField]
        private string AppNameKey;

        [SerializeField]
        private ExtendedNotificationsManger NotificationsManger;

        [Dependency]
        public EnergyController EnergyController { get; set; }
        [Dependency]
        public EnergyConfig EnergyConfig { get; set; }
        [Dependency]
        public InAppPurchaseController InAppPurchaseController { get; set; }
        [Dependency]
        public ChanceOfferController ChanceOfferController { get; set; }
        [Dependency]
        public GameSettingsController GameSettingsController { get; set; }

        public Color titleColor;

        const string SmallIconName = "notify_icon_small";
        const string BigIconName = "file";

        /// <summary>
        /// Set only by CreateRestoreEnergyNotifications once energy data exists. It stops
        /// CreateNotifications from running again and decides whether regaining focus clears the
        /// scheduled pushes.
        /// </summary>
        private bool pushCreated;
        /// <summary>
        /// True while the app is known to have focus; lets OnApplicationFocus ignore a focus gain
        /// it has already handled.
        /// </summary>
        private bool isStarted;
        /// <summary>
        /// Limits the offer push to one until the notifications are cleared.
        /// </summary>
        private bool _isOfferPushCreated;

        public override void Awake()
        {
            base.Awake();
            NotificationsManger.Init();
            Debug.Log("[Notifications] NotificationsManager initializing.");
            if (!isStarted)
            {
                isStarted = true;
                pushCreated = false;
                _isOfferPushCreated = false;
                // Cancels any pending pushes for all NotificationId values at startup.
                ClearNotifications();
            }
        }

        private void OnApplicationQuit()
        {
            // Quitting without an earlier focus loss still schedules the pushes; after such a
            // loss, pushCreated prevents a second set.
            if (!pushCreated)
            {
                CreateNotifications();
            }

            Debug.LogError("[NotificationsManagerWrapper]: OnQuit ChanceOfferController.CanSetPushForOffer " + ChanceOfferController.CanSetPushForOffer);
            if (ChanceOfferController.CanSetPushForOffer)
            {
                SetOfferNotification();
            }
        }

        private void SetOfferNotification()
        {
            if (GameSettingsController == null)
            {
                return;
            }

            if (!GameSettingsController.GameSettings.IsPushNotificationEnable)
            {
                return;
            }

            if (_isOfferPushCreated)
            {
                return;
            }
            Debug.LogError("[NotificationsManagerWrapper]: SetOfferNotification - push creation started");

            // Next day at 10:00 local time. Example: at 23:30 the delay is 37800 s, and the Soft
            // filter keeps the push at 10:00.
            DateTime pushTime = DateTime.Now.AddDays(1).Date.AddHours(10);
            double delaySec = (pushTime - DateTime.Now).TotalSeconds;

            SetNotification((long)delaySec, Localization.Get(AppNameKey), Localization.Get(CharOfferKey),
                (int)NotificationId.CharOffer, NightFilter.Soft);
            _isOfferPushCreated = true;
        }

        private void OnApplicationFocus(bool onFocus)
        {
            if (isStarted && onFocus)
            {
                // A focus gain is handled only after a focus loss has cleared isStarted.
                return;
            }

            isStarted = onFocus;
            Debug.LogError("[NotificationsManagerWrapper]: OnFocus ChanceOfferController.CanSetPushForOffer " + ChanceOfferController.CanSetPushForOffer);

            // The offer push is set first, then the regular set; each is skipped by its own guard
            // if it was already created.
            if (!onFocus && ChanceOfferController.CanSetPushForOffer)
            {
                SetOfferNotification();
            }

            if (!onFocus && !pushCreated)
            {
                CreateNotifications();
            } else
            if (onFocus && pushCreated)
            {
                // Reached only when focus returns after a loss. Pending pushes are cancelled and
                // both flags reset, so the next loss schedules them again.
                pushCreated = false;
                _isOfferPushCreated = false;
                ClearNotifications();
            }
        }

        private void CreateNotifications()
        {
            if (GameSettingsController == null)
            {
                return;
            }

            if (!GameSettingsController.GameSettings.IsPushNotificationEnable)
            {
                return;
            }

            CreateRestoreEnergyNotifications();
            CreateMorningPushes();
        }

        private void CreateRestoreEnergyNotifications()
        {
            if(EnergyController == null 
               || EnergyController.EnergyDataKeeper == null
               || EnergyController.EnergyDataKeeper.CharactersEnergy == null
               || EnergyController.EnergyDataKeeper.CharactersEnergy.Count == 0)
            {
                return;
            }

            // Set before the sleeping check, so a session with energy data but no sleeping
            // character also counts as created.
            pushCreated = true; 

            var charEnergyList = new System.Collections.Generic.List<CharacterEnergyData>(EnergyController.EnergyDataKeeper.CharactersEnergy);            
            var sleepingChars = charEnergyList.Where(x => x.IsSleep).ToList();

            if (sleepingChars.Count == 0)
            {
                return; // no sleeping chars
            }

            int availableCharsAmount = AvailableCharsAmount(charEnergyList);
            // Compares all sleeping characters against the purchased ones. Example: 4 purchased
            // and 4 sleeping gives the all-characters push; 2 purchased and 2 sleeping stays
            // per-character, because fewer than 3 are available.
            bool isAllCharSleeping = sleepingChars.Count >= availableCharsAmount;

            CharacterEnergyData lastSleepingChar = null;
            // Only the character that needs the most energy gets a push, since it recovers last;
            // the loop below skips every other character.
            lastSleepingChar = sleepingChars.OrderByDescending(x => x.EnergyToRecover).FirstOrDefault();

            foreach (var c in sleepingChars)
            {
                if (c != lastSleepingChar)
                {
                    continue;
                }

                if (!isAllCharSleeping || availableCharsAmount < 3)
                {
                    // The delay grows linearly with energy: 5 energy at 60 seconds each gives 300
                    // s. The Hard filter drops the push if it would fire at night.
                    long delaySec = (long)(c.EnergyToRecover * EnergyConfig.SecondsToRestoreEnergy);
                    SetNotification(delaySec, Localization.Get(AppNameKey), Localization.Get(CharEnergyRestoredKey), (int)NotificationIdByEntityId(c.PlayableCharId), NightFilter.Hard);
                }
                else
                {
                    long delaySec = (long)(c.EnergyToRecover * EnergyConfig.SecondsToRestoreEnergy);
                    SetNotification(delaySec, Localization.Get(AppNameKey), Localization.Get(AllCharsEnergyRestoredKey), (int)NotificationId.AllCharsEnergyRestored, NightFilter.Hard);
                }
            }
        }

        private void CreateMorningPushes()
        {
            // Reminders at 10:00 on the 1st, 3rd and 7th day from now, each with its own
            // NotificationId.
            DateTime pushTime = DateTime.Now.AddDays(1).Date.AddHours(10);
            double delaySec = (pushTime - DateTime.Now).TotalSeconds;            
            SetNotification((long) delaySec, Localization.Get(AppNameKey), Localization.Get(NextDayReminderKey), (int) NotificationId.NextDay, NightFilter.Soft);

            pushTime = DateTime.Now.AddDays(3).Date.AddHours(10);
            delaySec = (pushTime - DateTime.Now).TotalSeconds;
            SetNotification((long)delaySec, Localization.Get(AppNameKey), Localization.Get(ThreeDaysReminderKey), (int)NotificationId.ThreeDays, NightFilter.Soft);

            pushTime = DateTime.Now.AddDays(7).Date.AddHours(10);
            delaySec = (pushTime - DateTime.Now).TotalSeconds;
            SetNotification((long)delaySec, Localization.Get(AppNameKey), Localization.Get(SevenDaysReminderKey), (int)NotificationId.SevenDays, NightFilter.Soft);
        }

        private int AvailableCharsAmount(System.Collections.Generic.IEnumerable<CharacterEnergyData> datas)
        {
            int count = 0;
            foreach (var energyData in datas)
            {
                // Counts the characters whose PlayableCharId is reported as purchased.
                if (InAppPurchaseController.IsPurchased(energyData.PlayableCharId))
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Off ignores the hour, Soft moves a night push to 10:00, and Hard drops it.
        /// </summary>
        public enum NightFilter
        {
            Off,
            Soft,
            Hard
        }

        public void SetNotification(long delaySec, string title, string message, int id, NightFilter nightFilter = NightFilter.Off)
        {
            // Example with Soft: at 20:00 a 3-hour delay lands at 23:00, which is night, so the
            // push moves to 10:00 the next day, 50400 s from now.
            if (nightFilter != NightFilter.Off)
            {
                if (CheckForNightPushes(delaySec))
                {
                    if (nightFilter == NightFilter.Hard)
                    {
                        return;
                    }

                    if (nightFilter == NightFilter.Soft)
                    {
                        delaySec = TransitPushToMorning(delaySec);
                    }
                }
            }

            // The id is stored on the notification, so ClearNotifications can later cancel it by
            // the same value.
            var notification = new ExtendedLocalNotification(delaySec, title, message, titleColor, SmallIconName, BigIconName, null, true, true, IosInterval.None) {id = id};

            NotificationsManger.CreateNotification(notification);
        }

        private bool CheckForNightPushes(long delaySec)
        {
            var pushTime = DateTime.Now + TimeSpan.FromSeconds(delaySec);
            // The day window runs from 10:00 to 21:59; hour 22 or later and hours 0 to 9 count as
            // night.
            if (pushTime.Hour >= 10 && pushTime.Hour < 22)
            {
                return false;
            }

            return true;
        }

        private long TransitPushToMorning(long delaySec)
        {
            var pushTime = DateTime.Now + TimeSpan.FromSeconds(delaySec);

            // At 22:00 or later the push moves to 10:00 the next day; in the early hours it moves
            // to 10:00 the same day. Example: 03:00 becomes 10:00 that day.
            var morningPushTime = pushTime.Hour >= 22 ? pushTime.AddDays(1).Date.AddHours(10) : pushTime.Date.AddHours(10);

            return (long) (morningPushTime - DateTime.Now).TotalSeconds;
        }

        private void ClearNotifications()
        {
            // Closes every value in NotificationId, so a newly added id is cancelled without any
            // change here.
            var ids = (NotificationId[])Enum.GetValues(typeof(NotificationId));
            foreach (var id in ids)
            {
                NotificationsManger.CloseNotification((int) id);
            }
        }

        private NotificationId NotificationIdByEntityId(EntityIDs id) 
        {
            switch (id)
            {
                case EntityIDs.Tig:
                   return NotificationId.CharEnergyRestoredTig;
                case EntityIDs.Cuba:
                    return NotificationId.CharEnergyRestoredCuba;
                case EntityIDs.Martik:
                    return NotificationId.CharEnergyRestoredMartik;
                case EntityIDs.Redyara:
                    return NotificationId.CharEnergyRestoredRedyara;
                case EntityIDs.Mila:
                    return NotificationId.CharEnergyRestoredMila;
                case EntityIDs.Leo:
                    return NotificationId.CharEnergyRestoredLeo;
            }

            // An unmapped entity falls back to Tig's id after an error is logged, so its push uses
            // the same id as Tig's.
            Debug.LogError("Can't find a notification ID for entity: " + id);
            return NotificationId.CharEnergyRestoredTig;
        }
    }
}
