/*
 * Completes the batch document class by forwarding every explicitly implemented IDocument member
 * to the same-named DocumentBase member, so code holding the document as an IDocument gets the
 * base behaviour. It also declares the output format codes, the column order of the process list,
 * and delegate signatures that pair a ListViewItem with progress counts or with a colour, status
 * text and log path.
 */
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace DRARINIX.CADDocuments
{
    public partial class Batch : DocumentBase, IDocument, ICCEProgressDialog , Infragistics.Win.IUIElementCreationFilter
    {
        /// <summary>
        /// Static, so a single counter is shared by every Batch instance for the life of the
        /// process, and it starts at 1 rather than 0.
        /// </summary>
        static int processListCount = 1;
        #region IDocument

        /// <summary>
        /// Being explicit, these members can be called only through an IDocument reference, and
        /// each base call binds to the DocumentBase implementation directly, so an override of the
        /// same member in Batch would be bypassed here.
        /// </summary>
        bool DRARINIX.EnSuiteUIUtility.IDocument.ShowDocument()
        {
            return base.ShowDocument();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        /// <summary>
        /// Both accessors pass straight through to the base property, so a value set through
        /// IDocument is the one DocumentBase sees.
        /// </summary>
        bool DRARINIX.EnSuiteUIUtility.IDocument.ShowInNewTab
        {
            get
            {
                return base.ShowInNewTab;
            }
            set
            {
                base.ShowInNewTab = value;
            }
        }

        string DRARINIX.EnSuiteUIUtility.IDocument.DocumentName
        {
            get
            {
                return base.DocumentName;
            }
            set
            {
                base.DocumentName = value;
            }
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool DRARINIX.EnSuiteUIUtility.IDocument.IsActiveTab
        {
            get
            {
                return base.IsActiveTab;
            }
            set
            {
                base.IsActiveTab = value;
            }
        }

        /// <summary>
        /// Get-only here: the delegate comes from DocumentBase and cannot be replaced through the
        /// interface.
        /// </summary>
        DRARINIX.EnSuiteUIUtility.SetDocumentProperties DRARINIX.EnSuiteUIUtility.IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        DRARINIX.EnSuiteUIUtility.StoreDocumentProperties DRARINIX.EnSuiteUIUtility.IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }
        bool DRARINIX.EnSuiteUIUtility.IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }

        class CheckEditorDataFilter : Infragistics.Win.IEditorDataFilter
        {
            Object Infragistics.Win.IEditorDataFilter.Convert(EditorDataFilterConvertArgs args)
            {
                return null;
            }
        }
        /// <summary>
        /// None is -1 and the two Parasolid members are fixed at 0 and 1, while the rest count on
        /// implicitly from 2. So STEP is 8 and ACIS is 21, and inserting a member mid-list
        /// renumbers every member after it.
        /// </summary>
        internal enum OUTPUTFILETYPE
        {
            None = -1,
            PARASOLIDTEXT = 0,
            PARASOLIDBINARY = 1,
            CATIAV4MODEL,
            CATIAV4EXPORT,
            CATIAV5,
            UNIGRAPHICS,
            SOLIDWORKS,
            IGES,
            STEP,
            CGR,
            STLB,
            STLT,
            JTG,
            JTV,
            PDF3D,
            VDA,
            DWF,
            DWFX,
            OBJ,
            GLTF,
            GLB,
            ACIS
        };

        /// <summary>
        /// The columns of a row of the process list: number, file path, file size, progress (the bar, then the
        /// status text) and log file.
        /// </summary>
        internal enum INDEX
        {
            NO,
            FILEPATH,
            FILESIZE,
            /// <summary>
            /// PROGRESS has value 3, the sub-item index that
            /// ParallelProcessingManager.AbortAllProcess writes the Terminated status into
            /// directly.
            /// </summary>
            PROGRESS,
            LOGFILE
        };

        delegate void TransCompletedDelegate();
        #endregion

        private delegate void AddProgressBarDelegate(ListViewItem Item);
        private delegate string GetTranslationResultDelegate(ListViewItem Item);
        private delegate void UpdatePartFileProgressBarDelegate(ListViewItem Item, int curBdyIndex, int totalBdyCnt, int curfaceIndex, int totalfaceCnt);
        private delegate void UpdateProgressBarDelegate(ListViewItem Item, int currentValue, int totalValue);
        private delegate void UpdateProgressBarInfoDelegate(ListViewItem Item, Color color, string StatusText, string OutputLogFilePath);
    }
}
