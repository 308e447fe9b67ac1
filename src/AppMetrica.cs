// Stands in for the AppMetrica analytics SDK: events go to the log instead of the analytics service.
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem;
using UnityEngine;

/// <summary>
/// Reports statistics events. An event sent with sendOnce is reported only the first time; that
/// it was sent is kept in PlayerPrefs, so it stays sent across runs.
/// </summary>
public class AppMetrica : MonoBehaviour, IStatisticsController
{
    private const string SentOncePrefix = "AppMetrica.SentOnce.";

    public void ReportEvent(IList<string> keys, bool sendOnce)
    {
        var eventName = string.Join("/", keys);
        if (sendOnce)
        {
            if (PlayerPrefs.HasKey(SentOncePrefix + eventName))
            {
                return;
            }
            PlayerPrefs.SetInt(SentOncePrefix + eventName, 1);
        }
        Debug.Log("[AppMetrica] " + eventName);
    }
}
