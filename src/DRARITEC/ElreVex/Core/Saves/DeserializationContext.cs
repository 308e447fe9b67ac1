/*
 * Reads back the compact JSON that SerializationContext writes by walking one cursor through the
 * string. Every read anchors a regular expression at the cursor with \G and checks the expected
 * key. It then moves the cursor past the match and any single trailing comma. Fields must
 * therefore be read in the exact order they were written, with no whitespace between tokens.
 * Objects are created through ParsersFactory, whose parsers call back into this same context for
 * their fields, so one instance serves the whole tree. Any token that doesn't match throws.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using UnityEngine;
using System.Collections.Generic;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class DeserializationContext
    {
        public DeserializationContext(string json)
        {
            Json = json;
        }
        
        private string Json { get; set; }
        /// <summary>
        /// Offset of the next unread character; only Move changes it, and only forward.
        /// </summary>
        private int Index { get; set; }
        
        void Move(int length)
        {
            Index += length;
        }

        public K ReadObject<K>(string key)
        {
            // Null is tried first, written as "key":null or as a bare null inside a list. It
            // yields default(K) without touching any parser.
            var nullRegex = string.IsNullOrEmpty(key) ? new Regex("\\Gnull,?") : new Regex($"\\G\"{key}\":null,?");

            var nullMatch = nullRegex.Match(Json, Index);
            if (nullMatch.Success)
            {
                Move(nullMatch.Length);
                return default(K);
            }

            var regex = string.IsNullOrEmpty(key) ? new Regex("\\G\\{") : new Regex($"\\G\"{key}\":\\{{");
            
            var match = regex.Match(Json, Index);
            if (!match.Success)
                throw new Exception("Can't parse json");
            
            Move(match.Length);

            // ClassId, when present, is the first field after the brace and names the concrete
            // subclass. A missing ClassId, or a name Type.GetType can't resolve, falls back to K.
            var typeFromJson = ReadObjectTypeFromJson();
            var type = typeFromJson == null ? typeof(K) : typeFromJson;

            // The type must be registered in ParsersFactory, which otherwise logs an error and
            // returns null.
            var parser = ParsersFactory.GetParser(type);
            var obj = parser.GetObject();
            parser.FillFromJson(obj, this);

            // Consumes the closing brace and the comma after it, if any, so the cursor lands on
            // the next field or element.
            MovePointerOutOfObject();

            return (K)obj;
        }

        public List<K> ReadList<K>(string key)
        {
            var regex = string.IsNullOrEmpty(key) ? new Regex("\\G\\[") : new Regex($"\\G\"{key}\":\\[");
            var match = regex.Match(Json, Index);

            if (!match.Success)
                throw new Exception("Can't parse json");

            Move(match.Length);

            var list = new List<K>();

            // Each element consumes its own trailing comma, so the loop only looks for the closing
            // bracket, and for [] it ends at once. Example: [1,2] reads "1," then "2", then stops
            // at the bracket.
            while (Json.Substring(Index, 1) != "]")
            {
                // The element type picks the reader; any type other than these six is read as an
                // object, which also accepts a bare null.
                if (typeof(K) == typeof(string)) list.Add((K)(object)ReadString(string.Empty));
                else if (typeof(K) == typeof(int)) list.Add((K)(object)ReadInt(string.Empty));
                else if (typeof(K) == typeof(bool)) list.Add((K)(object)ReadBool(string.Empty));
                else if (typeof(K) == typeof(float)) list.Add((K)(object)ReadFloat(string.Empty));
                else if (typeof(K) == typeof(Vector3)) list.Add((K)(object)ReadVector3(string.Empty));
                else if (typeof(K) == typeof(Quaternion)) list.Add((K)(object)ReadQuaternion(string.Empty));
                else list.Add(ReadObject<K>(string.Empty));
            }

            MovePointerOutOfArray();

            return list;
        }
        
        /// <summary>
        /// Returns group 1, the value without key or comma, for the typed readers to convert; an
        /// empty key matches a bare list element.
        /// </summary>
        public string ReadPrimitive(string key, string regexPattern)
        {
            var regex = string.IsNullOrEmpty(key) ? 
                new Regex($"\\G({regexPattern}),?") : 
                new Regex($"\\G\"{key}\":({regexPattern}),?");
            var match = regex.Match(Json, Index);
            if (!match.Success)
                throw new Exception("Can't parse json");

            Move(match.Length);
      
            return match.Groups[1].Value;
        }
        
        public string ReadString(string key)
        {
            // A quote or backslash that the writer escaped is read past and unescaped.
            var regex = string.IsNullOrEmpty(key) ? 
                new Regex("\\G\"((?:[^\"\\\\]|\\\\.)*)\",?") : new Regex($"\\G\"{key}\":\"((?:[^\"\\\\]|\\\\.)*)\",?");
            var match = regex.Match(Json, Index);
            if (!match.Success)
                throw new Exception("Can't parse json");

            Move(match.Length);

            // Example: the captured text a\"b becomes a"b, and a\\b becomes a\b.
            return Regex.Replace(match.Groups[1].Value, "\\\\([\"\\\\])", "$1");
        }

        public int ReadInt(string key)
        {
            // The matched text is converted with the current culture, as Write(string, int)
            // appends it.
            var primitive = ReadPrimitive(key, @"-?[0-9]*");
            
            return Convert.ToInt32(primitive);
        }

        public float ReadFloat(string key)
        {
            // float.TryParse uses the invariant culture, so the dot is always the decimal
            // separator. A failure is logged and read as 0.
            var primitive = ReadPrimitive(key, @"-?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?");
            
            // The pattern accepts forms such as -0.5, .5 and 1E+20.
            if (float.TryParse(primitive, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }
            else
            {
                Debug.LogError($"[BaseParser] Fail convert to float.\nIndex: {Index};\nKey: {key};\nInput string: {primitive};");
                return 0f;
            }
        }

        public bool ReadBool(string key)
        {
            // Only lowercase true or false match, as Write(string, bool) produces.
            var primitive = ReadPrimitive(key, "true|false");

            return Convert.ToBoolean(primitive);
        }
        
        public Vector3 ReadVector3(string key)
        {
            // An empty key reads a bare element, as used for Vector3 list elements.
            var regex = string.IsNullOrEmpty(key) ? new Regex("\\G\\{") : new Regex($"\\G\"{key}\":{{");
            var match = regex.Match(Json, Index);
            if (!match.Success)
                throw new Exception("Can't parse json");

            Move(match.Length);

            // Fields must appear as x, y, z in that order, the shape WriteValue produces;
            // {"x":1,"y":2,"z":3} gives (1, 2, 3).
            var x = ReadFloat("x");
            var y = ReadFloat("y");
            var z = ReadFloat("z");

            MovePointerOutOfObject();

            return new Vector3(x, y, z);
        }
        
        public Quaternion ReadQuaternion(string key)
        {
            // Same as ReadVector3 with a fourth field, so x, y, z, w must appear in that order.
            var regex = string.IsNullOrEmpty(key) ? new Regex("\\G\\{") : new Regex($"\\G\"{key}\":{{");
            var match = regex.Match(Json, Index);
            if (!match.Success)
                throw new Exception("Can't parse json");

            Move(match.Length);

            var x = ReadFloat("x");
            var y = ReadFloat("y");
            var z = ReadFloat("z");
            var w = ReadFloat("w");

            MovePointerOutOfObject();

            return new Quaternion(x, y, z, w);
        }

        private void MovePointerOutOfObject()
        {
            // The comma is optional so the last field or element of a parent needs none.
            var regex = new Regex("\\G},?");
            var match = regex.Match(Json, Index);
            if (!match.Success)
            {
                throw new Exception("Can't parse json");
            }
            Move(match.Length);
        }

        private void MovePointerOutOfArray()
        {
            var regex = new Regex("\\G],?");
            var match = regex.Match(Json, Index);
            if (!match.Success)
            {
                throw new Exception("Can't parse json");
            }
            Move(match.Length);
        }

        /// <summary>
        /// Looks only at the current position, directly after an opening brace. Type.GetType needs
        /// the assembly-qualified name the writer stores.
        /// </summary>
        private Type ReadObjectTypeFromJson()
        {
            var regex =  new Regex("\\G\"ClassId\":\"([^\"]*)\",?");
            var match = regex.Match(Json, Index);

            if (!match.Success)
            {
                return null;
            }

            Move(match.Length);

            return Type.GetType(match.Groups[1].Value);
        }
    }
}
