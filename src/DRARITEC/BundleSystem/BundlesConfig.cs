/*
 * A serializable bundle list saved under BundlesConfig.txt, with lookup by exact bundle name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.BundleSystem
{
    [System.Serializable]
    public class BundlesConfig
    {
        public const string FileName = "BundlesConfig.txt";
        
        public List<BundleModel> BundleModels;
        
        public BundleModel GetModel(string bundleName)
        {
            if (string.IsNullOrEmpty(bundleName))
            {
                Debug.LogError(string.Format("[BundlesConfig] Bundle name is empty or null"));
                return null;
            }
            
            // BundleModels must be assigned first, because a new instance leaves it null. Returns
            // null for unknown names.
            return BundleModels.FirstOrDefault(x => x.BundleName == bundleName);
        }
    }
}
