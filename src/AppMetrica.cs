// Stands in for the AppMetrica analytics SDK: events go to the log instead of the analytics service.
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem;
using UnityEngine;

/// <summary>
/// Reports statistics events. An event sent with sendOnce is reported only the first time.
/// </summary>
public class AppMetrica : MonoBehaviour, IStatisticsController
{
    private readonly HashSet<string> _sentOnce = new HashSet<string>();

    public void ReportEvent(IList<string> keys, bool sendOnce)
    {
        var eventName = string.Join("/", keys);
        if (sendOnce && !_sentOnce.Add(eventName))
        {
            return;
        }
        Debug.Log("[AppMetrica] " + eventName);
    }
}
