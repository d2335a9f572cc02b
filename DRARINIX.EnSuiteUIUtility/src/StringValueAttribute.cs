using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The text an enum member is shown and stored as (read by EnumUtility).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
