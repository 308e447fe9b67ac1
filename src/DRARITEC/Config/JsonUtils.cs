/*
 * Converts objects to indented JSON text and back with Newtonsoft.Json, defaulting to
 * TypeNameHandling.All so that the type names written on output let reading recreate the same
 * concrete types.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DRARITEC.Config {
    public static class JsonUtils {
        public static string GetJsonString(object input, TypeNameHandling typeNameHandling = TypeNameHandling.All, IContractResolver contractResolver = null) {
            var serializerSettings = new JsonSerializerSettings {
                TypeNameHandling = typeNameHandling,
                ContractResolver = contractResolver
            };

            // Indented formatting is fixed, so callers choose only the type-name handling and the
            // contract resolver.
            return JsonConvert.SerializeObject(input, Formatting.Indented, serializerSettings);
        }

        public static T GetObjectFromJson<T>(string input, TypeNameHandling typeNameHandling = TypeNameHandling.All, IContractResolver contractResolver = null) {
            // Unlike serialization, reading sets GameTypesBinder as the binder that turns embedded
            // type names into types.
            var serializerSettings = new JsonSerializerSettings {
                TypeNameHandling = typeNameHandling,
                ContractResolver = contractResolver,
                SerializationBinder = new GameTypesBinder()
            };

            return JsonConvert.DeserializeObject<T>(input, serializerSettings);
        }
    }
}
