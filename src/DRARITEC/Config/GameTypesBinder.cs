using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DRARITEC.Config {
	/// <summary>
	/// Binds a type name read from JSON only to the game's own types, primitives, strings and the
	/// generic collections and arrays of those, so stored JSON can't make any other type.
	/// </summary>
	public class GameTypesBinder : DefaultSerializationBinder {
		public override Type BindToType(string assemblyName, string typeName) {
			var type = base.BindToType(assemblyName, typeName);
			if (!IsGameType(type)) {
				throw new JsonSerializationException($"Type '{typeName}' is not allowed in game data");
			}
			return type;
		}

		private static bool IsGameType(Type type) {
			if (type.IsArray) {
				return IsGameType(type.GetElementType());
			}
			if (type.IsGenericType && type.Namespace == "System.Collections.Generic") {
				return type.GetGenericArguments().All(IsGameType);
			}
			return type.IsPrimitive || type == typeof(string) || type.Assembly == typeof(GameTypesBinder).Assembly;
		}
	}
}
