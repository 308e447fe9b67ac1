using System;
using System.IO;
using System.Linq;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.EntitySystem;
using DRARITEC.ExtendedNotifications;
using Player;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.EventSystems;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// Local notifications on focus loss and their cancelling on focus, the push switch in the settings, the rating
    /// request after QUEST1 with its store and support answers, and the notifications test screen.
    /// </summary>
    public class NotificationsAndRatingTests : GameRunTests
    {
        private const string Feofan = "SCENE/Entities/Feofan(Clone)";

        [Fact]
        public void FocusLossSchedulesTheDayRemindersAtTenFocusCancelsThemAndPushOffSchedulesNone()
        {
            StartUntilHud();
            Assert.Empty(UnityNotificationManager.Notifications);

            Commands.Execute("focus off");
            GamePlayer.Run(5);
            // Reminders fall at 10:00 local time on days 1, 3 and 7; AssertReminder allows 3 s
            // before to 1 s after.
            DateTime today = DateTime.Now.Date;
            AssertReminder(NotificationId.NextDay, today.AddDays(1), "A new day, new adventures!");
            AssertReminder(NotificationId.ThreeDays, today.AddDays(3), "Your friends miss you!");
            AssertReminder(NotificationId.SevenDays, today.AddDays(7), "Come back, the forest is waiting!");
            // Tig is awake: no energy push.
            Assert.Equal(3, UnityNotificationManager.Notifications.Count);

            Commands.Execute("focus on");
            GamePlayer.Run(5);
            Assert.Empty(UnityNotificationManager.Notifications);

            // Turns pushes off in the settings, after which losing focus schedules nothing.
            Tap("Canvas/GameHUD(Clone)/_settingsButton");
            Tap("Canvas/SettingsWindow(Clone)/_pushToggle");
            Tap("Canvas/SettingsWindow(Clone)/CloseBtn");
            Commands.Execute("focus off");
            GamePlayer.Run(5);
            Assert.Empty(UnityNotificationManager.Notifications);
        }

        // A sleeping character gets its energy push when it will have rested, unless that falls in the night.
        [Theory]
        [InlineData(12, true)]
        [InlineData(23, false)]
        public void FocusLossSchedulesTheSleepingCharactersEnergyPushOnlyByDay(int localHour, bool expected)
        {
            // Hours to add to UTC to reach localHour. For example, at 20:00 UTC with localHour 12:
            // (12 - 20 + 24) % 24 = 16, folded to -8, which gives Etc/GMT+8, since Etc zone names
            // carry the inverted sign.
            int offset = (localHour - DateTime.UtcNow.Hour + 24) % 24;
            // Keeps the offset within -9 to +14.
            offset = offset > 14 ? offset - 24 : offset;
            Environment.SetEnvironmentVariable("TZ", offset == 0 ? "Etc/GMT" : offset > 0 ? "Etc/GMT-" + offset : "Etc/GMT+" + -offset);
            // DateTime.Now caches the zone; it is cleared here and again in finally so later tests
            // see the real zone.
            TimeZoneInfo.ClearCachedData();
            try
            {
                StartUntilHud();
                // Checks that the zone took effect.
                Assert.Equal(localHour, DateTime.Now.Hour);
                var energy = Object.FindObjectOfType<GameMain>().Container.Resolve<EnergyController>();
                CharacterEnergyData tig = energy.EnergyDataKeeper.CharactersEnergy.Single(c => c.PlayableCharId == EntityIDs.Tig);
                // Zero energy puts Tig to sleep; the push time is when the missing energy will
                // have come back.
                tig.SetCurrentEnergy(0, DateTime.UtcNow);
                Assert.True(tig.IsSleep);
                // Energy to recover times seconds per unit; for example 5 units at 600 s is 3000
                // s, 50 minutes from now.
                DateTime rested = DateTime.Now.AddSeconds(tig.EnergyToRecover * energy.EnergyConfig.SecondsToRestoreEnergy);

                Commands.Execute("focus off");
                GamePlayer.Run(5);
                LocalNotification push = UnityNotificationManager.Notifications.SingleOrDefault(n => n.Id == (int)NotificationId.CharEnergyRestoredTig);
                Assert.Equal(expected, push != null);
                if (expected)
                {
                    // 2 s either way, since rested is taken before the focus change.
                    Assert.InRange(push.FireTime, rested.AddSeconds(-2), rested.AddSeconds(2));
                    Assert.Equal("Your friend has rested and is ready to play!", push.Message);
                }
                // The day reminders come whether or not the energy push does.
                Assert.Contains(UnityNotificationManager.Notifications, n => n.Id == (int)NotificationId.NextDay);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", null);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void RatingIsAskedOnceAfterTheQuestAndYesYesOpensTheStorePage()
        {
            StartUntilHud();
            FinishQuest();
            Assert.Equal("Do you like our game?", AlertManager.Open?.Message);

            Assert.True(AlertManager.Pick(AlertButton.Ok));
            GamePlayer.Run(2);
            Assert.Equal("Please rate us!", AlertManager.Open?.Message);
            // In this player OpenURL goes to the console, which Picked captures.
            Assert.Contains("OpenURL: market://details?id=" + Application.identifier, Picked(AlertButton.Ok));
            Assert.Null(AlertManager.Open);
            GamePlayer.Stop();

            // A second start with 300 frames and no dialog shows the question is asked only once
            // across restarts.
            StartUntilHud();
            GamePlayer.Run(300);
            Assert.Empty(AlertManager.Dialogs);
        }

        [Fact]
        public void NotLikingTheGameLeadsToTheSupportMail()
        {
            StartUntilHud();
            FinishQuest();

            Assert.True(AlertManager.Pick(AlertButton.Cancel));
            GamePlayer.Run(2);
            Assert.Equal("Please tell us what you think of the game.", AlertManager.Open?.Message);
            Assert.Contains("OpenURL: mailto:", Picked(AlertButton.Ok));
            // Answering no also records the review as shown.
            Assert.Equal(1, PlayerPrefs.GetInt("ReviewShown", 0));
        }

        [Fact]
        public void TestScreenSchedulesANotificationWhoseActionCancelsIt()
        {
            GamePlayer.Start("NotificationsTest");
            GamePlayer.Run(2);
            // A timer that is not a number of seconds: the simple notification is not scheduled.
            Commands.Execute("type TestWindow(Clone)/Timer soon");
            Tap("TestWindow(Clone)/Simple");
            Assert.Empty(UnityNotificationManager.Notifications);

            Commands.Execute("type TestWindow(Clone)/Timer 120");
            // Taken before the tap, 1 s short of 120, so the fire time must be at least this.
            DateTime earliest = DateTime.Now.AddSeconds(119);
            Tap("TestWindow(Clone)/Actions");
            LocalNotification notification = Assert.Single(UnityNotificationManager.Notifications);
            Assert.Equal("The notification with actions", notification.Message);
            Assert.True(notification.FireTime >= earliest);
            Assert.Equal(new[] { "Action1", "Action2", "Action3" }, notification.Actions.Select(a => a.Title));

            // The second action must cancel the notification itself.
            UnityNotificationManager.PressAction(notification.Actions[1]);
            GamePlayer.Run(1);
            Assert.Empty(UnityNotificationManager.Notifications);
        }

        // Taps Feofan when the quest waits for it, closes Leo's screen that comes at its end, then runs until the
        // rating question comes.
        private static void FinishQuest()
        {
            // Sixty frames until the quest waits for Feofan.
            GamePlayer.Run(60);
            Commands.Execute("touch " + Feofan);
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "PurchaseScreenLeo", 1500);
            // While Leo's screen is open the rating question has not come yet.
            Assert.Null(AlertManager.Open);
            Tap("Canvas/PurchaseScreenLeo(Clone)/CloseBtn");
            GamePlayer.RunUntil(() => AlertManager.Open != null, 1500);
        }

        private static void AssertReminder(NotificationId id, DateTime day, string message)
        {
            LocalNotification notification = UnityNotificationManager.Notifications.Single(n => n.Id == (int)id);
            Assert.InRange(notification.FireTime, day.AddHours(10).AddSeconds(-3), day.AddHours(10).AddSeconds(1));
            Assert.Equal("Forest Friends", notification.Title);
            Assert.Equal(message, notification.Message);
        }

        // Answers the open dialog and returns what the game printed on the next frames.
        private static string Picked(AlertButton button)
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.True(AlertManager.Pick(button));
                GamePlayer.Run(2);
            }
            finally
            {
                // The console is restored in finally, so output after a failure is not captured.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static void Tap(string path)
        {
            GameObject target = GameObject.Find(path);
            Assert.NotNull(target);
            EventSystem.Tap(target);
            GamePlayer.Run(5);
        }
    }
}
