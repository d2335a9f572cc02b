/*
 * Builds the command line for the external converter from settings read through native driver
 * calls, and supplies the converter's executable path, the input path and a parser for progress
 * lines. The constructor records the input and output paths and derives the arguments at once, so
 * CmdLineArgs and TranslationOptions stay fixed after construction, while ExePath queries the
 * driver again on each read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.Esmanager;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.EnSuiteExchange;
using EnSuiteDrivers;

namespace UIOpAccess
{
  public partial class AccessUIOpIntegrationTranslation
  {
    /// <summary>
    /// Arguments handed to the converter; set once by InitCmdLineArgsFromRegistry.
    /// </summary>
    private string m_CmdLineArgs;

    private static string m_strInputFile = string.Empty;
    private static string m_strOutputFile = string.Empty;

    public AccessUIOpIntegrationTranslation(string sInputFile, string sOutputFile,
                                            bool bIsQV, string sOutFileFormat, int iOutFileVersion)
    {
      m_strInputFile = sInputFile;
      m_strOutputFile = sOutputFile;

      string sInputFileExt = Path.GetExtension(m_strInputFile);
      string sOutputFileExt = Path.GetExtension(m_strOutputFile);

      InitCmdLineArgsFromRegistry(bIsQV, sOutFileFormat, iOutFileVersion);
    }

    public string CmdLineArgs
    {
      get
      {
        return m_CmdLineArgs;
      }
    }

    /// <summary>
    /// Each read asks the driver for the application folder and appends AccessUIOp.exe with no
    /// separator, so the folder string must already end with one. When the driver returns null, a
    /// message box is shown and null is returned.
    /// </summary>
    public string ExePath
    {
      get
      {
        IntPtr DLLHndlAccessUIOp = new IntPtr();
        DLLHndlAccessUIOp = EnSuiteDriversAccess.GetAccessUIOpDLLHandle();
        string ApplicationPath = EnsuiteDrivers.GetExecutablePath(DLLHndlAccessUIOp);
        if (ApplicationPath == null)
        {
          MessageBox.Show("Executable Path not found!!");
          return ApplicationPath;
        }
        ApplicationPath += @"AccessUIOp.exe";
        return ApplicationPath;
      }
    }

    public string
    InputCADFilePath
    {
      get { return m_strInputFile; }
      set { m_strInputFile = value; }
    }

    /// <summary>
    /// Holds the same -g bitmask as the arguments, but is never replaced by -g:-1.
    /// </summary>
    private string m_strTranslationOptions = "";

    public string
    TranslationOptions
    {
      get { return m_strTranslationOptions; }
    }

    // To read the progress percentage information for parts file
    public static void GetProgressStatusInfo(string logInfo, ref int curProgress, ref int totalProgress)
    {
      XmlDocument progressInfoXML = new XmlDocument();
      progressInfoXML.LoadXml(logInfo);

      curProgress = -1;
      totalProgress = -1;

      if (progressInfoXML != null)
      {
        XmlNode progressInfoNode = progressInfoXML.DocumentElement;
        string[] sText = progressInfoNode.InnerText.Split(new char[] { ' ' });

        if (sText.Length != 0)
        {
          string s = sText[0];

          if (s.Contains("/"))
          {
            char[] delimiter = new char[] { '/' };
            sText = s.Split(delimiter);

            if (sText.Length != 0)
            {
              curProgress = Convert.ToInt32(sText[0]);
              totalProgress = Convert.ToInt32(sText[1]);
            }
          }
        }
      }
    }


    /// <summary>
    /// Every setting comes from the native driver handle. A count of 1 turns a translation bit on.
    /// A count of -1 anywhere, or hidden geometry set to 1, replaces the -g and -z tokens with
    /// -g:-1.
    /// </summary>
    private void InitCmdLineArgsFromRegistry(bool bIsQuickView,
                                             string sOutFileFormat, int iOutFileVersion)
    {
      IntPtr DLLHndlAccessUIOp = EnSuiteDriversAccess.GetAccessUIOpDLLHandle();

      int bitmask = 0;
      int iMaxSolids = 0,
          iMaxSheets = 0,
          iMaxWireframes = 0;

      iMaxSolids = EnsuiteDrivers.GetNumSolidEntitiesToConvert(DLLHndlAccessUIOp);
      iMaxSheets = EnsuiteDrivers.GetNumSheetEntitiesToConvert(DLLHndlAccessUIOp);
      iMaxWireframes = EnsuiteDrivers.GetNumWireframeEntitiesToConvert(DLLHndlAccessUIOp);
      bool bIsEntityOptionNew = true;
      bIsEntityOptionNew = EnsuiteDrivers.IsDuplicateProcessingRequire(DLLHndlAccessUIOp);

      string strMaxFacetBodies = string.Empty;
      int iMaxFacetBodies = 0;
      // A faceted-body value that is not a number, or is negative, is treated as 0.
      strMaxFacetBodies = EnsuiteDrivers.GetNumFacetedBody(DLLHndlAccessUIOp);

      try
      {
        if (!string.IsNullOrEmpty(strMaxFacetBodies))
        {
          iMaxFacetBodies = Convert.ToInt32(strMaxFacetBodies);
          if (iMaxFacetBodies < 0)
            iMaxFacetBodies = 0;
        }
      }
      catch (System.Exception)
      {
        iMaxFacetBodies = 0;
      }

      string sFacetedBodiesTranslation = string.Empty;

      Version _sVersion;
      _sVersion = EnsuiteDrivers.GetApplicationVersion(DLLHndlAccessUIOp);
      if(_sVersion != null)
      {
        // Faceted bodies with points/wireframe topology is supported from V24R3K
        if (_sVersion.Major == 24 && _sVersion.Build >= 3)
        {
          string strNodeValue = EnsuiteDrivers.GetOption2(DLLHndlAccessUIOp);
          if (!string.IsNullOrEmpty(strNodeValue))
            sFacetedBodiesTranslation = strNodeValue;
        }
        // Faceted bodies with facet topology is supported from V24R5K
        else if (_sVersion.Major > 24 || (_sVersion.Major == 24 && _sVersion.Build >=5))
        {
          string strNodeValue = EnsuiteDrivers.GetOption3(DLLHndlAccessUIOp);
          if (!string.IsNullOrEmpty(strNodeValue))
            sFacetedBodiesTranslation = strNodeValue;
        }
      }

      // These two settings only show a notice and do not change the arguments; the notice appears
      // each time an instance is built, including for the quick-view rerun.
      if (!string.IsNullOrEmpty(sFacetedBodiesTranslation))
      {
        if (sFacetedBodiesTranslation == "Original Wireframe")
        {
          MessageBox.Show(
            "The application setting (in the Preferences dialog) for Faceted Bodies is set to 'Original Wireframe'. This setting is not reflected in the Batch Application Translation log file. Please refer to the user documentation for more information."
            );
        }
        else if (sFacetedBodiesTranslation == "Other") // 'Other' indicates "To the format version requested above"
        {
          MessageBox.Show(
            "The application setting (in the Preferences dialog) for Faceted Bodies is set to Other. This setting is not reflected in the Batch Application Translation log file. Please refer to the user documentation for more information."
            ); // do not localize this string
        }
      }

      int iMaxDatums = 0, iMaxDatumAxes = 0, iMaxDatumCsys = 0, iMaxDatumPlanes = 0;
      int iMaxPoints = 0;
      iMaxDatums = EnsuiteDrivers.GetNumDatumEntitiesToConvert(DLLHndlAccessUIOp);
      iMaxDatumAxes = EnsuiteDrivers.GetNumDatumAxesEntitiesToConvert(DLLHndlAccessUIOp);
      iMaxDatumCsys = EnsuiteDrivers.GetNumCoordSystemEntitiesToConvert(DLLHndlAccessUIOp);
      iMaxDatumPlanes = EnsuiteDrivers.GetNumDatumPlaneEntitiesToConvert(DLLHndlAccessUIOp);
      iMaxPoints = EnsuiteDrivers.GetNumPointEntitiesToConvert(DLLHndlAccessUIOp);

      if (iMaxSolids == 1)
        bitmask |= (int)EnSuiteExchange.eTranslateCmds.TRANSLATION_OPTION_SOLIDS;

      if (iMaxSheets == 1)
        bitmask |= (int)EnSuiteExchange.eTranslateCmds.TRANSLATION_OPTION_SHEETS;

      // Setting up Wireframes on/off depending upon the registry or Option2/Option3 setting
      // Which ever is the minimum of these 2 settings
      if (iMaxWireframes == 1 || iMaxFacetBodies == 1)
      {
        bitmask |= (int)EnSuiteExchange.eTranslateCmds.TRANSLATION_OPTION_WIREFRAMES;
      }

      if (iMaxPoints == 1)
        bitmask |= (int)EnSuiteExchange.eTranslateCmds.TRANSLATION_OPTION_POINTS;
      // If any of the four datum counts is 1, the single datums bit is turned on.
      if (iMaxDatums == 1 || iMaxDatumAxes == 1 || iMaxDatumCsys == 1 || iMaxDatumPlanes == 1)
        bitmask |= (int)EnSuiteExchange.eTranslateCmds.TRANSLATION_OPTION_DATUMS;


      int iNumPMI = 0;
      string sNumPmi = EnsuiteDrivers.GetNoOfPMIEntitiesToConvert(DLLHndlAccessUIOp);
      if (!string.IsNullOrEmpty(sNumPmi))
      {
        try
        {
          // A PMI value that does not parse as a 16-bit integer counts as 0, and any positive
          // value turns on the PMI bit.
          iNumPMI = Convert.ToInt16(sNumPmi);
        }
        catch (Exception)
        {
          iNumPMI = 0;
        }
      }

      if (iNumPMI > 0)
        bitmask |= (int)EnSuiteExchange.eTranslateCmds.TRANSLATION_OPTION_PMI;

      int iShowHiddenGeom = 0;
      string sShowHiddenGeom = EnsuiteDrivers.GetShowHiddenGeometry(DLLHndlAccessUIOp);
      if (!string.IsNullOrEmpty(sShowHiddenGeom))
      {
        try
        {
          iShowHiddenGeom = Convert.ToInt16(sShowHiddenGeom);
        }
        catch (Exception)
        {
          iShowHiddenGeom = 0;
        }
      }
      string sTempOption = string.Empty;

      // For example, with only solids and sheets enabled, this becomes "-g:" followed by the OR of
      // those two flags, then " -z:3 ".
      sTempOption = "-g:" + (int)bitmask + " -z:3 ";

      if ((iShowHiddenGeom == 1) ||
        (iMaxSolids == -1 || iMaxSheets == -1 || iMaxWireframes == -1 || iMaxFacetBodies == -1 ||
        iMaxDatumAxes == -1 || iMaxDatumCsys == -1 	|| iMaxDatumPlanes == -1 ||
        iMaxDatums == -1 || iMaxDatums == -1 || iMaxPoints == -1 || iNumPMI == -1))
      {
        sTempOption = "-g:-1";
      }

      this.m_strTranslationOptions = "-g:" + bitmask;

      // Quick view appends " -q" and the bitmask again, so with the override the result is "-g:-1
      // -q -g:" followed by the mask.
      if (bIsQuickView)
        m_CmdLineArgs = sTempOption + " -q -g:" + bitmask;
      else
        m_CmdLineArgs = sTempOption;

      // Quotes are removed from the format name before it is wrapped in quotes. The version is
      // multiplied by 1000, so 7 gives " -ov:7000" and 0 gives " -ov:0".
      if (!string.IsNullOrEmpty(sOutFileFormat)) // pass version only when format name is provided
      {
        m_CmdLineArgs += " -of:" + "\"" + sOutFileFormat.Replace("\"", string.Empty) + "\"";
        if (!string.IsNullOrEmpty(iOutFileVersion.ToString()))
        {
          if (iOutFileVersion == 0)
          {
            m_CmdLineArgs += " -ov:0";
          }
          else
          {
            m_CmdLineArgs += " -ov:" + Convert.ToString(iOutFileVersion * 1000);
          }
        }
      }
    }
  }
}
