using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CCECADFeatures
{
    /// <summary>
    /// The BOM tool of an assembly's document: opens the bill of materials of the document's model (the BOM
    /// document) and shows the BOM or the indented BOM that the tools of the document's BOM sub toolbar choose.
    /// </summary>
    public class CCEBOM : FeatureBase
    {
        private BOMDocument m_BOMDocument;

        public override string GetFeatureName()
        {
            return "CCEBOM";
        }

        public override string GetDisplayTitle()
        {
            return "BOM";
        }

        public override string GetSubToolbar()
        {
            return "BOM Sub Toolbar";
        }

        public override bool HasUI()
        {
            return false;
        }

        private IAppInterface MainApplication
        {
            get { return (Document as DocumentBase).MainApplication; }
        }

        /// <summary>
        /// Opens the BOM document of the model, showing its BOM.
        /// </summary>
        public override void Initialize()
        {
            m_BOMDocument = MainApplication.CreateDocument(DOCUMENTTYPE.BILLOFMATERIALS, new object[] { Document }) as BOMDocument;
            if (m_BOMDocument == null)
                return;
            MainApplication.AddDocument(m_BOMDocument);
            m_BOMDocument.ShowBOM("BOM");
        }

        /// <summary>
        /// "BOM" or "Indented BOM": brings the BOM document to the front, showing that BOM.
        /// </summary>
        public override void SetSubOption(string optionKey, bool value)
        {
            base.SetSubOption(optionKey, value);
            if (!value || m_BOMDocument == null || m_BOMDocument.IsDisposed)
                return;
            MainApplication.SetActiveDocument(m_BOMDocument);
            m_BOMDocument.ShowBOM(optionKey);
        }
    }
}
