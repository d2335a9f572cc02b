using System;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using System.Collections.Specialized;
using DRARINIX.Drivers;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using DRARINIX.LorlaLio;
using System.Xml.Schema;
using DRARINIX.CADDocuments;

using Infragistics;
using DraveTia;

using Infragistics.Win.UltraWinTree;
using DRARINIX.DisplayUtility;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// The base class for the all the file format processors. This class
    /// creates and manages the modules required for the processing of the file
    /// and extacting the features.
    /// </summary>
    public class CadFileFormatBase : FileFormatBase
    {
        /// <summary>
        /// The data exchange module for this class;
        /// </summary>
        /// <value>
        /// DRARINIX Exchange module used to query the existing XMLs and create new plugin xmls.
        /// </value>
        protected MelveTor.MelveTor m_DataExchange;

        /// <summary>
        /// Created lazily by GetInteropMgrObject and released in Clear.
        /// </summary>
        CInteropMgr objInteropMgr;

        /// <summary>
        /// The node which represents the top assembly.
        /// </summary>
        /// <value>
        /// The topmost node in Structure tree.
        /// </value>
        protected FileItemNode m_RootNode;
        /// <summary>
        /// To display the progress bars while creating/deleting the file.
        /// </summary>
        public MelveTor.DRARINIXProgress progress;
        /// <summary>
        /// Returns the Part ID This ID is used by PS/VF to create/identify the 
        /// owner of a new parasolid partition.
        /// </summary>
        /// <value>
        /// Integer value that is used to identify the partition.
        /// </value>
        public int GetPartitionID()
        {
            // The ID is set by CreatePSSessionAndPartition; before that it is zero.
            return partitionID;
        }
        int partitionID;

        DRARINIX.EnSuiteUIUtility.IDocument m_PreviousDocument;

        /// <summary>
        /// document which was used by this format to open.
        /// </summary>
        public DRARINIX.EnSuiteUIUtility.IDocument PreviousDocument
        {
            get { return m_PreviousDocument; }
            set { m_PreviousDocument = value; }
        }

        #region Constructor

        /// <summary>
        /// Creates the format processor for the given file along with its data exchange module.
        /// </summary>
        /// <param name="file">The input file.</param>
        public CadFileFormatBase(string file)
            : base(file)
        {
            m_DataExchange = new MelveTor.MelveTor(file);
        }

        #endregion

        /// <summary>
        /// A public method returns the handle of the CCExchange Module
        /// </summary>
        /// <returns>DRARINIX Exchange module used to query the existing XMLs and create new plugin xmls.</returns>
        /// <example> This sample shows how to call the <see cref="GetExchangeObject"/> method.
        /// <code>
        /// public void CreateXml()
        /// {
        ///     CCExchange data = GetExchangeObject();
        ///     data.CreateReferenceXml();
        /// }
        /// </code>
        /// </example>
        public MelveTor.MelveTor GetExchangeObject()
        {
            return m_DataExchange;
        }

        /// <summary>
        /// This method gets the Root Node.
        /// </summary>
        /// <returns>The topmost node of the Structure tree.</returns>
        /// <example> This sample shows how to call the <see cref="GetRootNode"/> method.
        /// <code>
        /// private void Button_Click(object sender, EventArgs e)
        /// {
        ///     FileItemNode filenode = document.GetFormatProcessor().GetRootNode();
        /// }
        /// </code>
        /// </example>
        public FileItemNode GetRootNode()
        {
            return m_RootNode;
        }

        #region Public  Methods




        /// <summary>
        /// It derives the File Type and based on the input about the file format it returns a
        /// string. This method cannot be called if the format processor was not "set" with 
        /// any input file yet.
        /// </summary>
        /// <returns>File Format Type as string. It cannot be null if the format processor was
        /// set with any file.
        /// </returns>
        public string GetFileType
        {
            get
            {
                string sFileType = null;
                // The extension is taken after invalid characters are removed, and lower-cased so
                // ".PRT" and ".prt" are treated alike.
                string sExt = Path.GetExtension(FileDialogs.RemoveInvalidCharacters(InputFile)).ToLower();

                // These extensions are shared by several authoring tools, so the creating
                // application stored on the root data object decides the type.
                if (sExt == ".prt" || sExt == ".asm")
                {
                    StringCollection strcoll = null;
                    UnifiedInterop.VALUE_TYPE valType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                    // This needs the root node to be set; before that it throws.
                    m_RootNode.OriginalDataObject.GetPropertyData(
                        UnifiedInterop.PROPERTY.PLATFORM
                        , ref strcoll, ref valType);

                    // No creating application gives null; an unlisted name also falls through to
                    // null.
                    if (strcoll == null || strcoll[0] == null)
                        return null;

                    switch (strcoll[0])
                    {
                        case "Pro/ENGINEER":
                        case "Creo":
                            sFileType = "ProENGINEER";
                            break;

                        case "UNIGRAPHICS":
                            sFileType = "UNIGRAPHICS";
                            break;

                        case "SOLIDWORKS":
                            sFileType = "SOLIDWORKS";
                            break;

                        case "Solid Edge":
                            sFileType = "SOLIDEDGE";
                            break;
                    }
                }
                else
                {
                    sFileType = FileInformation.eFileType;
                }
                return sFileType;
            }
        }

        public CInteropMgr GetInteropMgrObject()
        {
            if (objInteropMgr == null)
            {
                // Three slots hold application name, version and build date, in that order.
                string[] strings = { "", "", "" };
                if (Application != null)
                {
                    strings[0] = Application.GetApplicationName();
                    strings[1] = Application.GetApplicationVersion();
                    strings[2] = Application.GetApplicationBuildDate();
                }
                else
                {
                    // A single space is used when there is no application, so the interop manager
                    // never gets empty strings.
                    strings[0] = " ";
                    strings[1] = " ";
                    strings[2] = " ";
                }
                objInteropMgr = new CInteropMgr(strings);
            }
            return objInteropMgr;
        }

        public MelveTor.DRARINIXProgress GetProgress()
        {
            return progress;
        }

        /// <summary>
        /// Creates the parasolid session/partition.
        /// Each format processor object keeps an id, which identifies the partition.
        /// </summary>
        public void CreatePSSessionAndPartition()
        {
            // The kernel object is created before any partition is requested; a new partition is
            // then made current for this processor.
            ParasolidKernel.CreateKernelObject();

            PsUtility.GetPartition(ref partitionID);

            PsUtility.SetPartition(partitionID);
        }
        #endregion



        #region private work related methods
        /// <summary>
        /// Handles the failure during the processing of the file. It resets the session.
        /// </summary>
        /// <example>This sample shows how to call the <see cref="ResetFormatProcesser"/> method.
        /// <code>
        /// bool LoadModel()
        /// {
        ///      bool result = false;
        ///      if (File.Exists(sFilePath))
        ///      {
        ///              result = ProcessFile();
        ///              if (result == false)
        ///                      ResetFormatProcesser();
        ///      }
        ///      else
        ///              buildResult.AppendText("ERROR : " + sFilePath + " does not exist");
        ///
        ///      m_FullModelPath = sFilePath;
        ///      return result;
        /// }
        /// </code>
        /// </example>
        protected void ResetFormatProcesser()
        {
            ResetPartition();

            // The previous document is refreshed only while its form is still alive.
            if (PreviousDocument != null && !(PreviousDocument as Form).IsDisposed)
            {
                PreviousDocument.SetProperty();
            }

            // Clear runs after the partition reset because it drops the references the reset may
            // still need.
            Clear();
        }

        /// <summary>
        /// Returns the current address of the "Parasolid Session" and calls 
        /// "Session Stop".
        /// </summary>
        /// <example>This sample shows how to call the <see cref="ResetPartition()"/> method.
        /// <code>
        /// protected void ResetFormatProcesser()
        /// {
        ///     ResetPartition();
        ///     Clear();
        /// }
        /// </code>
        /// </example>
        protected void ResetPartition()
        {
            // An invalid ID means no partition was created or it is already gone, so there is
            // nothing to reset.
            if (!PsUtility.IsValidPartition(partitionID))
                return;

            int l_int_CurrentPartitionID = -1;
            PsUtility.GetSesCurntPartition(ref l_int_CurrentPartitionID);

            // The session partition is reset only when this processor's partition is current,
            // before it is deleted.
            if (partitionID == l_int_CurrentPartitionID)
            {
                ParasolidKernel.ResetSessionPartition();
            }

            PsUtility.DeletePartition(partitionID);

            // After deleting the partition, the kernel session is stopped across the open
            // documents.
            if (Application != null)
                CCECADDocumentUtilities.StopDocPSSesion((Application.GetDocumentsList()),null);
        }

        /// <summary>
        /// Resets the data in this class.
        /// </summary>
        /// <example>This sample shows how to call the <see cref="Clear"/> method.
        /// <code>
        /// protected void ResetFormatProcesser()
        /// {
        ///      ResetPartition();
        ///      Clear();
        /// }
        /// </code>
        /// </example>
        public void Clear()
        {
            base.Clear();
            PreviousDocument = null;
            m_RootNode = null;
            // Each helper is cleared before its reference is dropped, so Clear can be called again
            // without error.
            if (m_DataExchange != null)
            {
                m_DataExchange.ClearData();
            }
            m_DataExchange = null;

            if (objInteropMgr != null)
            {
                objInteropMgr.ClearData();
            }
            objInteropMgr = null;

            if (progress != null)
            {
                progress.Close();
            }
            progress = null;

        }
        #endregion
    }
}
