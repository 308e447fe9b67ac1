/*
 * Defines two purchase kinds, each tagged with a short Description attribute string.
 */
using System.ComponentModel;

namespace DRARITEC.Purchasing
{
    public enum SkuType
    {
        [Description("inapp")]
        Inap = 0,
        [Description("subs")]
        Subscription = 1,
    }
}
