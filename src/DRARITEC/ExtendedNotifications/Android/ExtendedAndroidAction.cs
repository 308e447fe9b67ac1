/*
 * Android form of an ExtendedAction. FromExtendedAction copies the shared fields and leaves both
 * handlers null, and ToNativeAction builds a Java action object through its setters. The handler
 * fields must be set between those two calls, because ToNativeAction reads their names.
 */
using System;
using UnityEngine;

namespace DRARITEC.ExtendedNotifications.Android {
	
	public class ExtendedAndroidAction : ExtendedAction {
		public GameObject handlerObject;
		public Action<string> handlerMethod;

		public ExtendedAndroidAction() { }

		/// <summary>
		/// Only names cross to Java: the GameObject's name and the delegate's method name, not the
		/// delegate itself.
		/// </summary>
		public AndroidJavaObject ToNativeAction(string androidNativeActionClass) {

			var result =
				new AndroidJavaObject(androidNativeActionClass);


			result.Call("setIdentifier", id.ToString());
			result.Call("setTitle", title);
			result.Call("setIcon", icon);
			result.Call("setForeground", foreGround);
			result.Call("setGameObject", handlerObject.name);
			result.Call("setHandlerMethod", handlerMethod.Method.Name);

			
			return result;
		}

		public static ExtendedAndroidAction FromExtendedAction(ExtendedAction extendedAction) {
			return new ExtendedAndroidAction {
				id = extendedAction.id,
				foreGround = extendedAction.foreGround,
				handlerMethod = null,
				handlerObject = null,
				icon = extendedAction.icon,
				notification = extendedAction.notification,
				onAction = extendedAction.onAction,
				onDispose = extendedAction.onDispose,
				title = extendedAction.title
			};
		}

	}
}
