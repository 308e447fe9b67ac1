/*
 * Creates a scene-persistent helper on first access to Instance and runs an action after a delay
 * through a coroutine. Awake keeps the helper's GameObject across scene loads, so pending delayed
 * calls survive a scene change.
 */
using System;
using System.Collections;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    public class EditorIAPHelper : MonoBehaviour
    {
        private static EditorIAPHelper _instance;

        public static EditorIAPHelper Instance
        {
            get
            {
                // Unity's overloaded equality treats a destroyed object as null, so a destroyed
                // helper is replaced by a new one.
                if (_instance == null)
                {
                    GameObject go = new GameObject("EditorIAPHelper");
                    _instance = go.AddComponent<EditorIAPHelper>();
                }
                return _instance;
            }
        }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        public void CallWithDelay(Action action, float delayInSeconds)
        {
            StartCoroutine(DelayCoroutine(action, delayInSeconds));
        }

        private IEnumerator DelayCoroutine(Action action, float delayInSeconds)
        {
            // WaitForSeconds counts scaled game time, so the delay stretches when Time.timeScale
            // is below 1.
            yield return new WaitForSeconds(delayInSeconds);
            action();
        }
    }
}
