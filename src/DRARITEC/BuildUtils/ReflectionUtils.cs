/*
 * Copies values between an object's members and a string-keyed dictionary by reflection, and
 * supplies the parsing and default-instance helpers this needs. InitObjectFromDictionary looks up
 * each matching field and property name in the dictionary. It builds a default value of the
 * member's type with CreateTypeInstance, then overwrites that value through TryParseEnum or
 * TryConvertType. DumpObjectToDictionary goes the other way through ToString. Both directions skip
 * the same kinds of member, so a dump followed by an init touches the same fields and properties.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.BuildUtils
{
    public class ReflectionUtils
    {
        #region Public methods

        /// <summary>
        /// Covers only the public instance members of the object's runtime type.
        /// </summary>
        public static void InitObjectFromDictionary(object obj, Dictionary<string, string> dict)
        {
            InitObjectFromDictionary(obj.GetType(), obj, dict, BindingFlags.Public | BindingFlags.Instance);
        }

        public static void InitObjectFromDictionary(Type type, object obj, Dictionary<string, string> dict, BindingFlags bindingAttr)
        {
            var fields = type.GetFields(bindingAttr);
            foreach (var field in fields)
            {
                // Fields marked NonSerialized and constants are skipped, and the dump side applies
                // the same two filters.
                if (field.IsNotSerialized)
                    continue;

                if (field.IsLiteral)
                    continue;

                var value = string.Empty;
                // A member whose name has no key keeps its current value, and keys with no
                // matching member are ignored.
                if (!dict.TryGetValue(field.Name, out value))
                    continue;

                var fieldType = field.FieldType;
                if (fieldType.IsEnum)
                {
                    // Enum members start at the enum's zero value, so an unparsable string leaves
                    // the member at zero instead of throwing; matching ignores case, so "red"
                    // matches Red.
                    var fieldValue = CreateTypeInstance(fieldType);
                    TryParseEnum(ref fieldValue, value, true);
                    field.SetValue(obj, fieldValue);
                }
                else
                {
                    // CreateTypeInstance needs a value type, a string, or a type with a public
                    // parameterless constructor; otherwise Activator throws and the whole call
                    // fails. If conversion fails, as with "abc" into an int, the default 0 is
                    // still written.
                    var fieldValue = CreateTypeInstance(fieldType);
                    TryConvertType(value, ref fieldValue);
                    field.SetValue(obj, fieldValue);
                }
            }

            var properties = type.GetProperties(bindingAttr);
            foreach (var prop in properties)
            {
                // Only properties with both a getter and a setter are set, which mirrors the dump
                // filter.
                if (!prop.CanWrite)
                    continue;

                if (!prop.CanRead)
                    continue;

                var value = string.Empty;
                if (!dict.TryGetValue(prop.Name, out value))
                    continue;

                var propType = prop.PropertyType;
                if (propType.IsEnum)
                {
                    var propValue = CreateTypeInstance(propType);
                    TryParseEnum(ref propValue, value, true);
                    prop.SetValue(obj, propValue, null);
                }
                else
                {
                    var propValue = CreateTypeInstance(propType);
                    TryConvertType(value, ref propValue);
                    prop.SetValue(obj, propValue, null);
                }
            }
        }

        public static void DumpObjectToDictionary(object obj, ref Dictionary<string, string> dict)
        {
            DumpObjectToDictionary(obj.GetType(), obj, ref dict, BindingFlags.Public | BindingFlags.Instance);
        }

        public static void DumpObjectToDictionary(Type type, object obj, ref Dictionary<string, string> dict, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            var fields = type.GetFields(bindingAttr);
            foreach (var field in fields)
            {
                if (field.IsNotSerialized)
                    continue;

                if (field.IsLiteral)
                    continue;

                var value = field.GetValue(obj);
                // A null member is stored as a null value, which init later turns back into the
                // type's default because TryConvertType skips null input.
                dict[field.Name] = value != null ? value.ToString() : null;
            }

            var properties = type.GetProperties(bindingAttr);
            foreach (var prop in properties)
            {
                if (!prop.CanRead)
                    continue;

                if (!prop.CanWrite)
                    continue;

                var value = prop.GetValue(obj, null);
                dict[prop.Name] = value != null ? value.ToString() : null;
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Takes the enum type from the current value's runtime type, so variable must already hold
        /// a boxed enum. On a failed parse, variable is left unchanged and false is returned.
        /// </summary>
        public static bool TryParseEnum(ref object variable, string value, bool ignoreCase = false)
        {
            try
            {
                variable = Enum.Parse(variable.GetType(), value, ignoreCase);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool TryConvertType(object from, ref object to)
        {
            try
            {
                // Null input counts as success and leaves to unchanged. The target type comes from
                // to's runtime value, so to must not be null.
                if (from != null)
                    to = Convert.ChangeType(from, to.GetType());

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static object CreateTypeInstance(Type type)
        {
            // string has no parameterless constructor, so it gets an empty string instead of going
            // through Activator.
            if (type == typeof(string))
                return string.Empty;

            return Activator.CreateInstance(type);
        }

        #endregion
    }
}
