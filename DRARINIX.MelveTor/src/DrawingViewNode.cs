/*
 * A tree node for a drawing view that forwards interop calls to its base node and to its
 * DrawingViewNodeObject, and keeps the view's associated document paths in memory. The label,
 * bounding box, deletion and rendering all work by walking the child nodes. The bounding box is
 * merged from the children's boxes, rendering draws only tessellation children, and deletion
 * clears the children before releasing the data object. That data object can be shared by several
 * tree nodes through its TreeNodes list, and it is cleared only once the last of them has removed
 * itself.
 */
using System;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;
using System.Windows.Forms;

namespace DRARINIX.MelveTor
{
    internal partial class DrawingViewNode : DRARINIXTreeNode, UnifiedInterop.ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface, UnifiedInterop.IDrawingView
    {
        /// <summary>
        /// The data object behind OriginalDataObject; it also supplies the view's name, ID and
        /// property values.
        /// </summary>
        DrawingViewNodeObject m_OriginalDrawingViewNodeObject;    
        /// <summary>
        /// Paths of the documents the view shows, as the translator reports them.
        /// </summary>
        private System.Collections.Generic.List<string> associatedDocuments = new System.Collections.Generic.List<string>();
        public DrawingViewNode()
            : base()
        {
        }       
        public UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return ESDATATYPE.DrawingView;
        }
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return NODETYPE.DRAWING_VIEW;
        }
        /// <summary>
        /// The setter keeps only a DrawingViewNodeObject; any other object is stored as null.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OriginalDrawingViewNodeObject;
            }
            set
            {
                m_OriginalDrawingViewNodeObject = value as DrawingViewNodeObject;
            }
        }

        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            base.AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            base.AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            base.SetSourceID(SourceID_in);
        }
        unsafe void UnifiedInterop.IDrawingView.AddAssociatedDocument(sbyte* AssociatedDocumentPath_in)
        {
            AddAssociatedDocument(AssociatedDocumentPath_in);
        }
        /// <summary>
        /// Decodes the UTF-8 path and appends it; duplicate paths are kept, and the list lives only
        /// in this node.
        /// </summary>
        public unsafe void AddAssociatedDocument(sbyte* AssociatedDocumentPath_in)
        {
            associatedDocuments.Add(GeneralUtility.GetStringFromUTF8EncodedBytes(AssociatedDocumentPath_in));
        }
        public int GetAssociatedDocumentsCount()
        {
            return associatedDocuments.Count;
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to
        /// GetAssociatedDocumentsCount() minus one.
        /// </summary>
        public void GetAssociatedDocumentAt(int index_in, out string AssociatedDocumentPath_out)
        {
            AssociatedDocumentPath_out = associatedDocuments[index_in];
        }
        public string GetName()
        {
            return m_OriginalDrawingViewNodeObject.NODENAME;
        }
        /// <summary>
        /// The first value of the property, or null when the view has none.
        /// </summary>
        public string GetValue(PROPERTY PropertyName_in)
        {
            System.Collections.Specialized.StringCollection values = null;
            VALUE_TYPE valueType = VALUE_TYPE.VALUE_TYPE_STRING;
            m_OriginalDrawingViewNodeObject.GetPropertyData(PropertyName_in, ref values, ref valueType);
            return values != null && values.Count > 0 ? values[0] : null;
        }
        internal string GetDrawingViewNodeID()
        {
            return m_OriginalDrawingViewNodeObject.GetDrawingViewNodeID();
        }
        /// <summary>
        /// Deletes the children that still have data first, then detaches this node from the shared
        /// data object. Only when no tree node refers to that object any more is it removed from
        /// the parent and cleared. The reference is dropped last, so a second call does nothing
        /// after the children loop.
        /// </summary>
        public void DeleteNodeData()
        {
            for (int i = 0; i < base.Nodes.Count; i++)
            {
                ITreeNodeInterface childNode = base.Nodes[i] as ITreeNodeInterface;
                if (childNode.OriginalDataObject != null)
                {
                    childNode.DeleteNodeData();
                }
            }

            if (OriginalDataObject != null)
            {
                (OriginalDataObject as DrawingViewNodeObject).TreeNodes.Remove(this);
                // Other tree nodes can share the object, so its data is cleared only after the
                // last of them has left.
                if ((OriginalDataObject as DrawingViewNodeObject).TreeNodes.Count == 0)
                {
                    RemoveViewNodeInParentCollection();
                    (OriginalDataObject as DrawingViewNodeObject).DeleteNodeObjectData();
                }
                OriginalDataObject = null;
            }
        }
        private void RemoveViewNodeInParentCollection()
        { 
            FileItemNode parentItemNode = this.Parent as FileItemNode;
            if ( parentItemNode != null && parentItemNode.OriginalDataObject != null)
            {
                parentItemNode.GetEsDataObject();
            }

        }
        /// <summary>
        /// Sets the label only when the data object has a non-empty name, keeping the current text
        /// otherwise, then builds each child's display item.
        /// </summary>
        public void CreateDisplayItem()
        {
            if (!string.IsNullOrEmpty(m_OriginalDrawingViewNodeObject.NODENAME))
            {
                this.Text = m_OriginalDrawingViewNodeObject.NODENAME;
                SetNodeTextColor();
            }

            for (int i = 0; i < base.Nodes.Count; i++)
            {
                ITreeNodeInterface childNode = base.Nodes[i] as ITreeNodeInterface;
                childNode.CreateDisplayItem();
            }
        }
        /// <summary>
        /// Returns the same type for every id.
        /// </summary>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.DRAWING_VIEW;
        }

        /// <summary>
        /// A view has no geometry of its own: its box is that of its children.
        /// </summary>
        public void DisplayBBoxComputationAlone()
        {
            for (int i = 0; i < base.Nodes.Count; i++)
            {
                ITreeNodeInterface childNode = base.Nodes[i] as ITreeNodeInterface;
                // Each child computes its own box first, so the value merged on the next line is
                // current.
                childNode.DisplayBBoxComputationAlone();
                UpdateBoundingBox(childNode.GetNodeBoundingBox());
            }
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

        /// <summary>
        /// Returns true for a node that is skipped or that is excluded through its parent. Only
        /// tessellation children are drawn, each with bPushNodeID set to true regardless of what
        /// the caller passed. A failing child makes the result false, but the remaining children
        /// are still drawn.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            if (ConsiderForRender == false)
                return true;

            // Case when the parent PID node is excluded, but node have not updated the ExcludedState state property 
            if (Parent != null && ((Parent as FileItemNode).ExcludedState == true))
                return true;

            bool renderSuccess = true;
            for (int i = 0; i < base.Nodes.Count; i++)
            {
                NODETYPE nodeType = (base.Nodes[i] as DRARINIXTreeNode).GetNodeType();
                if (nodeType == NODETYPE.TESSELATION_FACESET ||
                    nodeType == NODETYPE.TESSELATION_LINESET || nodeType == NODETYPE.TESSELATION_POINTSET)
                {
                    int entId = 0;
                    string assId = ((base.Nodes[i] as TesselationItemNode).OriginalDataObject as TesselationItemObject).GetEsId();
                    if (entId == 0)
                    {
                        if (!((base.Nodes[i] as ITreeNodeInterface).RenderNode(nEntityType, InstanceColor, true, bRenderTranspEnt)))
                        {
                            renderSuccess = false;
                        }
                    }
                }

            }
            return renderSuccess;
        }
    }
}
