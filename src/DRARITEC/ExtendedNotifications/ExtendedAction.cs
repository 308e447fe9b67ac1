/*
 * Describes one notification button: its title, its icon, and the callbacks run when it is pressed
 * or when the manager replaces its registration. ExtendedLocalNotification's constructor sets
 * notification.
 */
using System;
using UnityEngine;

namespace DRARITEC.ExtendedNotifications {
	
	public class ExtendedAction {

		/// <summary>
		/// -1 means unassigned, and the manager replaces it with the object's hash code.
		/// </summary>
		public int id = -1;
		
		public Action onAction;
		public Action onDispose;
		public string title;
		public bool foreGround;
		public string icon;
		
		public ExtendedLocalNotification notification;

		public ExtendedAction(string title, Action onAction, Action onDispose = null, bool foreGround = false, string icon = null) {
			this.onAction = onAction;
			this.title = title;
			this.onDispose = onDispose;
			this.foreGround = foreGround;
			this.icon = icon;

			if (foreGround) {
				Debug.LogWarningFormat("Foreground can be create unstable situation in android native");
			}
			
		}
		
		public ExtendedAction() {}

	}
	
}
