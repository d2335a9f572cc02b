/*
 * Represents a drawing in the tree. DrawingItemNode collects what the translator reports about a
 * drawing: referenced document paths, sheets keyed by index and the current sheet index. It also
 * asks its children to build display items. Its node type comes from the DrawingItemObject
 * attached through OriginalDataObject, which must be set before GetNodeType is called.
 * DrawingItemObject is the matching data object and reports the drawing node type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    public partial class DrawingItemNode : DRARINIX.MelveTor.FileItemNode, UnifiedInterop.IDrawingItemNode, UnifiedInterop.ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface
    {

        /// <summary>
        /// Typed copy of the data object. It is null when the value given to OriginalDataObject is
        /// not a DrawingItemObject.
        /// </summary>
        private DrawingItemObject m_OrgDrawingItemObject;

        private Dictionary<int, string> drawingSheetsList = new Dictionary<int, string>();
        /// <summary>
        /// Stays -1 until SetCurrentSheetIndex is called. Nothing ties it to a key in
        /// drawingSheetsList.
        /// </summary>
        private int currentSheetIndex = -1;
        /// <summary>
        /// Paths of the documents the drawing refers to, as the translator reports them.
        /// </summary>
        private List<string> referencedDocuments = new List<string>();

        public DrawingItemNode(string Name)
            : base(Name)
        {
        }

        public unsafe void AddReferencedDocument(sbyte* ReferencedDocumentPath_in)
        {
            referencedDocuments.Add(GeneralUtility.GetStringFromUTF8EncodedBytes(ReferencedDocumentPath_in));
        }

        public int GetReferencedDocumentsCount()
        {
            return referencedDocuments.Count;
        }

        public void GetReferencedDocumentAt(int index_in, out string ReferencedDocumentPath_out)
        {
            // An index outside 0 to count-1 throws ArgumentOutOfRangeException from the list.
            ReferencedDocumentPath_out = referencedDocuments[index_in];
        }

        public int GetCurrentSheetIndex()
        {
            return currentSheetIndex;
        }

        public void SetCurrentSheetIndex(int sheetIndex)
        {
            currentSheetIndex = sheetIndex;
        }

        public void AddDrawingSheet(int sheetIndex, string sheetName)
        {
            // A repeated sheet index is ignored, so the first name given for an index is kept.
            if (!drawingSheetsList.ContainsKey(sheetIndex))
            {
                drawingSheetsList.Add(sheetIndex, sheetName);
            }
        }

        public string GetSheetName(int index)
        {
            string sheetName = String.Empty;
            // On a miss, TryGetValue overwrites the out value with null, so an unknown index
            // returns null rather than the empty string set above.
            drawingSheetsList.TryGetValue(index, out sheetName);
            return sheetName;
        }

        public void CreateDisplayItem()
        {
            // Only direct children that implement ITreeNodeInterface are asked to build their
            // display items; other children are skipped.
            for (int i = 0; i < Nodes.Count; i++)
            {
                object q = Nodes[i];
                if (q is ITreeNodeInterface)
                {
                    ((ITreeNodeInterface)(q)).CreateDisplayItem();
                }
            }
        }

        public UnifiedInterop.NODETYPE GetNodeType()
        {
            // The field is typed DrawingItemObject, so this call binds to its hiding GetNodeType
            // and returns DRAWINGNODE. It throws until OriginalDataObject has been set.
            return m_OrgDrawingItemObject.GetNodeType();
        }

        #region Methods in ITreeNodeInterface
        /// <summary>
        /// The passed in property is the OriginalDataObject
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return this.m_OrgDrawingItemObject;
            }
            set
            {
                // The base keeps the untyped value even when the cast yields null.
                this.m_OrgDrawingItemObject = value as DrawingItemObject;
                base.OriginalDataObject = value;
            }
        }
        #endregion


        internal void CreateAndAddSheetDataNode(DRARINIXTreeNode childNode, string NodeName, UnifiedInterop.ITreeNode ParentNode)
        {
            this.esDataObject.CreateAndAddSheetDataNode(childNode, NodeName, ParentNode);
        }

        public unsafe bool GetDetailInfo(sbyte** JSONData_out)
        {
            return false;
        }

        #region Methods in UnifiedInterop.ITreeNode
        unsafe void UnifiedInterop.IDrawingItemNode.SetUnit(/*string*/sbyte* Unit_in)
        {
            // Interface members forward to methods of this class or its base, so native and
            // managed callers share one path.
            this.SetUnit(Unit_in);
        }

        unsafe void UnifiedInterop.IDrawingItemNode.SetPreviewImage(/*string*/sbyte* PreviewImagePath_in)
        {
            this.SetPreviewImage(PreviewImagePath_in);
        }

        unsafe void UnifiedInterop.IDrawingItemNode.AddReferencedDocument(/*string*/sbyte* ReferencedDocumentPath_in)
        {
            this.AddReferencedDocument(ReferencedDocumentPath_in);
        }

        unsafe bool UnifiedInterop.IDrawingItemNode.GetDetailInfo(/*out string*/sbyte** JSONData_out)
        {
            return this.GetDetailInfo(JSONData_out);
        }

        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(/*string*/sbyte* Property_in, /*string*/sbyte* Value_in,
            UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            this.AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in,
            /*string*/sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            this.AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.SetSourceID(/*string*/sbyte* SourceID_in)
        {
            this.SetSourceID(SourceID_in);
        }

        #endregion
    }


    public class DrawingItemObject : DRARINIX.MelveTor.FileItemObject, INodeDataObject
    {

        #region Public Constructors
        public DrawingItemObject(XmlDocument productInfoXmlDoc, string objectFolderPath, string objectFolderName, string ObjectName)
            : base(productInfoXmlDoc, objectFolderPath, objectFolderName, ObjectName)
        {

        }
        #endregion

        #region Methods of INodeDataObject interface
        /// <summary>
        /// Declared with new, so it hides the base member. Only calls through a
        /// DrawingItemObject-typed reference reach it, as in DrawingItemNode.GetNodeType.
        /// </summary>
        public new UnifiedInterop.NODETYPE GetNodeType()
        {
            return UnifiedInterop.NODETYPE.DRAWINGNODE;
        }
        #endregion
    }
}
