using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DRARITEC.ElreVex;
using DRARITEC.ElreVex.Core;
using DRARITEC.EntitySystem;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using Player;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// Each test drives the game frame by frame through GamePlayer, from a fresh start.
    /// </summary>
    public class QualityAndBackButtonTests : GameRunTests
    {
        /// <summary>
        /// A cap on frames for each RunUntil; reaching it fails nothing, so the assertions that
        /// follow decide the result.
        /// </summary>
        private const int MaxFrames = 1500;

        [Fact]
        public void BackInTheHubAsksToQuitBackClosesTheQuestionAndYesQuits()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(HudShown, MaxFrames);

            // In the hub, the first Back opens the quit question.
            Back();
            Assert.True(ConfirmOpen());
            // The second Back closes it, and the extra frame lets the close take effect before the
            // check.
            Back();
            GamePlayer.Run(1);
            Assert.False(ConfirmOpen());
            Assert.False(PlayerLoop.QuitRequested);

            // Back reopens the question so that its yes button exists to be tapped.
            Back();
            EventSystem.Tap(GameObject.Find("Canvas/ConfirmScreen(Clone)/_yesButton"));
            Assert.True(PlayerLoop.QuitRequested);
        }

        [Fact]
        public void BackBeforeAnyWindowOpensDoesNothing()
        {
            GamePlayer.KeepLog = true;
            var exceptions = new List<string>();
            try
            {
                GamePlayer.Start();
                // The handler is attached after Start, so only exceptions from the frames run
                // below are collected.
                Application.logMessageReceived += (message, stack, type) =>
                {
                    if (type == LogType.Exception)
                    {
                        exceptions.Add(message);
                    }
                };
                GamePlayer.RunUntil(() => Object.FindObjectOfType<BaseUIController>() != null, MaxFrames);
                // No window is open, so Back has nothing to close and must not throw.
                Assert.Empty(Object.FindObjectOfType<BaseUIController>().OpenedWindows);

                Back();
                Assert.Empty(exceptions);
            }
            finally
            {
                // Reset here so that the tests after this one run without the kept log.
                GamePlayer.KeepLog = false;
            }
        }

        [Theory]
        [InlineData(GraphicsDeviceType.OpenGLES2, 8, 4096, 0)]
        [InlineData(GraphicsDeviceType.OpenGLES3, 3, 4096, 1)]
        [InlineData(GraphicsDeviceType.OpenGLES3, 8, 4096, 2)]
        public void TheDeviceGetsTheQualityLevelOfTheFirstRuleItFallsUnder(GraphicsDeviceType api, int cores, int memory, int level)
        {
            GamePlayer.Start();
            // The device values are set before any frame runs, so the quality choice sees them.
            // Level 5 is set first, so a pass shows that the game changed it.
            SystemInfo.graphicsDeviceType = api;
            SystemInfo.processorCount = cores;
            SystemInfo.systemMemorySize = memory;
            QualitySettings.SetQualityLevel(5);
            // The rules are tried in order and the first match wins: GLES2 gets 0 even with 8
            // cores, and GLES3 gets 1 with 3 cores but 2 with 8.
            GamePlayer.RunUntil(() => SceneManager.GetActiveScene().name == "_Start", MaxFrames);

            Assert.Equal(level, QualitySettings.GetQualityLevel());
        }

        [Fact]
        public void ALowFrameRateInTheTutorialLowersTheResolutionWhichTheNextStartReapplies()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(HudShown, MaxFrames);
            Object.FindObjectOfType<GameController>().LoadLocation(SceneId.LOC_Tutorial, EntityIDs.None, Vector3.zero, Quaternion.identity);
            GamePlayer.RunUntil(() => LocationShown("LOC_Tutorial"), MaxFrames);
            var optimizer = GameObject.Find("SCENE").GetComponent<ResolutionOptimizer>();
            // The optimizer only turns on some frames after the tutorial is shown.
            GamePlayer.RunUntil(() => optimizer.enabled, MaxFrames);
            Assert.True(optimizer.enabled);

            // Frames of 150 ms: under 7 frames a second.
            for (int i = 0; i < 40 && !PlayerPrefs.HasKey("ScreenResolutionWidth"); i++)
            {
                // The loop is capped at 40 frames, about 6 s, and stops as soon as the lowered
                // size is saved.
                Thread.Sleep(150);
                GamePlayer.Run(1);
            }
            // The expected size is 0.9 of 1920x1080: 1920 × 0.9 = 1728 and 1080 × 0.9 = 972.
            Assert.Equal(1728, PlayerPrefs.GetInt("ScreenResolutionWidth"));
            Assert.Equal(972, PlayerPrefs.GetInt("ScreenResolutionHeight"));
            GamePlayer.Stop();

            GamePlayer.Start();
            // Before the first frame the screen is still at the default width. The saved size is
            // applied by the time the HUD shows.
            Assert.Equal(1920, Screen.width);
            GamePlayer.RunUntil(HudShown, MaxFrames);
            Assert.Equal(1728, Screen.width);
            Assert.Equal(972, Screen.height);
        }

        /// <summary>
        /// Escape is down for exactly one frame.
        /// </summary>
        private static void Back()
        {
            Input.SetKeyDown(KeyCode.Escape);
            GamePlayer.Run(1);
        }

        private static bool ConfirmOpen()
            => Object.FindObjectOfType<BaseUIController>().OpenedWindows.Any(w => w != null && w.WindowId == WindowId.ConfirmScreen);
    }
}
