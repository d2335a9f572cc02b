/*
 * Lets tools query a CAD document's model identity, tree, bounds, units and precision, and its
 * pick filter and GL refresh.
 */
using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A document that shows a CAD model in a 3D view.
    /// </summary>
    public interface ICADDocument
    {
        int ModelNumber { get; set; }

        string ModelName { get; set; }

        bool QuickViewMode { get; set; }

        bool HasTransparentEntities { get; }

        IEntityTree GetDocumentTree();

        /// <summary>
        /// modelName is by ref, so the call can write a name back besides returning the number.
        /// </summary>
        int GetModelNumber(ref string modelName);

        string GetCADFileFormat();

        Box3D GetDocumentBoundingBox();

        double GetDisplayConverFactor();

        int GetDocumentPrecession();

        string GetDocumentDisplayUnitAsString();

        bool GetEntitySelState(EntityBit entity);

        void ResetPickFilter();

        void StopGLRefresh(bool bUnSubscribe);

        /// <summary>
        /// An out parameter, so the list is always assigned by a normal return.
        /// </summary>
        void GetAssemblyChildPartFiles(out ArrayList PartFilesList);

        void SaveAsImageFile(string SaveAsFileName);
    }
}
