/*
 * Keeps at most one effect under _fxParent. Each PlayFx call destroys the previous instance and
 * spawns the new prefab at the parent's local origin with unit scale.
 */
using DRARITEC.UI;
using UnityEngine;

namespace DRARITEC.ElreVex.UI.Misc
{
    public class CollectingDummy : MonoBehaviour
    {
        private GameObject _fxInstance;

        [SerializeField] 
        private Transform _fxParent;
            
        public void PlayFx(GameObject fxPrefab)
        {
            // A null prefab leaves the current effect in place.
            if (fxPrefab == null)
            {
                return;
            }
            
            Destroy(_fxInstance);
            _fxInstance = Instantiate(fxPrefab);
            _fxInstance.transform.SetParent(_fxParent);
            _fxInstance.transform.localPosition = Vector3.zero;
            _fxInstance.transform.localScale = Vector3.one;
        }
    }
}
