/*
 * Groups per-platform filters; QualityManager reads only the Android part.
 */
using System;

namespace DRARITEC.QualityManager
{
    [Serializable]
    public class DeviceQualityLevelFilter
    {
        public AndroidQualityLevelFilter Android = new AndroidQualityLevelFilter();
        public IOSQualityLevelFilter Ios = new IOSQualityLevelFilter();

    }
}
