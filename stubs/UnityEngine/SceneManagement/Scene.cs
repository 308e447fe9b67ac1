// Stands in for UnityEngine.SceneManagement.Scene: a handle to a loaded scene.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int handle, string name)
        {
            this.handle = handle;
            this.name = name;
        }

        public int handle { get; }

        public string name { get; }

        public bool IsValid() => handle != 0;

        public GameObject[] GetRootGameObjects()
        {
            int h = handle;
            return PlayerLoop.GameObjects.Where(go => go.transform.parent == null && go._scene.handle == h).ToArray();
        }

        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;

        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;

        public override bool Equals(object other) => other is Scene s && s.handle == handle;

        public override int GetHashCode() => handle;
    }
}
