using System;
using System.Linq;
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
            Assert.InRange(Energy().CurrentEnergy, before - 30, before - 20);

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
            GamePlayer.Run(60);
            Assert.Equal(EnergyState.Restoring, Energy().CurrentState);
            Assert.InRange(Energy().CurrentEnergy, rested + 10, rested + 20);

            rested = Energy().CurrentEnergy;
            Commands.Execute("focus off");
            DeviceClock.MoveOn(TimeSpan.FromSeconds(1.5));
            Commands.Execute("focus on");
            // Whole points for the time away and the part of a second since the last tick, at 0.1 s a point.
            Assert.InRange(Energy().CurrentEnergy, rested + 14, rested + 26);

            float saved = Energy().CurrentEnergy;
            GamePlayer.Stop();
            DeviceClock.MoveOn(TimeSpan.FromSeconds(2.5));
            GamePlayer.Start();
            GamePlayer.RunUntil(() => Energy() != null, 30);
            // Whole points for the time away and the start's first frames.
            Assert.InRange(Energy().CurrentEnergy, saved + 25, saved + 40);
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
