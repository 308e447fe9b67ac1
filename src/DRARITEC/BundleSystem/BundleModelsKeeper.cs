/*
 * An editor asset holding the full bundle list; ToBundlesConfig copies out only the models marked
 * BuildIn or Remote for the config.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.BundleSystem
{
    [CreateAssetMenu(fileName = "BundleModelsKeeper", menuName = "BundleSystem/New BundleModelsKeeper")]
    public class BundleModelsKeeper : ScriptableObject
    {
        public List<BundleModel> BundleModels = new List<BundleModel>();
        
        public BundleModel GetModel(string bundleName)
        {
            // Returns the first exact name match, or null when there is none.
            return BundleModels.FirstOrDefault(x => x.BundleName == bundleName);
        }
        
        public BundlesConfig ToBundlesConfig()
        {
            var bundlesConfig = new BundlesConfig();
            bundlesConfig.BundleModels = BundleModels.Where(x => x.BuildIn || x.Remote).ToList();
            return bundlesConfig;
        }
    }
}
