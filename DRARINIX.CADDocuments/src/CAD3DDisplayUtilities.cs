/*
 * Finds a direction vector for a selected tree item, stores it in the caller's Normal and returns
 * whether one was found. Reference axes and planes give a normal that is already transformed. For
 * entity nodes, the pair's First value is an entity ID: its face or edge geometry is queried
 * through PsUtility, and the result is mapped through the parent file node's cumulative
 * transformation. Node types or geometry that aren't handled return false.
 */
using System;
using System.Web.UI;
using StringBuilder = System.Text.StringBuilder;
using Collections = System.Collections.Specialized;
using ListDictionary = System.Collections.Specialized.ListDictionary;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.CybeLor;
using DRARINIX.Drivers;
using DRARINIX.MathUtil;

namespace DRARINIX.CADDocuments
{
    public class CAD3DDisplayUtilities
    {
        /// <summary>
        /// Normal is passed by ref because some branches replace the array outright, while others
        /// pass the existing array to PsUtility.
        /// </summary>
        public bool ProcessNormalToViews(Pair pair, ref double[] Normal)
        {
            bool retVal = false; ;
            RefAxisNode axisNodeObj;
            RefPlaneNode planeNodeObj;
            EntityItemNode entityItemNodeObj;
            int entityID;
            ENTITYTYPE entityType;

            // Second must be a DRARINIXTreeNode; otherwise the `as` cast yields null and
            // GetNodeType throws.
            switch ((pair.Second as DRARINIXTreeNode).GetNodeType())
            {
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS:
                    //Get the Axis
                    axisNodeObj = pair.Second as RefAxisNode;
                    // This reassigns the caller's reference to the coord array, so no
                    // transformation is applied later.
                    Normal = axisNodeObj.GetTransformedNormalDirection().coord;
                    retVal = true;
                    break;
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_PLANE:
                    //Get the Plane
                    planeNodeObj = pair.Second as RefPlaneNode;
                    Normal = planeNodeObj.GetTransformedNormalDirection().coord;
                    retVal = true;
                    break;
                case UnifiedInterop.NODETYPE.ENTITYNODE:
                    entityItemNodeObj = pair.Second as EntityItemNode;
                    // First must be convertible to Int32, or Convert.ToInt32 throws.
                    entityID = System.Convert.ToInt32(pair.First);
                    entityType = ENTITYTYPE.ET_UNKNOWN;
                    //Generic method to determine entity parameters.
                    if (entityItemNodeObj.IsFaceEdgeVertex(entityID, ref entityType))
                    {
                        // The parent must be a FileItemNode, and a null result skips the
                        // transformation below.
                        double[,] transform = ((entityItemNodeObj as DRARINIXTreeNode).Parent as FileItemNode).GetTransformation_Cum();
                        switch (entityType)
                        {
                            case ENTITYTYPE.FACE:
                                // Planar faces report their normal; other faces that pass the
                                // direction check report their axis instead.
                                if (PsUtility.IsPlanarFace(entityID))
                                {
                                    PsUtility.FaceGetNormal(entityID, Normal);
                                    retVal = true;
                                }
                                else if (PsUtility.IsFaceSupportedForDirection(entityID))
                                {
                                    PsUtility.FaceGetAxisLocationAndRefDir(entityID, Normal);
                                    retVal = true;
                                }
                                break;
                            case ENTITYTYPE.EDGE:
                                if (PsUtility.IsEdgeSupportedForDirection(entityID))
                                {
                                    PsUtility.CurveGetAxis(entityID, Normal);
                                    retVal = true;
                                }
                                break;        
                        }

                        // Only a found vector is transformed, so a failed lookup leaves Normal
                        // untouched.
                        if (transform != null)
                        {
                            if (retVal)
                            {// Axis/Plane are already transformed
                                Normal = VectorMath.Vector3DTran(transform, Normal);
                            }
                        }

                        transform = null;
                    }
                    break;
            }

            return retVal;
        }
    }
}
