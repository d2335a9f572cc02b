using System;
using System.Runtime.InteropServices;
using UnifiedInterop;

namespace UIOpAccess
{
    /// <summary>
    /// Class to hold the UIP PDApp constant strings, variables, and functions using extern
    /// </summary>
    public class UIOPAccessHelper
    {
        /// <summary>
        /// Constant string for the UIP manager DLL name
        /// </summary>
        public const string UIPManagerDLLName = "UIPManager.dll";

        /// <summary>
        /// Output formats of the translator ("j:" on its command line, OutputFileFormat of SaveEsTreeToFile).
        /// </summary>
        public enum SupportedOutputFileFormat
        {
            E_FF_PARASOLID = 1,
            E_FF_PARASOLID_TEXT,
            E_FF_CATIAV4,
            E_FF_CATIAV5,
            E_FF_UNIGRAPHICS,
            E_FF_SOLIDWORKS,
            E_FF_IGES,
            E_FF_STEP,
            E_FF_CGR,
            E_FF_STLB,
            E_FF_STLT,
            E_FF_JTG,
            E_FF_JTV,
            E_FF_PDF,
            E_FF_VDA,
            E_FF_DWF,
            E_FF_DWFX,
            E_FF_OBJ,
            E_FF_GLTF,
            E_FF_GLB,
            E_FF_ACIS_SAT,
            E_FF_ACIS_SAB
        }

        /// <summary>STEP writer option ("c:").</summary>
        public enum STEP_Export_Options
        {
            E_CONVERT_FACES_TO_NURBS = 1
        }

        /// <summary>IGES writer option ("c:").</summary>
        public enum IGES_Export_Options
        {
            E_CONVERT_FACES_TO_NURBS = 1
        }

        /// <summary>CATIA V5 and SolidWorks writer option ("c:").</summary>
        public enum CATIA_V4_V5_ExportOptions
        {
            E_EXPORT_NEXISTING_COMPONENTS = 1
        }

        /// <summary>
        /// The entities the translator reads ("g:", bits). CADFileProcess reads the same bits back for the
        /// translation summary: 1 solids, 2 sheets, 4 wireframes, 8 points, 16 datums, 64 facets, 128 PMI.
        /// </summary>
        public enum MESH_TYPE
        {
            E_SOLIDS = 1,
            E_SHEETS = 2,
            E_WIREFRAMES = 4,
            E_POINTS = 8,
            E_DATUM = 16,
            E_GENERAL_TRIMCURVES = 32,
            E_FACETS = 64,
            E_PMI = 128,
            E_RAW_MESH = 256
        }

        /// <summary>Reader options ("r:", bits; the base value 24 holds bits 8 and 16).</summary>
        public enum OTHER_CAD_Options
        {
            E_OCO_ALSOEXPORTHIDDENENTITIES = 32
        }

        /// <summary>Colour of STL binary output ("s2:", the CAD settings' STLB colour scheme: RGB, BGR).</summary>
        public enum COLOR_SWITCH
        {
            COLOR_ON = 0,
            COLOR_BINARY = 1
        }

        /// <summary>Hidden data to read ("z:", bits; CADFileProcess reads "z:3" as hidden geometry on).</summary>
        public enum PROCESSHIDDEN_OBJECTOID_FLAG
        {
            PROCESS_HIDDENOBJECTS = 1,
            PROCESS_HIDDENCOMPONENTS = 2
        }

        /// <summary>
        /// Function to proxy the initialize session
        /// </summary>
        /// <param name="LicSettingFnPtr">LicSettingFnPtr as pointer</param>
        /// <returns>Return the status code</returns>
        [DllImport(UIPManagerDLLName)]
        public static extern int InitializeSession(IntPtr LicSettingFnPtr);

        /// <summary>
        /// Function to get the configurations
        /// </summary>
        /// <param name="InputFilePath">InputFilePath as string</param>
        /// <param name="NoofConfiguration">NoofConfiguration as pointer to integer</param>
        /// <param name="ConfigurationList">ConfigurationList as character pointer to pointer object</param>
        /// <param name="ActiveConfiguration">ActiveConfiguration as pointer to integer</param>
        /// <param name="VariantType">VariantType as pointer to integer</param>
        /// <returns>Return the status code</returns>
        [DllImport(UIPManagerDLLName)]
        public unsafe static extern int GetConfigurations(string InputFilePath, int* NoofConfiguration, ref IntPtr ConfigurationList, int* ActiveConfiguration, int* VariantType);
        /// <summary>
        /// Both arguments are raw pointers, so the caller must marshal and later free the strings
        /// it passes.
        /// </summary>
        [DllImport(UIPManagerDLLName)]
        public static extern int RegisterKernel(IntPtr SchemaFolderPath, IntPtr PsKernelPSKernelName);

        /// <summary>
        /// Function to get the unique file count
        /// </summary>
        /// <param name="InputFilePath_in">InputFilePath_in as string</param>
        /// <param name="ProcessHiddenComponents_in">ProcessHiddenComponents_in as integer</param>
        /// <param name="ConfigurationIndex_in">ConfigurationIndex_in as integer</param>
        /// <param name="NoofUniqueFiles_out">NoofUniqueFiles_out as reference of integer</param>
        /// <returns>Return the status code</returns>
        [DllImport(UIPManagerDLLName)]
        public static extern int GetUniqueFileCount(string InputFilePath_in, int ProcessHiddenComponents_in, int ConfigurationIndex_in, ref int NoofUniqueFiles_out);

        /// <summary>
        /// Structure for the UIP proxy export options
        /// </summary>
        public struct UIP_Proxy_ExportOptions
        {
            /// <summary>
            /// Layout is sequential by default for a C# struct, so field order and types must match
            /// the native options structure exactly; reordering or changing an int to a double
            /// breaks the call.
            /// </summary>
            public int m_NX_ProcessMultiBodyAsAssembly;
            public int m_NX_AppendInputExtnToOuputFileName;
            public int m_NX_WritetInstanceProperties;
            public int m_JT_ProcessMultiBodyAsAssembly;
            public int m_JT_FileStructure;
            public int m_JT_AppendInputExtnToOuputFileName;
            public int m_PS_Attach_DatumData;
            public int m_IGES_SolidAs;
            public int m_IGES_Trim_Preference;
            public int m_IGES_FileStructure;
            public int m_STEP_FileStructure;
            public int m_ExportFilters;
            public int m_OutputFileUnit;
            public int m_STL_ExportColorInBinaryFormat;
            public double m_V5_CurveChordTolerence;
            public double m_V5_SurfacePlaneTolerance;
            public int m_V5_IsTessDataToBeExported;
            public int m_V5_DisplayQuality;
            public double m_SW_CurveChordTolerence;
            public double m_SW_SurfacePlaneTolerance;
            public int m_SW_IsTessDataToBeExported;
            public int m_SW_DisplayQuality;

            /// <summary>
            /// UIP_Proxy_ExportOptions constructor
            /// </summary>
            /// <param name="Dummy">Dummy as boolean</param>
            public UIP_Proxy_ExportOptions(bool Dummy)
            {
                // A struct cannot declare a parameterless constructor, so the unused bool argument
                // exists only to select these defaults; default(UIP_Proxy_ExportOptions) leaves
                // every field zero instead.
                m_NX_ProcessMultiBodyAsAssembly = 0;
                m_NX_AppendInputExtnToOuputFileName = 0;
                // Writing instance properties is on by default, unlike the other switches.
                m_NX_WritetInstanceProperties = 1;
                m_JT_ProcessMultiBodyAsAssembly = 0;
                m_JT_FileStructure = 0;
                m_JT_AppendInputExtnToOuputFileName = 0;
                m_PS_Attach_DatumData = 0;
                m_IGES_SolidAs = 0;
                m_IGES_Trim_Preference = 0;
                m_IGES_FileStructure = 0;
                m_STEP_FileStructure = 0;
                m_ExportFilters = 0;
                // -1 is the only negative default, giving the output unit a value distinct from
                // all other fields.
                m_OutputFileUnit = -1;
                // STL colour export in binary form is enabled by default.
                m_STL_ExportColorInBinaryFormat = 1;
                m_V5_IsTessDataToBeExported = 0;
                m_V5_CurveChordTolerence = 0;
                m_V5_SurfacePlaneTolerance = 0;
                // Both display quality fields default to 1 while their tolerances stay 0.
                m_V5_DisplayQuality = 1;
                m_SW_IsTessDataToBeExported = 0;
                m_SW_CurveChordTolerence = 0;
                m_SW_SurfacePlaneTolerance = 0;
                m_SW_DisplayQuality = 1;
            }
        }

        /// <summary>
        /// Function to save the ES tree to file.
        /// </summary>
        /// <param name="DataExchange">DataExchange as IDataExchange</param>
        /// <param name="RootTreeNode">RootTreeNode as ITreeNode</param>
        /// <param name="OutputFilePath">OutputFilePath as reference of string buffer</param>
        /// <param name="OutputFileFormat">OutputFileFormat as integer</param>
        /// <param name="OutputFileVersion">OutputFileVersion as integer</param>
        /// <param name="ExportOptions">ExportOptions as UIP_Proxy_ExportOptions</param>
        /// <returns>Return the status code</returns>
        [DllImport(UIPManagerDLLName)]
        public static extern int SaveEsTreeToFile(IDataExchange DataExchange, ITreeNode RootTreeNode, [MarshalAs(UnmanagedType.BStr)] ref string OutputFilePath,
                                                  int OutputFileFormat, int OutputFileVersion, UIP_Proxy_ExportOptions ExportOptions);

        /// <summary>
        /// Function to save the tessellation node asjt file.
        /// </summary>
        /// <param name="tessNode">tessNode as ITesselationItemNode</param>
        /// <param name="fileUnits">fileUnits as string</param>        
        /// <param name="OutputFilePath">OutputFilePath as string</param>
        /// <returns>Return the status code</returns>
        [DllImport(UIPManagerDLLName)]
        public static extern int SaveTesselationNodeAsJTFile(ITesselationItemNode tessNode, [MarshalAs(UnmanagedType.BStr)]string fileUnits, [MarshalAs(UnmanagedType.BStr)]string OutputFilePath);

        /// <summary>
        /// Function to get the preview image file path
        /// </summary>
        /// <param name="InputFilePath">InputFilePath as string</param>
        /// <param name="OutputFilePath">OutputFilePath as reference of string buffer</param>
        /// <returns>Status as integer</returns>
        [DllImport(UIPManagerDLLName)]
        public static extern int GetPreviewImagePath(string InputFilePath, [MarshalAs(UnmanagedType.BStr)] ref string OutputFilePath);
    }
}
