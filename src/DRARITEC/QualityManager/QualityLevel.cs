/*
 * Serializable quality levels; Unknow is 0 and so the default, while None is -1.
 */
using System;

namespace DRARITEC.QualityManager
{
    [Serializable]
    public enum QualityLevel
    {
        None = -1,
        Unknow = 0, 
        Low = 1, 
        Medium = 2
    }
}
