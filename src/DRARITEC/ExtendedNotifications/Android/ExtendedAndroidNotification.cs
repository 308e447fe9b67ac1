/*
 * Plain data record for the native SetNotification call, filled by the explicit conversion from
 * ExtendedLocalNotification. Sound, vibrate and lights hold 0 or 1, and the manager sets bundle.
 */
using System.Collections.Generic;

namespace DRARITEC.ExtendedNotifications.Android {

	public class ExtendedAndroidNotification  {
		public int      id;
		public long  delayMs;
		public string title;
		public string message;
		
		
		
		public string ticker;
		
		public int    sound;
		public string soundName;

		public int    vibrate;
		public int    lights;
		
		public string largeIconResource;
		public string smallIconResource;
		public int    bgColor;

		public string bundle;
		public string channel;

		public List<ExtendedAndroidAction> actions;

		public ExtendedAndroidNotification() {}

	}

}
