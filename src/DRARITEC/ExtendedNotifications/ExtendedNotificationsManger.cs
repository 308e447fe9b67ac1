/*
 * Unity component that schedules notifications through a native Android Java class and routes
 * their button presses back to C# callbacks. Init must run first, since it creates the action
 * registry. CreateNotification assigns ids, registers the actions, fixes the fire time and shifts
 * it out of quiet hours, then hands the Android record to native SetNotification. A press comes
 * back through ReciveActionNotificationHandler as the action id in text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.ExtendedNotifications.Android;
using UnityEngine;

namespace DRARITEC.ExtendedNotifications {
	
	public class ExtendedNotificationsManger : MonoBehaviour {

		private const string ANDROID_NATIVE_MANGER_CLASS = "net.agasper.unitynotification.UnityNotificationManager";
		private const string ANDROID_NATIVE_ACTION_CLASS = "net.agasper.unitynotification.NotificationAction";
		
		public string bundleIdentifier;
		
		/// <summary>
		/// Quiet hours run from TimeB to TimeA the next morning, and fire times inside them move to
		/// TimeA.
		/// </summary>
		public TimeSpan TimeA = new TimeSpan(9,0,0);
		public TimeSpan TimeB = new TimeSpan(21,0,0);
		
		/// <summary>
		/// Keyed by action id; holds the original actions, whose notification back-reference the
		/// press handler needs.
		/// </summary>
		public Dictionary<int, ExtendedAction> actions;
		


		public void Init() {
			bundleIdentifier = Application.identifier;
			actions = new Dictionary<int, ExtendedAction>();

			
		}
		
		public int CreateNotification(ExtendedLocalNotification extendedLocalNotification) {
			int id = PrepareId(extendedLocalNotification);

			
			PrepareActions(extendedLocalNotification);

			extendedLocalNotification.Evalute();

			// Comparisons are strict, so midnight, TimeA, TimeB and times at or after 23:59:59
			// stay unchanged. Example: 03:15 moves to 09:00 the same day, while 22:30 moves to
			// 09:00 the next day.
			if (extendedLocalNotification.fireDate.TimeOfDay > new TimeSpan(0, 0, 0) && extendedLocalNotification.fireDate.TimeOfDay < TimeA) {
				extendedLocalNotification.fireDate = extendedLocalNotification.fireDate.Subtract(extendedLocalNotification.fireDate.TimeOfDay).Add(TimeA);
			}
			else if (extendedLocalNotification.fireDate.TimeOfDay > TimeB && extendedLocalNotification.fireDate.TimeOfDay < new TimeSpan(23, 59, 59)) {

				extendedLocalNotification.fireDate = extendedLocalNotification.fireDate.Subtract(extendedLocalNotification.fireDate.TimeOfDay).Add(TimeA);
				extendedLocalNotification.fireDate = extendedLocalNotification.fireDate.AddDays(1);
				
			}

			extendedLocalNotification.OnCreate();
			
			// The conversion reads the shifted fireDate, so the delay sent to Android includes the
			// move.
			CreateAndroidNotification((ExtendedAndroidNotification)extendedLocalNotification);

			return id;
		}

		#region Helpers
		
		private int PrepareId(ExtendedLocalNotification extendedLocalNotification) {

			int id = extendedLocalNotification.id;
			if (id == -1) {
				// The object's hash code becomes the id; distinct objects can still share a hash
				// code.
				id = extendedLocalNotification.GetHashCode();
				extendedLocalNotification.id = id;
			}

			return id;
		}
		
		private List<ExtendedAction> PrepareActions(ExtendedLocalNotification extendedLocalNotification) {

			 return extendedLocalNotification.actions = extendedLocalNotification.actions.ConvertAll(item => {
				if (item.id == -1) {
					item.id = item.GetHashCode();
				}
				
				// Drops any action already under this id first and runs its onDispose, so Add
				// cannot throw on a duplicate key. Creating the same notification again disposes
				// and re-registers its own actions.
				RemoveAction(item.id);
				
				actions.Add(item.id, item);
				
				Debug.LogFormat("Action id={0} from notification id={1}", item.id,extendedLocalNotification.id);
				
				return item;
			}).ToList();
		}
		#endregion
		
		
		
		#region Create
		private void CreateAndroidNotification(ExtendedAndroidNotification extendedAndroidNotification) {

			extendedAndroidNotification.bundle = bundleIdentifier;
			var notificationManager = new AndroidJavaClass(ANDROID_NATIVE_MANGER_CLASS);

			if (notificationManager != null) {
			
				AndroidJavaObject actionList = null;
				// With no actions, actionList stays null and is passed as null.
				if (extendedAndroidNotification.actions.Count > 0) {
					actionList = new AndroidJavaObject("java.util.ArrayList");
					var           nativeActions =
						extendedAndroidNotification.actions.ConvertAll(item => {
							
							// Every native action reports to this GameObject and to
							// ReciveActionNotificationHandler by name.
							item.handlerObject = gameObject;
							item.handlerMethod = ReciveActionNotificationHandler;

							Debug.LogFormat("Action Before ToNative id = {0}", item.id);
							
							return item.ToNativeAction(ANDROID_NATIVE_ACTION_CLASS);
						});

					foreach (var action in nativeActions) {
						actionList.Call<bool>("add", action);
					}
				}
				// Argument order and types must match the native SetNotification signature.
				notificationManager.CallStatic("SetNotification",
					extendedAndroidNotification.id, extendedAndroidNotification.delayMs, extendedAndroidNotification.title,
					 extendedAndroidNotification.message, extendedAndroidNotification.ticker, extendedAndroidNotification.sound, extendedAndroidNotification.soundName,
					 extendedAndroidNotification.vibrate, extendedAndroidNotification.lights, extendedAndroidNotification.largeIconResource,
					 extendedAndroidNotification.smallIconResource, extendedAndroidNotification.bgColor, extendedAndroidNotification.bundle, extendedAndroidNotification.channel,
					 actionList);
			}
		}
		#endregion

		#region Close

		public bool CloseNotification(ExtendedLocalNotification notification) {
			return CloseNotification(notification.id);
		}

		public bool CloseNotification(int id) {
			Debug.LogFormat("Closing notification {0}", id);
			return CloseAndroidNotification(id);
		}
		
		public void CloseAllNotification() {
			Debug.LogFormat("Closing all notifications");
			CloseAllAndroidNotification();
		}

		private void RemoveAction(ExtendedAction action) {
			RemoveAction(action.id);
		}
		
		private void RemoveAction(int actionId) {
			if (!actions.ContainsKey(actionId)) {
				return;
			}
			
			var extendedAction = actions[actionId];
			actions.Remove(actionId);
			
			if(extendedAction.onDispose != null)
				extendedAction.onDispose();
		}
		
		/// <summary>
		/// Asks native code to cancel the pending notification with this id, and returns true
		/// whatever that call does.
		/// </summary>
		private bool CloseAndroidNotification(int id) {

			var notificationManager = new AndroidJavaClass(ANDROID_NATIVE_MANGER_CLASS);
			
			if (notificationManager != null) {
				notificationManager.CallStatic("CancelPendingNotification", id);
			}
			return true;
		}
		
		private void CloseAllAndroidNotification() {
			
			var notificationManager = new AndroidJavaClass(ANDROID_NATIVE_MANGER_CLASS);
			
			if (notificationManager != null) {
				notificationManager.CallStatic("ClearShowingNotifications");
			}
		}
		
		#endregion

		#region Action
		public void ReciveActionNotificationHandler(string actionIdStr) {
			// Throws if the text is not a valid int.
			var actionId = int.Parse(actionIdStr);
			if (!actions.ContainsKey(actionId)) {
				Debug.LogWarningFormat("Getted recive from action id={0}<{1}> but not registred", actionId, actionIdStr);
				return;
			}

			var action = actions[actionId];
			
				if(action.onAction != null)
					action.onAction();	
			
			// The action stays registered after its notification closes; only a later registration
			// under the same id removes it.
			CloseNotification(action.notification);
		}
		#endregion

	}

}
