// Stands in for UnityEngine.SceneManagement.SceneManager: scenes by name, loaded on the next frame. The objects of a
// scene come from SceneBuilder, which the Player sets: it creates the scene's root objects and tells whether the
// scene exists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Scene DontDestroyOnLoadScene = new Scene(-1, "DontDestroyOnLoad");
        private static readonly List<(string name, LoadSceneMode mode, AsyncOperation operation)> _pending
            = new List<(string, LoadSceneMode, AsyncOperation)>();
        private static readonly List<Scene> _loaded = new List<Scene>();
        private static Scene _active = new Scene(0, "");
        private static int _nextHandle = 1;
        private static bool _initialized;
        private static bool _initializedAfter;
        private static List<MethodInfo> _initializers;

        public static Func<string, bool> SceneBuilder { get; set; }

        public static Scene GetActiveScene() => _active;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName, mode);

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var operation = new AsyncOperation();
            _pending.Add((sceneName, mode, operation));
            return operation;
        }

        // Loads, in order, the scenes asked for on earlier frames; a scene waiting for allowSceneActivation holds
        // back the ones after it.
        internal static void ProcessLoads()
        {
            while (_pending.Count > 0)
            {
                var (name, mode, operation) = _pending[0];
                if (!operation.allowSceneActivation)
                {
                    operation.progress = 0.9f;
                    return;
                }
                _pending.RemoveAt(0);
                Load(name, mode);
                operation.Complete();
            }
        }

        internal static void Reset()
        {
            _pending.Clear();
            _loaded.Clear();
            _active = new Scene(0, "");
            _initialized = _initializedAfter = false;
        }

        private static void Load(string name, LoadSceneMode mode)
        {
            if (!_initialized)
            {
                _initialized = true;
                RunInitializers(RuntimeInitializeLoadType.BeforeSceneLoad);
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in PlayerLoop.GameObjects.Where(g => g.transform.parent == null
                    && g._scene != DontDestroyOnLoadScene).ToArray())
                {
                    PlayerLoop.DestroyNow(go);
                }
                _loaded.Clear();
            }
            var scene = new Scene(_nextHandle++, name);
            _loaded.Add(scene);
            _active = scene;
            Lifecycle.Deferring = true;
            bool exists;
            try
            {
                exists = SceneBuilder?.Invoke(name) ?? false;
            }
            finally
            {
                Lifecycle.Deferring = false;
            }
            // A scene the builder does not know still becomes the active, empty scene here, after
            // the old root objects are destroyed; Unity logs this error and keeps the current
            // scene.
            if (!exists)
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
            }
            foreach (GameObject root in scene.GetRootGameObjects())
            {
                Lifecycle.AwakenTree(root);
            }
            if (!_initializedAfter)
            {
                _initializedAfter = true;
                RunInitializers(RuntimeInitializeLoadType.AfterSceneLoad);
            }
        }

        private static void RunInitializers(RuntimeInitializeLoadType loadType)
        {
            const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            _initializers ??= TypeFinder.ProjectTypes().SelectMany(t => t.GetMethods(Static))
                .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))).ToList();
            foreach (MethodInfo method in _initializers)
            {
                if (method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>().loadType == loadType)
                {
                    method.Invoke(null, null);
                }
            }
        }
    }
}
