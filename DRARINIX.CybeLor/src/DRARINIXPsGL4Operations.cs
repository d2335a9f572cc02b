using DRARINIX.OpenGL;
using OpenTK;
using DRARINIX.DisplayComponent;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;


namespace DRARINIX.CybeLor
{
    /// <summary>
    /// CAD GL4 Operations for PS documents
    /// </summary>
    public class DRARINIXPsGL4Operations : DRARINIXCadGL4OperationsBase, ICADGLOperations, ICADGL4Operations
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rootNode">Root Node of the tree</param>
        /// <param name="displayControl">Display Control</param>
        /// <param name="CadDocumentSubtype">Document Sub type</param>
        public DRARINIXPsGL4Operations(ITreeItem rootNode, ICADDisplayControlBase displayControl, CADDOCSUBTYPE CadDocumentSubtype)
            : base(rootNode, displayControl, CadDocumentSubtype)
        {
        }       
    }
}
