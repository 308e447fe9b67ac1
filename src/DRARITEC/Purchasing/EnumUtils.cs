/*
 * Maps enum values to and from strings, using a member's DescriptionAttribute text when it has one
 * and its name otherwise. The billing code uses this to pass SKU types to Java and to read them
 * back.
 */
namespace DRARITEC.Purchasing
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    public class EnumUtils
    {
        public static string stringValueOf(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(
                typeof(DescriptionAttribute),
                false);

            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }

            return value.ToString();
        }

        /// <summary>
        /// Checks each member name in declaration order and returns the first whose string form
        /// equals value exactly, case included; a string that matches no member throws
        /// ArgumentException.
        /// </summary>
        public static object enumValueOf(string value, Type enumType)
        {
            var enumValues = Enum.GetNames(enumType);

            foreach (string name in enumValues)
            {
                if (stringValueOf((Enum)Enum.Parse(enumType, name)).Equals(value))
                {
                    return Enum.Parse(enumType, name);
                }
            }

            throw new ArgumentException("The string is not a description or value of the specified enum.");
        }
    }
}
