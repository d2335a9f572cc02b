using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The product's own form (BasicInfo/ApplicationUI): it handles the product's tools of the main window and
    /// knows the application.
    /// </summary>
    public class ApplicationBaseForm : Form
    {
        private IAppInterface m_ApplicationObject;

        public ApplicationBaseForm()
        {
        }

        public void SetApplicationClass(IAppInterface application)
        {
            m_ApplicationObject = application;
        }

        public IAppInterface GetApplicationObject()
        {
            return m_ApplicationObject;
        }

        /// <summary>A click on a tool of the product.</summary>
        public virtual void ApplicationItems_ToolClick(object sender, ToolClickEventArgs e)
        {
        }
    }
}
