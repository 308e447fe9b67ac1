/*
 * Picks a quality settings index by testing device values against tiers from a QualityFilter asset
 * and caches the first result for both properties.
 */
using System;
using System.Linq;
using UnityEngine;

namespace DRARITEC.QualityManager
{
    public class QualityManager : IQualityManager
    {
        private const string FiltersFolder = "QualityFilters";
        
        /// <summary>
        /// -1 marks "not computed yet"; both properties fill it on first read.
        /// </summary>
        private int qualityLevel = -1;
        public int QualityLevel
        {
            get
            {
                if (qualityLevel == -1)
                {
                    qualityLevel = GetQualityLevel();
                }
                return qualityLevel;
            }
        }

        public string NamedQualityLevel
        {
            get
            {
                if (qualityLevel == -1)
                {
                    qualityLevel = GetQualityLevel();
                }

                // Indexes QualitySettings.names, so a Quality or DefaultQuality outside that array
                // throws here.
                return QualitySettings.names[qualityLevel];
            }
        }

        public int GetQualityLevel()
        { 
            var filters = GetFilters();

            if (filters == null)
            {
                // Thrown when no QualityFilter asset exists under Resources/QualityFilters.
                throw new Exception("Can`t find settings");
            }
            
            // Tiers are tried lowest Quality first and the first match wins, e.g. tier 0 with
            // ProcessorCount 2 and tier 1 with SystemMemorySize 3000: a 4-core, 2048 MB device
            // fails tier 0 and gets 1.
            foreach (var pair in filters.QualityFilters.ToList().OrderBy(item=>item.Quality).ToList())
            {
                var filter = pair.Filter.Android;

                // An empty filter matches every device, so tiers ordered after it are never
                // reached.
                if (filter.GraphicsDeviceTypes.Count == 0 && filter.ProcessorCount == 0 && filter.SystemMemorySize == 0)
                {
                    return pair.Quality;
                }

                // Any single condition is enough; a zero threshold never matches since counts and
                // sizes are not below zero.
                if (filter.GraphicsDeviceTypes.Contains(AndroidDeviceInfo.graphicsDeviceType) ||
                    AndroidDeviceInfo.processorCount < filter.ProcessorCount ||
                    AndroidDeviceInfo.systemMemorySize < filter.SystemMemorySize)
                {
                    return pair.Quality;
                }
            }
            
            // Used only when no tier matched.
            return filters.DefaultQuality;
        }

        /// <summary>
        /// Changes Unity's level directly and leaves the cached qualityLevel as it was.
        /// </summary>
        public void SetQualityLevel(int lvl)
        {
            QualitySettings.SetQualityLevel(lvl);
        }

        private QualityFilter GetFilters()
        {
            // Loads every QualityFilter in the folder and uses the first one returned.
            var filterArray = Resources.LoadAll<QualityFilter>(FiltersFolder);

            if (filterArray == null || filterArray.Length < 1 || filterArray[0] == null)
            {
                return null;
            }

            return filterArray[0];
        }
    }
}
