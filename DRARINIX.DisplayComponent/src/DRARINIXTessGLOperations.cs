/*
 * Concrete GL operations type with no members of its own: it passes its arguments to
 * DRARINIXCadGLOperationsBase and inherits that list regeneration unchanged.
 */
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DisplayComponent
{
    public class DRARINIXTessGLOperations : DRARINIXCadGLOperationsBase, 
         ICADGLOperations
    {


        public DRARINIXTessGLOperations(ITreeItem rootNode, ICADDisplayControlBase displayControl,
                                        DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE CadDocumentSubtype)
           : base(rootNode, displayControl, CadDocumentSubtype)
        { 
        
        }
    }
}
