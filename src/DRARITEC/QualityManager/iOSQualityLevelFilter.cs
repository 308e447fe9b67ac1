/*
 * Holds no fields; DeviceQualityLevelFilter keeps an empty instance for iOS.
 */
using System;

namespace DRARITEC.QualityManager
{
    [Serializable]
    public class IOSQualityLevelFilter
    {
    }
}
