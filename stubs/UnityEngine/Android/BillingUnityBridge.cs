// Stands in for the billing library's Java class UnityBridge, which must be set up from the Unity thread
// before the first billing manager is made.
namespace UnityEngine.Android
{
    [JavaClass("com.obbevio.draritec.purchasing.android.googleplay.billing.unity.monointerface.UnityBridge")]
    public static class BillingUnityBridge
    {
        public static bool Initialized { get; private set; }

        public static void InitializeFromUnityThreadOnly()
        {
            Initialized = true;
        }
    }
}
