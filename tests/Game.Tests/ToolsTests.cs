using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using ArtTools;
using DRARITEC.ElreVex.FastShadowReceiver;
using DRARITEC.NetLog;
using DRARITEC.SafeArea;
using DRARITEC.Unity;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ToolsTests : GameRunTests
    {
        private const int MaxFrames = 1500;
        private const string DebugPath = "Canvas/DebugWindow(Clone)/";

        [Fact]
        public void DebugKeyOnTheHudOpensTheDebugWindowWhoseSpeedSliderAndLocationButtonWork()
        {
            GamePlayer.Start();
            // RunUntil returns the frames it ran, so a value below MaxFrames means the HUD
            // appeared before the limit.
            Assert.True(GamePlayer.RunUntil(HudShown, MaxFrames) < MaxFrames);

            Commands.Execute("key BackQuote");
            Assert.Contains("DebugWindow", GamePlayer.VisibleWindows);
            // The hub's own button is off while the hub is loaded.
            Assert.False(GameObject.Find(DebugPath + "_locHubBtn").GetComponent<Button>().interactable);

            Commands.Execute("slide " + DebugPath + "_speedSlider 2");
            Assert.Equal(2f, Time.timeScale);
            // Speed goes back to 1 so the travel below runs at normal time.
            Commands.Execute("slide " + DebugPath + "_speedSlider 1");

            Commands.Execute("tap " + DebugPath + "_locSwampBtn");
            Assert.True(GamePlayer.RunUntil(() => LocationShown("LOC_Swamp"), MaxFrames) < MaxFrames);
            // Travelling to another location closes the debug window.
            Assert.DoesNotContain("DebugWindow", GamePlayer.VisibleWindows);

            // The swamp's HUD opens the window again; a second press within half a second is ignored, a later one
            // closes it.
            Commands.Execute("key BackQuote");
            Commands.Execute("key BackQuote");
            Assert.Contains("DebugWindow", GamePlayer.VisibleWindows);
            // Waits past the interval in which a press is ignored.
            GamePlayer.Run(20);
            Commands.Execute("key BackQuote");
            GamePlayer.Run(1);
            Assert.DoesNotContain("DebugWindow", GamePlayer.VisibleWindows);
        }

        [Fact]
        public void DebugWindowsSendSavesDumpsTheCurrentSave()
        {
            StartUntilHud();
            Commands.Execute("key BackQuote");
            Commands.Execute("tap " + DebugPath + "_sendSavesBtn");

            // Exactly one dump must be written anywhere under the data path, and it must equal the
            // save file.
            string dump = File.ReadAllText(Directory.GetFiles(DataPath, "PLAYER_SAVE_*.txt", SearchOption.AllDirectories).Single());
            Assert.Contains("PlayerState", dump);
            Assert.Equal(File.ReadAllText(Path.Combine(DataPath, "GameSave.txt")), dump);
        }

        [Fact]
        public void NetLoggerSaysHelloThenForwardsTheLog()
        {
            // Reset so the frame below runs only what this test places.
            PlayerLoop.Reset();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<List<string>> server = Task.Run(() =>
                {
                    using TcpClient client = listener.AcceptTcpClient();
                    var reader = new BinaryReader(client.GetStream());
                    var writer = new BinaryWriter(client.GetStream());
                    // The logger sends eight length-prefixed strings as its hello. It forwards log
                    // lines only after "ready" comes back.
                    List<string> hello = Enumerable.Range(0, 8).Select(_ => reader.ReadString()).ToList();
                    writer.Write("ready");
                    writer.Flush();
                    hello.Add(reader.ReadString());
                    return hello;
                });

                PlaceNetLogger(((IPEndPoint)listener.LocalEndpoint).Port);
                UnityEngine.Debug.Log("from the game");
                // One frame sends the queued log line.
                PlayerLoop.RunFrame();

                // Bounds the test if the ninth string never arrives.
                Assert.True(server.Wait(5000));
                Assert.Equal(new[] { "hello", "com.fenbemex.elrevex", "1.0", "Stand-in Phone", "Stand-in Phone", "Handheld", "none", "none" },
                    server.Result.Take(8));
                // Forwarded lines start with a "[L] " prefix and a newline after the message;
                // anything after that is not checked.
                Assert.StartsWith("[L] from the game\n", server.Result[8]);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void NetLoggerGivesUpWithinItsTimeoutWhenNoServerAnswers()
        {
            PlayerLoop.Reset();
            var warnings = new List<string>();
            Application.logMessageReceived += (message, stack, type) => warnings.Add(message);

            // Nothing listens: the connection is refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            PlaceNetLogger(closedPort);
            Assert.Contains(warnings, w => w.StartsWith("Can't connect to localhost:" + closedPort));

            // A server that takes the connection but never says "ready": the handshake times out and the socket closes.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                Task<bool> server = Task.Run(() =>
                {
                    using TcpClient client = silent.AcceptTcpClient();
                    var reader = new BinaryReader(client.GetStream());
                    for (int i = 0; i < 8; i++)
                    {
                        reader.ReadString();
                    }
                    // A read of 0 bytes means the logger closed its end.
                    return client.GetStream().Read(new byte[1], 0, 1) == 0;
                });
                // Placing the logger blocks until the handshake gives up. The timing check between
                // 0.9 and 3 seconds puts that near one second.
                Stopwatch watch = Stopwatch.StartNew();
                PlaceNetLogger(((IPEndPoint)silent.LocalEndpoint).Port);
                Assert.InRange(watch.Elapsed.TotalSeconds, 0.9, 3);
                Assert.Contains(warnings, w => w.StartsWith("Handshake with logserver is failed"));
                Assert.True(server.Wait(5000) && server.Result);
                // Logging after giving up must neither throw nor block the frame.
                UnityEngine.Debug.Log("after giving up");
                PlayerLoop.RunFrame();
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void SceneEffectsChangeTheirMaterialsAndLayout()
        {
            GamePlayer.Start();
            Assert.True(GamePlayer.RunUntil(HudShown, MaxFrames) < MaxFrames);

            UVScroller scroller = Place<UVScroller>("River", true);
            WaterControllerSimple water = Place<WaterControllerSimple>("Lake", true);
            VegetationShaderScript grass = Place<VegetationShaderScript>("Grass", true);
            AuroraController aurora = Place<AuroraController>("Aurora", true, ("_materialParameters",
                "[{\"Name\": \"_Shift\", \"Speed\": 0.1}, {\"Name\": \"_Fade\", \"Speed\": 0.1, \"InvertedSpeed\": true}]"));
            Material shared = new Material(Shader.Find("Standard"));
            // Looked up by type name. Given its own shared material, so replacing that material
            // can be seen below.
            Component detacher = Place(AssetSerializer.FindType("DRARITEC.Unity.SharedMaterialDetacher"), "Rock", false, shared);

            // The anchors asserted below imply a 1920-wide screen: 96 / 1920 = 0.05 and (96 +
            // 1728) / 1920 = 0.95.
            Screen.SetSafeArea(new Rect(96f, 0f, 1728f, 1080f));
            GameObject canvas = new GameObject("HudCanvas");
            canvas.AddComponent<Canvas>();
            SafeArea safeArea = Place<SafeArea>("SafeArea", false, ("_uiRoot", new GameObject("UiRoot").AddComponent<RectTransform>()));
            GameObject panel = new GameObject("Panel");
            panel.transform.SetParent(canvas.transform, false);
            // The panel sits 100 to the right. The checks below expect the background to stay the
            // middle child (index 1) between Before and After, at world position (5, 0, 0).
            panel.transform.localPosition = new Vector3(100f, 0f, 0f);
            new GameObject("Before").transform.SetParent(panel.transform, false);
            FullScreenBackground background = Place<FullScreenBackground>("Background", false);
            background.transform.SetParent(panel.transform, false);
            background.transform.localPosition = new Vector3(5f, 0f, 0f);
            new GameObject("After").transform.SetParent(panel.transform, false);

            // With _autostart the effect plays when it wakes. The child particle system gives it
            // something to play. FinishedPlaying must fire within the 150 frames run below.
            GameObject fx = Place<PrefabFX>("Splash", false, ("_autostart", true)).gameObject;
            new GameObject("Drops").transform.SetParent(fx.transform, false);
            fx.transform.Find("Drops").gameObject.AddComponent<ParticleSystem>();
            bool fxFinished = false;
            fx.GetComponent<PrefabFX>().FinishedPlaying += _ => fxFinished = true;

            // _alphaData holds one byte per pixel of the 2 x 1 texture. The alphas 255 and 64
            // reappear in the pixels asserted below.
            var compact = (CompactMaterial)AssetSerializer.Read(JsonDocument.Parse("{\"type\": \"DRARITEC.Unity.CompactMaterial\", "
                + "\"fields\": {\"_width\": 2, \"_height\": 1, \"_alphaData\": [255, 64], \"_shader\": \"res:Standard\", \"_rgbData\": ["
                + "137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 2, 0, 0, 0, 1, 8, 2, 0, 0, 0, 123, 64, 232, "
                + "221, 0, 0, 0, 13, 73, 68, 65, 84, 120, 156, 99, 248, 207, 0, 4, 255, 1, 7, 0, 1, 255, 226, 35, 158, 89, 0, 0, 0, 0, "
                + "73, 69, 78, 68, 174, 66, 96, 130]}}").RootElement, resolve: (path, type) => Shader.Find(path));
            Color32[] pixels = ((Texture2D)compact.LoadMaterial().mainTexture).GetPixels32(0);
            Assert.Equal(new[] { new Color32(255, 0, 0, 255), new Color32(0, 0, 255, 64) }, pixels);

            // 256 is 1 << 8, the mask of layer 8 on which the receiver is expected.
            GameObject client = Place<ShadowClientController>("Shadow", false, ("_layer", (LayerMask)256)).gameObject;

            // Values are read after 30 frames and compared after 30 more, so each effect must
            // change its material over time.
            GamePlayer.Run(30);
            Vector2 riverOffset = scroller.GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
            Vector4 wind = grass.GetComponent<Renderer>().material.GetVector("_WindDir");
            float shift = aurora.GetComponent<Renderer>().material.GetFloat("_Shift");
            GamePlayer.Run(30);
            Assert.NotEqual(riverOffset, scroller.GetComponent<Renderer>().material.GetTextureOffset("_MainTex"));
            Assert.NotEqual(Vector2.zero, water.GetComponent<Renderer>().material.GetTextureOffset("_BumpMap"));
            Assert.NotEqual(wind, grass.GetComponent<Renderer>().material.GetVector("_WindDir"));
            Assert.True(aurora.GetComponent<Renderer>().material.GetFloat("_Shift") > shift);
            Assert.True(aurora.GetComponent<Renderer>().material.GetFloat("_Fade") > 0.5f);

            Assert.NotSame(shared, detacher.GetComponent<Renderer>().sharedMaterial);
            Assert.Equal(new Vector2(0.05f, 0f), safeArea.UiRoot.anchorMin);
            Assert.Equal(new Vector2(0.95f, 1f), safeArea.UiRoot.anchorMax);
            Assert.Same(panel.transform, background.transform.parent);
            Assert.Equal(1, background.transform.GetSiblingIndex());
            Assert.Equal(new Vector3(5f, 0f, 0f), background.transform.position);

            Assert.True(fx.GetComponent<PrefabFX>().IsPlaying);
            GamePlayer.Run(150);
            Assert.True(fxFinished);

            var receiver = client.GetComponent<ShadowClientController>().MeshShadowReceiver;
            Assert.Same(GameObject.Find("SCENE/ShadowReceivers").transform, receiver.transform.parent);
            Assert.Same(client.GetComponent<Projector>(), receiver.unityProjector);
            Assert.Equal(8, receiver.gameObject.layer);
            Assert.True(receiver.gameObject.activeSelf);
        }

        private static void PlaceNetLogger(int port)
        {
            Place<NetLogger>("NetLogger", false, ("_port", port));
        }

        // Places a component on a new object as a scene would: its serialized fields (a value, or JSON as in an asset)
        // are set before it wakes; a material is given to a renderer when asked.
        private static T Place<T>(string name, bool rendered, params (string Field, object Value)[] fields) where T : Component
        {
            return (T)Place(typeof(T), name, rendered, null, fields);
        }

        private static Component Place(Type type, string name, bool rendered, Material material, params (string Field, object Value)[] fields)
        {
            var go = new GameObject(name);
            // The object stays inactive while components are added and fields set. Awake and
            // OnEnable run only at SetActive(true), and by then they see the fields.
            go.SetActive(false);
            if (rendered || material != null)
            {
                // The renderer is added before the component, so a component that reads its
                // renderer on waking finds it.
                go.AddComponent<Renderer>().sharedMaterial = material ?? new Material(Shader.Find("Standard"));
            }
            Component component = go.AddComponent(type);
            foreach ((string field, object value) in fields)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // A string value is always parsed as JSON into the field's type; any other value
                // is assigned as it is.
                info.SetValue(component, value is string json
                    ? AssetSerializer.ReadValue(info.FieldType, JsonDocument.Parse(json).RootElement)
                    : value);
            }
            go.SetActive(true);
            return component;
        }
    }
}
