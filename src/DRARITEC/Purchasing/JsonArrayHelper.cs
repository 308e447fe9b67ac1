/*
 * Works around JsonUtility's lack of support for top-level arrays. Reading wraps the array in an
 * object with a single Items field, and writing strips that wrapper off again.
 */
namespace DRARITEC.Purchasing
{
    using UnityEngine;

    public static class JsonArrayHelper
    {

        private const string Start = "{\"Items\":";
        private const string End = "}";

        public static T[] FromJsonArray<T>(string json)
        {
            json = Start + json + End;
            var wrapper = JsonUtility.FromJson<Wrapper<T>>(json);
            return wrapper.Items;
        }

        public static string ToJsonArray<T>(T[] array)
        {
            var wrapper = new Wrapper<T>()
            {
                Items = array
            };

            var json = JsonUtility.ToJson(wrapper);
            // For ["a","b"] the output is {"Items":["a","b"]}, which is 19 characters; skipping
            // the 9-character prefix and taking 19 - 10 = 9 characters leaves ["a","b"].
            var arrayString = json.Substring(Start.Length, json.Length - (End.Length + Start.Length));

            return arrayString;
        }

        [System.Serializable]
        private class Wrapper<T>
        {
            public T[] Items;
        }
    }
}
