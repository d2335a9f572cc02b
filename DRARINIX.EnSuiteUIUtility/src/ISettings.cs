namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A settings module named in the application's settings list (AppSettingsFile): it reads and writes its
    /// own settings file and hands its pages to the preferences dialog.
    /// </summary>
    public interface ISettings
    {
        string GetSettingsFileName();

        ISettingsUI GetSettingsUI();

        bool GetShowUIStatus();

        void ReadSettings();

        void SaveSettings();

        void RestoreSettings();

        void Exit();
    }
}
