using System;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DocumentManager;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuite
{
    /// <summary>
	/// Document Type concrete class implementation
	/// </summary>
    public class APPDOCTYPE : DOCUMENTTYPE
    {
		/// <summary>
		/// Constructor - calls the constructor of the base class
		/// </summary>
        public APPDOCTYPE()
            : base()
        {
        }
    }
}
