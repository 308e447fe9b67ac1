using Cinemachine;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.UI;
using DRARITEC.EntitySystem;
using DRARITEC.ScenesSystem;
using Player;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The hub's camera pans and zooms with swipes and pinches; in a location a touch on the ground walks the
    /// character there, and the character walking into a camera modifier's trigger switches the live camera.
    /// </summary>
    public class CameraAndMovementTests : GameRunTests
    {
        private const int MaxFrames = 1500;

        [Fact]
        public void SwipesPanTheHubCameraWithinItsBoundsUnlessAWindowIsOpen()
        {
            GamePlayer.Start();
            Assert.True(GamePlayer.RunUntil(() => HudShown() && Object.FindObjectOfType<UiController>().OpenedWindowsCnt == 1, MaxFrames) < MaxFrames);
            Transform camera = Camera.main.transform;
            AssertAt(new Vector3(0f, 2f, -10f), camera);

            Commands.Execute("swipe 100 100 300 100");
            GamePlayer.Run(15);
            AssertAt(new Vector3(4f, 2f, -10f), camera);
            Commands.Execute("swipe 100 100 1100 1100");
            GamePlayer.Run(15);
            AssertAt(new Vector3(5f, 4f, -10f), camera);

            // Left alone, it goes back to its default position; a pinch zooms to the next level.
            GamePlayer.Run(150);
            AssertAt(new Vector3(0f, 2f, -10f), camera);
            Commands.Execute("pinch 40");
            GamePlayer.Run(30);
            AssertAt(new Vector3(0f, 2f, -6f), camera);

            Commands.Execute("tap Canvas/GameHUD(Clone)/_settingsButton");
            GamePlayer.Run(30);
            Commands.Execute("swipe 100 100 300 100");
            GamePlayer.Run(15);
            AssertAt(new Vector3(0f, 2f, -6f), camera);
        }

        [Fact]
        public void AHeldTouchOnTheGroundWalksTheCharacterThereUnlessMovementInputIsOff()
        {
            PlayableCharController character = StartInTheSwamp();
            var input = Object.FindObjectOfType<GameMain>().Container.Resolve<UserInputController>();

            input.SetInputTypeEnabled(UserInputType.PlayerMovementInput, false);
            Commands.Execute(HoldOnGroundAhead);
            AssertAt(Arrival, character.transform);

            // The live camera follows the character at its offset, so the held point stays ahead of him.
            input.SetInputTypeEnabled(UserInputType.PlayerMovementInput, true);
            Vector3 offset = Camera.main.transform.position - character.transform.position;
            Commands.Execute(HoldOnGroundAhead);
            GamePlayer.Run(5);
            Vector3 walked = character.transform.position;
            Assert.True(walked.z > Arrival.z + 1f);
            GamePlayer.Run(30);
            AssertAt(walked, character.transform);
            Assert.True(CinemachineCore.Instance.IsLive(RigCamera("MainCamera")));
            AssertAt(character.transform.position + offset, Camera.main.transform);
        }

        [Fact]
        public void WalkingIntoTheCameraModifiersTriggerMakesItsVirtualCameraLive()
        {
            PlayableCharController character = StartInTheSwamp();
            Assert.True(CinemachineCore.Instance.IsLive(RigCamera("MainCamera")));
            Assert.False(CinemachineCore.Instance.IsLive(RigCamera("ModifierCamera")));

            Commands.Execute("hold " + Rig + "CameraModifier 30");
            Assert.True(Vector3.Distance(GameObject.Find(Rig + "CameraModifier").transform.position, character.transform.position) < 1f);
            Assert.True(CinemachineCore.Instance.IsLive(RigCamera("ModifierCamera")));
            Assert.False(CinemachineCore.Instance.IsLive(RigCamera("MainCamera")));
            AssertAt(RigCamera("ModifierCamera").transform.position, Camera.main.transform);
        }

        // The screen point, through the swamp's player camera, of the ground two steps ahead of the arrival point,
        // held for half a second.
        private const string HoldOnGroundAhead = "hold 960 644 15";
        private static readonly Vector3 Arrival = new Vector3(2f, 0f, -3f);
        private const string Rig = "SCENE/Entities/PlayerCameraRig(Clone)/";

        private static CinemachineVirtualCameraBase RigCamera(string name)
            => GameObject.Find(Rig + name).GetComponent<CinemachineVirtualCameraBase>();

        // The swamp with Tig, who stands at its arrival point.
        private static PlayableCharController StartInTheSwamp()
        {
            GamePlayer.Start();
            Assert.True(GamePlayer.RunUntil(HudShown, MaxFrames) < MaxFrames);
            Object.FindObjectOfType<GameController>().LoadLocation(SceneId.LOC_Swamp, EntityIDs.Tig);
            Assert.True(GamePlayer.RunUntil(() => LocationShown("LOC_Swamp"), MaxFrames) < MaxFrames);
            var character = Object.FindObjectOfType<PlayableCharController>();
            AssertAt(Arrival, character.transform);
            return character;
        }

        private static void AssertAt(Vector3 expected, Transform t)
        {
            Assert.True(Vector3.Distance(expected, t.position) < 0.01f, $"expected {expected}, at {t.position}");
        }
    }
}
