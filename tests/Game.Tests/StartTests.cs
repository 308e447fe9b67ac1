using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.NodeQuestSystem.Quests;
using Player;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class StartTests : GameRunTests
    {
        private const int MaxFrames = 1500;

        [Fact]
        public void StartReachesHubWithHudAndSaveAndSecondStartRestoresIt()
        {
            GameSaveController saves = StartUntilSavesLoaded();
            // A fresh data path holds no save, so the first start takes the new-game path.
            Assert.True(saves.NoSaves);
            RunUntilHubWithHud();
            GameState firstSave = saves.LastSave;
            Assert.True(File.Exists(Path.Combine(DataPath, "GameSave.txt")));
            Assert.Contains(firstSave.PlayerState.PlayerQuests, q => q.QuestId == QuestIDs.QUEST1);
            GamePlayer.Stop();

            saves = StartUntilSavesLoaded();
            Assert.False(saves.NoSaves);
            // The second start must load the first save as it is: the timestamp is unchanged.
            Assert.Equal(firstSave.StateDateTime, saves.LastSave.StateDateTime);
            Assert.Equal(firstSave.PlayerState.CurrentLocation, saves.LastSave.PlayerState.CurrentLocation);
            RunUntilHubWithHud();
        }

        [Fact]
        public void BundlesFromTheCdnAreDownloadedAndPlayOpensTheStartScene()
        {
            var bundle = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "scene_start"));
            var config = "{\"BundleModels\": [{\"BundleName\": \"scene_start\", \"Remote\": true, "
                         + "\"Hash\": \"0123456789abcdef0123456789abcdef\", \"BytesCount\": " + bundle.Length + "}]}";
            using var cdn = ServeOnLoopback(path => path.EndsWith("/BundlesConfig.txt") ? System.Text.Encoding.UTF8.GetBytes(config)
                : path.EndsWith("/scene_start") ? bundle : null, out int port);
            // Both host names the game contacts are pointed at the loopback server.
            Environment.SetEnvironmentVariable("GAME_HOSTS", $"cdn.bundles.example=127.0.0.1:{port},8.8.8.8=127.0.0.1:{port}");
            // The game gives the config request one second: a first request warms the HTTP stack up beforehand.
            new System.Net.Http.HttpClient().GetAsync($"http://127.0.0.1:{port}/").Wait();

            GamePlayer.Start();
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows.Contains("PlayWindow"), MaxFrames);
            // Still in Boot: the play window waits for a tap before leaving.
            Assert.Equal("Boot", SceneManager.GetActiveScene().name);
            Assert.True(File.Exists(Path.Combine(DataPath, "BundlesConfig.txt")));

            EventSystem.Tap(GameObject.Find("PreGameBundleManager/PlayWindow/RetryButton"));
            // The start scene must open within 10 frames of the tap.
            GamePlayer.RunUntil(() => SceneManager.GetActiveScene().name == "_Start", 10);
            Assert.Equal("_Start", SceneManager.GetActiveScene().name);
        }

        // A loopback HTTP server standing in for the bundle CDN: answers each path with the bytes given, or 404.
        internal static HttpListener ServeOnLoopback(Func<string, byte[]> files, out int port)
        {
            // Port 0 lets the OS pick a free port. The probe is stopped so HttpListener can bind
            // that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    byte[] body = files(context.Request.Url.AbsolutePath);
                    // Unknown paths get a 404 with an empty body.
                    context.Response.StatusCode = body == null ? 404 : 200;
                    await context.Response.OutputStream.WriteAsync(body ?? new byte[0]);
                    context.Response.Close();
                }
            });
            return listener;
        }

        private void RunUntilHubWithHud()
        {
            // The HUD and the save file may appear on different frames, so the run waits for both.
            GamePlayer.RunUntil(() => HudShown() && File.Exists(Path.Combine(DataPath, "GameSave.txt")), MaxFrames);
            Assert.Equal("LOC_Hub", SceneManager.GetActiveScene().name);
            Assert.True(HudShown());
        }
    }
}
