using System;
using System.Reflection;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Finds the type that a document, format, settings or add-in list names.
    /// </summary>
    public static class ApplicationDocument
    {
        /// <summary>
        /// The type of the given full name in the assembly; a name without namespace matches the type's own name.
        /// Null when the assembly has no such type.
        /// </summary>
        public static Type GetTypeFromDocType(string typeName, Assembly assembly)
        {
            if (string.IsNullOrEmpty(typeName) || assembly == null)
                return null;
            Type type = assembly.GetType(typeName.Trim(), false);
            if (type != null)
                return type;
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            foreach (Type candidate in types)
            {
                if (candidate != null && candidate.Name == typeName.Trim())
                    return candidate;
            }
            return null;
        }
    }
}
