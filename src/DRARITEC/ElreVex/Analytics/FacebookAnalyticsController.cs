using UnityEngine;

namespace DRARITEC.ElreVex.Analytics
{
    /// <summary>
    /// Declares no members, so adding it to an object does nothing on its own.
    /// </summary>
    public class FacebookAnalyticsController : MonoBehaviour
    {
    }
}
