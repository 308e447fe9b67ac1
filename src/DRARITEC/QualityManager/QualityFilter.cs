/*
 * Asset listing quality tiers with their device filters, plus the level used when no tier matches;
 * QualityManager loads it from Resources.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.QualityManager
{
    [CreateAssetMenu(fileName = "QualityFilter", menuName = "QualityManager/New QualityFilter")]
    [Serializable]
    public class QualityFilter : ScriptableObject
    {
        public int DefaultQuality;
        public List<QualityPair> QualityFilters = new List<QualityPair>();
    }
}
