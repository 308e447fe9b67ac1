using UnityEngine;

namespace DRARITEC.Unity.Extensions {
    public static class GameObjectExtensions {
        /// <summary>
        /// The names from the root down to this object, joined by '/', e.g. "Canvas/Window/Button".
        /// </summary>
        public static string GetPath(this GameObject gameObject) {
            var path = gameObject.name;
            for (var parent = gameObject.transform.parent; parent != null; parent = parent.parent) {
                path = parent.name + "/" + path;
            }
            return path;
        }

        public static bool HasComponent<T>(this GameObject gameObject) where T : Component {
            return gameObject.GetComponent<T>() != null;
        }
    }
}
