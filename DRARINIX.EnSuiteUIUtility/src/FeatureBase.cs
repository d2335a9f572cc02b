using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The base of the features of the feature DLLs: a control shown in the document's feature panel (or in a
    /// pane), with the options of its sub toolbar.
    /// </summary>
    public class FeatureBase : UserControl, IFeatureUI, IPane
    {
        private UltraTabPageControl m_Page;

        /// <summary>The feature's options: key -> bool (the tools of its sub toolbar that are checked).</summary>
        public Hashtable FeatureSubOption = new Hashtable();

        public FeatureBase()
        {
        }

        /// <summary>
        /// The control that gets the mouse while a feature works (none: the document's own view). The features
        /// here take the mouse through their document's view, so nothing keeps it.
        /// </summary>
        public static void SetInteractionControl(Control control)
        {
        }

        public IDocument Document { get; set; }

        public virtual void Initialize()
        {
        }

        public virtual void End()
        {
            FeatureSubOption.Clear();
        }

        public virtual string GetFeatureName()
        {
            return Name;
        }

        public virtual string GetDisplayTitle()
        {
            return string.IsNullOrEmpty(Text) ? GetFeatureName() : Text;
        }

        public string GetText()
        {
            return GetDisplayTitle();
        }

        public virtual string GetSubToolbar()
        {
            return null;
        }

        public virtual bool IsSubToolbarMultiSelect()
        {
            return false;
        }

        public virtual void SetSubOption(string optionKey, bool value)
        {
            FeatureSubOption[optionKey] = value;
        }

        public virtual bool IsFeatureUIDocked()
        {
            return true;
        }

        public virtual bool HasUI()
        {
            return true;
        }

        public virtual int GetFeatureUIHeight()
        {
            return Height;
        }

        public virtual void HelpButtonClicked()
        {
        }

        public virtual void ReDraw()
        {
        }

        public virtual void Redraw_CoreProfile()
        {
        }

        public PANETYPE GetPaneType()
        {
            return PANETYPE.FEATUREBASEPANEL;
        }

        /// <summary>The page that shows the feature in a pane container.</summary>
        public Panel GetPanel()
        {
            if (m_Page == null)
            {
                m_Page = new UltraTabPageControl();
                Dock = DockStyle.Fill;
                m_Page.Controls.Add(this);
            }
            return m_Page;
        }

        public Control GetControl()
        {
            return this;
        }
    }
}
