using System.Collections;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A document that shows a file (CAD model, drawing, image, web or publish file).
    /// </summary>
    public interface IFormatDocument : IDocument
    {
        DOCUMENTSTATE DocumentState { get; set; }

        string SourceFileName { get; set; }

        IFeatureUI ActiveFeature { get; set; }

        IDocument ParentDocument { get; set; }

        IDisplayControlBase GetDisplayControl();

        bool SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType);

        void SaveFiles(ArrayList inputList, ArrayList outputList);

        void ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList);

        void ResetFeature();

        bool UpdateParentDocument();

        void UpdateActiveFeatureWindow(bool IsactiveDoc);

        void FileProperties();

        /// <summary>Sets the document's tools in the ribbon when it becomes the active document.</summary>
        void UpdateDocumentTools();
    }
}
