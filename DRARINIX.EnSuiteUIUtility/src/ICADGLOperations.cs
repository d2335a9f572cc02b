using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Draws the entities of a CAD document in a display control.
    /// </summary>
    public interface ICADGLOperations
    {
        void RegenerateGL(ENTITYTYPE renderType);

        void ReGenerateAllEntities();

        void RegenerateDocument(ArrayList typeList);

        void Dispose();
    }
}
