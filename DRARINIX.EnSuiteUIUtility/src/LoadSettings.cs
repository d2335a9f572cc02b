using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// What is read from a CAD file and how (LoadSettings.xml). The values are read from m_LoadSettings.
    /// </summary>
    public class LoadSettings : SettingsModule
    {
        private const string FileName = "LoadSettings.xml";

        public static LoadSettings m_LoadSettings = new LoadSettings();

        /// <summary>The view a file opens in when the application lets the user choose.</summary>
        public static DefaultView Defaultview = DefaultView.ItemList;

        /// <summary>Renders with the software OpenGL driver.</summary>
        public static bool UseSoftwaredriver;

        /// <summary>Bounding boxes are computed by the kernel rather than from the tessellation.</summary>
        public static bool m_PSBoxComputation;

        /// <summary>Entities one pick can return.</summary>
        public const int PickableEntitiesCount = 10000;

        public LoadCADSettings loadCADSettings = new LoadCADSettings();

        public DisplayQualitySettings displayQuality = new DisplayQualitySettings();

        public SearchFolders searchFoldersCollection = new SearchFolders();

        public SewSettings SewTrimmedSurfacesAsSolid = new SewSettings();

        public LoggingSettings EnableLogging = new LoggingSettings();

        public LoadSettings()
        {
        }

        public LoadSettings(string appName, ApplicationCategory category, XmlNode node)
            : base(appName, category, node)
        {
        }

        public class LoadCADSettings
        {
            public bool Solids = true;
            public bool Sheets = true;
            public bool Wireframe = true;
            public bool Points = true;
            public bool Facets = true;
            public bool DatumEntities = true;
            public bool ProductManufacturingInformation = true;
            public bool Features;
            public bool ProcessHiddenEntities;
            public bool ProcessHiddenComponents;
            public bool EmptyProductStructure;
            public bool isSolidsUsingKnitting;
            public bool UsetighterTolerance;
            public bool UseSubnodeOptionforJT;

            /// <summary>What an NX file loads: 0 the 3D model, 1 the drawings.</summary>
            public int NXFileDataLoad;
        }

        public class DisplayQualitySettings
        {
            /// <summary>0 default, 1 two lights, 2 headlight.</summary>
            public int lightingScheme;
        }

        public class SearchFolders
        {
            /// <summary>Folders searched for missing components, joined with ';'.</summary>
            public string searchFolderscombinedPath = string.Empty;
        }

        public class SewSettings
        {
            public bool SewTrimSurfacesAsSolid;
        }

        public class LoggingSettings
        {
            /// <summary>1 writes a translation log.</summary>
            public int enableLogging;

            public string mGLLogFilePath = string.Empty;
        }

        public static void SaveLoadSettingXmlFile()
        {
            SaveValues(FileName, m_LoadSettings);
        }

        public override void ReadSettings()
        {
            m_LoadSettings = LoadValues<LoadSettings>(FileName) ?? new LoadSettings();
        }

        public override void SaveSettings()
        {
            SaveLoadSettingXmlFile();
        }

        protected override void SetDefaults()
        {
            m_LoadSettings = new LoadSettings();
        }
    }
}
