/*
 * Tree node for tessellated line sets: the constructor tags it TESSELATION_LINESET, and the edge
 * calls pass through to the TesselationItemObject held as OriginalDataObject, which records edge
 * ranges over its strips.
 */
using System;

using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public class TesselationLineSetNode : TesselationItemNode, ITesselationLineSet
    {
        public TesselationLineSetNode()
            : base()
        {
            this.TessNodeType = NODETYPE.TESSELATION_LINESET;
        }

        public TesselationLineSetNode(TesselationLineSetNode tesselationLineNode)
            : base(tesselationLineNode)
        {
        }

        /// <summary>
        /// The returned edge number comes after all faces recorded so far.
        /// </summary>
        public Int32 SetEdgeCumulativeStripCount(Int32 Index)
        {
            return ((TesselationItemObject)OriginalDataObject).SetEdgeCumulativeStripCount(Index);
        }

        public Int32 GetEdgeCount()
        {
            return ((TesselationItemObject)OriginalDataObject).GetEdgeCount();
        }

        public TesselationEdge GetTesselatedEdgeAt(int Index)
        {
            return ((TesselationItemObject)OriginalDataObject).GetTesselationEdgeAt(Index);
        }

        /// <summary>
        /// No associated geometry is made or kept; both calls return null.
        /// </summary>
        public IAssociatedGeometry CreateEdgeGeometry(int index)
        {
            return null;
        }

        public IAssociatedGeometry GetEdgeGeometry(int index)
        {
            return null;
        }
    }
}
