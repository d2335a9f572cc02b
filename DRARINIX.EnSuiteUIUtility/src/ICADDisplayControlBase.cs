/*
 * Describes what mouse tools and features ask of a CAD view. They pick entities at a point through
 * a pick filter and keep selected and highlighted entities as lists of System.Web.UI.Pair values.
 * They move the view from a drag's start and end points. ZoomWheel instead takes a pixel count and
 * the mouse position.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web.UI;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A view control of a CAD document: picking, selection and highlight, and the view moves
    /// that the mouse tools make.
    /// </summary>
    public interface ICADDisplayControlBase
    {
        ICADDocument CADDOCUMENT { get; }

        bool AllowMultiSelect { get; set; }

        List<Pair> SelectedList { get; }

        List<Pair> HighlightedList { get; }

        /// <summary>
        /// Returns the picked IDs keyed in a HybridDictionary; pickFilter is an int mask, and
        /// isselOther is passed through unchanged.
        /// </summary>
        HybridDictionary GetPickedIDs(Point pt, int pickFilter, bool isselOther);

        void AddSelectedEntity(Pair selectObj);

        bool AddHighlightedEntity(Pair newlist);

        void ClearSelectedEntities();

        void ClearHighLightedEntities();

        bool ClearWorldAxesHighlight();

        void ProcessSelectionChange();

        void DisplaySelectedEntity(List<Pair> selectedList);

        void DisplayHighlightEntity(List<Pair> highLightList);

        /// <summary>
        /// Precedes GL work that needs this control's rendering context current.
        /// </summary>
        void MakeRenderingContextCurrent();

        void Rotate(Point startPt, Point endPt);

        void Pan(Point startPt, Point endPt);

        void Spin(Point startPt, Point endPt);

        void ZoomInOut(Point startPt, Point endPt);

        void ZoomArea(Point startPt, Point endPt);

        void ZoomWheel(int NumOfPixels, Point MousePostion);
    }
}
