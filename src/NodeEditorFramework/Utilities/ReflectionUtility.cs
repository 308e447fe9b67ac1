/*
 * Reflection helpers that find concrete subclasses of a type across loaded assemblies and list a
 * type's fields. Fields are selected either by Unity-style serialization rules or by field type.
 * The nested ReflectionSearchIgnoreAttribute excludes types from the subtype searches, and fields
 * only in some branches of the field searches.
 */
using System;
using System.Linq;
using System.Reflection;

namespace NodeEditorFramework.Utilities
{
	public static class ReflectionUtility
	{
		public class ReflectionSearchIgnoreAttribute : Attribute
		{
		}

		public static Type[] getSubTypes(Type baseType)
		{
			// Only assemblies whose full name contains "Assembly" are scanned, such as Unity's
			// Assembly-CSharp. The base type itself and abstract classes are never returned.
			return AppDomain.CurrentDomain.GetAssemblies().Where((Assembly assembly) => assembly.FullName.Contains("Assembly")).SelectMany((Assembly assembly) => assembly.GetTypes().Where((Type T) => T.IsClass && !T.IsAbstract && T.IsSubclassOf(baseType) && !((MemberInfo)T).GetCustomAttributes(typeof(ReflectionSearchIgnoreAttribute), inherit: false).Any())).ToArray();
		}

		public static Type[] getSubTypes(Type baseType, Type hasAttribute)
		{
			// Same search, but hasAttribute must also be found on the class with inherit set to
			// false.
			return AppDomain.CurrentDomain.GetAssemblies().Where((Assembly assembly) => assembly.FullName.Contains("Assembly")).SelectMany((Assembly assembly) => assembly.GetTypes().Where((Type T) => T.IsClass && !T.IsAbstract && T.IsSubclassOf(baseType) && ((MemberInfo)T).GetCustomAttributes(hasAttribute, inherit: false).Any() && !((MemberInfo)T).GetCustomAttributes(typeof(ReflectionSearchIgnoreAttribute), inherit: false).Any())).ToArray();
		}

		public static FieldInfo[] getSerializedFields(Type type)
		{
			// A field is kept if it is public without NonSerialized, or if it has SerializeField
			// without the ignore attribute. So the ignore attribute never drops a public field.
			// Private fields declared in base classes are not returned by GetFields.
			return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where((FieldInfo field) => (field.IsPublic && !((MemberInfo)field).GetCustomAttributes(typeof(NonSerializedAttribute), inherit: true).Any()) || (((MemberInfo)field).GetCustomAttributes(typeof(UnityEngine.SerializeField), inherit: true).Any() && !((MemberInfo)field).GetCustomAttributes(typeof(ReflectionSearchIgnoreAttribute), inherit: false).Any())).ToArray();
		}

		public static FieldInfo[] getSerializedFields(Type type, Type hiddenBaseType)
		{
			// First drops fields declared on hiddenBaseType or on any of its base classes. With
			// hiddenBaseType Node, for example, fields declared on Node are skipped while those of
			// a Node subclass remain. A null hiddenBaseType skips nothing.
			return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where((FieldInfo field) => hiddenBaseType == null || !((MemberInfo)field).DeclaringType.IsAssignableFrom(hiddenBaseType)).Where((FieldInfo field) => (field.IsPublic && !((MemberInfo)field).GetCustomAttributes(typeof(NonSerializedAttribute), inherit: true).Any()) || (((MemberInfo)field).GetCustomAttributes(typeof(UnityEngine.SerializeField), inherit: true).Any() && !((MemberInfo)field).GetCustomAttributes(typeof(ReflectionSearchIgnoreAttribute), inherit: false).Any())).ToArray();
		}

		public static FieldInfo[] getFieldsOfType(Type classType, Type fieldType)
		{
			// A field whose type exactly equals fieldType is kept even when marked ignore. The
			// ignore attribute only filters fields whose type is a strict subclass.
			return classType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where((FieldInfo field) => field.FieldType == fieldType || (field.FieldType.IsSubclassOf(fieldType) && !((MemberInfo)field).GetCustomAttributes(typeof(ReflectionSearchIgnoreAttribute), inherit: false).Any())).ToArray();
		}
	}
}
