using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.CurrentCharacter;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.EntitySystem;
using Player;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class SelectCharacterTests : GameRunTests
    {
        private const int MaxFrames = 1500;
        private const string Window = "Canvas/SelectCharacterWindow(Clone)/";

        /// <summary>
        /// Starts until the HUD shows and returns the character controller from the game's
        /// container, so the later checks read live state rather than a copy.
        /// </summary>
        private static ILeoAndTigCharController StartUntilHub()
        {
            StartUntilHud();
            return Object.FindObjectOfType<GameMain>().Container.Resolve<ILeoAndTigCharController>();
        }

        private static void Tap(string path)
        {
            Commands.Execute("tap " + path);
            // Twenty frames let the UI answer the tap before the next step looks at it.
            GamePlayer.Run(20);
        }

        private static void PickInWindow(EntityIDs character)
        {
            Tap("Canvas/GameHUD(Clone)/CharButton");
            Tap(Window + "Carousel/" + character + "/Button");
        }

        /// <summary>
        /// GameObject.Find skips inactive objects, so a button counts here only while it is shown.
        /// </summary>
        private static bool Active(string button) => GameObject.Find(Window + button) != null;

        [Fact]
        public void FirstStartHasTheInitialCharacterWithItsEnergy()
        {
            Assert.Equal(EntityIDs.Tig, StartUntilHub().CurrentCharacterId);
            var energy = Object.FindObjectOfType<EnergyController>().CurrentCharacterEnergyData;
            Assert.NotNull(energy);
            Assert.Equal(EnergyState.Restoring, energy.CurrentState);
        }

        [Fact]
        public void AnOwnedCharacterConfirmedInTheWindowIsKeptAfterRestart()
        {
            var characters = StartUntilHub();
            // QUEST1 ends at Feofan's tap and starts Leo's quest, whose screen unlocks him.
            GamePlayer.Run(60);
            Commands.Execute("touch SCENE/Entities/Feofan(Clone)");
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "PurchaseScreenLeo", MaxFrames);
            Tap("Canvas/PurchaseScreenLeo(Clone)/CloseBtn");
            PickInWindow(EntityIDs.Leo);
            Assert.True(Active("Confirm"));
            Tap(Window + "Confirm");
            // Confirming an owned character records the one it replaced as the previous character.
            Assert.Equal(EntityIDs.Leo, characters.CurrentCharacterId);
            Assert.Equal(EntityIDs.Tig, characters.PreviousCharacterId);
            GamePlayer.Stop();

            // After a stop and a new start, the confirmed character must come back from the saved
            // state.
            Assert.Equal(EntityIDs.Leo, StartUntilHub().CurrentCharacterId);
        }

        [Fact]
        public void LockedCharactersOfferBuyOrLeosInfoAndChangeNothing()
        {
            var characters = StartUntilHub();
            PickInWindow(EntityIDs.Leo);
            Assert.True(Active("LeoInfo"));
            Assert.False(Active("Confirm"));
            Tap(Window + "Carousel/Redyara/Button");
            Assert.True(Active("Buy"));
            Assert.False(Active("Confirm"));
            // A tap on Confirm while it is not shown must leave both the current and the previous
            // character as they were.
            Tap(Window + "Confirm");
            Assert.Equal(EntityIDs.Tig, characters.CurrentCharacterId);
            Assert.Equal(EntityIDs.None, characters.PreviousCharacterId);
        }
            [Fact]
        public void OutsideTheHubTheSwapRespawnsTheCharacterBehindTheFader()
        {
            var characters = StartUntilHub();
            // Marks Leo as bought, so he can be picked outside the hub.
            DRARITEC.ElreVex.PlayerPrefsKeys.ZPlayerPrefs.SetInt(PlayerPrefKey.PurchaseLeo, 1);
            Object.FindObjectOfType<GameController>().LoadLocation(DRARITEC.ScenesSystem.SceneId.LOC_Swamp);
            GamePlayer.RunUntil(() => LocationShown("LOC_Swamp"), MaxFrames);
            Assert.True(HudShown());
            var tig = characters.CurrentCharController;
            Assert.Equal(EntityIDs.Tig, tig.EntityId);

            PickInWindow(EntityIDs.Leo);
            Tap(Window + "Confirm");
            Assert.Contains("ChangeCharFader", GamePlayer.VisibleWindows);
            // Until the fader hides, the old controller is still the current one.
            Assert.Same(tig, characters.CurrentCharController);
            GamePlayer.RunUntil(() => !GamePlayer.VisibleWindows.Contains("ChangeCharFader"), MaxFrames);
            Assert.Equal(EntityIDs.Leo, characters.CurrentCharController.EntityId);
            // Unity's overloaded == reports a destroyed object as null, so this checks that the
            // old Tig was destroyed by the swap.
            Assert.True(tig == null);
        }
    }
}
