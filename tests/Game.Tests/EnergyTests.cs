using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.UI;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using Player;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The current character's energy from the Player's start: it falls with game time in a location until the tired
    /// screen opens, stops under a pausing window, rises in the hub, and the time the game was away is restored on
    /// its return.
    /// </summary>
    public class EnergyTests : GameRunTests
    {
        [Fact]
        public void EnergyFallsInALocationUntilTheTiredScreenOpens()
        {
            GamePlayer.Start();
            Assert.True(GamePlayer.RunUntil(() => HudShown() && Energy() != null, 1500) < 1500);
            Assert.Equal(Energy().MaxEnergy, Energy().CurrentEnergy);
            Assert.Equal(EnergyState.Restoring, Energy().CurrentState);

            ToLocation(SceneId.LOC_Swamp);
            float before = Energy().CurrentEnergy;
            GamePlayer.Run(90);
            Assert.Equal(EnergyState.Spending, Energy().CurrentState);
            Assert.InRange(Energy().CurrentEnergy, before - 3, before - 2);

            // The breaker looks every 1.5 s of the wall clock, so frames run until that much real time has passed too.
            Assert.True(GamePlayer.RunUntil(() => Tired() != null, 100000) < 100000);
            Assert.True(Energy().IsSleep);
            Assert.Equal(1, Energy().CurrentEnergy);
            Assert.Equal("Tig is tired and needs a rest.", Tired().GetComponentsInChildren<Text>().Single().text);
        }

        [Fact]
        public void APausingWindowStopsTheEnergyTheHubRestoresItAndTimeAwayIsCredited()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(() => HudShown() && Energy() != null, 1500);
            ToLocation(SceneId.LOC_Swamp);
            GamePlayer.Run(60);

            Commands.Execute("tap Canvas/GameHUD(Clone)/_settingsButton");
            GamePlayer.Run(1);
            float paused = Energy().CurrentEnergy;
            GamePlayer.Run(90);
            Assert.Equal(EnergyState.Pause, Energy().CurrentState);
            Assert.Equal(paused, Energy().CurrentEnergy);
            Commands.Execute("key Escape");
            GamePlayer.Run(60);
            Assert.Equal(EnergyState.Spending, Energy().CurrentState);
            Assert.True(Energy().CurrentEnergy < paused);
            GamePlayer.Run(120);

            ToLocation(SceneId.LOC_Hub);
            float rested = Energy().CurrentEnergy;
            GamePlayer.Run(360);
            Assert.Equal(EnergyState.Restoring, Energy().CurrentState);
            Assert.InRange(Energy().CurrentEnergy, rested + 0.9f, rested + 1.1f);

            rested = Energy().CurrentEnergy;
            Commands.Execute("focus off");
            DeviceClock.MoveOn(TimeSpan.FromSeconds(18));
            Commands.Execute("focus on");
            // Whole points for the time away and the part of a second since the last tick, at 12 s a point.
            Assert.Equal(rested + 1, Energy().CurrentEnergy);

            float saved = Energy().CurrentEnergy;
            GamePlayer.Stop();
            DeviceClock.MoveOn(TimeSpan.FromSeconds(30));
            GamePlayer.Start();
            GamePlayer.RunUntil(() => Energy() != null, 30);
            // Whole points for the time away and the start's first frames.
            Assert.Equal(saved + 2, Energy().CurrentEnergy);
        }

        [Fact]
        public void EnergyReachesZeroFromAValueThatIsNotAMultipleOfTheSpendStep()
        {
            StartUntilHud();
            ToLocation(SceneId.LOC_Swamp);
            GamePlayer.Run(300);
            ToLocation(SceneId.LOC_Hub);
            float rested = Energy().CurrentEnergy;
            Assert.NotEqual(0f, rested % Object.FindObjectOfType<EnergyController>().EnergyConfig.SpendEnergyPerSecond);

            ToLocation(SceneId.LOC_Swamp);
            Assert.True(GamePlayer.RunUntil(() => Tired() != null, 100000) < 100000);
            Assert.True(Energy().IsSleep);
        }

        [Fact]
        public void ARestartInItsOwnProcessOnTheSameDataFolderRestoresForTheTimeBetween()
        {
            StartUntilHud();
            ToLocation(SceneId.LOC_Swamp);
            GamePlayer.Run(300);
            GamePlayer.Stop();
            AssertRestartRestoresNonNegative();

            // A run that loses focus and is then ended from outside, with no shutdown of its own.
            StartUntilHud();
            ToLocation(SceneId.LOC_Swamp);
            GamePlayer.Run(300);
            Commands.Execute("focus off");
            AssertRestartRestoresNonNegative();
        }

        // The Player starts again on the same data folder, in a process and with a device clock of its own.
        private static void AssertRestartRestoresNonNegative()
        {
            var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Player.dll")}\" --log --frames 60")
            {
                RedirectStandardOutput = true
            };
            using Process player = Process.Start(start);
            string log = player.StandardOutput.ReadToEnd();
            player.WaitForExit();
            Match points = Regex.Match(log, @"RestoringPoints for charId Tig, restoringPoints (\S+)");
            Assert.True(double.Parse(points.Groups[1].Value) >= 0, points.Value);
        }

        private static void ToLocation(SceneId location)
        {
            Object.FindObjectOfType<GameController>().LoadLocation(location, Energy().PlayableCharId, Vector3.zero, Quaternion.identity);
            GamePlayer.Run(30);
            Assert.True(GamePlayer.RunUntil(HudShown, 600) < 600);
        }

        private static CharacterEnergyData Energy()
        {
            var controller = Object.FindObjectOfType<EnergyController>();
            return controller?.EnergyDataKeeper == null ? null : controller.CurrentCharacterEnergyData;
        }

        private static BaseWindow Tired()
        {
            return Object.FindObjectOfType<UiController>().OpenedWindows.FirstOrDefault(w => w.WindowId == WindowId.TiredScreen && !w.IsWindowHided);
        }
    }
}
