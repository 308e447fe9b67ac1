using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRARITEC.BundleSystem;
using DRARITEC.BundleSystem.Utils;
using Player;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class BundleDownloadTests : GameRunTests
    {
        [Fact]
        public void WithoutNetworkTheAlertShowsAndRetryDownloadsOnceTheCdnIsBack()
        {
            var bundle = WriteConfigOfARemoteStartBundleNotCached();
            using var answer = new ManualResetEventSlim();
            // The server holds every request until answer is set, so a download that starts stays
            // in flight while the test takes the network away again.
            using var cdn = StartTests.ServeOnLoopback(path =>
            {
                answer.Wait();
                // Only the start bundle is served; any other path gets null.
                return path.EndsWith("/scene_start") ? bundle : null;
            }, out int port);
            string hosts = $"cdn.bundles.example=127.0.0.1:{port},8.8.8.8=127.0.0.1:{port}";

            // No network at the start: the ping fails before the download.
            GamePlayer.Start();
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "AlertWindow", 100);
            Assert.Equal("AlertWindow", GamePlayer.VisibleWindows);

            // The network comes back, and goes away again while the bundle is on its way.
            Environment.SetEnvironmentVariable("GAME_HOSTS", hosts);
            EventSystem.Tap(GameObject.Find("PreGameBundleManager/AlertWindow/RetryButton"));
            GamePlayer.Run(5);
            Assert.Equal("DownloadWindow", GamePlayer.VisibleWindows);
            // The request is still blocked on answer, so clearing the hosts here makes the
            // download fail and bring back the alert.
            Environment.SetEnvironmentVariable("GAME_HOSTS", null);
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "AlertWindow", 200);
            Assert.Equal("AlertWindow", GamePlayer.VisibleWindows);

            Environment.SetEnvironmentVariable("GAME_HOSTS", hosts);
            EventSystem.Tap(GameObject.Find("PreGameBundleManager/AlertWindow/RetryButton"));
            // Set only after the second retry, so it is this retry's request that completes, with
            // the bundle.
            answer.Set();
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows.Contains("PlayWindow"), 200);
            Assert.DoesNotContain("AlertWindow", GamePlayer.VisibleWindows);
            EventSystem.Tap(GameObject.Find("PreGameBundleManager/PlayWindow/RetryButton"));
            // The tap on the play window must lead to the _Start scene within 10 frames.
            GamePlayer.RunUntil(() => SceneManager.GetActiveScene().name == "_Start", 10);
            Assert.Equal("_Start", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void ABundleTheCdnDoesNotHaveShowsTheRetryAlert()
        {
            WriteConfigOfARemoteStartBundleNotCached();
            // Every path gets null, so the network check passes and the bundle download fails.
            using var cdn = StartTests.ServeOnLoopback(path => null, out int port);
            Environment.SetEnvironmentVariable("GAME_HOSTS", $"cdn.bundles.example=127.0.0.1:{port},8.8.8.8=127.0.0.1:{port}");

            GamePlayer.Start();
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "AlertWindow", 200);
            Assert.Equal("AlertWindow", GamePlayer.VisibleWindows);
        }

        [Fact]
        public void ConfigIsBuiltFromAFolderOfBundlesAndUploadedToTheFtpServer()
        {
            string bundles = Path.Combine(DataPath, "bundles");
            string ftpRoot = Path.Combine(DataPath, "ftp");
            string streamingAssets = Path.Combine(DataPath, "StreamingAssets");
            Directory.CreateDirectory(bundles);
            Directory.CreateDirectory(Path.Combine(ftpRoot, "elrevex", "Android"));
            Directory.CreateDirectory(streamingAssets);
            // A stale file in StreamingAssets; the check at 224 expects the copy to remove it.
            File.WriteAllText(Path.Combine(streamingAssets, "old_bundle"), "{}");
            var keeper = ScriptableObject.CreateInstance<BundleModelsKeeper>();
            // A built-in bundle, a remote one and one that is neither; the config keeps only the
            // first two.
            foreach (var (name, buildIn, remote) in new[] { ("scene_start", true, false), ("scene_empty", false, true), ("editor_only", false, false) })
            {
                File.WriteAllText(Path.Combine(bundles, name), "{\"name\": \"" + name + "\"}");
                keeper.BundleModels.Add(new BundleModel(name) { BuildIn = buildIn, Remote = remote, Hash = "0123456789abcdef0123456789abcdef" });
            }

            BundleController.CreateBundlesConfig(Path.Combine(bundles, BundlesConfig.FileName), null, keeper);
            var config = JsonUtility.FromJson<BundlesConfig>(File.ReadAllText(Path.Combine(bundles, BundlesConfig.FileName)));
            Assert.Equal(new[] { "scene_start", "scene_empty" }, config.BundleModels.Select(m => m.BundleName));

            // Points the copy at the test folder; cleared in finally so later tests get the
            // default path.
            Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS_PATH", streamingAssets);
            try
            {
                BundleController.CopyFilesToStreamingAssets(bundles, new[] { "scene_start" });
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS_PATH", null);
            }
            Assert.Equal(new[] { "scene_start" }, Directory.GetFiles(streamingAssets).Select(Path.GetFileName));

            // Only the config and the remote bundle are uploaded, and each must arrive byte for
            // byte.
            var upload = new[] { BundlesConfig.FileName, "scene_empty" };
            using (Process ftp = StartFtpServer(ftpRoot, out int port))
            {
                try
                {
                    BundleController.UploaFilesToFtp(bundles, "elrevex/Android", new FTPClient($"ftp://127.0.0.1:{port}", "bundles", "secret"), upload);
                }
                finally
                {
                    // The server is killed even when the upload throws, and is waited for before
                    // the files are compared.
                    ftp.Kill();
                    ftp.WaitForExit();
                }
            }
            foreach (string name in upload)
            {
                Assert.Equal(File.ReadAllBytes(Path.Combine(bundles, name)), File.ReadAllBytes(Path.Combine(ftpRoot, "elrevex", "Android", name)));
            }
        }

        // Debian's python3-pyftpdlib on loopback, with one writing user, serving the folder given.
        private static Process StartFtpServer(string root, out int port)
        {
            // Port 0 asks the system for a free port, which is released for the server to bind; it
            // is free only at that moment.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d {root} -u bundles -P secret") { RedirectStandardError = true });
            // Redirected stderr must be read, or the server can block once the pipe fills; the
            // handler throws the lines away.
            server.ErrorDataReceived += (_, _) => { };
            server.BeginErrorReadLine();
            // Up to 100 tries 50 ms apart, about 5 s, for the server to accept a connection.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using var client = new TcpClient("127.0.0.1", port);
                    return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            server.Kill();
            throw new InvalidOperationException("the FTP server did not start");
        }

        // The config a former start saved; its remote start bundle is no longer in the cache. Returns the bundle.
        private byte[] WriteConfigOfARemoteStartBundleNotCached()
        {
            // The start bundle shipped with the tests is what the CDN serves, so BytesCount below
            // matches what arrives.
            var bundle = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "scene_start"));
            Directory.CreateDirectory(DataPath);
            // Marks scene_start as remote while its file is absent from DataPath, so the start has
            // to download it.
            File.WriteAllText(Path.Combine(DataPath, BundlesConfig.FileName), "{\"BundleModels\": [{\"BundleName\": \"scene_start\", "
                + "\"Remote\": true, \"Hash\": \"0123456789abcdef0123456789abcdef\", \"BytesCount\": " + bundle.Length + "}]}");
            return bundle;
        }
    }
}
