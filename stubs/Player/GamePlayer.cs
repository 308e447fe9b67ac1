// The Player's start, shared by the program and the tests: resets the engine, loads the first scene and runs frames,
// printing what a screen would show: each scene as it loads and the visible windows whenever they change.
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.UI;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class GamePlayer
    {
        private static string _windows = "";

        // Keeps the game's own log on although GameMain switches it off (--log).
        public static bool KeepLog
        {
            get => UnityEngine.Logger.KeptOn;
            set => UnityEngine.Logger.KeptOn = value;
        }

        // The windows a screen would show now: the boot scene's, then the game's, bottom to top; in a test screen's own
        // scene, which has no UI controller, its screen.
        public static IEnumerable<Component> VisibleWindowObjects
        {
            get
            {
                var ui = Object.FindObjectOfType<BaseUIController>();
                IEnumerable<Component> windows = ui == null
                    ? Object.FindObjectsOfType<RectTransform>().Where(t => t.parent == null && t.gameObject.activeInHierarchy)
                    : ui.OpenedWindows.Where(w => w != null && !w.IsWindowHided && w.gameObject.activeInHierarchy);
                return Object.FindObjectsOfType<PreGameWindow>().Where(w => !w.IsHided).Concat(windows);
            }
        }

        public static string VisibleWindows
            => string.Join(", ", VisibleWindowObjects.Select(w => w is BaseWindow window ? window.WindowId.ToString() : w.name));

        // Resets all engine state and asks for the first scene (or the one named); it loads on the first frame.
        public static void Start(string scene = SceneRoots.FirstScene)
        {
            PlayerLoop.Reset();
            _windows = "";
            SceneManager.SceneBuilder = Build;
            SceneManager.LoadScene(scene);
        }

        // Runs frames until Application.Quit or, when frames is not negative, that many frames; returns the count run.
        public static int Run(int frames) => RunUntil(() => false, frames);

        public static int RunUntil(Func<bool> done, int maxFrames)
        {
            int count = 0;
            while ((maxFrames < 0 || count < maxFrames) && !PlayerLoop.QuitRequested && !done())
            {
                PlayerLoop.RunFrame();
                count++;
                string windows = VisibleWindows;
                if (windows != _windows)
                {
                    _windows = windows;
                    Console.Out.WriteLine($"Windows: {(windows.Length == 0 ? "(none)" : windows)}");
                }
            }
            return count;
        }

        // Ends the run as the player does: OnApplicationQuit, then PlayerPrefs kept.
        public static void Stop() => PlayerLoop.Shutdown();

        private static bool Build(string sceneName)
        {
            if (!SceneRoots.Scenes.TryGetValue(sceneName, out Action build))
            {
                return false;
            }
            Console.Out.WriteLine($"Scene: {sceneName}");
            build();
            return true;
        }
    }
}
