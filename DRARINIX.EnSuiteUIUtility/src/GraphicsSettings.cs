/*
 * Keeps the graphics settings in static fields shared by the whole process and moves them to and
 * from the settings file through the nested Values snapshot. ReadSettings fills the statics from
 * the file, SaveSettings copies them into a new Values and writes it, and SetDefaults resets them
 * in memory only.
 */
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Rendering settings (GraphicsSettings.xml): the renderer (0 Advanced: core profile OpenGL, 1 Basic) and the
    /// display (tessellation) quality.
    /// </summary>
    public class GraphicsSettings : SettingsModule
    {
        private const string FileName = "GraphicsSettings.xml";

        public static int openGLRendering;

        public static int displayQuality = 1;

        /// <summary>The renderer was chosen on the first start (see EnSuiteClass.AddApplicationUI).</summary>
        public static bool IsInitialDialogShown;

        /// <summary>Set while the page shows restored defaults.</summary>
        public static bool IsRestoreClicked;

        public GraphicsSettings()
        {
        }

        public GraphicsSettings(string appName, ApplicationCategory category, XmlNode node)
            : base(appName, category, node)
        {
        }

        /// <summary>The stored values (the settings file).</summary>
        public class Values
        {
            public int openGLRendering;
            public int displayQuality = 1;
            public bool IsInitialDialogShown;
        }

        /// <summary>
        /// Any value other than 0, not only 1, counts as not using the core profile.
        /// </summary>
        public static bool UseCoreProfileGL()
        {
            return openGLRendering == 0;
        }

        public static void SaveGraphicsSettingXmlFile()
        {
            // The settings are copied field by field, so a new static setting must be added here
            // and in ReadSettings to be stored.
            Values values = new Values();
            values.openGLRendering = openGLRendering;
            values.displayQuality = displayQuality;
            values.IsInitialDialogShown = IsInitialDialogShown;
            SaveValues(FileName, values);
        }

        public override void ReadSettings()
        {
            // A null result falls back to the Values defaults: renderer 0, quality 1 and the
            // dialog not yet shown.
            Values values = LoadValues<Values>(FileName) ?? new Values();
            openGLRendering = values.openGLRendering;
            displayQuality = values.displayQuality;
            IsInitialDialogShown = values.IsInitialDialogShown;
        }

        public override void SaveSettings()
        {
            SaveGraphicsSettingXmlFile();
        }

        protected override void SetDefaults()
        {
            Values values = new Values();
            // IsInitialDialogShown is left unchanged, so restoring defaults keeps the first-start
            // record, and nothing is written until SaveSettings runs.
            openGLRendering = values.openGLRendering;
            displayQuality = values.displayQuality;
        }
    }
}
