using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.Unity.Extensions {
    public static class ListExtensions {
        /// <summary>
        /// An element chosen with UnityEngine.Random; default for an empty list.
        /// </summary>
        public static T RandomElement<T>(this List<T> list) {
            return list.Count == 0 ? default(T) : list[Random.Range(0, list.Count)];
        }
    }
}
