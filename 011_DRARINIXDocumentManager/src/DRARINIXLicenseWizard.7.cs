using System;
using System.Data.OleDb;
using System.Web;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.WelvoZo;
using System.Management;

namespace DRARINIX.DocumentManager
{
    internal partial class DRARINIXLicenseWizard : DRARINIXWizard
    {
        #region Delegate Declarations

        /// <summary>
        /// Signature for handlers of the wizard's button-click event; the argument carries the
        /// clicked button's text rather than the button itself, so subscribers compare against the
        /// displayed label.
        /// </summary>
        public delegate void BtnClickHandler(string ButtonText);
        #endregion
    }
}
