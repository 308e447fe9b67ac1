/*
 * Holds a platform-neutral local notification and converts it into the Android record. The
 * constructor keeps up to four actions and points each back at this notification. Evalute turns
 * the relative delay into an absolute fireDate, which the manager may then shift. Convert only
 * after Evalute, because the Android delay is measured from fireDate to the current time.
 */
using System;
using System.Collections.Generic;
using DRARITEC.ExtendedNotifications.Android;
using UnityEngine;

namespace DRARITEC.ExtendedNotifications {


	public class ExtendedLocalNotification {

		public   int            id = -1;
		/// <summary>
		/// Delay in seconds from the moment Evalute runs.
		/// </summary>
		public   long           delayS;
		public   string         title;
		public   string         messege;
		public   Color          titleColor;
		public   string         smallIcon;
		public   string         bigIcon;
		public   string         sound;
		public   bool           vibrate;
		public   bool           lights;
		public   IosInterval    repeatTimeIos;
		public   DateTime       fireDate;
		public   Action         onCreate;
		public   Action         onDispose;
		public List<ExtendedAction> actions;





		public ExtendedLocalNotification(long delayS, string title, string messege, Color titleColor, string smallIcon,
			string bigIcon = null, string sound = null, bool vibrate = true, bool lights = true, IosInterval repeatTimeIos = IosInterval.None,
			params ExtendedAction[] actions) {
			this.delayS = delayS;
			this.title = title;
			this.messege = messege;
			this.titleColor = titleColor;
			this.smallIcon = smallIcon;
			this.bigIcon = bigIcon;
			this.sound = sound;
			this.vibrate = vibrate;
			this.lights = lights;
			this.repeatTimeIos = repeatTimeIos;
			// Copies the params array, so later changes to the caller's array leave this list
			// alone; an explicit null array throws here.
			this.actions = new List<ExtendedAction>(actions);

			if (this.actions.Count > 4) {
				throw new ArgumentException(string.Format("Can not create notification actions more then 4"), "actions");
			}
			
			foreach (var extendedAction in this.actions) {
				extendedAction.notification = this;
			}
		}


		public void OnCreate() {
				Debug.LogFormat("Notification created id={0} message = {3} and setted to {1}\n now {2}", id, fireDate.ToString(), DateTime.Now, messege);
		}

		public void OnDispose() {
				Debug.LogFormat("Notification disposed id={0}", id);
		}
		
		/// <summary>
		/// Evaluate fire date
		/// </summary>
		public void Evalute() {
			// Example: delayS 90 at 10:00:00 gives a fireDate of 10:01:30.
			fireDate = DateTime.Now + TimeSpan.FromSeconds(delayS);
		}

		public static explicit operator ExtendedAndroidNotification(ExtendedLocalNotification extendedLocalNotification) {
			var            result = new ExtendedAndroidNotification();
			result.id = extendedLocalNotification.id;
			// Remaining time to fireDate in whole milliseconds; a fireDate never set by Evalute
			// gives a large negative value.
			result.delayMs = (long)(extendedLocalNotification.fireDate.Subtract(DateTime.Now)).TotalMilliseconds;
			result.title = extendedLocalNotification.title;
			result.message = extendedLocalNotification.messege;
			result.ticker = extendedLocalNotification.messege;
			result.sound = string.IsNullOrEmpty(extendedLocalNotification.sound) ? 1 : 0;
			result.soundName = extendedLocalNotification.sound;
			result.vibrate = extendedLocalNotification.vibrate ? 1 : 0;
			result.lights = extendedLocalNotification.lights ? 1 : 0;
			result.largeIconResource = extendedLocalNotification.bigIcon;
			result.smallIconResource = extendedLocalNotification.smallIcon;
			Color32      col = extendedLocalNotification.titleColor;
			// Packs the colour as ARGB. On a little-endian machine the bytes b,g,r,a read back as
			// 0xAARRGGBB, so opaque red (255,0,0,255) gives 0xFFFF0000.
			result.bgColor = BitConverter.ToInt32(new byte[] {
				col.b, col.g, col.r, col.a
			}, 0);
			// Each action becomes a new ExtendedAndroidAction with the same id, and that id ties
			// native callbacks back to the manager's registry.
			result.actions = extendedLocalNotification.actions.ConvertAll(ExtendedAndroidAction.FromExtendedAction);

			return result;
		}
	}

}
