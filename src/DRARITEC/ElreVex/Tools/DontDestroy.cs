/*
 * Keeps its GameObject alive across scene loads by marking it in Awake.
 */
using UnityEngine;

namespace DRARITEC.ElreVex.Tools
{
    public class DontDestroy : MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
