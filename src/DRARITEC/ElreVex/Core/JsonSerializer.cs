/*
 * Pairs JSON serialisation with type names on every object and camel-case keys. Data written by
 * Serialize therefore carries type metadata that Unserialize needs in order to rebuild the same
 * concrete types.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DRARITEC.ElreVex.Core
{
    public static class JsonSerializer
    {
        public static T Unserialize<T>(string jsonStr)
        {
            return Config.JsonUtils.GetObjectFromJson<T>(jsonStr,
                TypeNameHandling.All, new CamelCasePropertyNamesContractResolver());
        }

        public static string Serialize<T>(T data)
        {
            var json = Config.JsonUtils.GetJsonString(data, 
                TypeNameHandling.All, new CamelCasePropertyNamesContractResolver());
            return json;
        }
    }
}
