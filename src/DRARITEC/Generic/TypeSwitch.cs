/*
 * Runs the first matching case for an object, in the order given, then stops; nothing runs if no
 * case matches. A Default case matches anything, so cases after it are never reached. A null
 * source throws at the first non-default case, when GetType is called.
 */
using System;

namespace DRARITEC.Generic {
	
	internal static class TypeSwitch {
		public static void Do(object source, params CaseInfo[] cases) {
			foreach (var entry in cases) {
				// IsAssignableFrom also matches base classes and interfaces of the source's type.
				if (entry.IsDefault || entry.Target.IsAssignableFrom(source.GetType())) {
					entry.Action(source);
					break;
				}
			}
		}

		public static CaseInfo Case<T>(Action action) {
			return new CaseInfo {
				Action = x => action(),
				Target = typeof (T)
			};
		}

		public static CaseInfo Case<T>(Action<T> action) {
			return new CaseInfo {
				Action = x => action((T) x),
				Target = typeof (T)
			};
		}

		public static CaseInfo Default(Action action) {
			return new CaseInfo {
				Action = x => action(),
				IsDefault = true
			};
		}

		public class CaseInfo {
			public bool IsDefault { get; set; }
			public Type Target { get; set; }
			public Action<object> Action { get; set; }
		}
	}
}
