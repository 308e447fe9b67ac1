/*
 * Links one device filter to the quality index chosen when it matches.
 */
using System;

namespace DRARITEC.QualityManager
{
    [Serializable]
    public class QualityPair
    {
        public DeviceQualityLevelFilter Filter;
        public int Quality = -1;
    }
}
