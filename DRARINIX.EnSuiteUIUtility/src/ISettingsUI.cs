using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The pages of a settings module in the preferences dialog.
    /// </summary>
    public interface ISettingsUI
    {
        ArrayList GetSettingsPages();

        bool SaveValues();

        /// <summary>Shows the module's stored values again (after a restore to defaults).</summary>
        void RestoreUISettings();
    }
}
