/*
 * Tessellation face-set tree node. Its face and edge queries are delegated to the underlying
 * TesselationItemObject, and every texture and associated-geometry member returns null. Also
 * declares a pick data object whose only content is its tessellation pick type.
 */
#region Imports
using System;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;
#endregion

namespace DRARINIX.MelveTor
{
    public class TesselationFaceSetNode : TesselationItemNode, ITesselationFaceSet
    {
        #region Constructor
        public TesselationFaceSetNode() : base()
        {
            // Only this constructor sets the node type; the copy constructor leaves that to the
            // base copy.
            TessNodeType = NODETYPE.TESSELATION_FACESET;
        }
        public TesselationFaceSetNode(TesselationFaceSetNode tesselationFaceNode) : base(tesselationFaceNode)
        {
        }
        #endregion

        #region Interfacemethods
        public int SetFaceCumulativeStripCount(int Index)
        {
            // Face and edge queries all forward to OriginalDataObject, which must be a
            // TesselationItemObject. For any other type the as-cast yields null and the call
            // throws.
            return (OriginalDataObject as TesselationItemObject).SetFaceCumulativeStripCount(Index);
        }
        public TesselationFace GetTesselatedFaceAt(int Index)
        {
            return (OriginalDataObject as TesselationItemObject).GetTesselatedFaceAt(Index);
        }

        public int GetFaceCount()
        {
            return (OriginalDataObject as TesselationItemObject).GetFaceCount();
        }

        /// <summary>
        /// None of the texture or associated-geometry members create or look up anything, so
        /// callers always receive null.
        /// </summary>
        public ITexture CreateTexture(int FaceIndex_in)
        {
            return null;
        }

        public ITexture GetTexture(int FaceIndex_in)
        {
            return null;
        }
        public IAssociatedGeometry CreateFaceGeometry(int TessFaceIndex_in)
        {
            return null;
        }

        public IAssociatedGeometry GetFaceGeometry(int TessFaceIndex_in)
        {
            return null;
        }

        public int SetEdgeCumulativeStripCount(int Index)
        {
            return (OriginalDataObject as TesselationItemObject).SetEdgeCumulativeStripCount(Index);
        }

        public int GetEdgeCount()
        {
            return (OriginalDataObject as TesselationItemObject).GetEdgeCount();
        }

        public TesselationEdge GetTesselatedEdgeAt(int Index)
        {
            // Forwards to the data object's GetTesselationEdgeAt, whose name differs from this
            // method's.
            return (OriginalDataObject as TesselationItemObject).GetTesselationEdgeAt(Index);
        }

        public IAssociatedGeometry CreateEdgeGeometry(int index)
        {
            return null;
        }

        public IAssociatedGeometry GetEdgeGeometry(int index)
        {
            return null;
        }
        #endregion


    }



    /// <summary>
    /// Pick data object that holds no fields; it only reports its pick type.
    /// </summary>
    public class DRARINIX_TessData : IPickDataObject
    {
        #region Constructor
        public DRARINIX_TessData()
        {

        }
        #endregion
        /// <summary>
        /// Fixed pick type, returned the same on every read.
        /// </summary>
        public PICKDATATYPE DATAOBJTYPE
        {
            get
            {
                return PICKDATATYPE.TESS_ENITY;
            }
        }

    }


}
