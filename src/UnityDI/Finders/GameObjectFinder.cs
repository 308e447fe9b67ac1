using UnityEngine;

namespace UnityDI.Finders
{
    public class GameObjectFinder : IGameObjectFinder
    {
        public GameObject Find(string path)
        {
            return GameObject.Find(path);
        }
    }
}
