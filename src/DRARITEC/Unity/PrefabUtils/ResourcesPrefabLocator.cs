/*
 * Maps a prefab name to a Resources path from a configured list and loads that prefab. The first
 * path that contains the name as a substring wins, so "Coin" also matches "UI/CoinPanel" if that
 * path comes first. An unknown name logs an error and returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.Unity.PrefabUtils
{
    public class ResourcesPrefabLocator : MonoBehaviour
    {
        [SerializeField] protected List<string> _prefabPaths = new List<string>();

        public List<String> PrefabPaths
        {
            get
            {
                return _prefabPaths;
            }
        }

        public GameObject GetPrefab(string prefabName)
        {
            if (!_prefabPaths.Any(p => p.Contains(prefabName)))
            {
                Debug.LogError(
                    String.Format("Couldn't find prefab with name \"{0}\"! Check ResourcesPrefabLocator config!",
                        prefabName));
                return null;
            }

            var prefabPath = _prefabPaths.FirstOrDefault(p => p.Contains(prefabName));
            var prefab = Resources.Load<GameObject>(prefabPath);

            return prefab;
        }
    }
}
