/*
 * Builds the compact JSON that DeserializationContext reads, appending to one StringBuilder with
 * no whitespace. Each Write emits "key":value. Parsers call these for their fields and call
 * WriteComma between them, since nothing adds commas on its own. Objects are written by looking up
 * their parser in ParsersFactory, which writes the fields back through this same context; an
 * object whose parser is an inheritance parser gets a ClassId field first. Enums become ints,
 * floats use the invariant culture, and GetJson returns the text once the root parser is done.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class SerializationContext
    {        
        public SerializationContext(StringBuilder stringBuilder)
        {
            StringBuilder = stringBuilder;
        }
        
        private StringBuilder StringBuilder { get; set; }

        public void WriteComma()
        {
            StringBuilder.Append(',');
        }

        /// <summary>
        /// Ints go through the current culture. Floats are written with the invariant culture so the
        /// decimal separator is always a dot.
        /// </summary>
        public void Write(string key, int value)
        {
            StringBuilder.Append('\"');
            // The key is appended as is, without escaping, so keys must not hold quotes or
            // backslashes.
            StringBuilder.Append(key);
            StringBuilder.Append('\"');
            StringBuilder.Append(':');
            StringBuilder.Append(value);
        }

        public void Write(string key, bool value)
        {
            StringBuilder.Append('\"');
            StringBuilder.Append(key);
            StringBuilder.Append('\"');
            StringBuilder.Append(':');
            if (value) StringBuilder.Append("true");
            else StringBuilder.Append("false");
        }

        public void Write(string key, float value)
        {
            StringBuilder.Append('\"');
            StringBuilder.Append(key);
            StringBuilder.Append('\"');
            StringBuilder.Append(':');
            // Example: 1.5f gives "key":1.5 whatever the machine's culture.
            StringBuilder.Append(value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A quote or backslash inside the value is escaped with a backslash, which the reader
        /// takes off again.
        /// </summary>
        public void Write(string key, string value)
        {
            StringBuilder.Append('\"');
            StringBuilder.Append(key);
            StringBuilder.Append('\"');
            StringBuilder.Append(':');
            StringBuilder.Append('\"');
            // A null string appends nothing, so it is written as "" and read back as an empty
            // string, not null.
            StringBuilder.Append(Escape(value));
            StringBuilder.Append('\"');
        }

        private static string Escape(string value)
        {
            // Backslashes are doubled before quotes are escaped; in the other order the backslash
            // added before each quote would be doubled too. Example: a"b\c becomes a\"b\\c.
            return value?.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
        
        public void Write(string key, Vector3 value)
        {
            StringBuilder.Append('\"');
            StringBuilder.Append(key);
            StringBuilder.Append('\"');
            StringBuilder.Append(':');
            WriteValue(value);
        }

        // Writes the {"x":..} shape that both a keyed value and a list element use.
        private void WriteValue(Vector3 value)
        {
                StringBuilder.Append('{');
                StringBuilder.Append("\"x\":");
                StringBuilder.Append(value.x.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append(",\"y\":");
                StringBuilder.Append(value.y.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append(",\"z\":");
                StringBuilder.Append(value.z.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append('}');
        }

        public void Write(string key, Quaternion value)
        {
            StringBuilder.Append('\"');
            StringBuilder.Append(key);
            StringBuilder.Append('\"');
            StringBuilder.Append(':');
            WriteValue(value);
        }

        /// <summary>
        /// Same shape as the Vector3 form with w last, the order ReadQuaternion expects.
        /// </summary>
        private void WriteValue(Quaternion value)
        {
                StringBuilder.Append('{');
                StringBuilder.Append("\"x\":");
                StringBuilder.Append(value.x.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append(",\"y\":");
                StringBuilder.Append(value.y.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append(",\"z\":");
                StringBuilder.Append(value.z.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append(",\"w\":");
                StringBuilder.Append(value.w.ToString(CultureInfo.InvariantCulture));
                StringBuilder.Append('}');
        }

        /// <summary>
        /// Chooses the output by runtime type. Enums and ints become ints, and bools, floats,
        /// strings, vectors and quaternions go to their overloads. Anything else is written as a
        /// nested object or null. A List or array argument goes to the overloads below instead, as
        /// they are more specific.
        /// </summary>
        public void Write<K>(string key, K obj)
        {
            if (obj is Enum)
            {
                // Enums are stored as their numeric values, which the reading parsers cast back.
                Write(key, Convert.ToInt32(obj));
            }
            else if (obj is int)
            {
                Write(key, Convert.ToInt32(obj));
            }
            else if (obj is bool)
            {
                Write(key, Convert.ToBoolean(obj));
            }
            else if (obj is float)
            {
                Write(key, (float)Convert.ToDouble(obj));
            }
            else if (obj is string)
            {
                Write(key, Convert.ToString(obj));
            }
            else if (obj is Vector3)
            {
                Write(key, (Vector3)(object)obj);
            }
            else if (obj is Quaternion)
            {
                Write(key, (Quaternion)(object)obj);
            }
            else
            {
                StringBuilder.Append('\"');
                StringBuilder.Append(key);
                StringBuilder.Append('\"');
                StringBuilder.Append(':');
                if (obj == null)
                {
                    // ReadObject checks for this null before anything else.
                    StringBuilder.Append("null");
                }
                else
                {
                    StringBuilder.Append('{');
                    // The parser comes from the runtime type, so a subclass held in a base-typed
                    // field is written with its own fields.
                    var parser = ParsersFactory.GetParser(obj.GetType());
                    if (parser is IInheritanceParser)
                    {
                        // ClassId goes right after the brace because that is the only place the
                        // reader looks for it. The assembly-qualified name lets Type.GetType
                        // resolve it.
                        Write("ClassId", obj.GetType().AssemblyQualifiedName);
                        WriteComma();
                    }
                    parser.ToJson(obj, this);
                    StringBuilder.Append('}');
                }
            }
        }

        /// <summary>
        /// Lists and arrays are written the same way, and the reader rebuilds either as a
        /// List&lt;K&gt;.
        /// </summary>
        public void Write<K>(string key, List<K> obj)
        {
            WriteCollection(key, obj);
        }

        public void Write<K>(string key, K[] obj)
        {
            WriteCollection(key, obj);
        }
        
        /// <summary>
        /// Returns everything written so far and can be called at any point.
        /// </summary>
        public string GetJson()
        {
            return StringBuilder.ToString();
        }

        void WriteCollection<K>(string key, IList<K> items)
        {
            // An empty key leaves only the bare array, used for a root list and read by ReadList
            // with an empty key. Example: key Ids with 1 and 2 gives "Ids":[1,2].
            if (!string.IsNullOrEmpty(key))
            {
                StringBuilder.Append('\"');
                StringBuilder.Append(key);
                StringBuilder.Append('\"');
                StringBuilder.Append(':');
            }

            StringBuilder.Append('[');
            for (var i = 0; i < items.Count; i++)
            {
                var obj = items[i];

                if (obj is Enum)
                {
                    // Elements carry no keys, matching ReadList's empty-key reads.
                    StringBuilder.Append(Convert.ToInt32(obj));
                }
                else if (obj is int)
                {
                    StringBuilder.Append(Convert.ToInt32(obj));
                }
                else if (obj is bool)
                {
                    StringBuilder.Append(Convert.ToBoolean(obj) ? "true" : "false");
                }
                else if (obj is float)
                {
                    StringBuilder.Append(((float)Convert.ToDouble(obj)).ToString(CultureInfo.InvariantCulture));
                }
                else if (obj is string)
                {
                    StringBuilder.Append('\"');
                    // Escaped like keyed strings so ReadString can unescape them.
                    StringBuilder.Append(Escape(Convert.ToString(obj)));
                    StringBuilder.Append('\"');
                }
                else if (obj is Vector3)
                {
                    // Vector3 and Quaternion elements are written in the {"x":..} shape that
                    // ReadList expects.
                    WriteValue((Vector3)(object)obj);
                }
                else if (obj is Quaternion)
                {
                    WriteValue((Quaternion)(object)obj);
                }
                else
                {
                    // Same as the object branch of Write<K> but without a key, which is what
                    // ReadObject with an empty key matches.
                    StringBuilder.Append('{');
                    var parser = ParsersFactory.GetParser(obj.GetType());
                    if (parser is IInheritanceParser)
                    {
                        Write("ClassId", obj.GetType().AssemblyQualifiedName);
                        WriteComma();
                    }
                    parser.ToJson(obj, this);
                    StringBuilder.Append('}');
                }

                // Commas go only between elements, so an empty list comes out as [].
                if (i < items.Count - 1)
                {
                    StringBuilder.Append(',');
                }
            }

            StringBuilder.Append(']');
        }
    }
}
