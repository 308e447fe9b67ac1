// A local notification that the UnityNotificationManager stand-in holds: what the game set and when it fires.
using System;
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public sealed class LocalNotification
    {
        public int Id;
        public DateTime FireTime;
        public string Title;
        public string Message;
        public string Ticker;
        public string Channel;
        public List<NotificationAction> Actions = new List<NotificationAction>();

        public bool Shown => FireTime <= DateTime.Now;
    }
}
