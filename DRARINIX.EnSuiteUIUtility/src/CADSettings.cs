using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Settings of the CAD documents: units, standard view, model tree, background colours, camera toolbar
    /// (CADSettings.xml). The values are read from m_CADSettings.
    /// </summary>
    public class CADSettings : SettingsModule
    {
        private const string FileName = "CADSettings.xml";

        public static CADSettings m_CADSettings = new CADSettings();

        /// <summary>Toolbars and dialogs: "INF" (WinForms) or "WPF".</summary>
        public string m_ToolbarsBase = "INF";

        public UnitSettings units = new UnitSettings();

        public StandardViewSettings standardView = new StandardViewSettings();

        public TreeViewSettings TreeViewOnOff = new TreeViewSettings();

        public TOOLBAR_DOCK_STYLE CameraToolBarDockStyle;

        /// <summary>Colour scheme of binary STL output: 0 with colour, 1 without.</summary>
        public int STLBColorFormat;

        /// <summary>Uses the model's own background colour rather than the colours below.</summary>
        public bool NeedCADBackGroundColor = true;

        public bool NeedCADBackGroundColorForDrawingDoc = true;

        /// <summary>Red, green, blue (0-255); -1 when not set.</summary>
        public int[] BackGroundTopColor = { -1, -1, -1 };

        public int[] BackGroundBottomColor = { -1, -1, -1 };

        public int[] DrawingDocBackGroundTopColor = { -1, -1, -1 };

        public int[] DrawingDocBackGroundBottomColor = { -1, -1, -1 };

        public bool ShowFilePreview = true;

        public bool bNeedDisplayCtrlPadding;

        public bool FlatModeToCameraToolBar;

        public CADSettings()
        {
        }

        public CADSettings(string appName, ApplicationCategory category, XmlNode node)
            : base(appName, category, node)
        {
        }

        public class UnitSettings
        {
            /// <summary>Default document unit (CCEUNITS).</summary>
            public int defaultUnitIdx;

            public int decimalPoint = 2;
        }

        public class StandardViewSettings
        {
            /// <summary>0 automatic (as the CAD system shows it), 1 user defined front view.</summary>
            public int Mode;

            public VIEW_AS_CAD_TYPE ViewAsCAD;

            public FRONT_VIEW_DIRECTIONS FrontViewHorDir;

            public int FrontViewverDir;
        }

        public class TreeViewSettings
        {
            public bool TreeView = true;

            public bool ShowOnlyAsmStructure;

            public bool ShowNativeCADName;
        }

        public static void SaveCADSettingXmlFile()
        {
            SaveValues(FileName, m_CADSettings);
        }

        public override void ReadSettings()
        {
            m_CADSettings = LoadValues<CADSettings>(FileName) ?? new CADSettings();
        }

        public override void SaveSettings()
        {
            SaveCADSettingXmlFile();
        }

        protected override void SetDefaults()
        {
            m_CADSettings = new CADSettings();
        }
    }
}
