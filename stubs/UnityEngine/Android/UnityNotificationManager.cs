// Stands in for the Java class net.agasper.unitynotification.UnityNotificationManager: it keeps the
// scheduled notifications (one per id, a new one replaces the old), cancels them, clears the shown ones,
// and lets a test or check press an action button, which reaches the game on the player loop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Android
{
    [JavaClass("net.agasper.unitynotification.UnityNotificationManager")]
    public static class UnityNotificationManager
    {
        static UnityNotificationManager()
        {
            PlayerLoop.Resetting += () => Notifications.Clear();
        }

        public static List<LocalNotification> Notifications { get; } = new List<LocalNotification>();

        public static void SetNotification(int id, long delayMs, string title, string message, string ticker, int sound,
            string soundName, int vibrate, int lights, string largeIconResource, string smallIconResource, int bgColor,
            string bundle, string channel, JavaArrayList actions)
        {
            CancelPendingNotification(id);
            Notifications.Add(new LocalNotification
            {
                Id = id, FireTime = DateTime.Now.AddMilliseconds(delayMs), Title = title, Message = message, Ticker = ticker,
                Channel = channel, Actions = actions?.Items.Cast<NotificationAction>().ToList() ?? new List<NotificationAction>()
            });
        }

        public static void CancelPendingNotification(int id)
        {
            Notifications.RemoveAll(n => n.Id == id);
        }

        public static void ClearShowingNotifications()
        {
            Notifications.RemoveAll(n => n.Shown);
        }

        public static void PressAction(NotificationAction action)
        {
            MainLoopQueue.Post(() => UnityEngine.GameObject.Find(action.GameObject)
                ?.SendMessage(action.HandlerMethod, action.Identifier, SendMessageOptions.RequireReceiver));
        }
    }
}
