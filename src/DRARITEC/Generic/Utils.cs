/*
 * General helpers: a swap by reference, plus Try and TryFunc, which run a delegate, hand any
 * exception to onFail through Dispatch, and report failure as false or default(T).
 */
using System;
using DRARITEC.Generic.Extensions;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DRARITEC.Generic {
	public static class Utils {
		public static void Swap<T>(ref T a, ref T b) {
			var tmp = a;
			a = b;
			b = tmp;
		}
		
		
		public static bool Try(Action action, Action<Exception> onFail = null) {
			try {
				action();
			}
			catch (Exception ex)
			{
				onFail.Dispatch(ex);
				return false;
			}
			return true;
		}
		
		
		public static T TryFunc<T>(Func<T> action, Action<Exception> onFail = null) {
			try {
				return action();
			}
			catch (Exception ex)
			{
				onFail.Dispatch(ex);
			}

			return default(T);
		}
	}

}
