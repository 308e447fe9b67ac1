using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Yaml.Serialization;
using UnityEngine;

namespace DRARITEC.YamlParcer
{
	/// <summary>
	/// Deserialize Yaml file to Object
	/// </summary>
	public class YamlEasyParcer
	{
		/// <summary>
		/// Yaml File Parcer
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="yamlFilePath"></param>
		/// <returns></returns>
		public static T Parce<T>(string yamlFilePath)
		{
			string str = File.ReadAllText(yamlFilePath);
			YamlSerializer yamlSerializer = new YamlSerializer();	// Yaml parser
			// Only the first YAML document is read, and its root must be a mapping; an empty file
			// or a top-level list fails here.
			Dictionary<object, object> entry = (Dictionary<object, object>)yamlSerializer.Deserialize(str)[0];	// parse string
			T ret = Parce<T>(entry);
			return ret;
		}

		/// <summary>
		/// Node Parcer
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="node"></param>
		/// <returns></returns>
		public static T Parce<T>(object node)
		{
			// This overload skips the type dispatch in Parce(Type, object), so T must be a plain
			// object type and node a mapping.
			return (T)ParceObj(typeof(T), node);
		}

		/// <summary>
		/// object Parser
		/// </summary>
		/// <param name="typeObj"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public static object Parce(System.Type typeObj, object node)
		{
			// enum
			if (typeObj.IsEnum) return System.Enum.Parse(typeObj, node.ToString());

			// primitive
			if (FieldIsPrimitive(typeObj)) return System.Convert.ChangeType(node, typeObj);

			// array
			if (FieldIsArray(typeObj)) return ParceArray(typeObj, (object[])node);

			// dictionary
			if (FieldIsDictionary(typeObj)) return ParceDict(typeObj, (Dictionary<object, object>)node);

			// object
			if (FieldIsObject(typeObj)) return ParceObj(typeObj, node);

			// null
			return null;
		}

		/// <summary>
		/// Object Parser
		/// </summary>
		/// <param name="typeObj"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private static object ParceObj(System.Type typeObj, object node)
		{
			// Only public instance fields are filled; properties and private fields are ignored.
			List<FieldInfo> Fields = typeObj.GetFields().ToList<FieldInfo>();	// Get Object Fields
			// The target type needs a public parameterless constructor.
			object ret = System.Activator.CreateInstance(typeObj);				// Create new class instance
			Dictionary<object, object> entry = (Dictionary<object, object>)node;

			foreach (FieldInfo field in Fields)
			{
				// field is nothing in entry then skip.
				if (!entry.ContainsKey(field.Name)) continue;

				System.Type typeField = field.FieldType;
				string fieldname = field.Name;
				// Keys absent from the mapping are skipped above, so those fields keep their
				// default values; extra YAML keys are ignored.
				object value = Parce(typeField, entry[field.Name]);
				field.SetValue(ret, System.Convert.ChangeType(value, typeField));
			}

			return ret;
		}

		/// <summary>
		/// Array type object Parser
		/// </summary>
		/// <param name="fieldType"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private static object ParceArray(System.Type fieldType, object[] node)
		{
			System.Type arrayType = fieldType.GetElementType();
			if (arrayType == null) return null;

			// The element count follows the YAML sequence length, and each item is parsed with the
			// element type, so nested arrays and objects recurse.
			System.Array valueReturn = System.Array.CreateInstance(arrayType, node.Length);

			for (int i = 0; i < valueReturn.Length; i++)
			{
				object valueOrg = node[i];
				valueReturn.SetValue(System.Convert.ChangeType(Parce(arrayType, valueOrg), arrayType), i);
			}

			return valueReturn;
		}

		/// <summary>
		/// Dictionary type object Parser
		/// </summary>
		/// <param name="typeObj"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private static object ParceDict(System.Type typeObj, Dictionary<object, object> node)
		{
			System.Type keyType = null;
			System.Type valType = null;
			
			// Get Generic Argument if typeObj is generic type
			if (typeObj.IsGenericType &&
				typeObj.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				System.Type[] types = typeObj.GetGenericArguments();
				// For Dictionary<string,int>, keyType is string and valType is int.
				keyType = types[0];
				valType = types[1];
			}

			object instance = System.Activator.CreateInstance(typeObj);

			// Find Add(),.
			System.Reflection.MethodInfo addMethodInfo = instance.GetType().GetMethod("Add", new System.Type[] { keyType, valType });
			// A type without a matching Add(key, value) yields null instead of an empty
			// dictionary.
			if (addMethodInfo == null) return null;

			foreach (System.Collections.Generic.KeyValuePair<object, object> val in node)
			{
				object key = Parce(keyType, val.Key);
				object value = Parce(valType, val.Value);
				
				addMethodInfo.Invoke(instance, new object[] { key, value });
			}

			return instance;
		}

		// =================================================================================
		// Utility
		// =================================================================================
		/// <summary>
		/// determined field is primitive
		/// </summary>
		/// <param name="fieldType"></param>
		/// <returns></returns>
		private static bool FieldIsPrimitive(System.Type fieldType)
		{
			// String is grouped with primitives so that Convert.ChangeType turns scalar nodes into
			// the field's type.
			return fieldType.IsPrimitive || fieldType.IsEnum || fieldType == typeof(decimal) || fieldType == typeof(string);
		}

		/// <summary>
		/// determined field is array
		/// </summary>
		/// <param name="fieldType"></param>
		/// <returns></returns>
		private static bool FieldIsArray(System.Type fieldType)
		{
			return fieldType.IsArray && !fieldType.Name.Contains("Dictionary`2");
		}

		/// <summary>
		/// determined fiel is dictionary
		/// </summary>
		/// <param name="fieldType"></param>
		/// <returns></returns>
		private static bool FieldIsDictionary(System.Type fieldType)
		{
			// Any type whose name contains "Dictionary`2" counts, for example
			// Dictionary<string,int>, whose Name is "Dictionary`2".
			return !fieldType.IsArray && fieldType.Name.Contains("Dictionary`2");
		}

		/// <summary>
		/// determined field is object
		/// </summary>
		/// <param name="fieldType"></param>
		/// <returns></returns>
		private static bool FieldIsObject(System.Type fieldType)
		{
			// Anything not primitive, array or dictionary is treated as an object whose public
			// fields are filled from a mapping.
			return !(FieldIsPrimitive(fieldType) || FieldIsArray(fieldType) || FieldIsDictionary(fieldType));
		}
	}
}
