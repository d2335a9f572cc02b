/*
 * Presents one feature (hole, pattern, pocket, slot or thread) as a tree node by wrapping a
 * FeatureItemObject and passing nearly every query straight to it. CreateDisplayItem sets the
 * node's text and icon from that object, and GetPlaneMatrix turns its plane origin and axes into a
 * 4x4 transform. The rendering, bounding-box, include/exclude and delete members do no work here.
 * The pointer-based interface members only forward to the same-named members reachable from this
 * class. Most members read the wrapped object, so it must be set through the copy constructor or
 * OriginalDataObject before they are called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System.Xml;

namespace DRARINIX.MelveTor
{
    public class FeatureItemNode : DRARINIXTreeNode, UnifiedInterop.ITreeNode , ITreeNodeInterface, ITreeNodeGLInterface
    {
        /// <summary>
        /// The feature data this node shows; copies made with the copy constructor point at the
        /// same object rather than a duplicate.
        /// </summary>
        FeatureItemObject m_OriginalFeatureItemObject = null;

        public FeatureItemNode()
        {
        }

        /// <summary>
        /// Builds a second node for the same feature, sharing the source node's data object and
        /// first icon; a null source leaves the node empty.
        /// </summary>
        public FeatureItemNode(FeatureItemNode featnode)
        {
            if (featnode != null)
            {
                m_OriginalFeatureItemObject = featnode.m_OriginalFeatureItemObject;

                // Adds this node to the data object's TreeNodes, so the object's node list
                // includes every copy made this way.
                m_OriginalFeatureItemObject.TreeNodes.Add(this);
                // Only the first left image is carried over; right images and text are not copied
                // and come from a later CreateDisplayItem call.
                if (featnode.LeftImages != null && featnode.LeftImages.Count > 0)
                {
                    this.LeftImages.Add(featnode.LeftImages[0]);
                }
            }
        }

        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return m_OriginalFeatureItemObject.GetNodeType();
        }

        
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OriginalFeatureItemObject;
            }
            set
            {
                // The cast uses 'as', so assigning an object that is not a FeatureItemObject
                // stores null.
                m_OriginalFeatureItemObject = value as FeatureItemObject;
            }
        }

        /// <summary>
        /// Both lists are passed by reference and filled by the wrapped object; this node adds
        /// nothing to them.
        /// </summary>
        public void GetFaceAndBodyIDs(ref List<int> faceIds, ref List<int> bodyIds)
        {
            m_OriginalFeatureItemObject.GetFaceAndBodyIDs(ref faceIds, ref bodyIds);
        }

        public void GetThreadFeatureBodyAndFaceIDs(ref List<int> faceIds, ref List<int> bodyIds)
        {
            m_OriginalFeatureItemObject.GetThreadFeatureBodyAndFaceIDs(ref faceIds, ref bodyIds);
        }

        public void GetThreadFeatureRefEntity(ref List<int> bodyIds)
        {
            m_OriginalFeatureItemObject.GetThreadFeatureRefEntity(ref bodyIds);
        }

        public System.Collections.SortedList GetPropertiesAsList()
        {
            return m_OriginalFeatureItemObject.GetPropertiesAsList();
        }

        public void CreateDisplayItem()
        {
            // Clearing both image lists first keeps repeated calls from stacking icons.
            this.LeftImages.Clear();
            this.RightImages.Clear();
            this.Text = m_OriginalFeatureItemObject.GetFeatureName();

            string featType = m_OriginalFeatureItemObject.GetFeatureType();

            // Matching is case-insensitive, so "Hole" and "HOLE" both get the hole icon; any other
            // type leaves the node with its text and no icon.
            switch (featType.ToLower())
            {
                case "hole":
                    LeftImages.Add(Properties.Resources.Hole);
                    break;
                case "pattern":
                    LeftImages.Add(Properties.Resources.Pattern);
                    break;
                case "pocket":
                    LeftImages.Add(Properties.Resources.Pocket);
                    break;
                case "slot":
                    LeftImages.Add(Properties.Resources.Slot);
                    break;
                case "thread":
                    // A thread shows the physical icon when IsPhysicalthread is true, else the
                    // cosmetic icon.
                    if (m_OriginalFeatureItemObject.IsPhysicalthread())
                        LeftImages.Add(Properties.Resources.Thread);
                    else
                        LeftImages.Add(Properties.Resources.Cosmetic_Thread);
                    break;
            }
        }

        public void DeleteNodeData()
        {
           
        }

        public void DisplayBBoxComputationAlone()
        {
          
        }

        /// <summary>
        /// Always reports success without drawing anything.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        /// <summary>
        /// Returns the same entity type for every ID; nEntityID is ignored.
        /// </summary>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.ENTITY_EXETREEMNODE;
        }

        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
        }

        public void ProcessExclude()
        {
        }

        public void ProcessInclude()
        {
        }

        public string GetFeatureType()
        {
            return m_OriginalFeatureItemObject.GetFeatureType();
        }

        public string GetHoleType()
        {
            return m_OriginalFeatureItemObject.GetHoleType();
        }

        public string GetPocketType()
        {
            return m_OriginalFeatureItemObject.GetPocketType();
        }
        public string GetSlotType()
        {
            return m_OriginalFeatureItemObject.GetSlotType();
        }

        public string GetFeatureIDProperty()
        {
            return m_OriginalFeatureItemObject.GetFeatureIDProperty(); 
        }

        public double GetHoleDiamter()
        {
            return m_OriginalFeatureItemObject.GetHolediameter();
        }

        public double GetHoleDepth()
        {         
            return m_OriginalFeatureItemObject.GetHoledepth();
        }

        public double [] GetHoleCenter()
        {
            return m_OriginalFeatureItemObject.GetHoleCenter();
        }

        public double[] GetHoleDirection()
        {
            return m_OriginalFeatureItemObject.GetHoleDirection();
        }

        public List<XmlNode> GetReferenceEntityXmlNodes()
        {
            return m_OriginalFeatureItemObject.GetReferenceEntityXmlNodes();
        }

        public double[] GetPlaneXAxis()
        {
            return m_OriginalFeatureItemObject.GetPlaneXAxis();
        }

        public double[] GetPlaneYAxis()
        {
            return m_OriginalFeatureItemObject.GetPlaneYAxis();
        }

        /// <summary>
        /// pmiMatrix must already be a 4x4 array, because both the identity path and the transform
        /// path write into it; conversionFactor scales only the translation.
        /// </summary>
        public void GetPlaneMatrix(ref double[,] pmiMatrix, double conversionFactor)
        {
          

            double[] components = new double[16];
            double[] pPlaneOrigin = m_OriginalFeatureItemObject.GetPlaneOrigin();
            double[] pPlaneXAxis = m_OriginalFeatureItemObject.GetPlaneXAxis();
            double[] pPlaneYAxis = m_OriginalFeatureItemObject.GetPlaneYAxis();

            // If the origin or either axis is missing, or an axis is reported zero, the result is
            // identity, meaning the feature is placed in global space.
            if (pPlaneXAxis == null || pPlaneYAxis == null || pPlaneOrigin == null || Vector.IsZeroVector(pPlaneXAxis) || Vector.IsZeroVector(pPlaneYAxis))
            {
                //Identity with no translate - it’s in the global space
                for (int i = 0; i < 4; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (i == j)
                            pmiMatrix[i, j] = 1.0;
                        else
                            pmiMatrix[i, j] = 0.0;
                    }
                }
                return;
            }

            EsUnitVector firstDirN = new EsUnitVector(pPlaneXAxis[0], pPlaneXAxis[1], pPlaneXAxis[2]);
            EsUnitVector secondDirN = new EsUnitVector(pPlaneYAxis[0], pPlaneYAxis[1], pPlaneYAxis[2]);
            // The third axis is the cross product of the X and Y axes; for X (1,0,0) and Y (0,1,0)
            // it is (0,0,1).
            double[] tcrossOut = Vector.Cross(pPlaneXAxis, pPlaneYAxis);
            EsUnitVector thirdDirN = new EsUnitVector(tcrossOut[0], tcrossOut[1], tcrossOut[2]);

            // Row-major layout: each row holds one coordinate (i, j or k) of the three axes in
            // columns 0 to 2, with the translation in column 3.
            components[0] = firstDirN.i;
            components[1] = secondDirN.i;
            components[2] = thirdDirN.i;
            // Each origin coordinate is divided by conversionFactor; an origin x of 25.4 with a
            // factor of 25.4 gives a translation of 1.0.
            components[3] = (pPlaneOrigin[0]/conversionFactor);
            components[4] = firstDirN.j;
            components[5] = secondDirN.j;
            components[6] = thirdDirN.j;
            components[7] = (pPlaneOrigin[1] / conversionFactor);
            components[8] = firstDirN.k;
            components[9] = secondDirN.k;
            components[10] = thirdDirN.k;
            components[11] = (pPlaneOrigin[2] / conversionFactor);
            // The bottom row 0, 0, 0, 1 keeps this an affine transform with no projection.
            components[12] = 0.0;
            components[13] = 0.0;
            components[14] = 0.0;
            components[15] = 1.0;
            
            Matrix4X4.CreateTransformationMatrix(components, ref pmiMatrix);
        }

        /// <summary>
        /// Explicit implementations taking raw sbyte pointers; each passes its arguments unchanged
        /// to the same-named member.
        /// </summary>
        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            SetSourceID(SourceID_in);
        }


    }
}
