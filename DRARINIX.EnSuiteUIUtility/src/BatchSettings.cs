/*
 * Holds the translation options for each output format in one shared instance, m_BatchSettings.
 * ReadSettings replaces that instance with what LoadValues gives for the file, or with a default
 * instance when it gives null. SaveSettings and SaveBatchXmlFile write the shared instance through
 * SaveValues, and SetDefaults swaps in a new default instance. The instance methods work on the
 * static field, not on this. The nested option classes build on each other, VersionOptions to
 * ValidateOptions to TessDataOptions, so later classes also carry the earlier fields.
 */
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Options of translation (Save As, batch conversion) per output format (BatchSettings.xml). The values are
    /// read from m_BatchSettings.
    /// </summary>
    public class BatchSettings : SettingsModule
    {
        /// <summary>
        /// The same name is used for reading and writing, so what SaveBatchXmlFile writes is what
        /// the next ReadSettings looks for.
        /// </summary>
        private const string FileName = "BatchSettings.xml";

        /// <summary>
        /// ReadSettings and SetDefaults replace this object rather than change it, so a reference
        /// kept from before either call still sees the old values.
        /// </summary>
        public static BatchSettings m_BatchSettings = new BatchSettings();

        /// <summary>How an assembly is written, in the order of the file structure lists.</summary>
        public enum FILE_STRUCTURE
        {
            /// <summary>
            /// MONOLITHIC is value 0, so it is the FileStructure of every options class until
            /// something else is stored.
            /// </summary>
            MONOLITHIC,
            PER_PART,
            FULL_SHATTER
        }

        public IGESOptions IGESOpt = new IGESOptions();
        public STEPOptions StepOpt = new STEPOptions();
        public JTOptions JTOpt = new JTOptions();
        public UnigraphicsOptions UnigraphicsOpt = new UnigraphicsOptions();
        public CatiaV4Options CatiaV4Opt = new CatiaV4Options();
        /// <summary>
        /// CatiaV5Opt and SolidWorksOpt share one type, which by inheritance carries Version,
        /// ValidateSolid and bExportTessData.
        /// </summary>
        public TessDataOptions CatiaV5Opt = new TessDataOptions();
        public TessDataOptions SolidWorksOpt = new TessDataOptions();
        public ValidateOptions ParasolidOpt = new ValidateOptions();
        public VersionOptions ACISOpt = new VersionOptions();
        public VersionOptions CGROpt = new VersionOptions();
        public STLBOptions STLBOpt = new STLBOptions();
        public TessQualityOptions TessQuality = new TessQualityOptions();
        public SaveAsOptions autoOpenFileSaveAs = new SaveAsOptions();
        public OutputFolderOptions outputFolderOptions = new OutputFolderOptions();
        public WarningOptions ChgOutputFileTyp = new WarningOptions();

        /// <summary>Batch conversion reuses component files that were translated before.</summary>
        public bool b_UseExistingCompFiles;

        /// <summary>
        /// The shared instance and SetDefaults build through this constructor, so every default
        /// comes from the field initialisers.
        /// </summary>
        public BatchSettings()
        {
        }

        /// <summary>
        /// The option fields still get their initial values here, because field initialisers run
        /// before the base constructor.
        /// </summary>
        public BatchSettings(string appName, ApplicationCategory category, XmlNode node)
            : base(appName, category, node)
        {
        }

        /// <summary>
        /// Root of the chain that ValidateOptions, TessDataOptions, JTOptions, UnigraphicsOptions
        /// and IGESOptions extend; Version starts empty.
        /// </summary>
        public class VersionOptions
        {
            public string Version = string.Empty;
        }

        public class ValidateOptions : VersionOptions
        {
            /// <summary>"Yes" or "No".</summary>
            public string ValidateSolid = "No";
        }

        public class TessDataOptions : ValidateOptions
        {
            public bool bExportTessData;
        }

        public class IGESOptions : VersionOptions
        {
            /// <summary>"MM" or "INCH".</summary>
            public string Units = "MM";
            /// <summary>"MSBO" or "Trimmed Surfaces".</summary>
            public string SolidAs = "Trimmed Surfaces";
            /// <summary>"XYZ" or "UV".</summary>
            public string TrimOption = "XYZ";
            public bool ConvertAsNURBS;
            public FILE_STRUCTURE FileStructure;
        }

        public class STEPOptions
        {
            /// <summary>"AP 203", "AP 214" or "AP 242".</summary>
            public string Format = "AP 214";
            /// <summary>
            /// Kept as a string with the default "No", unlike ConvertAsNURBS, which is a bool.
            /// </summary>
            public string IsDoubleTranslation = "No";
            public bool ConvertAsNURBS;
            public FILE_STRUCTURE FileStructure;
        }

        public class JTOptions : VersionOptions
        {
            public bool bAppendInputFileExt;
            public bool MultibodyPartAsJTAssembly;
            public FILE_STRUCTURE FileStructure;
        }

        /// <summary>
        /// Gets Version and ValidateSolid from ValidateOptions; like the IGES and CATIA V4 options,
        /// its Units default is "MM".
        /// </summary>
        public class UnigraphicsOptions : ValidateOptions
        {
            public string Units = "MM";
            public bool bAppendInputFileExt;
            public bool MultibodyPartAsUGAssembly;
            public bool processinstanceprop;
        }

        public class CatiaV4Options
        {
            public string Units = "MM";
            public string ModelDimension = "3D";
        }

        public class STLBOptions
        {
            public bool ExportColor;
        }

        public class TessQualityOptions
        {
            /// <summary>Tessellation tolerances; 0 uses the display quality.</summary>
            public double SurfaceTol;
            public double CurveTol;
        }

        public class SaveAsOptions
        {
            /// <summary>Opens the file written by Save As.</summary>
            public bool SaveAs;
        }

        public class OutputFolderOptions
        {
            /// <summary>
            /// With the default true, FolderPath stays empty until it is set.
            /// </summary>
            public bool bSameAsInputFolderPath = true;
            public string FolderPath = string.Empty;
        }

        public class WarningOptions
        {
            public bool ShowWarning = true;
        }

        /// <summary>
        /// Static, so callers can save without an instance; it writes whichever object
        /// m_BatchSettings holds at the time.
        /// </summary>
        public static void SaveBatchXmlFile()
        {
            SaveValues(FileName, m_BatchSettings);
        }

        public override void ReadSettings()
        {
            // A null from LoadValues falls back to a fresh default instance, so m_BatchSettings is
            // never left null here.
            m_BatchSettings = LoadValues<BatchSettings>(FileName) ?? new BatchSettings();
        }

        public override void SaveSettings()
        {
            // Writes the shared instance, not this, so calling it on any other BatchSettings
            // object does not save that object's values.
            SaveBatchXmlFile();
        }

        protected override void SetDefaults()
        {
            // Only replaces the values in memory; the file changes only when SaveSettings runs.
            m_BatchSettings = new BatchSettings();
        }
    }
}
