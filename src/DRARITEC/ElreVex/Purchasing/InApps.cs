/*
 * A ScriptableObject asset holding the InAppInfo list that InAppPurchaseController loads from
 * Resources.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.ElreVex.Purchasing
{
    [CreateAssetMenu(fileName = "InApps", menuName = "InApps/New InApps")]
    public class InApps : ScriptableObject
    {
        public List<InAppInfo> InAppInfos;
    }
}
