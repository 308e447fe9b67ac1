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
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The current character's energy from the Player's start: it falls with game time in a location until the tired
    /// screen opens, rises in the hub, and the time the game was away is restored on its return.
    /// </summary>
    public class EnergyTests : GameRunTests
    {
        [Fact]
        public void EnergyFallsInALocationUntilTheTiredScreenRisesInTheHubAndTimeAwayIsRestored()
        {
            GamePlayer.Start();
            Assert.True(GamePlayer.RunUntil(() => HudShown() && Energy() != null, 1500) < 1500);
            float full = Energy().CurrentEnergy;
            Assert.Equal(Energy().MaxEnergy, full);

            var game = Object.FindObjectOfType<GameController>();
            game.LoadLocation(SceneId.LOC_Swamp, Energy().PlayableCharId, Vector3.zero, Quaternion.identity);
            GamePlayer.RunUntil(() => false, 30);
            Assert.True(GamePlayer.RunUntil(HudShown, 600) < 600);
            float before = Energy().CurrentEnergy;
            GamePlayer.Run(90);
            Assert.Equal(EnergyState.Spending, Energy().CurrentState);
            Assert.InRange(Energy().CurrentEnergy, before - 30, before - 20);

            // The breaker looks every 1.5 s of the wall clock, so frames run until that much real time has passed too.
            Assert.True(GamePlayer.RunUntil(TiredShown, 100000) < 100000);
            Assert.True(Energy().IsSleep);
            Assert.Equal(1, Energy().CurrentEnergy);

            game.LoadLocation(SceneId.LOC_Hub, Energy().PlayableCharId, Vector3.zero, Quaternion.identity);
            Assert.True(GamePlayer.RunUntil(() => HudShown() && !TiredShown(), 600) < 600);
            float rested = Energy().CurrentEnergy;
            GamePlayer.Run(90);
            Assert.Equal(EnergyState.Restoring, Energy().CurrentState);
            Assert.InRange(Energy().CurrentEnergy, rested + 20, rested + 30);

            rested = Energy().CurrentEnergy;
            Commands.Execute("focus off");
            DeviceClock.MoveOn(TimeSpan.FromSeconds(3.5));
            Commands.Execute("focus on");
            // Whole points for the 3.5 s away and the part of a second since the last tick, at 0.1 s a point.
            Assert.InRange(Energy().CurrentEnergy, rested + 34, rested + 46);
        }

        [Fact]
        public void AWindowOverTheHudPausesTheEnergyAndTheSavedEnergyGetsTheTimeAwayOnARestart()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(() => HudShown() && Energy() != null, 1500);
            Object.FindObjectOfType<GameController>().LoadLocation(SceneId.LOC_Swamp, Energy().PlayableCharId, Vector3.zero, Quaternion.identity);
            GamePlayer.Run(30);
            GamePlayer.RunUntil(HudShown, 600);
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
            GamePlayer.Run(60);

            float saved = Energy().CurrentEnergy;
            GamePlayer.Stop();
            DeviceClock.MoveOn(TimeSpan.FromSeconds(5));
            GamePlayer.Start();
            GamePlayer.RunUntil(() => Energy() != null, 30);
            // Whole points for the 5 s away and the start's first frames, at 0.1 s a point.
            Assert.InRange(Energy().CurrentEnergy, saved + 50, saved + 70);
        }

        private static CharacterEnergyData Energy()
        {
            var controller = Object.FindObjectOfType<EnergyController>();
            return controller?.EnergyDataKeeper == null ? null : controller.CurrentCharacterEnergyData;
        }

        private static bool TiredShown()
        {
            var ui = Object.FindObjectOfType<UiController>();
            return ui.OpenedWindows.Any(w => w.WindowId == WindowId.TiredScreen && !w.IsWindowHided);
        }
    }
}
