using System.Linq;
using DRARITEC.ElreVex.UI;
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

        private static void AssertAt(Vector3 expected, Transform t)
        {
            Assert.True(Vector3.Distance(expected, t.position) < 0.01f, $"expected {expected}, at {t.position}");
        }
    }
}
