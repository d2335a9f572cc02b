/*
 * Core-profile drawing of a document: buffers are prepared with a progress sink and a uniform
 * index, then drawn by shade mode.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Core-profile drawing of a CAD document from instanced buffers.
    /// </summary>
    public interface ICADGL4Operations
    {
        ICCEGLDataTable DocumentGLRenderTable { get; }

        ICCEShader ActiveShader { get; set; }

        void ProcessBufferData(ICCEProgress Progress, ICCEUniformIndex currIndex);

        /// <summary>
        /// Without an explicit category the regular render pass is drawn.
        /// </summary>
        void DisplayInstancedBufferData(ShadeMode displayType, float fIsolateAlphaFactor, DRAWCATEGORY drawCategory = DRAWCATEGORY.CC_REGULARRENDER);

        void DisplayPointCloudData();

        void DisplaySectionOutline(ShadeMode displayType, float fIsolateAlphaFactor);

        void DrawBufferForPick(int Pickfilter);

        /// <summary>
        /// Fills the caller's list by ref; the bool reports the outcome.
        /// </summary>
        bool GetPickedInfo(Point pt, int pickFilter, ref List<PickEntityDetail> pickIds, bool isselOther);
    }
}
