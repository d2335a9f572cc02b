/*
 * Concrete GL4 operations type with no members of its own: its constructor passes root node,
 * display control and subtype straight to DRARINIXCadGL4OperationsBase.
 */
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DisplayComponent
{
    public class DRARINIXTessGL4Operations : DRARINIXCadGL4OperationsBase, ICADGLOperations, ICADGL4Operations
    {

        public DRARINIXTessGL4Operations(ITreeItem rootNode, ICADDisplayControlBase displayControl,
                                         DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE CadDocumentSubtype)
            : base(rootNode, displayControl, CadDocumentSubtype)
        {
        }
    }
}
