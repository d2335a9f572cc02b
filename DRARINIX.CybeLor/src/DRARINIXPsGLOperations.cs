/*
 * Prepares display data and geometric helpers for part documents. TessellateDocument walks the
 * body nodes, handling each distinct body tag once. For a body whose face or edge tags are still
 * missing, it hooks the entity's handlers to Frustrum's events only while PsUtility or the node
 * renders, so tag events raised during that call reach that entity. CAD3DDisplayUtilities holds
 * static helpers: one turns a selected axis, plane, face or edge into a view normal, one gathers
 * each body's tag with its cumulative transform and the largest sphere radius, and one builds a
 * sectioning plane from clip data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DRARINIX.OpenGL;
using OpenTK;
using DRARINIX.DisplayComponent;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.CybeLor
{
    /// <summary>
    /// CAD GL Operations for PS documents
    /// </summary>
    public class DRARINIXPsGLOperations : DRARINIXCadGLOperationsBase, ICADGLOperations
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rootNode">Root Node of the tree</param>
        /// <param name="displayControl">Display Control</param>
        /// <param name="CadDocumentSubtype">Document Sub type</param>
        public DRARINIXPsGLOperations(FileItemNode rootNode, ICADDisplayControlBase displayControl, CADDOCSUBTYPE CadDocumentSubtype)
                         : base(rootNode, displayControl, CadDocumentSubtype)
        {
        }

        /// <summary>
        /// creates buffers for all nodes
        /// </summary>
        /// <param name ="BodyNodes">list of all body nodes</param>
        /// <param name ="Progress">Progress manager object</param>
        public static void TessellateDocument(List<EntityItemNode> BodyNodes,
                                              DRARINIXProgress Progress)
        {
            // Holds body tags already handled; ArrayList.Contains compares the boxed ints by
            // value, so nodes sharing one body are processed once.
            ArrayList mBodies = new ArrayList();          

            // Line width is set once for the whole pass.
            gl.LineWidth(1.4f);
            bool bIsAssemblyDoc = false;
            // Only the first node's root decides whether the document is an assembly. The loop
            // below reads BodyNodes.Count regardless, so BodyNodes must not be null.
            if (BodyNodes != null && BodyNodes.Count > 0)
            {
                if(((Infragistics.Win.UltraWinTree.UltraTreeNode)BodyNodes[0]).RootNode is FileItemNode fileNode)
                {
                    bIsAssemblyDoc = fileNode.IsAssembly;
                }
            }

            for (int Cnt = 0; Cnt < BodyNodes.Count; Cnt++)
            {
                //get Body from node
                int iPSTag = BodyNodes[Cnt].GetOriginalBody();

                #region modify taskbar/progressbar
                if (Progress != null)
                {
                    // The count shown is 1-based, e.g. 3 of 5 while the third body is prepared.
                    Progress.CustomizeStatusMessage("Preparing for display", Cnt + 1, BodyNodes.Count);
                }
                #endregion

                if (!mBodies.Contains(iPSTag))
                {
                    mBodies.Add(iPSTag);

                    //set face, edge and point buffers
                    EntityItemObject entityItemObj = BodyNodes[Cnt].OriginalDataObject as EntityItemObject;

                    // The entity's tag map is emptied before any events can refill it.
                    entityItemObj.ClearGLPSTagMap();

                    if (entityItemObj.m_GLFaceTag == null)
                    {
                        DRARINIXProgress progress = null;

                        // A progress dialog is passed on only for a single body in a part that is
                        // not an assembly. The cast also requires Progress to be a
                        // DRARINIXProgressDialog.
                        if (!bIsAssemblyDoc && BodyNodes.Count == 1 && Progress != null)
                            progress = Progress;

                        // Attached only for the duration of CreateFaceDisplayList and detached
                        // right after, so face tag events from other bodies do not reach this
                        // entity. Removing a newly built delegate works because delegates compare
                        // equal by target and method.
                        Frustrum.m_GlPsTag += new DelegateGLPSTag(entityItemObj.GLPSTagEventFromGO);
                        PsUtility.CreateFaceDisplayList(iPSTag, BodyNodes[Cnt].SPHERERADIUS, (DRARINIXProgressDialog)progress);
                        Frustrum.m_GlPsTag -= new DelegateGLPSTag(entityItemObj.GLPSTagEventFromGO);
                    }

                    if (entityItemObj.m_GLEdgeTag == null)
                    {
                        Frustrum.m_GlPSEdgeTag += new DelegateGLPSTag(entityItemObj.EdgeGOEvent);
                        // Same pattern for edges: EdgeGOEvent receives m_GlPSEdgeTag events only
                        // while this body's edges render.
                        BodyNodes[Cnt].RenderAllBodyEdges();
                        Frustrum.m_GlPSEdgeTag -= new DelegateGLPSTag(entityItemObj.EdgeGOEvent);
                    }
                }
            }

            mBodies.Clear();
        }
    }

    /// <summary>
    /// 3D Display Utilities
    /// </summary>
    public class CAD3DDisplayUtilities
    {
        /// <summary>
        /// Gets the normal to view. input can be face or edge node id
        /// </summary>
        /// <param name ="pair"></param>
        /// <param name ="Normal"></param>
        /// <returns></returns>
        public static bool ProcessNormalToViews(Pair pair, ref double[] Normal)
        {
            bool bSuccess = false;

            // pair.Second must be a DRARINIXTreeNode; pair.First holds the entity tag and is used
            // only for entity nodes.
            switch ((pair.Second as DRARINIXTreeNode).GetNodeType())
            {
                case NODETYPE.REFERENCEENTITY_AXIS:
                    RefAxisNode axisNode = pair.Second as RefAxisNode;
                    // Reference axes and planes supply an already transformed direction that
                    // replaces the Normal reference.
                    Normal = axisNode.GetTransformedNormalDirection().coord;
                    bSuccess = true;
                    break;

                case NODETYPE.REFERENCEENTITY_PLANE:
                    RefPlaneNode planeNode = pair.Second as RefPlaneNode;
                    Normal = planeNode.GetTransformedNormalDirection().coord;
                    bSuccess = true;
                    break;

                case NODETYPE.ENTITYNODE:
                    EntityItemNode entityNode = pair.Second as EntityItemNode;
                    int iEntTag = Convert.ToInt32(pair.First);
                    ENTITYTYPE entType = ENTITYTYPE.POINT;

                    // Only faces and edges yield a direction; vertices and other kinds leave
                    // bSuccess false.
                    if (entityNode.IsFaceEdgeVertex(iEntTag, ref entType))
                    {
                        // The parent's cumulative transform is used only to map a found face or
                        // edge direction.
                        double[,] TransformationMatrix = (entityNode.Parent as FileItemNode).GetTransformation_Cum();
                        switch (entType)
                        {
                            case ENTITYTYPE.FACE:
                                // Planar faces give their normal and other supported faces their
                                // axis direction; both are written into the array passed as
                                // Normal.
                                if (PsUtility.IsPlanarFace(iEntTag))
                                {
                                    PsUtility.FaceGetNormal(iEntTag, Normal);
                                    bSuccess = true;
                                }
                                else if (PsUtility.IsFaceSupportedForDirection(iEntTag))
                                {
                                    PsUtility.FaceGetAxisLocationAndRefDir(iEntTag, Normal, false, null, false, null);           //no Loc cos we are interested in z-direction only
                                    bSuccess = true;
                                }
                                break;

                            case ENTITYTYPE.EDGE:
                                if (PsUtility.IsEdgeSupportedForDirection(iEntTag))
                                {
                                    PsUtility.CurveGetAxis(iEntTag, Normal);
                                    bSuccess = true;
                                }
                                break;

                            default:
                                break;
                        }

                        // The transform is applied only when a direction was found and a matrix
                        // exists; otherwise Normal stays in the body's own frame.
                        if (TransformationMatrix != null)
                        {
                            if (bSuccess)
                                Normal = VectorMath.Vector3DTran(TransformationMatrix, Normal);
                        }
                        TransformationMatrix = null;
                    }
                    break;

                default:
                    break;
            }
            return bSuccess;
        }

        /// <summary>
        /// Gets bodies transformations from root node
        /// </summary>
        /// <param name ="RootNode"></param>
        /// <param name ="bodyTransList"></param>
        /// <param name ="dSphereRadius"></param>
        /// <param name ="bConsiderSheets"></param>
        /// <returns></returns>
        public static bool GetBodyTransformations(FileItemNode RootNode,
                                                   out List<Pair> bodyTransList, out double dSphereRadius, bool bConsiderSheets = true)
        {
            List<NODETYPE> nodeTypeList = new List<NODETYPE>(1);
            nodeTypeList.Add(NODETYPE.ENTITYNODE);

            //get all bodies of the document and find out max radius
            Dictionary<DRARINIXTreeNode, NODETYPE> TreeNodeCollection = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            //get all bodies from root node
            ((DRARINIXTreeNode)RootNode).GetNodesOfTypes(nodeTypeList, true, ref TreeNodeCollection);
            // The radius starts at 0, so the result is never negative.
            dSphereRadius = 0.0;
            nodeTypeList.Clear();
            nodeTypeList = null;

            // With no entity nodes the method returns false, a null list and radius 0.
            if (TreeNodeCollection.Count == 0)
            {
                bodyTransList = null;
                return false;
            }

            //get all bodies to create display buffers
            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator entityEnum = TreeNodeCollection.GetEnumerator();

            bodyTransList = new List<Pair>(TreeNodeCollection.Count);

            while (entityEnum.MoveNext())
            {
                #region collect body information
                EntityItemNode entityNode = entityEnum.Current.Key as EntityItemNode;

                if (entityNode != null)
                {
                    // When bConsiderSheets is false, sheet bodies are left out of the list but
                    // still count toward the radius computed below.
                    if (bConsiderSheets || entityNode.GetEsDataSubtype() != ESDATASUBTYPE.Sheets)
                    {
                        double[,] TransformationMatrix = entityNode.GetTransformation_Cum();

                        // A missing transform becomes a 4x4 identity: the new array is zero-filled
                        // and only its diagonal is set to 1.
                        if (TransformationMatrix == null)
                        {
                            TransformationMatrix = new double[4, 4];
                            for (int Cnt = 0; Cnt < 4; Cnt++)
                            {
                                for (int Cnt1 = 0; Cnt1 < 4; Cnt1++)
                                {
                                    if (Cnt == Cnt1)
                                    {
                                        TransformationMatrix[Cnt, Cnt1] = 1.0;
                                    }
                                }
                            }
                        }

                        // Each pair holds the body tag first and its 4x4 matrix second.
                        Pair pair = new Pair(entityNode.GetOriginalBody(), TransformationMatrix);
                        bodyTransList.Add(pair);
                    }
                }
                #endregion
            }

            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator radiusEnum = TreeNodeCollection.GetEnumerator();
            EntityItemNode entNode = null;
            while (radiusEnum.MoveNext())
            {
                //get a sense of sphere radius to be displayed on screen
                entNode = radiusEnum.Current.Key as EntityItemNode;
                // Takes the maximum over all collected nodes; radii 2.5, 7.0 and 4.0 give 7.0.
                // Here entNode is used without a null check, so every collected node must be an
                // EntityItemNode.
                if (dSphereRadius < entNode.SPHERERADIUS)
                {
                    dSphereRadius = entNode.SPHERERADIUS;
                }
            }

            TreeNodeCollection.Clear();
            TreeNodeCollection = null;

            // Returns true even when every body was a skipped sheet and the list is empty.
            return true;
        }

        /// <summary>
        /// Creates plane for sectioning
        /// </summary>
        /// <param name ="Plane"></param>
        /// <param name ="m_ClipInfo"></param>
        /// <returns></returns>
        public static bool CreatePlaneForSectioning(ref int Plane, ClipPlane m_ClipInfo)
        {
            double[] NormalizedPoint = new double[3];

            // The direction computed from the top-left and top-right corners of the clip rectangle
            // goes into NormalizedPoint and is passed to CreatePlane with the point and normal.
            Vector.FindUnitVector(m_ClipInfo.m_ClipPlanTopLeft, m_ClipInfo.m_ClipPlanTopRight, NormalizedPoint);

            // The m_PlaneNormal field of m_ClipInfo is normalized in place through ref before the
            // plane is built.
            Vector.Normalize(ref m_ClipInfo.m_PlaneNormal);

            //Plane gets created        
            bool bSuccess = PsUtility.CreatePlane(m_ClipInfo.m_PointOnPlane, NormalizedPoint, m_ClipInfo.m_PlaneNormal, ref Plane);

            NormalizedPoint = null;
            // Returns CreatePlane's success flag; the new plane's tag comes back through Plane.
            return bSuccess;
        }
    }
}
