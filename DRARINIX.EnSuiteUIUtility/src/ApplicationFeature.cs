using System;
using System.IO;
using System.Reflection;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Creates the features (IFeatureUI) that feature DLLs hold.
    /// </summary>
    public static class ApplicationFeature
    {
        /// <summary>
        /// The feature of the given type in the DLL, built with the given arguments; null when the DLL or the type
        /// is missing.
        /// </summary>
        public static IFeatureUI CreateFeature(string assemblyPath, string typeName, object[] args)
        {
            if (!File.Exists(assemblyPath))
                return null;
            Type type = ApplicationDocument.GetTypeFromDocType(typeName, Assembly.LoadFrom(assemblyPath));
            if (type == null)
                return null;
            return Activator.CreateInstance(type, args) as IFeatureUI;
        }
    }
}
