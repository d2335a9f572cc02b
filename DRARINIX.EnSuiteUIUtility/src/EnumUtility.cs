using System;
using System.Reflection;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Enum members and their texts (StringValueAttribute, else the member name).
    /// </summary>
    public static class EnumUtility
    {
        public static string StringValueOf(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                StringValueAttribute[] attributes = (StringValueAttribute[])field.GetCustomAttributes(typeof(StringValueAttribute), false);
                if (attributes.Length > 0)
                    return attributes[0].Value;
            }
            return value.ToString();
        }

        /// <summary>
        /// The member of enumType whose text is value; throws ArgumentException when none is.
        /// </summary>
        public static object EnumValueOf(string value, Type enumType)
        {
            foreach (string name in Enum.GetNames(enumType))
            {
                Enum member = (Enum)Enum.Parse(enumType, name);
                if (StringValueOf(member) == value)
                    return member;
            }
            return Enum.Parse(enumType, value);
        }
    }
}
