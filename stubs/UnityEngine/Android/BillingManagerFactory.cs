// Stands in for the billing library's Java class BillingManagerFactory.
namespace UnityEngine.Android
{
    [JavaClass("com.obbevio.draritec.purchasing.android.googleplay.billing.unity.monointerface.BillingManagerFactory")]
    public static class BillingManagerFactory
    {
        public static BillingManagerWrapperForUnity MakeBillingManagerForUnity(Activity activity, bool isInTestMode,
            AndroidJavaProxy billingFlowListener)
        {
            return new BillingManagerWrapperForUnity(billingFlowListener);
        }
    }
}
