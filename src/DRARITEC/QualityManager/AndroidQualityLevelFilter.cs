/*
 * Per-tier thresholds; QualityManager matches a device that uses a listed graphics API or has
 * fewer cores or less memory than set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.QualityManager
{
    [Serializable]
    public class AndroidQualityLevelFilter
    {
        public int ProcessorCount;
        public int SystemMemorySize;
        public List<UnityEngine.Rendering.GraphicsDeviceType> GraphicsDeviceTypes = new List<UnityEngine.Rendering.GraphicsDeviceType>();
    }
}
