using UnityEngine;

namespace DRARITEC.Purchasing
{
    /// <summary>
    /// This class provides api to bridge the android java world and unity world.
    /// </summary>
    public static class UnityBridge
    {
        /// <summary>
        /// Runs once on the Unity thread before the first scene loads, so the Java side is set up
        /// before any billing object exists.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void Initialize()
        {
            var clazz = new AndroidJavaClass(Package.NameOf(nameof(UnityBridge)));
            clazz.CallStatic("InitializeFromUnityThreadOnly"); 
        }
    }
}
