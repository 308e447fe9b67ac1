// Part of the engine stand-in: the player loop. One frame is 1/30 s of game time; the Player and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> GameObjects = new List<GameObject>();
        internal static readonly List<Component> Components = new List<Component>();
        internal static readonly List<ScriptableObject> ScriptableObjects = new List<ScriptableObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        private static readonly List<(Object target, float time)> _destroys = new List<(Object, float)>();

        public static bool QuitRequested { get; internal set; }

        // Raised by Reset, so that other stand-ins drop their own global state.
        public static event Action Resetting;

        public static void RunFrame()
        {
            Time.Advance();
            MainLoopQueue.RunPending();
            SceneManager.ProcessLoads();
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Send("FixedUpdate");
                Physics.SimulateTriggers();
            }
            // Start runs here, after this frame's FixedUpdate steps, so a new component gets no
            // FixedUpdate in its first frame. In Unity, Start comes before the first FixedUpdate.
            RunStarts();
            Send("Update");
            RunInvokes();
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (c.Ready && !c.AtEndOfFrame)
                {
                    c.Step();
                }
            }
            Send("LateUpdate");
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (!c.Done && c.AtEndOfFrame)
                {
                    c.Step();
                }
            }
            Coroutines.RemoveAll(c => c.Done);
            foreach (var (target, time) in _destroys.ToArray())
            {
                if (time <= Time.time)
                {
                    _destroys.Remove((target, time));
                    DestroyNow(target);
                }
            }
        }

        // Ends the player as the engine does: OnApplicationQuit, then every object destroyed, then PlayerPrefs (and with
        // them the device clock's time) kept.
        public static void Shutdown()
        {
            QuitRequested = true;
            Send("OnApplicationQuit", null, true);
            foreach (GameObject go in GameObjects.Where(g => g.transform.parent == null).ToArray())
            {
                DestroyNow(go);
            }
            PlayerPrefs.Save();
        }

        public static void ApplicationFocus(bool focus) => Send("OnApplicationFocus", focus, true);

        public static void ApplicationPause(bool pause) => Send("OnApplicationPause", pause, true);

        public static void Reset()
        {
            GameObjects.Clear();
            Components.Clear();
            ScriptableObjects.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            _destroys.Clear();
            QuitRequested = false;
            Lifecycle.Deferring = false;
            Time.Reset();
            SceneManager.Reset();
            PlayerPrefs.Reset();
            Android.DeviceClock.Load();
            Resources.Reset();
            Application.Reset();
            Debug.unityLogger.logEnabled = true;
            Resetting?.Invoke();
        }

        internal static void ScheduleDestroy(Object target, float time) => _destroys.Add((target, time));

        internal static void DestroyNow(Object target)
        {
            if (!target._destroyed)
            {
                Lifecycle.Destroy(target);
            }
        }

        private static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                Component[] pending = Components.Where(c => !c._started && Runs(c)).ToArray();
                if (pending.Length == 0)
                {
                    return;
                }
                foreach (Component c in pending)
                {
                    if (!c._started && Runs(c))
                    {
                        c._started = true;
                        Lifecycle.Call(c, "Start");
                    }
                }
            }
        }

        private static bool Runs(Component c)
            => !c._destroyed && c._awoken && Lifecycle.IsEnabled(c) && c.gameObject.activeInHierarchy;

        private static void Send(string message, object argument = null, bool evenIfDisabled = false)
        {
            foreach (Component c in Components.ToArray())
            {
                if ((c._started || evenIfDisabled) && (evenIfDisabled ? !c._destroyed && c._awoken : Runs(c)))
                {
                    if (argument == null)
                    {
                        Lifecycle.Call(c, message);
                    }
                    else
                    {
                        Lifecycle.Call(c, message, argument);
                    }
                }
            }
        }

        private static void RunInvokes()
        {
            foreach (Invocation i in Invokes.ToArray())
            {
                if (i.Time > Time.time || !Invokes.Contains(i))
                {
                    continue;
                }
                if (i.Repeat > 0f)
                {
                    i.Time += i.Repeat;
                }
                else
                {
                    Invokes.Remove(i);
                }
                if (i.Target)
                {
                    Lifecycle.Call(i.Target, i.Method);
                }
            }
        }

        internal sealed class Invocation
        {
            public Invocation(MonoBehaviour target, string method, float time, float repeat)
            {
                Target = target;
                Method = method;
                Time = time;
                Repeat = repeat;
            }

            public MonoBehaviour Target { get; }

            public string Method { get; }

            public float Time { get; set; }

            public float Repeat { get; }
        }
    }
}
