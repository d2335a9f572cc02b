using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Saves the settings modules (ISettings) of the preferences dialog; false when a page refused its values.
    /// </summary>
    public delegate bool SaveSettings(ArrayList settingsModules);
}
