/*
 * Makes Json.NET write any type that is, or implements, the generic IDictionary as a JSON array of
 * its entries rather than as an object, while every other type keeps the camel-cased property
 * names of the base resolver.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DRARITEC.Config {
	public class DictionaryFriendlyContractResolver : CamelCasePropertyNamesContractResolver {
		protected override JsonContract CreateContract(System.Type objectType) {
			if (objectType.IsGenericType && (objectType.GetGenericTypeDefinition() == typeof(IDictionary<,>))) {
				return new JsonArrayContract(objectType);
			}

			if (objectType.GetInterfaces().Any(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IDictionary<,>)))) {
				return new JsonArrayContract(objectType);
			}
			
			return base.CreateContract(objectType);
		}
	}
}
