using System.Linq;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ScenesSystem;
using Player;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// Travel from the hub to the swamp and back: each location's scene from its bundle, the character at the
    /// location's position, the location's playlist and voice groups; the portal's popup; no travel while saving; the
    /// debug window's buttons to the other locations.
    /// </summary>
    public class TravelTests : GameRunTests
    {
        private const int MaxFrames = 1500;
        private const string GoHubButton = "Canvas/GameHUD(Clone)/_goHubButton";
        private const string PopupOk = "Canvas/GoHubConfirmScreen(Clone)/_okBtn";
        private const string PopupCancel = "Canvas/GoHubConfirmScreen(Clone)/_cancelBtn";
        private const string HubExit = "SCENE/Entities/ExitHub(Clone)/_exitButton";
        private const string CharacterConfirm = "Canvas/SelectCharacterWindow(Clone)/Confirm";
        private static readonly Vector3 SwampArrival = new Vector3(2, 0, -3);
        private static readonly Vector3 SwampPortal = new Vector3(8, 0, -3);

        [Fact]
        public void ThereThroughTheHubExitAndBackThroughTheHudPopup()
        {
            StartInTheSwamp();
            Assert.Equal(SwampArrival, Tig().transform.localPosition);
            Assert.Equal("SwampMusic", MasterAudio.OnlyPlaylistController.PlaylistName);
            // Voice groups come back sorted by name.
            Assert.Equal(new[] { "VO_Global_English", "VO_Swamp_English" }, VoiceGroups());

            Commands.Execute("tap " + GoHubButton);
            GamePlayer.Run(5);
            Commands.Execute("tap " + PopupOk);
            Assert.True(RunUntilLocationShown("LOC_Hub"));
            Assert.Equal("HubMusic", MasterAudio.OnlyPlaylistController.PlaylistName);
            Assert.Equal(new[] { "VO_Global_English", "Voice" }, VoiceGroups());
            // The save records the hub as the current location once the player is back.
            Assert.Equal(SceneId.LOC_Hub, Saved().CurrentLocation);
        }

        [Fact]
        public void ThePortalAsksAndSendsThePlayerToTheHubOrBackToTheArrivalPoint()
        {
            StartInTheSwamp();
            WalkTo(SwampPortal);
            Assert.Contains("GoHUBConfirmScreen", GamePlayer.VisibleWindows);

            Commands.Execute("tap " + PopupCancel);
            GamePlayer.Run(5);
            Assert.DoesNotContain("GoHUBConfirmScreen", GamePlayer.VisibleWindows);
            // Cancelling puts the character back at the arrival point rather than leaving it at
            // the portal.
            Assert.Equal(SwampArrival, Tig().transform.localPosition);

            WalkTo(SwampPortal);
            Commands.Execute("tap " + PopupOk);
            Assert.True(RunUntilLocationShown("LOC_Hub"));
        }

        [Fact]
        public void TravelIsRefusedWhileSaving()
        {
            StartInTheSwamp();
            var saves = Object.FindObjectOfType<GameSaveController>();

            // While a save runs, tapping the hub button must not open the popup.
            saves.Save();
            Commands.Execute("tap " + GoHubButton);
            GamePlayer.Run(5);
            Assert.DoesNotContain("GoHUBConfirmScreen", GamePlayer.VisibleWindows);

            Commands.Execute("tap " + GoHubButton);
            GamePlayer.Run(5);
            // With the popup already open, a save is started. Neither the OK tap nor a direct
            // LoadLocation may leave the swamp while it runs.
            saves.Save();
            Commands.Execute("tap " + PopupOk);
            Object.FindObjectOfType<GameController>().LoadLocation(SceneId.LOC_Hub);
            GamePlayer.Run(60);
            Assert.Equal("LOC_Swamp", SceneManager.GetActiveScene().name);
            Assert.Contains("GoHUBConfirmScreen", GamePlayer.VisibleWindows);
        }

        [Fact]
        public void TheDebugWindowsButtonsReachEachLocationWithTheCharacterAtItsArrivalPoint()
        {
            StartUntilHud();
            foreach (var (button, scene, arrival) in new[]
            {
                ("_locGladeBtn", "LOC_ExampleQuest1", new Vector3(0, 0, 2)),
                ("_locHolmolesBtn", "LOC_Holmoles", new Vector3(-2, 0, 0)),
                ("_locCliffsBtn", "LOC_Cliffs", new Vector3(3, 0, 1)),
                ("_locTutorBtn", "LOC_Tutorial", new Vector3(0, 0, -2)),
            })
            {
                // The debug window is opened again in each location before its button is tapped.
                Commands.Execute("key BackQuote");
                Commands.Execute("tap Canvas/DebugWindow(Clone)/" + button);
                Assert.True(RunUntilLocationShown(scene));
                Assert.Equal(arrival, Tig().transform.localPosition);
            }
        }

        private static void StartInTheSwamp()
        {
            GamePlayer.Start();
            Assert.True(RunUntilLocationShown("LOC_Hub"));
            Commands.Execute("tap " + HubExit);
            GamePlayer.Run(20);
            // Leaving the hub goes through the character window; confirming the current character
            // sends the player on.
            Commands.Execute("tap " + CharacterConfirm);
            Assert.True(RunUntilLocationShown("LOC_Swamp"));
        }

        private static bool RunUntilLocationShown(string scene)
        {
            GamePlayer.RunUntil(() => LocationShown(scene), MaxFrames);
            // Thirty more frames after the location shows, so the character is placed and the
            // music and voice groups have switched before any check.
            GamePlayer.Run(30);
            return LocationShown(scene);
        }

        private static void WalkTo(Vector3 point)
        {
            Tig().RunToPoint(point, false);
            // Bounded at 300 frames without failing; callers check the popup themselves.
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows.Contains("GoHUBConfirmScreen"), 300);
        }

        private static PlayableCharController Tig() => Object.FindObjectOfType<PlayableCharController>();

        private static string[] VoiceGroups()
        {
            // Sorted so the result does not depend on the order in which objects are found.
            return Object.FindObjectsOfType<DynamicSoundGroupCreator>().Where(c => c.name.StartsWith("Voice"))
                .SelectMany(c => c.Groups).Select(g => g.Name).OrderBy(n => n).ToArray();
        }

        private static PlayerState Saved() => Object.FindObjectOfType<GameSaveController>().LastSave.PlayerState;
    }
}
