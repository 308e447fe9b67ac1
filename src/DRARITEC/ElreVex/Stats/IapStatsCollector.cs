/*
 * Builds purchase analytics events from four parts, group, category, key and value, and reports
 * them to AppMetrica as strings. Callers may store a current category, key and value ahead of time
 * with the setters. SendStatEvent treats any argument left at None as "not given" and uses the
 * stored value in its place. If any of the three is still None after that, it logs an error and
 * sends nothing.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Stats
{
    public class IapStatsCollector : IDependent
    {
        public IapStatsCollector()
        {
        }

        [Dependency]
        public AppMetrica AppMetrica { get; set; }
        
        public StatCategories CurrentStatCategory { get; private set; }
        public StatKeys CurrentStatKey { get; private set; }
        public StatVals CurrentStatVal { get; private set; }
        
        public void SetStatCategory(StatCategories statCategory)
        {
            CurrentStatCategory = statCategory;
        }

        public void SetStatKey(StatKeys statKey)
        {
            CurrentStatKey = statKey;
        }

        public void SetStatVal(StatVals statVal)
        {
            CurrentStatVal = statVal;
        }
        
        public void SendStatEvent(StatGroups statGroup = StatGroups.Iap, StatCategories statCategory = StatCategories.None, StatKeys statKey = StatKeys.None, StatVals statVal = StatVals.None)
        {
            // For example, after SetStatKey(offer_mila), calling SendStatEvent(category: C,
            // statVal: V) sends [Iap, C, offer_mila, V]. Passing None can never clear a stored
            // value.
            var category = statCategory == StatCategories.None ? this.CurrentStatCategory : statCategory;
            var key = statKey == StatKeys.None ? this.CurrentStatKey : statKey;
            var val = statVal == StatVals.None ? this.CurrentStatVal : statVal;
            
            if (category == StatCategories.None || key == StatKeys.None || val == StatVals.None)
            {
                Debug.LogError("[IapStatsCollector]: Can't send stat! Some stat value is None!");
                return;
            }
            
            var eventData = new List<string>  {statGroup.ToString(), category.ToString(), key.ToString(), val.ToString()};
            AppMetrica.ReportEvent(eventData, false);
        }

        /// <summary>
        /// Maps four character ids to offer keys. Any other id gives None, which SendStatEvent then
        /// replaces with the stored key.
        /// </summary>
        public StatKeys GetKeyByCharId(EntityIDs charId)
        {
            switch (charId)
            {
                case EntityIDs.Redyara:
                    return StatKeys.offer_yara;
                case EntityIDs.Cuba:
                    return StatKeys.offer_kuba;
                case EntityIDs.Martik:
                    return StatKeys.offer_martik;
                case EntityIDs.Mila:
                    return StatKeys.offer_mila;
            }

            return StatKeys.None;
        }

        public void OnInjected()
        {
        }
    }
}
