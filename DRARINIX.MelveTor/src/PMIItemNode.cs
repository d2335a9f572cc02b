/*
 * Shows one PMI item as a display tree node. It shares a PMIItemObject with any copies made from
 * it, forwards its setters and getters to that object, and keeps its own per-subtype cached copies
 * of the item data. CreateDisplayItem sets the icon and text, then UpdateBBox fetches the data for
 * the current subtype, maps it through the parent's cumulative transform or a drawing sheet
 * transform, caches it and seeds a one-point bounding box. DrawPMI compiles an OpenGL display list
 * from those cached copies and widens the box as leaders, tails and text are placed; ReDraw
 * replays that list unless a multi-sheet drawing shows another sheet. Section and move-component
 * arrows are drawn from a stored 16-value matrix, both in the display list and through
 * DrawCoreProfile, while Draw leaves them and a range of subtypes to the core profile path.
 * DeleteNodeData must be the last call, since it nulls the shared object that most other methods
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRARINIX.MelveTor.Properties;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using Infragistics.Shared;
using UnifiedInterop;
using System.Collections.Specialized;
using System.Web.UI;
namespace DRARINIX.MelveTor
{
    public partial class PMIItemNode : DisplayItemNode, UnifiedInterop.IPMIItem, IDisplayTreeNode, ITreeNodeInterface, ITreeNodeGLInterface, UnifiedInterop.ITreeNode1
    {
        public DRARINIX.EnSuiteUIUtility.MoveCompPlane.ArrowDir Direction { get; set; }
        /// <summary>
        /// Shared data object behind this node. It is set only through OriginalDataObject, whose
        /// as-cast stores null for any other item type. Nearly every method dereferences it, so it
        /// must be set before CreateDisplayItem, drawing or any forwarder, and DeleteNodeData nulls
        /// it at the end.
        /// </summary>
        private PMIItemObject m_OriginalPMIItemObj;

        public bool IsPMISelected;

        public bool IsPMIHighlighted;
        /// <summary>
        /// The eight fields from here on are this node's cached copies of the item data, one per
        /// data shape. UpdateBBox fills only the one that matches the current subtype, already
        /// mapped through the cumulative transform when one applies. DrawPMI, GetLocation,
        /// GetNormal and GetRefDirection read them, and DeleteNodeData releases them. Setters that
        /// change the shared object leave these copies as they were until UpdateBBox runs again.
        /// </summary>
        private ESCCEGenericPMIAnnotation m_drarinixGenericPMIAnnoNode;
        /// <summary>
        /// Used for annotation notes instead of the generic annotation when
        /// GeneralUtility.m_MajorFormatVersion is greater than the item's own major format version.
        /// The same comparison picks between the two shapes in UpdateBBox, DrawPMI and
        /// DeleteNodeData.
        /// </summary>
        private ESCCEAttribNote m_drarinixAttribNotePMINode;
        /// <summary>
        /// CoordSys is read as nine values: 0–2 are the origin, 3–5 are the direction DrawPMI
        /// passes as model_x and GetNormal returns, and 6–8 are the direction passed as model_y and
        /// returned by GetRefDirection.
        /// </summary>
        private ESCCECoOrdinateSystem m_drarinixCoordinateSystemPMINode;
        /// <summary>
        /// Shared by the Points, Axis and Planes subtypes. Its PolyData.PolyLines holds xyz
        /// triples. The first triple is the point or axis location, and the first two triples give
        /// the axis and plane reference directions. The plane location is the mean of the first N
        /// triples, where N is the last PrimeIndices entry.
        /// </summary>
        private ESCCEAttribReference m_drarinixAttribReferencePMINode;
        private ESCCEGenericPMIDimension m_drarinixPMIDimension;
        /// <summary>
        /// Shared by DimensionPolyline and AnnotationNotePolyline. It holds a flat point array
        /// indexed by per-polyline index lists, which Draw_PMIPolyLineData draws; GetLocation takes
        /// its last point.
        /// </summary>
        private ESCCEPMIPolylineData m_drarinixPMIPolyLineData;
        private ESCCEGenericPMIDatum m_drarinixGenericPMIDatum;
        private ESCCEGenericPMIRoughness m_drarinixGenericPMIRoughness;
        /// <summary>
        /// Section or move-arrow transform, set by SetArrowTransFormation and cleared by
        /// DeleteNodeData. It is read as 16 values laid out by rows: elements 3, 7 and 11 are the
        /// arrow location and 8, 9 and 10 its direction. While it is null, GetLocation gives the
        /// origin for section arrows and no arrow is drawn.
        /// </summary>
        private double[] m_dSecArrowTransMatrix;
        private CoreProfileDisplayUtility.CoreProfileUtility.VaoDetails VaoObject = new CoreProfileDisplayUtility.CoreProfileUtility.VaoDetails();
        /// <summary>
        /// When not null, section-arrow drawing in both DrawPMI and DrawCoreProfile switches to the
        /// move-component form: a fixed-colour straight arrow, or an arc with arrows when
        /// m_bIsRotation is set. The plane's normal, reference direction, circle centre, radius,
        /// arc point and ArrowDir shape that arc.
        /// </summary>
        public DRARINIX.EnSuiteUIUtility.MoveCompPlane m_MoveCompPlane;

        /// <summary>
        /// True only for the SectionArrow subtype, which Draw skips and DrawCoreProfile draws;
        /// every other subtype reports false. The data object must be set before this is called.
        /// </summary>
        public bool IsSupportedinCoreProfile()
        {
            if (m_OriginalPMIItemObj.GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.SectionArrow)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public PMIItemNode()
        {
            // A node built this way has no data object. OriginalDataObject must be assigned before
            // any method that forwards to it, and the node is not added to the object's TreeNodes
            // list here.
            OriginalDataObject = null;
            // Two separate unique tags are taken. m_NodeID is pushed as a GL selection name in
            // DrawPMI so that picks identify this node, and NODE_DRAW_GLLIST names the display
            // list that DrawPMI compiles and ReDraw calls.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            NODE_DRAW_GLLIST = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// Call this API for copying simple deisplay data
        /// </summary>
        /// <param name="pmiItemNode"></param>
        public PMIItemNode(PMIItemNode pmiItemNode)
        {
            // Copies only the text and the shared data object. The cached per-subtype data, arrow
            // matrix and move plane are not copied, so UpdateBBox (through CreateDisplayItem) must
            // run before this copy is drawn. A null argument leaves the node without a data object
            // and without fresh IDs, so NODE_DRAW_GLLIST stays 0.
            if (pmiItemNode != null)
            {
                this.Text = pmiItemNode.Text;
                OriginalDataObject = pmiItemNode.OriginalDataObject;
                // Registers the copy with the shared object. DeleteNodeData removes it again and
                // deletes the object's data only when this list becomes empty. Without this step,
                // another node's delete could free data that this node still uses.
                OriginalDataObject.TreeNodes.Add(this);
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                NODE_DRAW_GLLIST = (uint)UniqueIDGenerator.GetUniqueTag();
            }
        }

        /// <summary>
        /// Dispose object
        /// </summary>
        protected override void OnDispose()
        {
            // Only the base disposal runs here; the cached item data is released by DeleteNodeData
            // instead.
            base.OnDispose();
        }
        /// <summary>
        /// This API is used to set  the roughness data 
        /// </summary>
        /// <param name="drarinixGenericRoughness"></param>
        public void SetPMIRoughnessData(ref UnifiedInterop.DRARINIXGenericPMIRoughness drarinixGenericRoughness)
        {
            // Forwards to the shared object, so every node sharing it sees the new roughness data;
            // the ref argument is passed on by value. This node's cached copy stays as it was
            // until UpdateBBox fetches it again.
            m_OriginalPMIItemObj.SetPMIRoughnessData(drarinixGenericRoughness);
        }
        /// <summary>
        /// This API is used to set  the datum data 
        /// </summary>
        /// <param name="m_drarinixGenericPMIDatum"></param>
        public void SetPMIDatumData(ref UnifiedInterop.DRARINIXGenericPMIDatum m_drarinixGenericPMIDatum)
        {
            // Same pattern as the other setters. The shared object changes at once, the cached
            // datum copy changes only on the next UpdateBBox, and the drawing changes only after
            // the display list is cleared.
            m_OriginalPMIItemObj.SetPMIDatumData(m_drarinixGenericPMIDatum);
        }
        /// <summary>
        /// This API is used to set  the Annotation data 
        /// </summary>
        /// <param name="drarinixGenericPMI"></param>
        public void SetPMIAnnotationData(ref UnifiedInterop.DRARINIXGenericPMIAnnotation drarinixGenericPMI)
        {
            // Forwards to the shared object. ReDraw reads the screen-aligned flag from the shared
            // object's annotation data rather than from the cached copy, while drawing uses the
            // cached copy filled by UpdateBBox.
            m_OriginalPMIItemObj.SetPMIAnnotationData(drarinixGenericPMI);
        }
        /// <summary>
        /// This API is used to set  the dimension data 
        /// </summary>
        /// <param name="drarinixPMIDimension"></param>
        public void SetPMIDimensionData(ref UnifiedInterop.DRARINIXGenericPMIDimension drarinixPMIDimension)
        {
            // Forwards to the shared object. Draw_DRARINIXGenericPMIDimension and GetLocation read
            // the cached dimension copy, which only UpdateBBox refreshes.
            m_OriginalPMIItemObj.SetPMIDimensionData(drarinixPMIDimension);
        }
        /// <summary>
        /// This API is used to set  the coordinate system data 
        /// </summary>
        /// <param name="drarinixCoordSysData"></param>
        public void SetPMICoordinateSystemData(ref UnifiedInterop.DRARINIXCoOrdinateSystem drarinixCoordSysData)
        {
            // Forwards to the shared object. The CoordSys values read by DrawPMI, GetLocation,
            // GetNormal and GetRefDirection come from the cached copy, not from this call.
            m_OriginalPMIItemObj.SetPMICoordinateSystemData(drarinixCoordSysData);
        }
        /// <summary>
        /// This API is used to set  the AttribReference Data 
        /// </summary>
        public void SetPMIAttribReferenceData(ref UnifiedInterop.DRARINIXAttribReference drarinixAttribReference)
        {
            // Forwards to the shared object. The Points, Axis and Planes subtypes read their
            // geometry from the cached reference copy after UpdateBBox.
            m_OriginalPMIItemObj.SetPMIAttribReferenceData(drarinixAttribReference);
        }
        /// <summary>
        /// This API is used to set  the polyline data 
        /// </summary>
        /// <param name="drarinixPolyLineData"></param>
        public void SetPMIPolyLineData(ref UnifiedInterop.CCEPMIPolylineData drarinixPolyLineData)
        {
            // Forwards to the shared object. Both polyline subtypes read the cached polyline copy
            // after UpdateBBox.
            m_OriginalPMIItemObj.SetPMIPolyLineData(drarinixPolyLineData);
        }
        /// <summary>
        /// This API is used to set  the esdatasubtype 
        /// </summary>
        /// <param name="esDataType"></param>
        public void SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE esDataType)
        {
            // The subtype steers every switch in this class: icon, cached field, location,
            // drawing, picking and deletion. After changing it, CreateDisplayItem should run
            // again; otherwise the switches read a cache field that UpdateBBox never filled for
            // the new subtype.
            m_OriginalPMIItemObj.SetEsDataSubtype(esDataType);
        }
        /// <summary>
        /// This API is used to set the color for the PMI 
        /// </summary>
        public void SetColor(UnifiedInterop.DRARINIXColor color)
        {
            // GetColor reads this back each time a draw helper builds its RGBA array, so the new
            // colour shows once the display list is rebuilt.
            m_OriginalPMIItemObj.SetColor(color);
        }

        /// <summary>
        /// This API is used to set the node image for the PMI 
        /// </summary>
        private void SetPMINodeImage()
        {
            // A node with no LeftImages collection gets no icon. Otherwise the list is cleared
            // first so that repeated calls from CreateDisplayItem do not stack icons. Subtypes
            // with no case below, such as SectionArrow and the geometry subtypes, end with an
            // empty list.
            if (LeftImages != null)
            {
                this.LeftImages.Clear();
            }
            else
            {
                return;
            }
            UnifiedInterop.ESDATASUBTYPE dataSubType = m_OriginalPMIItemObj.GetEsDataSubtype();
            switch (dataSubType)
            {

                case UnifiedInterop.ESDATASUBTYPE.Datum:
                    {
                        LeftImages.Add(Resources.Datum);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.DatumTarget:
                    {
                        LeftImages.Add(Resources.DatumTarget);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Roughness:
                    {
                        LeftImages.Add(Resources.Roughness);
                    }
                    break;
                // Both annotation-note forms and GdtPmi share one icon, although UpdateBBox and
                // DrawPMI treat GdtPmi as having nothing to draw.
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNote:
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNotePolyline:
                case UnifiedInterop.ESDATASUBTYPE.GdtPmi:
                    {
                        LeftImages.Add(Resources.AnnotationNote);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Dimension:
                case UnifiedInterop.ESDATASUBTYPE.DimensionPolyline:
                    {
                        LeftImages.Add(Resources.Dimension);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        LeftImages.Add(Resources.CSys);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Axis:
                    {
                        LeftImages.Add(Resources.Axis);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        LeftImages.Add(Resources.Plane);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Points:
                    {
                        LeftImages.Add(Resources.Point);
                    }
                    break;
                // Unprocessed items get their own icon. CreateDisplayItem stops before UpdateBBox
                // for them, so the icon and the text are all they get.
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_UNPROCESSED:
                    {
                        LeftImages.Add(Resources.UnProcessedPMI);
                    }
                    break;
                default:
                    break;

            }
        }
        /// <summary>
        /// This API is used to get the color  for the PMI 
        /// </summary>
        public UnifiedInterop.DRARINIXColor GetColor()
        {
            // Every draw helper calls this and copies Red, Green and Blue into a float array with
            // alpha 1, so a colour change reaches the screen once the list is recompiled.
            return m_OriginalPMIItemObj.GetColor();
        }
        /// <summary>
        /// This API is used to move the PMI entities  for the PMI 
        /// </summary>
        public bool MovePMIReferenceEntities(Double[,] TransMatrix)
        {
            // The shared object moves its reference entities. The return value is true whatever
            // happens there, and the cached copies and display list are left unchanged.
            m_OriginalPMIItemObj.MovePMIReferenceEntities(TransMatrix);
            return true;
        }

        /// <summary>
        /// This API is used to create the display item for the PMI 
        /// </summary>
        public void CreateDisplayItem()
        {
            // Order matters here. Icon and text come first, then the early return for unprocessed
            // items, then UpdateBBox to fill the cache and seed the box. ClearGlList runs last so
            // the next ReDraw compiles a fresh list from the new cache instead of replaying the
            // old one.
            SetPMINodeImage();
            string names = string.Empty;
            // The native CAD name is tried only when the tree-view setting asks for it. An empty
            // or null result falls back to the object's NODENAME.
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                names = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(names))
            {
                names = m_OriginalPMIItemObj.NODENAME;
            }
            this.Text = names;
            SetNodeTextColor();
            // Unprocessed items have no data to cache or draw, so their bounding box is not
            // touched and any existing display list is kept.
            if (GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_UNPROCESSED)
            {
                return;
            }
            UpdateBBox();
            ClearGlList();

        }
        /// <summary>
        /// This API is used to get the sheetname of the PMI 
        /// </summary>
        public string GetSheetName()
        {
            return m_OriginalPMIItemObj.GetSheetName();
        }

        /// <summary>
        /// Finds this item in the parent sheet's list of transformed entities and returns the
        /// matching matrix as a 4×4. It returns null when the parent is not a DrawingSheetNode,
        /// when the item belongs to a sheet that is not shown, or when no PMI entry with the same
        /// ES id and at least 16 values exists. The first matching entry wins.
        /// </summary>
        private unsafe double[,] GetTransformedPMITransfMatrix()
        {
            double[,] transdata = null;
            DrawingSheetNode parentSheetNode = OriginalParent as DrawingSheetNode;
            bool processNode = ProcessPMIData();
            if (parentSheetNode != null && processNode)
            {
                int count = parentSheetNode.GetTransformedEntitiesCount();
                string Pmiid = m_OriginalPMIItemObj.GetEsId();
                for (int i = 0; i < count; i++)
                {
                    UnifiedInterop.ITreeNode entitiResult = null;
                    double* transMatrixCum = null;
                    int size = 0;
                    // The size is a count of doubles, and the buffer below is sized in bytes from
                    // it. Each entry gets its own buffer, which is freed before the next entry is
                    // read.
                    parentSheetNode.GetTransformationMatrixSizeAt(i, &size);
                    transMatrixCum = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(double) * size).ToPointer();
                    // Fills both the entity and the buffer for entry i. entitiResult is
                    // dereferenced straight after, so every entry must yield an entity.
                    parentSheetNode.GetTransformedEntitiesAtInternal(i, ref entitiResult, ref transMatrixCum);

                    if (entitiResult.GetNodeType() == UnifiedInterop.NODETYPE.PMI)
                    {
                        // A PMI entity is cast to PMIItemNode, and its data object to
                        // PMIItemObject, to read the ES id that is compared against this item's
                        // id.
                        string id = (((entitiResult as PMIItemNode).OriginalDataObject as PMIItemObject).GetEsId());
                        // string.Compare with no options is case-sensitive, so ids that differ
                        // only in case do not match. A match needs at least 16 values because the
                        // copy below reads elements 0 through 15.
                        if (size >= 16 && transMatrixCum != null && string.Compare(Pmiid, id) == 0)
                        {
                            // The buffer is read by rows: values 0–3 fill row 0, values 4–7 fill
                            // row 1, and so on. Value 6, for example, lands in transdata[1, 2].
                            transdata = new double[4, 4];
                            transdata[0, 0] = transMatrixCum[0];
                            transdata[0, 1] = transMatrixCum[1];
                            transdata[0, 2] = transMatrixCum[2];
                            transdata[0, 3] = transMatrixCum[3];
                            transdata[1, 0] = transMatrixCum[4];
                            transdata[1, 1] = transMatrixCum[5];
                            transdata[1, 2] = transMatrixCum[6];
                            transdata[1, 3] = transMatrixCum[7];
                            transdata[2, 0] = transMatrixCum[8];
                            transdata[2, 1] = transMatrixCum[9];
                            transdata[2, 2] = transMatrixCum[10];
                            transdata[2, 3] = transMatrixCum[11];
                            transdata[3, 0] = transMatrixCum[12];
                            transdata[3, 1] = transMatrixCum[13];
                            transdata[3, 2] = transMatrixCum[14];
                            transdata[3, 3] = transMatrixCum[15];
                            // Freed here because the break skips the free at the bottom of the
                            // loop.
                            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(transMatrixCum));
                            break;
                        }
                    }
                    // Every entry that is not a match has its buffer freed before the next one is
                    // allocated.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(transMatrixCum));

                }

            }
            return transdata;
        }

        /// <summary>
        /// This API is used to Update  the bounding box of PMI node    
        /// </summary>
        public unsafe void UpdateBBox()
        {
            // Starts from the parent's cumulative transform; because of the cast, a parent that is
            // not a FileItemNode throws here. For a DrawingItemNode parent, a sheet-specific
            // matrix replaces it whenever GetTransformedPMITransfMatrix finds one, so a sheet
            // override always wins.
            double[,] parentCum = null;
            if (Parent != null)
            {
                parentCum = ((FileItemNode)Parent).GetTransformation_Cum();
            }
            if (Parent is DrawingItemNode)
            {
                double[,] transPMIData = GetTransformedPMITransfMatrix();
                if (transPMIData != null)
                {
                    parentCum = transPMIData;
                }
            }
            bool transformation = false;
            // The transform is applied only if it is invertible and its [3,3] element is positive.
            // An identity matrix passes (determinant 1, [3,3] = 1). A matrix with an all-zero row
            // has determinant 0, so the raw item data is cached unchanged.
            if (parentCum != null && Matrix4X4.GetMatrixDeterminant(parentCum) != 0 && parentCum[3, 3] > 0.0)
            {
                transformation = true;
            }
            // Subtypes that fetch nothing leave this at the origin, so their box collapses to
            // (0,0,0).
            double[] point = new double[3];

            switch (m_OriginalPMIItemObj.GetEsDataSubtype())
            {
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNote:
                    {
                        // The item's major format version decides which annotation-note shape it
                        // carries. With GeneralUtility.m_MajorFormatVersion at 5 and the item at
                        // 4, 5 > 4 picks the attribute-note branch; at 5 and 5 the generic
                        // annotation branch runs. DrawPMI and DeleteNodeData repeat this test, so
                        // all three must stay in step or they read or release the wrong field.
                        int matVersion = Convert.ToInt32(m_OriginalPMIItemObj.GetES3DMajorFormatVersion());

                        if (GeneralUtility.m_MajorFormatVersion > matVersion)
                        {
                            m_drarinixAttribNotePMINode = m_OriginalPMIItemObj.GetPMIESAnnotationNoteData();
                            if (transformation)
                            {
                                m_drarinixAttribNotePMINode = m_drarinixAttribNotePMINode.GetTransformed(parentCum, 1.0);
                            }
                            // The point comes from the TextBox of the last text entry whose
                            // TextBox is set. Entries without one leave the previous value, and
                            // with none the point stays at the origin.
                            for (int i = 0; i < m_drarinixAttribNotePMINode.BasicAttrib.NoTextData; i++)
                            {
                                if (m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox != null)
                                {
                                    point[0] = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox[0];
                                    point[1] = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox[1];
                                    point[2] = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox[2];
                                }
                            }
                        }
                        else
                        {
                            // The generic annotation is fetched and transformed before GetLocation
                            // is called because GetLocation reads this field. Reversing the order
                            // would place the box at the previous copy's text.
                            m_drarinixGenericPMIAnnoNode = m_OriginalPMIItemObj.GetPMIESAnnotationData();
                            if (transformation)
                            {
                                m_drarinixGenericPMIAnnoNode = m_drarinixGenericPMIAnnoNode.GetTransformed(parentCum, 1.0);
                            }
                            // A screen-aligned (view-normal) note that has a view plane has its
                            // location mapped by that 16-value plane matrix instead of the
                            // cumulative transform.
                            if (m_drarinixGenericPMIAnnoNode.CCEPMI_IsViewNormal == 1 && m_drarinixGenericPMIAnnoNode.CCEPMI_ViewPlane != null)
                            {
                                point = GetLocation();
                                double[,] matrix1 = new double[4, 4];
                                GlUtility.ConvertOneDimToTwoDim(m_drarinixGenericPMIAnnoNode.CCEPMI_ViewPlane, ref matrix1);
                                point = Matrix4X4.TransformPoint(matrix1, point);
                                matrix1 = null;
                            }
                            else
                            {
                                // Otherwise the location is read from the transformed copy and
                                // then mapped by the cumulative transform when one applies.
                                point = GetLocation();
                                if (transformation)
                                {
                                    point = Matrix4X4.TransformPoint(parentCum, point);
                                }
                            }
                        }
                        break;

                    }
                case UnifiedInterop.ESDATASUBTYPE.Roughness:
                    {

                        // Same sequence as the generic annotation: fetch, transform, then
                        // GetLocation. For roughness, GetLocation returns the anchor point, or the
                        // origin when the anchor is null.
                        m_drarinixGenericPMIRoughness = m_OriginalPMIItemObj.GetPMIESRoughnessData();
                        if (transformation)
                        {
                            m_drarinixGenericPMIRoughness = m_drarinixGenericPMIRoughness.GetTransformed(parentCum, 1.0);
                        }
                        if (m_drarinixGenericPMIRoughness.CCEPMI_IsViewNormal == 1 && m_drarinixGenericPMIRoughness.CCEPMI_ViewPlane != null)
                        {
                            point = GetLocation();
                            double[,] matrix1 = new double[4, 4];
                            GlUtility.ConvertOneDimToTwoDim(m_drarinixGenericPMIRoughness.CCEPMI_ViewPlane, ref matrix1);
                            point = Matrix4X4.TransformPoint(matrix1, point);
                            matrix1 = null;
                        }
                        else
                        {
                            point = GetLocation();
                            if (transformation)
                            {
                                point = Matrix4X4.TransformPoint(parentCum, point);
                            }
                        }
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.DatumTarget:
                case UnifiedInterop.ESDATASUBTYPE.Datum:
                    {
                        // Datum and datum target share one data shape. GetLocation returns the
                        // last text location found in the DatumGeneric text collections.
                        m_drarinixGenericPMIDatum = m_OriginalPMIItemObj.GetPMIESDatumData();
                        if (transformation)
                        {
                            m_drarinixGenericPMIDatum = m_drarinixGenericPMIDatum.GetTransformed(parentCum, 1.0);
                        }
                        // For datums, the view-normal flag and the view plane live in the
                        // DatumGeneric part of the data.
                        if (m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_IsViewNormal == 1 && m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_ViewPlane != null)
                        {
                            point = GetLocation();
                            double[,] matrix1 = new double[4, 4];
                            GlUtility.ConvertOneDimToTwoDim(m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_ViewPlane, ref matrix1);
                            point = Matrix4X4.TransformPoint(matrix1, point);
                            matrix1 = null;
                        }
                        else
                        {
                            point = GetLocation();
                            if (transformation)
                            {
                                point = Matrix4X4.TransformPoint(parentCum, point);
                            }
                        }
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Dimension:
                    {
                        // Dimensions have no view-plane branch. GetLocation takes the first main
                        // text location, else the first dimension line end point, else the first
                        // extension line point, else the origin.
                        m_drarinixPMIDimension = m_OriginalPMIItemObj.GetPMIESDimensionData();
                        if (transformation)
                        {
                            m_drarinixPMIDimension = m_drarinixPMIDimension.GetTransformed(parentCum, 1.0);
                        }
                        point = GetLocation();
                        if (transformation)
                        {
                            point = Matrix4X4.TransformPoint(parentCum, point);
                        }

                        break;
                    }

                case UnifiedInterop.ESDATASUBTYPE.AnnotationNotePolyline:
                    {
                        // For this subtype, GetLocation returns the last polyline point.
                        m_drarinixPMIPolyLineData = m_OriginalPMIItemObj.GetPMIESPolyLineData();
                        if (transformation)
                        {
                            m_drarinixPMIPolyLineData = m_drarinixPMIPolyLineData.GetTransformed(parentCum, 1.0);
                        }
                        if (m_drarinixGenericPMIAnnoNode.CCEPMI_IsViewNormal == 1 && m_drarinixGenericPMIAnnoNode.CCEPMI_ViewPlane != null)
                        {
                            point = GetLocation();
                            double[,] matrix1 = new double[4, 4];
                            GlUtility.ConvertOneDimToTwoDim(m_drarinixGenericPMIAnnoNode.CCEPMI_ViewPlane, ref matrix1);
                            point = Matrix4X4.TransformPoint(matrix1, point);
                            matrix1 = null;
                        }
                        else
                        {
                            point = GetLocation();
                            if (transformation)
                            {
                                point = Matrix4X4.TransformPoint(parentCum, point);
                            }
                        }
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.DimensionPolyline:
                    {
                        m_drarinixPMIPolyLineData = m_OriginalPMIItemObj.GetPMIESPolyLineData();
                        if (transformation)
                        {
                            m_drarinixPMIPolyLineData = m_drarinixPMIPolyLineData.GetTransformed(parentCum, 1.0);
                        }
                        point = GetLocation();
                        if (transformation)
                        {
                            point = Matrix4X4.TransformPoint(parentCum, point);
                        }

                    }
                    break;
                // The coordinate system's location is its origin (CoordSys 0–2), taken from the
                // transformed copy and not mapped again.
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        m_drarinixCoordinateSystemPMINode = m_OriginalPMIItemObj.GetPMIESCoordinateSystemData();
                        if (transformation)
                        {
                            m_drarinixCoordinateSystemPMINode = m_drarinixCoordinateSystemPMINode.GetTransformed(parentCum, 1.0);
                        }
                        point = GetLocation();
                    }
                    break;
                // Points and axes share the reference data. The location is the first polyline
                // triple of the transformed copy and is not mapped again.
                case UnifiedInterop.ESDATASUBTYPE.Points:
                case UnifiedInterop.ESDATASUBTYPE.Axis:
                    {
                        m_drarinixAttribReferencePMINode = m_OriginalPMIItemObj.GetPMIESAttribReferenceData();
                        if (transformation)
                        {
                            m_drarinixAttribReferencePMINode = m_drarinixAttribReferencePMINode.GetTransformed(parentCum, 1.0);
                        }
                        point = GetLocation();

                        break;
                    }
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        m_drarinixAttribReferencePMINode = m_OriginalPMIItemObj.GetPMIESAttribReferenceData();
                        if (transformation)
                        {
                            m_drarinixAttribReferencePMINode = m_drarinixAttribReferencePMINode.GetTransformed(parentCum, 1.0);
                        }
                        // Only polyline data with a nonzero dimension gives a location; otherwise
                        // the point stays at the origin. ComputePlaneLocation returns the mean of
                        // the plane's outline points.
                        if (m_drarinixAttribReferencePMINode.PolyData.PolyDimension != 0)
                        {
                            point = ComputePlaneLocation();
                        }

                    }
                    break;
                // No data is fetched. The location is the translation held in
                // m_dSecArrowTransMatrix, or the origin when that matrix is null.
                case UnifiedInterop.ESDATASUBTYPE.SectionArrow:
                    {
                        point = GetLocation();
                    }
                    break;

                // These geometry subtypes, GdtPmi and the FCF stack fetch no data and keep the
                // origin as their location.
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_POINT:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_LINE_SEGMENT:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_CIRCLE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_ELLIPSE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_RECTANGLE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_POLYLINE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_SPLINE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_EQUATION_STRING:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_OTHER:
                case UnifiedInterop.ESDATASUBTYPE.GdtPmi:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_FCF_STACK:
                    break;
                default:
                    break;


            }
            // The box is seeded as a single point: a location of (10, 5, 0) gives x 10..10, y 5..5
            // and z 0..0. DrawPMI's helpers later widen it through UpdatePMIBoundingBox as
            // leaders, tails and text are placed.
            DRARINIX.EnSuiteUIUtility.Box3D bbox = new DRARINIX.EnSuiteUIUtility.Box3D();
            if (point != null)
            {
                bbox.xmax = bbox.xmin = point[0];
                bbox.ymax = bbox.ymin = point[1];
                bbox.zmax = bbox.zmin = point[2];
            }

            SetNodeBoundingBox(bbox);
            UpdateBoundingBox(bbox);
        }
        /// <summary>
        /// Widens the stored node box, axis by axis, to take in one point; a coordinate of exactly
        /// zero is ignored on its axis. With a box of x 10..10, y 5..5, z 0..0 and the point (0, 7,
        /// 3), x stays 10..10 because 0 is skipped, y becomes 5..7 and z becomes 0..3.
        /// </summary>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            DRARINIX.EnSuiteUIUtility.Box3D bbox = GetNodeBoundingBox();
            if (x != 0 && x > bbox.xmax) bbox.xmax = x;
            if (x != 0 && x < bbox.xmin) bbox.xmin = x;
            if (y != 0 && y > bbox.ymax) bbox.ymax = y;
            if (y != 0 && y < bbox.ymin) bbox.ymin = y;
            if (z != 0 && z > bbox.zmax) bbox.zmax = z;
            if (z != 0 && z < bbox.zmin) bbox.zmin = z;
            SetNodeBoundingBox(bbox);
            UpdateBoundingBox(bbox);
        }
        /// <summary>
        /// This API is used to Draw  the PMI   node    
        /// </summary>
        private unsafe void DrawPMI()
        {
            // Compiles this node's display list from the cached copies. It returns early only when
            // the node is both invisible and unprocessed, so an invisible processed item is still
            // compiled. Any old list with the same id is deleted before a new one is opened.
            if (ISVISIBILE == 0 && GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_UNPROCESSED)
            {
                return;
            }
            if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
            }

            // The point blend and point size are set before the list opens, so they are not
            // recorded in it; ReDraw sets them again before CallList for that reason.
            GlUtility.GlSettingsON();
            if (m_OriginalPMIItemObj.GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.Points)
            {
                GlUtility.BlendON(gl.GREATER);
                gl.PointSize(3.0f);
            }
            float[] linewidth = new float[1];
            // The current line width is saved here and set back at the end, before the list
            // closes, so whatever width the draw helpers leave is reset within the list.
            gl.GetFloatv(gl._GL_LINE_WIDTH, linewidth);
            // Two selection names are pushed: first the tree key converted to an unsigned number,
            // then m_NodeID. A pick inside this list therefore reports both. They are popped in
            // reverse order after the switch.
            uint commonId = Convert.ToUInt32(this.Key);
            GlUtility.CreateNewList(NODE_DRAW_GLLIST);
            // Line thickness used by the coordinate-system, axis and plane drawings.
            float tickness = 1.5f;
            GlUtility.GlPushName(commonId);
            GlUtility.GlPushName(m_NodeID);
            // Holds the item colour as RGBA with alpha fixed at 1. The axis and plane cases may
            // overwrite the RGB part.
            float[] ptssize = new float[4];
            UnifiedInterop.DRARINIXColor color = GetColor();
            ptssize[0] = (float)color.Red;
            ptssize[1] = (float)color.Green;
            ptssize[2] = (float)color.Blue;
            ptssize[3] = 1;
            // Font used only by the attribute-note branch, to measure and draw note text.
            System.Drawing.Font fonttoConsider = new System.Drawing.Font("Arial", 10.0f, System.Drawing.FontStyle.Regular);


            var esdataSubType = m_OriginalPMIItemObj.GetEsDataSubtype();
            switch (esdataSubType)
            {

                case UnifiedInterop.ESDATASUBTYPE.AnnotationNote:
                    {
                        int matVersion = Convert.ToInt32(m_OriginalPMIItemObj.GetES3DMajorFormatVersion());

                        if (GeneralUtility.m_MajorFormatVersion > matVersion)
                        {
                            // Text position for the attribute-note pieces. It starts at the origin
                            // and is reset from each text's TextBox when that box has three
                            // values; otherwise it carries over from the previous text. Drawing a
                            // piece moves it to the right, so later pieces and symbols follow on.
                            double[] viewmatrix = new double[3];

                            for (int i = 0; i < m_drarinixAttribNotePMINode.BasicAttrib.NoTextData; i++)
                            {

                                if (m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBoxSize == 3)
                                {
                                    viewmatrix[0] = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox[0];
                                    viewmatrix[1] = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox[1];
                                    viewmatrix[2] = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].TextBox[2];
                                }
                                // Measured size of the whole text; its Height is later used as the
                                // advance after each symbol.
                                System.Drawing.SizeF symbolsize = GlUtility.GetTextSize(fonttoConsider, m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.ToString());

                                int noSymbol = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.GetSymbolCount();
                                // Text without symbols is drawn in one piece at the current
                                // position.
                                if (noSymbol == 0)
                                {
                                    GlUtility.DrawAnnotationNotes(viewmatrix, fonttoConsider, ptssize, m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.ToString());
                                }
                                else
                                {
                                    // Text with symbols is drawn in alternating pieces. For symbol
                                    // ic (counted from 1), the text between stIndex and that
                                    // symbol's position is drawn, the pen advances by that piece's
                                    // width, the symbol is drawn and the pen advances again.
                                    // endIndex then moves one past the symbol so the next piece
                                    // starts after it.
                                    int stIndex = 0;
                                    int endIndex = 0;
                                    for (int ic = 1; ic <= noSymbol; ic++)
                                    {
                                        string data = null;
                                        stIndex = endIndex;
                                        CCESYMBOL symbol = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.GetSymbolByIndex(ic);
                                        endIndex = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.GetSymbolPosition(ic, symbol);


                                        data = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.GetString(stIndex, endIndex);
                                        endIndex = endIndex + 1;
                                        double[] windowVal = new double[3];
                                        if (data != null)
                                        {
                                            GlUtility.DrawAnnotationNotes(viewmatrix, fonttoConsider, ptssize, data);


                                            // The advance is done in screen space. The GL point is
                                            // projected to window coordinates, moved right by the
                                            // piece's measured width and unprojected, so the
                                            // spacing follows the measured text width on screen.
                                            GlUtility.ConvertGlPntToScreenPnt(viewmatrix, windowVal);
                                            windowVal[0] = windowVal[0] + GlUtility.GetTextSize(fonttoConsider, data.ToString()).Width;
                                            GlUtility.ConvertScreenPntToGlPnt(windowVal, viewmatrix);

                                        }

                                        CCEPMICallout obj = new CCEPMICallout();
                                        obj.DrawPMISymbol(symbol, viewmatrix, ptssize, null, 0);
                                        GlUtility.ConvertGlPntToScreenPnt(viewmatrix, windowVal);
                                        // After a symbol, the pen moves right by the height of the
                                        // whole text, which serves as the symbol's width.
                                        windowVal[0] = windowVal[0] + symbolsize.Height;
                                        GlUtility.ConvertScreenPntToGlPnt(windowVal, viewmatrix);



                                    }
                                    // Text after the last symbol is drawn as one final piece.
                                    if (endIndex < m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.Length)
                                    {
                                        int enddata = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.Length;
                                        string data = m_drarinixAttribNotePMINode.BasicAttrib.Prime2dText[i].UserData.GetString(endIndex, enddata);
                                        GlUtility.DrawAnnotationNotes(viewmatrix, fonttoConsider, ptssize, data);

                                    }

                                }

                            }
                            // After all the text, the note's own polyline data is drawn from a
                            // clone through the line-and-arrow decoder further below.
                            DrawPolyLineData(m_drarinixAttribNotePMINode.BasicAttrib.PolylineData.Clone2(), ptssize);
                            viewmatrix = null;
                        }
                        else
                        {
                            // Notes in the newer format go through the callout-based drawing with
                            // leaders and tails.
                            Draw_DRARINIXGenericPMIAnnotation(m_drarinixGenericPMIAnnoNode);
                        }
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Roughness:
                    {
                        Draw_DRARINIXGenericRoughnessData(m_drarinixGenericPMIRoughness);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Datum:
                case UnifiedInterop.ESDATASUBTYPE.DatumTarget:
                    {
                        Draw_DRARINIXGenericDatumData(m_drarinixGenericPMIDatum);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Dimension:
                    {
                        Draw_DRARINIXGenericPMIDimension(m_drarinixPMIDimension);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.DimensionPolyline:
                    {
                        Draw_PMIPolyLineData(m_drarinixPMIPolyLineData, ptssize);
                    }
                    break;

                case UnifiedInterop.ESDATASUBTYPE.AnnotationNotePolyline:
                    {
                        Draw_PMIPolyLineData(m_drarinixPMIPolyLineData, ptssize);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        double[] origin = new double[3];
                        double[] model_x = new double[3];
                        double[] model_y = new double[3];
                        // CoordSys 0–2 is the origin; 3–5 and 6–8 are the two directions handed to
                        // DrawCoordinate. The axes are drawn 15 long, with pure red, green and
                        // blue colour arrays.
                        origin[0] = m_drarinixCoordinateSystemPMINode.CoordSys[0];
                        origin[1] = m_drarinixCoordinateSystemPMINode.CoordSys[1];
                        origin[2] = m_drarinixCoordinateSystemPMINode.CoordSys[2];
                        model_x[0] = m_drarinixCoordinateSystemPMINode.CoordSys[3];
                        model_x[1] = m_drarinixCoordinateSystemPMINode.CoordSys[4];
                        model_x[2] = m_drarinixCoordinateSystemPMINode.CoordSys[5];
                        model_y[0] = m_drarinixCoordinateSystemPMINode.CoordSys[6];
                        model_y[1] = m_drarinixCoordinateSystemPMINode.CoordSys[7];
                        model_y[2] = m_drarinixCoordinateSystemPMINode.CoordSys[8];
                        GlUtility.DrawCoordinate(origin, model_x, model_y, 15, new float[] { 1, 0, 0, 1 }, new float[] { 0, 1, 0, 1 }, new float[] { 0, 0, 1, 1 }, tickness, true);
                        model_x = null;
                        model_y = null;

                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Axis:
                    {
                        // When the CAD background colour is not in use, axes and planes are drawn
                        // blue rather than in the item colour. The RGB part of the colour array is
                        // overwritten for the rest of this pass.
                        if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
                        {
                            ptssize[0] = 0;
                            ptssize[1] = 0;
                            ptssize[2] = 1;
                        }
                        // The axis is drawn 50 long at the axis location, along GetNormal, which
                        // for axes is the direction between the first and second points.
                        GlUtility.DrawAxis(GetLocation(), GetNormal(), 50, new float[] { ptssize[0], ptssize[1], ptssize[2], 1 }, tickness);

                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
                        {
                            ptssize[0] = 0;
                            ptssize[1] = 0;
                            ptssize[2] = 1;
                        }
                        // The plane is drawn at size 25 at the outline's centroid, with the
                        // computed normal and the first-edge reference direction.
                        GlUtility.DrawPlane(GetLocation(), GetNormal(), GetRefDirection(), 25, ptssize, tickness, false, new float[] { 1, 1, 1, 1 });

                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Points:
                    {
                        GlUtility.RenderPoint(GetLocation(), ptssize);
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.SectionArrow:
                    {
                        // Without a transform matrix no section arrow is drawn. With no move
                        // plane, a default-coloured arrow of length 50 is drawn at the matrix
                        // location along its direction. Its size arguments 6 and 20 come from
                        // arrowSize 5 (5 + 1 and 5 × 4).
                        if (this.m_dSecArrowTransMatrix != null)
                        {
                            if (m_MoveCompPlane == null)
                            {
                                double[] Loacation = new double[] { m_dSecArrowTransMatrix[3], m_dSecArrowTransMatrix[7], m_dSecArrowTransMatrix[11] };
                                double[] normal = new double[3];
                                normal[0] = m_dSecArrowTransMatrix[8];
                                normal[1] = m_dSecArrowTransMatrix[9];
                                normal[2] = m_dSecArrowTransMatrix[10];
                                // Clip plane 0 is switched off around the arrow so that the arrow
                                // itself is not clipped by it, then switched back on afterwards.
                                gl.Disable(gl.CLIP_PLANE0);
                                double arrowSize = 5;
                                GlUtility.DrawArrow(Loacation, normal, true, 50, (float[])null, arrowSize + 1, arrowSize * 4);
                                gl.Enable(gl.CLIP_PLANE0);
                            }
                            else
                            {
                                double[] Loacation = new double[3];
                                Loacation[0] = m_dSecArrowTransMatrix[3];
                                Loacation[1] = m_dSecArrowTransMatrix[7];
                                Loacation[2] = m_dSecArrowTransMatrix[11];
                                double[] normal = new double[3];
                                normal[0] = m_dSecArrowTransMatrix[8];
                                normal[1] = m_dSecArrowTransMatrix[9];
                                normal[2] = m_dSecArrowTransMatrix[10];
                                gl.Disable(gl.CLIP_PLANE0);
                                double arrowSize = 5;
                                float[] rgb = new float[4] { 0.38f, 0.22f, 0.64f, 1f };
                                // For a rotation the handle is an arc built from two vectors. The
                                // first is the reference direction crossed with the plane normal,
                                // replaced by the unit vector from the circle centre to
                                // PointOnPMIArc when that point is set. The second is the plane
                                // normal crossed with the first; ArrowDir.RefDirection instead
                                // uses (refDir × normal) × first, and ArrowDir.NormalDirection
                                // uses refDir × first. The second is normalised, and both go to
                                // GetCirclePoints with the centre and radius.
                                if (m_MoveCompPlane.m_bIsRotation)
                                {
                                    double[] tempNormal = VectorMath.VectorCross(m_MoveCompPlane.m_ClipFaceRefDir, m_MoveCompPlane.m_PlaneNormal);
                                    if (m_MoveCompPlane.PointOnPMIArc != null)
                                    {
                                        tempNormal = VectorMath.VectorSubtract(m_MoveCompPlane.PointOnPMIArc, m_MoveCompPlane.m_CircleCenter);
                                        tempNormal = VectorMath.VectorNormalise(tempNormal);
                                    }
                                    double[] Normal2 = VectorMath.VectorCross(m_MoveCompPlane.m_PlaneNormal, tempNormal);
                                    if (m_MoveCompPlane.m_ArrowDir == MoveCompPlane.ArrowDir.RefDirection)
                                    {
                                        Normal2 = VectorMath.VectorCross(Vector.Cross(m_MoveCompPlane.m_ClipFaceRefDir, m_MoveCompPlane.m_PlaneNormal), tempNormal);
                                    }
                                    if (m_MoveCompPlane.m_ArrowDir == MoveCompPlane.ArrowDir.NormalDirection)
                                    {
                                        Normal2 = VectorMath.VectorCross(m_MoveCompPlane.m_ClipFaceRefDir, tempNormal);
                                    }
                                    Normal2 = VectorMath.VectorNormalise(Normal2);
                                    GlUtility.DrawRotateArcWithArrows(MathUtility.GetCirclePoints(m_MoveCompPlane.m_CircleCenter, tempNormal, Normal2, m_MoveCompPlane.m_CircleRadius, 90), m_MoveCompPlane,rgb);
                                }
                                else
                                {
                                    // Without rotation, a straight arrow of length 70 is drawn in
                                    // the fixed rgb colour, at the same location and direction as
                                    // the plain section arrow.
                                    GlUtility.DrawArrow(Loacation, normal, true, 70, rgb, arrowSize + 1, arrowSize * 4);
                                }
                                gl.Enable(gl.CLIP_PLANE0);
                            }
                        }

                    }
                    break;
                    
                // These subtypes draw nothing. The list is still opened and closed with the names
                // pushed, so ReDraw finds a list and does not keep recompiling it.
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_POINT:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_LINE_SEGMENT:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_CIRCLE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_ELLIPSE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_RECTANGLE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_POLYLINE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_SPLINE:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_EQUATION_STRING:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_GEOM_OTHER:
                case UnifiedInterop.ESDATASUBTYPE.GdtPmi:
                case UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_FCF_STACK:
                    break;

            }
            fonttoConsider = null;
            ptssize = null;
            GlUtility.GlPopName();
            GlUtility.GlPopName();
            // Passes on the box that the helpers widened during this pass.
            UpdateBoundingBox(GetNodeBoundingBox());
            gl.LineWidth(linewidth[0]);
            GlUtility.EndList();
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Draws each polyline from its index list into the shared point array. Indices below zero,
        /// or not below NoOfPolyLinePoints, are skipped. Each point is read at a stride of 3, so
        /// index 4 reads PolyLinePoints[12], [13] and [14]. Each kept point widens the box, which
        /// reads its first three values, so PolyDimension must be at least 3. A polyline with no
        /// kept points is not drawn.
        /// </summary>
        private unsafe void Draw_PMIPolyLineData(ESCCEPMIPolylineData m_drarinixPMIPolyLineData, float[] ColorData)
        {
            for (int i = 0; i < m_drarinixPMIPolyLineData.NoofPolylines; i++)
            {
                ArrayList NumberofpolylinePoints = new ArrayList();
                for (int j = 0; j < m_drarinixPMIPolyLineData.IndividualPolyLinedata[i].PolylinePointsCount; j++)
                {
                    int pt = m_drarinixPMIPolyLineData.IndividualPolyLinedata[i].PolyLinePointIndices[j];
                    if (pt < 0 || pt >= m_drarinixPMIPolyLineData.NoOfPolyLinePoints)
                    {
                        continue;
                    }
                    double[] polylinepts = new double[m_drarinixPMIPolyLineData.PolyDimension];
                    for (int k = 0; k < m_drarinixPMIPolyLineData.PolyDimension; k++)
                    {
                        polylinepts[k] = m_drarinixPMIPolyLineData.PolyLinePoints[((pt) * 3) + k];
                    }
                    UpdatePMIBoundingBox(polylinepts[0], polylinepts[1], polylinepts[2]);
                    NumberofpolylinePoints.Add(polylinepts);
                    polylinepts = null;
                }
                if (NumberofpolylinePoints.Count > 0)
                {
                    GlUtility.DrawPolyLineData(NumberofpolylinePoints, ColorData);
                }
                NumberofpolylinePoints.Clear();
                NumberofpolylinePoints = null;
            }
        }



        /// <summary>
        /// Sets up a callout for the dimension: standard, subtype, colour, plane, and a
        /// displacement of twice the GL text height each way. The GL text size is the first main
        /// text's character size divided by the file unit factor, so a character size of 5 with a
        /// factor of 2 gives 2.5. The first main text entry is dereferenced, so the dimension must
        /// have at least one, and the parent must be a FileItemNode.
        /// </summary>
        private unsafe void Draw_DRARINIXGenericPMIDimension(ESCCEGenericPMIDimension drarinixGenericPMIDimension)
        {
            float[] ptssize = new float[4];
            UnifiedInterop.DRARINIXColor color = GetColor();
            ptssize[0] = (float)color.Red;
            ptssize[1] = (float)color.Green;
            ptssize[2] = (float)color.Blue;
            ptssize[3] = 1;
            CCEPMICallout obj = new CCEPMICallout();
            obj.CALLOUTPMISTANDARD = m_OriginalPMIItemObj.GetEsStandardtype();
            obj.SetPMIDataSubType(drarinixGenericPMIDimension.PMIType);
            obj.SetCalloutColor(color);
            obj.SetPlaneDetails(drarinixGenericPMIDimension.DimensionPlane);
            obj.SetHorizontalDisplacement(2 * GlUtility.GL3DTextHeight);
            obj.SetVerticalDisplacement(2 * GlUtility.GL3DTextHeight);
            GlUtility.SetGlTextSize((*drarinixGenericPMIDimension.DimensionInfo.drarinixDimMainText.DimTextCollection).CCEPMIText_CharSize / UnitConvert.GetUnitConversionFactor(((FileItemNode)Parent).GetFileUnit()));
            obj.SetDimensionType(drarinixGenericPMIDimension.DimensionType);

            obj.DrawDimension(drarinixGenericPMIDimension.DimensionInfo);
        }

        /// <summary>
        /// Draws a roughness symbol: a callout at the anchor, then leaders, then tails. The anchor
        /// defaults to the origin when missing, is mapped into the view plane and widens the box.
        /// The text direction defaults to +X and is turned by the view plane matrix and normalised
        /// before the text is drawn.
        /// </summary>
        private unsafe void Draw_DRARINIXGenericRoughnessData(ESCCEGenericPMIRoughness drarinixGenericPMIRoughness)
        {
            float[] ColorData = new float[4];
            UnifiedInterop.DRARINIXColor Color = GetColor();
            ColorData[0] = (float)Color.Red;
            ColorData[1] = (float)Color.Green;
            ColorData[2] = (float)Color.Blue;
            ColorData[3] = 1;
            CCEPMICallout calloutBoxSize = new CCEPMICallout();
            calloutBoxSize.CALLOUTPMISTANDARD = m_OriginalPMIItemObj.GetEsStandardtype();
            calloutBoxSize.SetPMIDataSubType(drarinixGenericPMIRoughness.CCEPMI_PMIType);
            calloutBoxSize.SetCalloutColor(Color);
            calloutBoxSize.SetPlaneDetails(drarinixGenericPMIRoughness.CCEPMI_ViewPlane);
            calloutBoxSize.SetHorizontalDisplacement(2 * GlUtility.GL3DTextHeight);
            calloutBoxSize.SetVerticalDisplacement(2 * GlUtility.GL3DTextHeight);
            double[] textLocationOpenGl = new double[3];
            textLocationOpenGl[0] = 0;
            textLocationOpenGl[1] = 0;
            textLocationOpenGl[2] = 0;
            if (drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint != null)
            {
                textLocationOpenGl[0] = drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint[0];
                textLocationOpenGl[1] = drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint[1];
                textLocationOpenGl[2] = drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint[2];
            }
            // Maps the anchor, in place, into the view-plane frame given by the 16-value view
            // plane.
            MathUtility.TransformPointToViewPlane(drarinixGenericPMIRoughness.CCEPMI_ViewPlane, textLocationOpenGl, ref textLocationOpenGl);
            UpdatePMIBoundingBox(textLocationOpenGl[0], textLocationOpenGl[1], textLocationOpenGl[2]);
            calloutBoxSize.SetCalloutLocation(textLocationOpenGl, drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPosition);
            double[] TextDirection = new double[3];
            TextDirection[0] = 1;
            TextDirection[1] = 0;
            TextDirection[2] = 0;
            if (drarinixGenericPMIRoughness.CCEPMI_Roughness_Direction != null)
            {
                TextDirection[0] = drarinixGenericPMIRoughness.CCEPMI_Roughness_Direction[0];
                TextDirection[1] = drarinixGenericPMIRoughness.CCEPMI_Roughness_Direction[1];
                TextDirection[2] = drarinixGenericPMIRoughness.CCEPMI_Roughness_Direction[2];
            }
            // The view plane is copied into a 16-slot array for CreateTransformationMatrix. A
            // shorter view plane leaves the remaining slots at zero; a longer one throws.
            double[] matrixOld = new double[16];
            for (int i = 0; i < drarinixGenericPMIRoughness.CCEPMI_ViewPlane.Length; i++)
            {
                matrixOld[i] = drarinixGenericPMIRoughness.CCEPMI_ViewPlane[i];

            }
            double[,] mat = new double[4, 4];
            Matrix4X4.CreateTransformationMatrix(matrixOld, ref mat);
            TextDirection = VectorMath.Vector3DTran(mat, TextDirection);
            Vector.Normalize(ref TextDirection);
            mat = null;
            calloutBoxSize.SetTextDirection(TextDirection, true);
            matrixOld = null;


            // Set when the roughness has no tails at all (CCEPMI_NoTail is 0). It is passed as
            // DrawPolyLineLeader's l_bIsTailNone, which enables the nearest-edge leader ending for
            // automatic positions.
            bool tailPresent = false;

            if (drarinixGenericPMIRoughness.CCEPMI_NoTail == 0)
            {
                tailPresent = true;
            }

            calloutBoxSize.DrawRoughnessText(drarinixGenericPMIRoughness);
            unsafe
            {
                // GetLeaderTailCalloutPosition allocates one position per leader in unmanaged
                // memory, which must be freed after DrawPolyLineLeader, as the next lines do. All
                // leaders are drawn against the single callout built above.
                UnifiedInterop.DRARINIX_CALLOUT_POSITION* CalloutPos = null;
                GetLeaderTailCalloutPosition(drarinixGenericPMIRoughness.CCEPMI_LeaderPosition, drarinixGenericPMIRoughness.CCEPMI_NoLeader, ref CalloutPos);
                DrawPolyLineLeader(drarinixGenericPMIRoughness.CCEPMI_NoLeader, drarinixGenericPMIRoughness.CCEPMI_Leader, drarinixGenericPMIRoughness.CCEPMI_ViewPlane, ColorData, calloutBoxSize, CalloutPos, tailPresent);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(CalloutPos));
            }

            // Each tail is drawn as a plain polyline in the view plane; when CCEPMI_NoTail is 0,
            // none are drawn.
            for (int i = 0; i < drarinixGenericPMIRoughness.CCEPMI_NoTail; i++)
            {
                DrawPolyLineTail(drarinixGenericPMIRoughness.CCEPMI_Tail[i], drarinixGenericPMIRoughness.CCEPMI_ViewPlane, ColorData);
            }
            TextDirection = null;
            textLocationOpenGl = null;
        }

        /// <summary>
        /// Builds one callout per text collection, with upper texts from DatumGeneric and lower
        /// texts from the datum itself, into the same array. The array is sized by the upper count,
        /// or by the lower count when there are no upper texts. Lower texts go into slots 0, 1, …
        /// by index, so their count must not exceed the array length.
        /// </summary>
        private unsafe void Draw_DRARINIXGenericDatumData(ESCCEGenericPMIDatum m_drarinixGenericPMIDatum)
        {
            float[] ColorData = new float[4];
            UnifiedInterop.DRARINIXColor Color = GetColor();
            ColorData[0] = (float)Color.Red;
            ColorData[1] = (float)Color.Green;
            ColorData[2] = (float)Color.Blue;
            ColorData[3] = 1;
            CCEPMICallout[] CalloutPoint = null;
            // Upper text needs both a nonzero count and a collection pointer. The callout array is
            // created only here or in the lower-text branch, so a datum with neither draws no text
            // and no leaders.
            if (m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_NoTextLineCollection != 0 &&
                m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection != null)
            {
                CalloutPoint = new CCEPMICallout[m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_NoTextLineCollection];
                Draw_CCEPMIDatumTextData(true, m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_NoTextLineCollection,
                 m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection,
                 m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_ViewPlane, ref CalloutPoint);
            }
            if (m_drarinixGenericPMIDatum.CCEPMI_NoTextLineCollection_Lower != 0 && m_drarinixGenericPMIDatum.CCEPMI_TextLineCollection_Lower != null)
            {
                if (CalloutPoint == null)
                {
                    CalloutPoint = new CCEPMICallout[m_drarinixGenericPMIDatum.CCEPMI_NoTextLineCollection_Lower];

                }
                Draw_CCEPMIDatumTextData(false,
                    m_drarinixGenericPMIDatum.CCEPMI_NoTextLineCollection_Lower,
                    m_drarinixGenericPMIDatum.CCEPMI_TextLineCollection_Lower,
                    m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_ViewPlane,
                    ref CalloutPoint);
            }
            // Each callout draws its text and frame, then widens the node box through a read,
            // update and write back.
            if (CalloutPoint != null)
            {
                for (int i = 0; i < CalloutPoint.Length; i++)
                {
                    CalloutPoint[i].DrawTextDetails();
                    CalloutPoint[i].DrawCallout();
                    DRARINIX.EnSuiteUIUtility.Box3D BBox = GetNodeBoundingBox();
                    CalloutPoint[i].UpdateCalloutPMIBoundingBox(ref BBox);
                    SetNodeBoundingBox(BBox);
                }
            }


            // Leaders are drawn only when there is at least one callout, against the first
            // callout. They use the datum's own DRARINIX_LeaderPosition data as the per-leader
            // positions rather than an array from GetLeaderTailCalloutPosition, so nothing is
            // freed here.
            if (CalloutPoint != null)
                DrawPolyLineData(m_drarinixGenericPMIDatum.DatumGeneric, m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_ViewPlane, ColorData, CalloutPoint[0], m_drarinixGenericPMIDatum.DRARINIX_LeaderPosition);
        }

        /// <summary>
        /// Fills the prepared callouts for datum text, one per collection entry. Each callout gets
        /// the standard, colour, subtype and plane, and the GL text size comes from the entry's
        /// character size over the file unit factor. The displacement is four GL text heights, or
        /// two for rectangle callouts, so a text height of 2 gives 8, or 4 for a rectangle.
        /// </summary>
        private unsafe void Draw_CCEPMIDatumTextData(bool IsUpperText, int NoTextCollection, ESCCEPMITextData* TextCollection, double[] glTransformation, ref CCEPMICallout[] CalloutPoint)
        {
            UnifiedInterop.DRARINIXColor Color = GetColor();
            // The parent must be a FileItemNode; its file unit factor scales every entry's
            // character size.
            double fileUnits = UnitConvert.GetUnitConversionFactor(((FileItemNode)Parent).GetFileUnit());
            double[] textLocationOpenGl = new double[3];
            for (int j = 0; j < NoTextCollection; j++)
            {
                CalloutPoint[j].CALLOUTPMISTANDARD = m_OriginalPMIItemObj.GetEsStandardtype();
                CalloutPoint[j].SetCalloutColor(Color);
                CalloutPoint[j].SetPMIDataSubType(GetEsDataSubType());
                CalloutPoint[j].SetPlaneDetails(glTransformation);
                GlUtility.SetGlTextSize(TextCollection[j].CCEPMIText_CharSize / fileUnits);

                // An entry without a location reuses the previous entry's mapped location, or the
                // origin for the first entry.
                if (TextCollection[j].DRARINIX_PMIText_Location != null)
                {
                    textLocationOpenGl[0] = TextCollection[j].DRARINIX_PMIText_Location[0];
                    textLocationOpenGl[1] = TextCollection[j].DRARINIX_PMIText_Location[1];
                    textLocationOpenGl[2] = TextCollection[j].DRARINIX_PMIText_Location[2];
                    MathUtility.TransformPointToViewPlane(glTransformation, textLocationOpenGl, ref textLocationOpenGl);
                    UpdatePMIBoundingBox(textLocationOpenGl[0], textLocationOpenGl[1], textLocationOpenGl[2]);
                }
                CalloutPoint[j].SetHorizontalDisplacement(4 * GlUtility.GL3DTextHeight);
                CalloutPoint[j].SetVerticalDisplacement(4 * GlUtility.GL3DTextHeight);
                if (TextCollection[j].DRARINIX_PMIText_CalloutType == DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE)
                {
                    CalloutPoint[j].SetHorizontalDisplacement(2 * GlUtility.GL3DTextHeight);
                    CalloutPoint[j].SetVerticalDisplacement(2 * GlUtility.GL3DTextHeight);

                }
                CalloutPoint[j].SetCalloutType(TextCollection[j].DRARINIX_PMIText_CalloutType);
                // The line count goes to the upper or lower half of the callout, matching the half
                // that FillTextSequenceinCallout writes into.
                if (IsUpperText)
                {
                    CalloutPoint[j].SetNoUpperTextLines(TextCollection[j].CCEPMIText_NoLInes);
                }
                else
                {
                    CalloutPoint[j].SetNoLowerTextLines(TextCollection[j].CCEPMIText_NoLInes);
                }

                for (int k = 0; k < TextCollection[j].CCEPMIText_NoLInes; k++)
                {
                    // Datum text is always filled top to bottom.
                    FillTextSequenceinCallout(IsUpperText, true, glTransformation, TextCollection[j], k, ref CalloutPoint[j]);
                }
                CalloutPoint[j].SetCalloutLocation(textLocationOpenGl, TextCollection[j].DRARINIX_PMIText_CalloutPosition);

            }
            textLocationOpenGl = null;
        }

        /// <summary>
        /// Fills callouts for generic annotation text like the datum version, but it also sets the
        /// display font handle, uses a displacement of one GL text height, fills upper lines only
        /// and sets a tail type. The tail type is read from the first tail only, and only for
        /// entries with a location. Otherwise it stays DRARINIX_TAIL_TYPE_NONE and no tail type is
        /// set on the callout.
        /// </summary>
        private unsafe void Draw_CCEPMITextData(int NoTextCollection, ESCCEPMITextData* TextCollection, double[] glTransformation, ESCCETail* drarinixTailDetail, ref CCEPMICallout[] CalloutPoint)
        {
            UnifiedInterop.DRARINIXColor Color = GetColor();
            double fileUnits = UnitConvert.GetUnitConversionFactor(((FileItemNode)Parent).GetFileUnit());
            double[] textLocationOpenGl = new double[3];
            for (int j = 0; j < NoTextCollection; j++)
            {
                CalloutPoint[j].CALLOUTPMISTANDARD = m_OriginalPMIItemObj.GetEsStandardtype();
                CalloutPoint[j].SetCalloutColor(Color);
                CalloutPoint[j].SetPMIDataSubType(GetEsDataSubType());
                CalloutPoint[j].SetPlaneDetails(glTransformation);
                // The callout gets the item's display font handle, the same handle
                // FindStringDetailsAndDirection uses to measure text.
                IEsFont fontHandle = GetDisplayFontHandle();
                CalloutPoint[j].SetDisplayFontHandle(fontHandle);
                GlUtility.SetGlTextSize(TextCollection[j].CCEPMIText_CharSize / fileUnits);
                DRARINIX_TAIL_TYPE TailType = DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE;
                if (TextCollection[j].DRARINIX_PMIText_Location != null)
                {
                    textLocationOpenGl[0] = TextCollection[j].DRARINIX_PMIText_Location[0];
                    textLocationOpenGl[1] = TextCollection[j].DRARINIX_PMIText_Location[1];
                    textLocationOpenGl[2] = TextCollection[j].DRARINIX_PMIText_Location[2];
                    if (drarinixTailDetail != null)
                    {
                        TailType = drarinixTailDetail->DRARINIXTail_Type;
                    }
                    CalloutPoint[j].SetCalloutTailType(TailType);
                    MathUtility.TransformPointToViewPlane(glTransformation, textLocationOpenGl, ref textLocationOpenGl);
                    UpdatePMIBoundingBox(textLocationOpenGl[0], textLocationOpenGl[1], textLocationOpenGl[2]);

                }
                CalloutPoint[j].SetHorizontalDisplacement(1 * GlUtility.GL3DTextHeight);
                CalloutPoint[j].SetVerticalDisplacement(1 * GlUtility.GL3DTextHeight);
                CalloutPoint[j].SetCalloutType(TextCollection[j].DRARINIX_PMIText_CalloutType);
                CalloutPoint[j].SetNoUpperTextLines(TextCollection[j].CCEPMIText_NoLInes);

                // Lines run top to bottom unless the tail type is DRARINIX_TAIL_UNTILTEXT. With no
                // tail data the type is NONE, so the lines run top to bottom.
                bool bIsTop2Bottom = false;
                if (TailType != DRARINIX_TAIL_TYPE.DRARINIX_TAIL_UNTILTEXT)
                    bIsTop2Bottom = true;

                for (int k = 0; k < TextCollection[j].CCEPMIText_NoLInes; k++)
                {
                    FillTextSequenceinCallout(true, bIsTop2Bottom, glTransformation, TextCollection[j], k, ref CalloutPoint[j]);
                }
                CalloutPoint[j].SetCalloutLocation(textLocationOpenGl, TextCollection[j].DRARINIX_PMIText_CalloutPosition);

            }
            textLocationOpenGl = null;
        }
        /// <summary>
        /// Copies the text line at index NoLines into the callout. For every string on that line,
        /// the text direction (default +X) is turned by the plane matrix, normalised and set on the
        /// callout with the top-to-bottom flag. A clone of the string's user data is then added to
        /// the upper or lower line. The callout is taken by ref, so the caller's array element
        /// receives the changes.
        /// </summary>
        private unsafe void FillTextSequenceinCallout(bool IsUpperText, bool isTop2Bottom, double[] glTransformation, ESCCEPMITextData TextCollection, int NoLines, ref CCEPMICallout calloutBoxSize)
        {
            double[] TextDirection = new double[3];
            int stringNumber = TextCollection.CCEPMIText_DataInLineCollection[NoLines].CCEPMIText_NoString;
            for (int j = 0; j < stringNumber; j++)
            {
                TextDirection[0] = 1.0;
                TextDirection[1] = 0.0;
                TextDirection[2] = 0.0;
                if (TextCollection.DRARINIX_PMIText_Direction != null)
                {
                    TextDirection[0] = TextCollection.DRARINIX_PMIText_Direction[0];
                    TextDirection[1] = TextCollection.DRARINIX_PMIText_Direction[1];
                    TextDirection[2] = TextCollection.DRARINIX_PMIText_Direction[2];
                }
                double[] matrixOld = new double[16];
                for (int i = 0; i < glTransformation.Length; i++)
                {
                    matrixOld[i] = glTransformation[i];

                }
                double[,] mat = new double[4, 4];
                Matrix4X4.CreateTransformationMatrix(matrixOld, ref mat);
                TextDirection = VectorMath.Vector3DTran(mat, TextDirection);
                mat = null;
                Vector.Normalize(ref TextDirection);
                calloutBoxSize.SetTextDirection(TextDirection, isTop2Bottom);
                matrixOld = null;

                if (IsUpperText)
                {
                    calloutBoxSize.SetUpperText(NoLines, TextCollection.CCEPMIText_DataInLineCollection[NoLines].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.Clone2());
                }
                else
                {
                    calloutBoxSize.SetLowerText(NoLines, TextCollection.CCEPMIText_DataInLineCollection[NoLines].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.Clone2());
                }
            }
            TextDirection = null;
        }

        public void CreatePMITextFontOutlines()
        {
            m_OriginalPMIItemObj.CreatePMITextFontOutlines();
        }
        /// <summary>
        /// Draws a generic annotation with one callout per text collection, filled by
        /// Draw_CCEPMITextData with the first tail's type. Each callout is marked screen-normal
        /// when CCEPMI_IsViewNormal is 1, drawn, and folded into the node box. Leaders and tails
        /// follow through DrawPolyLineData, which returns at once when there are no callouts, so an
        /// annotation with no text draws no leaders or tails.
        /// </summary>
        private unsafe void Draw_DRARINIXGenericPMIAnnotation(ESCCEGenericPMIAnnotation m_drarinixGenericPMINode)
        {
            float[] ColorData = new float[4];
            UnifiedInterop.DRARINIXColor Color = GetColor();
            ColorData[0] = (float)Color.Red;
            ColorData[1] = (float)Color.Green;
            ColorData[2] = (float)Color.Blue;
            ColorData[3] = 1;
            CCEPMICallout[] CalloutPoint = null;
            if (m_drarinixGenericPMINode.CCEPMI_NoTextLineCollection != 0 &&
                m_drarinixGenericPMINode.CCEPMI_TextLineCollection != null)
            {
                CalloutPoint = new CCEPMICallout[m_drarinixGenericPMINode.CCEPMI_NoTextLineCollection];
                Draw_CCEPMITextData(m_drarinixGenericPMINode.CCEPMI_NoTextLineCollection, m_drarinixGenericPMINode.CCEPMI_TextLineCollection, m_drarinixGenericPMINode.CCEPMI_ViewPlane, m_drarinixGenericPMINode.CCEPMI_Tail, ref CalloutPoint);
            }
            if (CalloutPoint != null)
            {
                for (int i = 0; i < CalloutPoint.Length; i++)
                {
                    CalloutPoint[i].IsScreenNormal = m_drarinixGenericPMINode.CCEPMI_IsViewNormal == 1;

                    CalloutPoint[i].DrawTextDetails();
                    CalloutPoint[i].DrawCallout();
                    DRARINIX.EnSuiteUIUtility.Box3D BBox = GetNodeBoundingBox();
                    CalloutPoint[i].UpdateCalloutPMIBoundingBox(ref BBox);
                    SetNodeBoundingBox(BBox);
                }
            }
            DrawPolyLineData(m_drarinixGenericPMINode, m_drarinixGenericPMINode.CCEPMI_ViewPlane, ColorData, CalloutPoint);

        }

        /// <summary>
        /// Works out where text should start from its anchor and callout position. Left positions
        /// shift only across the text, middle positions also go back half the longest line, and
        /// right positions go back a whole line. With no tail the shift is half the tallest line
        /// against yDirection; with a tail it is 0.32 of it along yDirection. Positions not listed
        /// keep the anchor as given, not mapped into the view plane.
        /// </summary>
        private double[] FindTextOpenGLLocation(double[] Location, double[] glTransformation, ESCCEPMITextData cCEPMITextData,
            int NoLines, DRARINIX_TAIL_TYPE TailType)
        {
            UnifiedInterop.ESDATASUBTYPE dataSubType = GetEsDataSubType();
            double[] NewLocation = new double[3];
            NewLocation[0] = Location[0];
            NewLocation[1] = Location[1];
            NewLocation[2] = Location[2];
            NoLines = NoLines - 1;
            double MaxStringLength = 0;
            double MaxStringHeight = 0;
            if (Location != null)
            {
                MathUtility.TransformPointToViewPlane(glTransformation, Location, ref Location);
                double[] yDirection = new double[3];
                double[] xDirection = new double[3];
                xDirection = FindStringDetailsAndDirection(glTransformation, cCEPMITextData, ref MaxStringLength, ref MaxStringHeight, ref yDirection);
                // Example: a right-middle anchor at the view-plane origin with no tail, a longest
                // line of 10, a height of 4, x along (1,0,0) and y along (0,1,0) gives (−10, −2,
                // 0).
                double Height = MaxStringHeight * 0.32;
                switch (cCEPMITextData.DRARINIX_PMIText_CalloutPosition)
                {
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                        if (TailType == DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE)
                        {
                            NewLocation[0] = Location[0] - (yDirection[0] * MaxStringHeight / 2);
                            NewLocation[1] = Location[1] - (yDirection[1] * MaxStringHeight / 2);
                            NewLocation[2] = Location[2] - (yDirection[2] * MaxStringHeight / 2);
                        }
                        else
                        {
                            NewLocation[0] = Location[0] + (yDirection[0] * Height);
                            NewLocation[1] = Location[1] + (yDirection[1] * Height);
                            NewLocation[2] = Location[2] + (yDirection[2] * Height);
                        }

                        break;
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                        if (TailType == DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE)
                        {
                            NewLocation[0] = Location[0] - (yDirection[0] * MaxStringHeight / 2) - (xDirection[0] * MaxStringLength / 2);
                            NewLocation[1] = Location[1] - (yDirection[1] * MaxStringHeight / 2) - (xDirection[1] * MaxStringLength / 2);
                            NewLocation[2] = Location[2] - (yDirection[2] * MaxStringHeight / 2) - (xDirection[2] * MaxStringLength / 2);
                        }
                        else
                        {
                            NewLocation[0] = Location[0] + (yDirection[0] * Height) - (xDirection[0] * MaxStringLength / 2);
                            NewLocation[1] = Location[1] + (yDirection[1] * Height) - (xDirection[1] * MaxStringLength / 2);
                            NewLocation[2] = Location[2] + (yDirection[2] * Height) - (xDirection[2] * MaxStringLength / 2);
                        }
                        break;
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                    case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                        if (TailType == DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE)
                        {
                            NewLocation[0] = Location[0] - (yDirection[0] * MaxStringHeight / 2) - (xDirection[0] * MaxStringLength);
                            NewLocation[1] = Location[1] - (yDirection[1] * MaxStringHeight / 2) - (xDirection[1] * MaxStringLength);
                            NewLocation[2] = Location[2] - (yDirection[2] * MaxStringHeight / 2) - (xDirection[2] * MaxStringLength);
                        }
                        else
                        {
                            NewLocation[0] = Location[0] + (yDirection[0] * Height) - (xDirection[0] * MaxStringLength);
                            NewLocation[1] = Location[1] + (yDirection[1] * Height) - (xDirection[1] * MaxStringLength);
                            NewLocation[2] = Location[2] + (yDirection[2] * Height) - (xDirection[2] * MaxStringLength);

                        }
                        break;

                }

                xDirection = null;
                yDirection = null;
            }
            return NewLocation;
        }

        /// <summary>
        /// Returns the text direction, which defaults to +X and is turned by the plane matrix and
        /// normalised. It fills yDirection with the plane's Z axis (elements 2, 6 and 10) crossed
        /// with that direction; yDirection is not normalised here. MaxStringLength and
        /// MaxStringHeight are only ever raised, so callers must pass 0 for a fresh measure. A
        /// line's length is the sum of its strings' lengths, and the longest line wins.
        /// </summary>
        private unsafe double[] FindStringDetailsAndDirection(double[] glTransformation, ESCCEPMITextData cCEPMITextData,
            ref double MaxStringLength, ref double MaxStringHeight, ref double[] yDirection)
        {
            double[] TextDirection = new double[3];
            if (cCEPMITextData.DRARINIX_PMIText_Direction != null)
            {
                TextDirection[0] = cCEPMITextData.DRARINIX_PMIText_Direction[0];
                TextDirection[1] = cCEPMITextData.DRARINIX_PMIText_Direction[1];
                TextDirection[2] = cCEPMITextData.DRARINIX_PMIText_Direction[2];
            }
            else
            {
                TextDirection[0] = 1.0;
                TextDirection[1] = 0.0;
                TextDirection[2] = 0.0;
            }
            double[] matrixOld = new double[16];
            for (int i = 0; i < glTransformation.Length; i++)
            {
                matrixOld[i] = glTransformation[i];

            }
            double[,] mat = new double[4, 4];
            Matrix4X4.CreateTransformationMatrix(matrixOld, ref mat);
            TextDirection = VectorMath.Vector3DTran(mat, TextDirection);
            Vector.Normalize(ref TextDirection);
            mat = null;
            matrixOld = null;
            double[] ZDirection = new double[3];
            ZDirection[0] = glTransformation[2];
            ZDirection[1] = glTransformation[6];
            ZDirection[2] = glTransformation[10];
            yDirection = Vector.Cross(ZDirection, TextDirection);
            double MaxStringLengthTemp;
            double MaxStringHeightTemp;
            var fontHandle = GetDisplayFontHandle();
            // With a font handle, only lengths are measured, through that handle's GlStringLength,
            // and the height is left as passed in. The handle must be a DRARINIXFontHandler for
            // the cast below.
            if (fontHandle != null)
            {
                for (int i = 0; i < cCEPMITextData.CCEPMIText_NoLInes; i++)
                {
                    MaxStringLengthTemp = 0;
                    MaxStringHeightTemp = 0;
                    int stringNumber = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_NoString;
                    for (int j = 0; j < stringNumber; j++)
                    {
                        string unicodeString = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.ToUnicodeString();
                        MaxStringLengthTemp += ((DRARINIXFontHandler)fontHandle).GlStringLength(unicodeString);
                    }
                    if (MaxStringLengthTemp > MaxStringLength)
                    {
                        MaxStringLength = MaxStringLengthTemp;
                    }
                    if (MaxStringHeightTemp > MaxStringHeight)
                        MaxStringHeight = MaxStringHeightTemp;
                }
            }
            else //Old behaviour
            {
                // Without a font handle, lengths and heights come from GlUtility, with
                // GlStringWidth taken as a string's height. Each symbol adds GL3DSymbolWidth to
                // the line length on top of the text around it.
                for (int i = 0; i < cCEPMITextData.CCEPMIText_NoLInes; i++)
                {
                    MaxStringLengthTemp = 0;
                    MaxStringHeightTemp = 0;
                    int stringNumber = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_NoString;
                    for (int j = 0; j < stringNumber; j++)
                    {
                        int noSymbol = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.GetSymbolCount();
                        if (noSymbol == 0)
                        {
                            string data = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.ToString();
                            MaxStringLengthTemp += (GlUtility.GlStringLength(data));
                            if (GlUtility.GlStringWidth(data) > MaxStringHeightTemp) MaxStringHeightTemp = GlUtility.GlStringWidth(data);
                        }
                        else
                        {
                            int stIndex = 0;
                            int endIndex = 0;
                            for (int ic = 1; ic <= noSymbol; ic++)
                            {
                                stIndex = endIndex;
                                CCESYMBOL symbol = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.GetSymbolByIndex(ic);
                                endIndex = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.GetSymbolPosition(ic, symbol);
                                string data = null;
                                data = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.GetString(stIndex, endIndex);
                                endIndex = endIndex + 1;
                                MaxStringLengthTemp = MaxStringLengthTemp + GlUtility.GL3DSymbolWidth;
                                if (data != null)
                                {
                                    MaxStringLengthTemp += (GlUtility.GlStringLength(data));
                                    if (GlUtility.GlStringWidth(data) > MaxStringHeightTemp) MaxStringHeightTemp = GlUtility.GlStringWidth(data);
                                }
                                if (endIndex < cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.Length)
                                {
                                    int enddata = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.Length;
                                    string data1 = cCEPMITextData.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j].DRARINIX_PMIText_UserDataCollection.GetString(endIndex, enddata);
                                    {
                                        MaxStringLengthTemp += (GlUtility.GlStringLength(data1));
                                        if (GlUtility.GlStringWidth(data1) > MaxStringHeightTemp)
                                            MaxStringHeightTemp = GlUtility.GlStringWidth(data1);
                                    }
                                }

                            }
                        }
                    }
                    if (MaxStringLengthTemp > MaxStringLength)
                    {
                        MaxStringLength = MaxStringLengthTemp;
                    }
                    if (MaxStringHeightTemp > MaxStringHeight)
                        MaxStringHeight = MaxStringHeightTemp;
                }
            }
            return TextDirection;
        }


        /// <summary>
        /// Same as the full overload with l_bIsTailNone set to false, so the roughness nearest-edge
        /// ending is never used from here.
        /// </summary>
        private unsafe void DrawPolyLineLeader(int NoLeader, ESCCELeader* LeaderCollection, double[] glTransformation, float[] ColorData, CCEPMICallout callOutPoints, DRARINIX_CALLOUT_POSITION* calloutPos)
        {
            DrawPolyLineLeader(NoLeader, LeaderCollection, glTransformation, ColorData, callOutPoints, calloutPos, false);
        }

        /// <summary>
        /// Draws each leader as a polyline in the view plane and may extend it to the callout.
        /// Points are mapped and widen the box. When the callout has corner points and this
        /// leader's position is not NONE, one or two extra points join the leader to the callout.
        /// calloutPos must hold at least NoLeader entries, and AUTOMATIC needs four corners.
        /// </summary>
        private unsafe void DrawPolyLineLeader(int NoLeader, ESCCELeader* LeaderCollection, double[] glTransformation, float[] ColorData, CCEPMICallout callOutPoints, DRARINIX_CALLOUT_POSITION* calloutPos, bool l_bIsTailNone)
        {
            int i = 0;
            if (NoLeader > 0 && LeaderCollection != null)
            {
                for (i = 0; i < NoLeader; i++)
                {
                    ArrayList tempPointList = new ArrayList();
                    for (int j = 0; j < LeaderCollection[i].DRARINIXLeader_NoPoints; j++)
                    {
                        double[] point = new double[3];
                        point[0] = LeaderCollection[i].DRARINIXLeader_PointCollection[j].DRARINIXPointData[0];
                        point[1] = LeaderCollection[i].DRARINIXLeader_PointCollection[j].DRARINIXPointData[1];
                        point[2] = LeaderCollection[i].DRARINIXLeader_PointCollection[j].DRARINIXPointData[2];
                        MathUtility.TransformPointToViewPlane(glTransformation, point, ref point);
                        UpdatePMIBoundingBox(point[0], point[1], point[2]);
                        tempPointList.Add(point);
                        point = null;
                    }

                    //If the callout has a border, which is the case when leader type is DRARINIX_CALLOUT_POSITION_BORDER
                    //connect leader and border corner point.
                    if (callOutPoints.GetCallOutCornerPoints() != null && callOutPoints.GetCallOutCornerPoints().Count > 0
                        && tempPointList != null && tempPointList.Count >= 1)
                    {
                        // Reads this leader's position from the per-leader array.
                        // GetLeaderTailCalloutPosition gives a real position only to the first
                        // leader, except for roughness.
                        DRARINIX_CALLOUT_POSITION position = (DRARINIX_CALLOUT_POSITION)calloutPos[i];
                        if (position != DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_NONE)
                        {
                            if (position == DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_AUTOMATIC)
                            {
                                double[] LeaderEndPoint = null;
                                if (tempPointList != null && tempPointList.Count > 0)
                                {
                                    LeaderEndPoint = (double[])tempPointList[tempPointList.Count - 1];
                                }
                                ArrayList tempCornerList = callOutPoints.GetCallOutCornerPoints();
                                // The corners are taken in the order GetCallOutCornerPoints
                                // returns them. CalloutCenter is the midpoint between
                                // CalloutPoint2 and CalloutPoint3.
                                double[] CalloutPoint1 = (double[])tempCornerList[0];
                                double[] CalloutPoint2 = (double[])tempCornerList[1];
                                double[] CalloutPoint3 = (double[])tempCornerList[2];
                                double[] CalloutPoint4 = (double[])tempCornerList[3];
                                double[] CalloutCenter = new double[3];
                                double[] dFromCPt2ToCPt3 = new double[3];
                                double Distance = Vector.Distance(CalloutPoint2, CalloutPoint3);
                                Vector.FindUnitVector(CalloutPoint2, CalloutPoint3, dFromCPt2ToCPt3);
                                Vector.FindEndPoint(CalloutPoint2, Distance / 2, dFromCPt2ToCPt3, CalloutCenter);

                                // For roughness with no tails, the leader ends at whichever of
                                // CalloutPoint2, CalloutCenter and CalloutPoint3 is nearest its
                                // last point, then runs along that edge. With distances 3, 1 and 4
                                // the centre is nearest (index 1), so CalloutCenter and
                                // CalloutPoint3 are appended. IndexOf returns the first match, so
                                // ties go to CalloutPoint2 first, then to the centre.
                                if (l_bIsTailNone
                                        && GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.Roughness)
                                {
                                    if (CalloutPoint2 != null
                                        && CalloutPoint3 != null)
                                    {
                                        ArrayList distList = new ArrayList();
                                        distList.Add(Vector.Distance(LeaderEndPoint, CalloutPoint2));
                                        distList.Add(Vector.Distance(LeaderEndPoint, CalloutCenter));
                                        distList.Add(Vector.Distance(LeaderEndPoint, CalloutPoint3));

                                        ArrayList dummy = (ArrayList)distList.Clone();
                                        dummy.Sort();

                                        double min = (double)dummy[0];
                                        int minIdx = distList.IndexOf(min);

                                        switch (minIdx)
                                        {
                                            case 0:
                                                {
                                                    tempPointList.Add(CalloutPoint2);
                                                    tempPointList.Add(CalloutPoint3);
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    tempPointList.Add(CalloutCenter);
                                                    tempPointList.Add(CalloutPoint3);
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    tempPointList.Add(CalloutPoint3);
                                                    tempPointList.Add(CalloutPoint2);
                                                    break;
                                                }
                                        }

                                        distList.Clear();
                                        distList = null;
                                    }
                                }
                                else if (GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.AnnotationNote
                                    || GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.AnnotationNotePolyline)
                                {
                                    // Annotation notes use extra points spaced by half the
                                    // CalloutPoint2–CalloutPoint1 edge, along the direction from
                                    // CalloutPoint2 towards CalloutPoint1; the dFromCPt2ToCPt3
                                    // array is reused to hold that direction. The points are the
                                    // offsets from CalloutPoint2, CalloutCenter and CalloutPoint3,
                                    // plus one more half step beyond the centre's offset. Other
                                    // subtypes add nothing for AUTOMATIC.
                                    double[] CalloutPoint1Temp = new double[3];
                                    double[] CalloutPoint2Temp = new double[3];
                                    double[] CalloutPoint3Temp = new double[3];
                                    double[] CalloutPoint4Temp = new double[3];

                                    double distance = Vector.Distance(CalloutPoint2, CalloutPoint1);
                                    Vector.FindUnitVector(CalloutPoint2, CalloutPoint1, dFromCPt2ToCPt3);
                                    Vector.FindEndPoint(CalloutPoint2, distance / 2, dFromCPt2ToCPt3, CalloutPoint1Temp);
                                    Vector.FindEndPoint(CalloutCenter, distance / 2, dFromCPt2ToCPt3, CalloutPoint3Temp);
                                    Vector.FindEndPoint(CalloutPoint3Temp, distance / 2, dFromCPt2ToCPt3, CalloutPoint4Temp);
                                    Vector.FindEndPoint(CalloutPoint3, distance / 2, dFromCPt2ToCPt3, CalloutPoint2Temp);
                                    // A callout without a frame gets one extra point. Starting
                                    // from the last leader point, it goes a distance equal to the
                                    // gap to the nearer of CalloutPoint1Temp and
                                    // CalloutPoint2Temp, along the CalloutPoint1–CalloutPoint4
                                    // edge. It points from CalloutPoint4 to CalloutPoint1 when
                                    // CalloutPoint2Temp is the nearer one, and the other way
                                    // otherwise.
                                    if (callOutPoints.GetCalloutType() == DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NONE)
                                    {
                                        double[] PointtoConsider = new double[3];
                                        double[] unitVector = new double[3];
                                        double[] PreviousPoint = (double[])tempPointList[tempPointList.Count - 1];
                                        double dist = 0;
                                        if (Vector.Distance(PreviousPoint, CalloutPoint1Temp) > Vector.Distance(PreviousPoint, CalloutPoint2Temp))
                                        {
                                            dist = Vector.Distance(PreviousPoint, CalloutPoint2Temp);
                                            Vector.FindUnitVector(CalloutPoint4, CalloutPoint1, unitVector);
                                        }
                                        else
                                        {
                                            dist = Vector.Distance(PreviousPoint, CalloutPoint1Temp);
                                            Vector.FindUnitVector(CalloutPoint1, CalloutPoint4, unitVector);
                                        }
                                        Vector.FindEndPoint(PreviousPoint, dist, unitVector, PointtoConsider);
                                        tempPointList.Add(PointtoConsider);
                                        PointtoConsider = null;
                                        unitVector = null;
                                    }
                                    else
                                    {
                                        // A framed callout ends the leader at the nearest of nine
                                        // candidate points, keyed by their distance from the
                                        // leader end. A distance already present is not added
                                        // again, so on a tie the candidate added first wins, in
                                        // the order written here.
                                        Hashtable ht = new Hashtable();
                                        ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint1Temp), CalloutPoint1Temp);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint1)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint1), CalloutPoint1);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint2)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint2), CalloutPoint2);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint4Temp)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint4Temp), CalloutPoint4Temp);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint3Temp)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint3Temp), CalloutPoint3Temp);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutCenter)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutCenter), CalloutCenter);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint4)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint4), CalloutPoint4);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint2Temp)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint2Temp), CalloutPoint2Temp);
                                        if (!ht.ContainsKey(Vector.Distance(LeaderEndPoint, CalloutPoint3)))
                                            ht.Add(Vector.Distance(LeaderEndPoint, CalloutPoint3), CalloutPoint3);

                                        // Sorting the distance keys in ascending order puts the
                                        // nearest candidate at index 0.
                                        ArrayList keys = new ArrayList(ht.Keys);
                                        keys.Sort();
                                        double distToConsider = (double)keys[0];
                                        tempPointList.Add(ht[distToConsider]);
                                        keys.Clear();
                                        ht.Clear();
                                        ht = null;
                                    }
                                    CalloutPoint1Temp = null;
                                    CalloutPoint2Temp = null;
                                    CalloutPoint3Temp = null;
                                    CalloutPoint4Temp = null;
                                }
                                CalloutCenter = null;
                                dFromCPt2ToCPt3 = null;
                            }
                            else
                            {
                                double[] thirdpoint = new double[3];
                                // For a fixed position, the callout point for that position is
                                // taken, and the point that GetCallOutIntersectingPoint returns
                                // for it and the last leader point is appended.
                                thirdpoint = callOutPoints.GetCallOutPoint((DRARINIX_CALLOUT_POSITION)(calloutPos[i]));
                                thirdpoint = callOutPoints.GetCallOutIntersectingPoint((double[])tempPointList[tempPointList.Count - 1], thirdpoint);
                                tempPointList.Add(thirdpoint);
                                thirdpoint = null;
                            }
                        }
                    }

                    // N points give N − 1 segments. Only the first segment carries the leader's
                    // arrow type, passed with its start point. A one-point leader with nothing
                    // appended draws nothing.
                    for (int j = 0; j < tempPointList.Count - 1; j++)
                    {
                        double[] ptS = new double[3];
                        double[] ptE = new double[3];
                        ptS = (double[])tempPointList[j];
                        ptE = (double[])tempPointList[j + 1];
                        if (j == 0)
                        {
                            GlUtility.Draw3DLine(ptS, ((int)LeaderCollection[i].DRARINIXLeader_ArrowType), ptE, 0, glTransformation, ColorData);
                        }
                        else
                        {
                            GlUtility.Draw3DLine(ptS, 0, ptE, 0, glTransformation, ColorData);
                        }
                        ptE = null;
                        ptS = null;
                    }

                    tempPointList.Clear();
                    tempPointList = null;
                }

            }
        }

        /// <summary>
        /// A tail is a plain polyline: its points are mapped into the view plane, each one widens
        /// the box, and they are joined by segments without arrows.
        /// </summary>
        private unsafe void DrawPolyLineTail(ESCCETail TailCollection, double[] glTransformation, float[] ColorData)
        {
            ArrayList tempPointList = new ArrayList();
            for (int j = 0; j < TailCollection.DRARINIXTail_NoPoints; j++)
            {
                double[] point = new double[3];
                point[0] = TailCollection.DRARINIXTail_PointCollection[j].DRARINIXPointData[0];
                point[1] = TailCollection.DRARINIXTail_PointCollection[j].DRARINIXPointData[1];
                point[2] = TailCollection.DRARINIXTail_PointCollection[j].DRARINIXPointData[2];
                MathUtility.TransformPointToViewPlane(glTransformation, point, ref point);
                UpdatePMIBoundingBox(point[0], point[1], point[2]);
                tempPointList.Add(point);
                point = null;
            }
            for (int j = 0; j < tempPointList.Count - 1; j++)
            {
                double[] ptS = new double[3];
                double[] ptE = new double[3];
                ptS = (double[])tempPointList[j];
                ptE = (double[])tempPointList[j + 1];
                GlUtility.Draw3DLine(ptS, 0, ptE, 0, glTransformation, ColorData);
                ptE = null;
            }
            tempPointList.Clear();
            tempPointList = null;
        }

        /// <summary>
        /// Draws the leaders first, then every tail. Until-text tails always start from the first
        /// leader.
        /// </summary>
        private unsafe void DrawPolyLineData(ESCCEGenericPMIAnnotation PMIAnnotation, double[] glTransformation, float[] ColorData, CCEPMICallout callOutPoints, DRARINIX_CALLOUT_POSITION* calloutPos)
        {
            int i = 0;

            DrawPolyLineLeader(PMIAnnotation.CCEPMI_NoLeader, PMIAnnotation.CCEPMI_Leader, glTransformation, ColorData, callOutPoints, calloutPos);
            if (PMIAnnotation.CCEPMI_NoTail > 0 && PMIAnnotation.CCEPMI_Tail != null)
            {
                for (i = 0; i < PMIAnnotation.CCEPMI_NoTail; i++)
                {
                    // A tail that runs until the text starts from the leader's last point; with no
                    // leader it is drawn from its own points, as the other tails are.
                    if (PMIAnnotation.CCEPMI_Tail[i].DRARINIXTail_Type == DRARINIX_TAIL_TYPE.DRARINIX_TAIL_UNTILTEXT && PMIAnnotation.CCEPMI_Leader != null)
                    {
                        // Endposition (the text anchor) and EndPosition (the end of the drawn
                        // line) are separate arrays. The anchor and callout position come from the
                        // last text collection, while MaxStringLength is the longest line over all
                        // of them.
                        double[] Endposition = new double[3];
                        DRARINIX_CALLOUT_POSITION calloutposition = 0;
                        double MaxStringLength = 0;
                        double[] TextdirectionLocal = new double[3];
                        if (PMIAnnotation.CCEPMI_NoTextLineCollection != 0 &&
                          PMIAnnotation.CCEPMI_TextLineCollection != null
                                && PMIAnnotation.CCEPMI_Leader != null)
                        {
                            for (int j = 0; j < PMIAnnotation.CCEPMI_NoTextLineCollection; j++)
                            {


                                double MaxStringLengthc = 0;
                                double MaxStringHeight = 0;
                                double[] yDirection = new double[3];
                                TextdirectionLocal = null;
                                TextdirectionLocal = FindStringDetailsAndDirection(PMIAnnotation.CCEPMI_ViewPlane, PMIAnnotation.CCEPMI_TextLineCollection[j],
                                                                                   ref MaxStringLengthc, ref MaxStringHeight, ref yDirection);
                                if (MaxStringLengthc > MaxStringLength)
                                {
                                    MaxStringLength = MaxStringLengthc;
                                }
                                Endposition[0] = PMIAnnotation.CCEPMI_TextLineCollection[j].DRARINIX_PMIText_Location[0];
                                Endposition[1] = PMIAnnotation.CCEPMI_TextLineCollection[j].DRARINIX_PMIText_Location[1];
                                Endposition[2] = PMIAnnotation.CCEPMI_TextLineCollection[j].DRARINIX_PMIText_Location[2];
                                calloutposition = PMIAnnotation.CCEPMI_TextLineCollection[j].DRARINIX_PMIText_CalloutPosition;
                                yDirection = null;
                            }
                        }

                        // The line starts at the last point of the first leader, mapped into the
                        // view plane, so that leader must have at least one point.
                        double[] StartPosition = new double[3];
                        double[] EndPosition = new double[3];
                        StartPosition[0] = (*(*PMIAnnotation.CCEPMI_Leader).DRARINIXLeader_PointCollection[(*PMIAnnotation.CCEPMI_Leader).DRARINIXLeader_NoPoints - 1].DRARINIXPointData);
                        StartPosition[1] = (*PMIAnnotation.CCEPMI_Leader).DRARINIXLeader_PointCollection[(*PMIAnnotation.CCEPMI_Leader).DRARINIXLeader_NoPoints - 1].DRARINIXPointData[1];
                        StartPosition[2] = (*PMIAnnotation.CCEPMI_Leader).DRARINIXLeader_PointCollection[(*PMIAnnotation.CCEPMI_Leader).DRARINIXLeader_NoPoints - 1].DRARINIXPointData[2];
                        MathUtility.TransformPointToViewPlane(glTransformation, StartPosition, ref StartPosition);
                        UpdatePMIBoundingBox(StartPosition[0], StartPosition[1], StartPosition[2]);
                        MathUtility.TransformPointToViewPlane(glTransformation, Endposition, ref Endposition);
                        // An opposite-direction tail reverses the text direction before the end
                        // point is worked out.
                        if (PMIAnnotation.CCEPMI_Tail[i].DRARINIXTail_Direction == DRARINIX_TAIL_DIRECTION.DRARINIX_TAIL_OPPTEXT_DIRECTION)
                        {
                            TextdirectionLocal[0] = TextdirectionLocal[0] * -1;
                            TextdirectionLocal[1] = TextdirectionLocal[1] * -1;
                            TextdirectionLocal[2] = TextdirectionLocal[2] * -1;
                        }
                        // The end point depends on the callout position. Left and right positions
                        // run the longest line length beyond the anchor only when that length
                        // exceeds the start-to-anchor distance, and otherwise stop at the anchor.
                        // Middle positions run half the length beyond the anchor, and NONE runs
                        // the whole length from the start. With an anchor 5 away and a longest
                        // line of 8, a left position ends at anchor + 8 × direction.
                        double Distance = Vector.Distance(StartPosition, Endposition);
                        switch (calloutposition)
                        {

                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                                if (MaxStringLength > Distance)
                                {
                                    EndPosition[0] = Endposition[0] + (MaxStringLength) * TextdirectionLocal[0];
                                    EndPosition[1] = Endposition[1] + (MaxStringLength) * TextdirectionLocal[1];
                                    EndPosition[2] = Endposition[2] + (MaxStringLength) * TextdirectionLocal[2];
                                }
                                else
                                {
                                    EndPosition[0] = Endposition[0];
                                    EndPosition[1] = Endposition[1];
                                    EndPosition[2] = Endposition[2];
                                }
                                break;
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                                EndPosition[0] = Endposition[0] + (MaxStringLength / 2) * TextdirectionLocal[0];
                                EndPosition[1] = Endposition[1] + (MaxStringLength / 2) * TextdirectionLocal[1];
                                EndPosition[2] = Endposition[2] + (MaxStringLength / 2) * TextdirectionLocal[2];
                                break;
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                                if (MaxStringLength > Distance)
                                {
                                    EndPosition[0] = Endposition[0] + (MaxStringLength) * TextdirectionLocal[0];
                                    EndPosition[1] = Endposition[1] + (MaxStringLength) * TextdirectionLocal[1];
                                    EndPosition[2] = Endposition[2] + (MaxStringLength) * TextdirectionLocal[2];
                                }
                                else
                                {
                                    EndPosition[0] = Endposition[0];
                                    EndPosition[1] = Endposition[1];
                                    EndPosition[2] = Endposition[2];
                                }
                                break;
                            case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_NONE:
                                EndPosition[0] = StartPosition[0] + MaxStringLength * TextdirectionLocal[0];
                                EndPosition[1] = StartPosition[1] + MaxStringLength * TextdirectionLocal[1];
                                EndPosition[2] = StartPosition[2] + MaxStringLength * TextdirectionLocal[2];
                                break;
                        }

                        Endposition = null;
                        UpdatePMIBoundingBox(EndPosition[0], EndPosition[1], EndPosition[2]);
                        GlUtility.DrawLine(StartPosition, 0, EndPosition, 0, ColorData);
                        TextdirectionLocal = null;
                        StartPosition = null;
                        EndPosition = null;
                    }
                    else
                    {
                        DrawPolyLineTail(PMIAnnotation.CCEPMI_Tail[i], glTransformation, ColorData);
                    }
                }
            }


        }

        /// <summary>
        /// Builds the unmanaged per-leader position array, 4 bytes per leader, which the caller
        /// must free with FreeHGlobal. Every entry starts at 0. The first leader, or every leader
        /// for roughness, gets the callout position matching LeaderTailPosition, and unlisted
        /// values give NONE. For three leaders and CCELEADERTAIL_LEFTTOP, an annotation gets
        /// [TOPLEFT, 0, 0] and a roughness gets [TOPLEFT, TOPLEFT, TOPLEFT].
        /// </summary>
        private unsafe void GetLeaderTailCalloutPosition(DRARINIX_LEADERTAIL_POSIOTION LeaderTailPosition, int NoLeaders, ref DRARINIX_CALLOUT_POSITION* calloutPositionData)
        {
            int mem = 4 * NoLeaders;
            calloutPositionData = (DRARINIX_CALLOUT_POSITION*)System.Runtime.InteropServices.Marshal.AllocHGlobal(mem).ToPointer();
            for (int i = 0; i < NoLeaders; i++)
            {
                calloutPositionData[i] = 0;
                if (i == 0 || GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.Roughness)
                {
                    switch (LeaderTailPosition)
                    {

                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_LEFTTOP:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_LEFTMIDDLE:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_LEFTBOTTOM:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_MIDDLETOP:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_MIDDLEBOTTOM:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_RIGHTBOTTOM:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_RIGHTTOP:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_MIDDLEMIDDLE:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE;
                            break;
                        case DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_AUTOMATIC:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_AUTOMATIC;
                            break;
                        default:
                            calloutPositionData[i] = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_NONE;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns without drawing leaders or tails when there is no callout. Otherwise it builds
        /// the position array, draws against the first callout and frees the array.
        /// </summary>
        private unsafe void DrawPolyLineData(ESCCEGenericPMIAnnotation PMIAnnotation, double[] glTransformation, float[] ColorData, CCEPMICallout[] callOutPoints)
        {
            if (callOutPoints == null)
            {
                return;
            }
            DRARINIX_CALLOUT_POSITION* calloutPosData = null;
            GetLeaderTailCalloutPosition(PMIAnnotation.CCEPMI_LeaderPosition, PMIAnnotation.CCEPMI_NoLeader, ref calloutPosData);
            DrawPolyLineData(PMIAnnotation, glTransformation, ColorData, callOutPoints[0], calloutPosData);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(calloutPosData));
        }

        /// <summary>
        /// Decodes older-format polyline data as (count, type) pairs in PolyTypes. A line group of
        /// count c draws c / 2 segments of six values each, read from the start of PolyLines. An
        /// arrow entry whose count two entries back is positive draws (count − previous count) / 3
        /// heads of nine values each, starting at previous count × 3. For [4, GeneralLine, 10,
        /// GeneralArrow], that is 2 segments from values 0–11 and 2 heads from values 12–29.
        /// </summary>
        private unsafe void DrawPolyLineData(DRARINIXPolylineData drariNixPolylineData, float[] ColorData)
        {
            int dimesion = drariNixPolylineData.PolyDimension;
            if (dimesion != 0 && drariNixPolylineData.PrimeIndices != null)
            {
                int primeIndex = drariNixPolylineData.PrimeIndices[drariNixPolylineData.PrimIndexLength - 1];
                for (int i = 1; i < drariNixPolylineData.PolyTypesLength; i = i + 2)
                {
                    CCEPOLYLINETYPES data = (CCEPOLYLINETYPES)drariNixPolylineData.PolyTypes[i];
                    switch (data)
                    {
                        case CCEPOLYLINETYPES.GeneralLine:
                        case CCEPOLYLINETYPES.ExtendedLine1:
                        case CCEPOLYLINETYPES.ExtendedLine2:
                            {
                                int no_2pt = drariNixPolylineData.PolyTypes[i - 1] / 2;
                                int j = 0;
                                for (int k = 0; k < no_2pt; k++)
                                {
                                    double[] P1 = new double[3];
                                    double[] P2 = new double[3];
                                    P1[0] = drariNixPolylineData.PolyLines[j];
                                    P1[1] = drariNixPolylineData.PolyLines[++j];
                                    P1[2] = drariNixPolylineData.PolyLines[++j];
                                    P2[0] = drariNixPolylineData.PolyLines[++j];
                                    P2[1] = drariNixPolylineData.PolyLines[++j];
                                    P2[2] = drariNixPolylineData.PolyLines[++j];
                                    GlUtility.DrawLine(P1, P2, ColorData);
                                    P2 = null;
                                    j++;
                                }
                                break;
                            }
                        case CCEPOLYLINETYPES.GeneralArrow:
                            break;
                        default:
                            break;
                    }
                    if (data == CCEPOLYLINETYPES.GeneralArrow)
                    {
                        if (i >= 3 && drariNixPolylineData.PolyTypes[i - 3] > 0)
                        {
                            int no_2pt = (drariNixPolylineData.PolyTypes[i - 1] - drariNixPolylineData.PolyTypes[i - 3]) / 3;
                            int j = drariNixPolylineData.PolyTypes[i - 3] * 3;
                            for (int k = 0; k < no_2pt; k++)
                            {
                                double[] PtInd = new double[3];
                                double[] PtTan = new double[3];
                                double[] PtNor = new double[3];
                                PtNor[0] = drariNixPolylineData.PolyLines[j];
                                PtNor[1] = drariNixPolylineData.PolyLines[++j];
                                PtNor[2] = drariNixPolylineData.PolyLines[++j];
                                PtInd[0] = drariNixPolylineData.PolyLines[++j];
                                PtInd[1] = drariNixPolylineData.PolyLines[++j];
                                PtInd[2] = drariNixPolylineData.PolyLines[++j];
                                PtTan[0] = drariNixPolylineData.PolyLines[++j];
                                PtTan[1] = drariNixPolylineData.PolyLines[++j];
                                PtTan[2] = drariNixPolylineData.PolyLines[++j];
                                GlUtility.DrawArrowHead(PtInd, PtTan, PtNor);
                                PtTan = null;
                                PtNor = null;
                                j++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These getters return the shared object's data, not this node's transformed cached
        /// copies.
        /// </summary>
        public DRARINIXGenericPMIRoughness GetPMIRoughnessData()
        {
            return (m_OriginalPMIItemObj.GetPMIRoughnessData());
        }

        public DRARINIXGenericPMIDatum GetPMIDatumData()
        {
            return (m_OriginalPMIItemObj.GetPMIDatumData());
        }

        public DRARINIXGenericPMIDimension GetPMIDimensionData()
        {
            return (m_OriginalPMIItemObj.GetPMIDimensionData());
        }
        public DRARINIXGenericPMIAnnotation GetPMIAnnotationData()
        {
            return (m_OriginalPMIItemObj.GetPMIAnnotationData());
        }
        public DRARINIXCoOrdinateSystem GetPMICoordinateSystemData()
        {
            return (m_OriginalPMIItemObj.GetPMICoordinateSystemData());
        }
        public DRARINIXAttribReference GetPMIAttribReferenceData()
        {
            return (m_OriginalPMIItemObj.GetPMIAttribReferenceData());
        }
        public CCEPMIPolylineData GetPMIPolyLineData()
        {
            return (m_OriginalPMIItemObj.GetPMIPolyLineData());
        }


        /// <summary>
        /// This API will return PMI node type 
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            // Comes from the shared object, unlike GetDisplayNodeType, which always returns PMI.
            return m_OriginalPMIItemObj.GetNodeType();
        }

        /// <summary>
        /// This API is used to get the PMI datatype
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return (m_OriginalPMIItemObj.GetEsDataType());
        }

        /// <summary>
        /// This API will return the data sub type
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.ESDATASUBTYPE GetEsDataSubType()
        {
            return (m_OriginalPMIItemObj.GetEsDataSubtype());
        }

        /// <summary>
        /// This API is used to get the location of the PMI 
        /// </summary>
        /// <returns></returns>
        public unsafe double[] GetLocation()
        {

            // Reads only the cached copies, so the result is meaningful only after UpdateBBox has
            // filled the field for the current subtype. Each subtype picks its own reference
            // point. Subtypes without a case, or without the data asked for, give the origin, and
            // planes can give null when the outline has dimension 0.
            double[] point = new double[3];
            UnifiedInterop.ESDATASUBTYPE dataSubType = GetEsDataSubType();
            switch (dataSubType)
            {
                #region ProcessedText
                // The last text collection that has a location decides the point.
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNote:
                    {
                        point[0] = 0;
                        point[1] = 0;
                        point[2] = 0;
                        if (m_drarinixGenericPMIAnnoNode.CCEPMI_NoTextLineCollection != 0 &&
                          m_drarinixGenericPMIAnnoNode.CCEPMI_TextLineCollection != null)
                        {
                            for (int i = 0; i < m_drarinixGenericPMIAnnoNode.CCEPMI_NoTextLineCollection; i++)
                            {
                                if (m_drarinixGenericPMIAnnoNode.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location != null)
                                {
                                    point[0] = (*m_drarinixGenericPMIAnnoNode.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location);
                                    point[1] = m_drarinixGenericPMIAnnoNode.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location[1];
                                    point[2] = m_drarinixGenericPMIAnnoNode.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location[2];
                                }
                            }
                        }
                    }
                    break;
                #endregion ProcessedText
                #region ProcessedRoughness
                case UnifiedInterop.ESDATASUBTYPE.Roughness:
                    {
                        point[0] = 0;
                        point[1] = 0;
                        point[2] = 0;
                        if (m_drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint != null)
                        {
                            point[0] = m_drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint[0];
                            point[1] = m_drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint[1];
                            point[2] = m_drarinixGenericPMIRoughness.CCEPMI_Roughness_AnchorPoint[2];
                        }
                    }
                    break;
                #endregion ProcessedRoughness
                #region ProcessedDatum

                case UnifiedInterop.ESDATASUBTYPE.Datum:
                case UnifiedInterop.ESDATASUBTYPE.DatumTarget:
                    {
                        point[0] = 0;
                        point[1] = 0;
                        point[2] = 0;
                        if (m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_NoTextLineCollection != 0 &&
                          m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection != null)
                        {
                            for (int i = 0; i < m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_NoTextLineCollection; i++)
                            {
                                if (m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location != null)
                                {
                                    point[0] = (*m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location);
                                    point[1] = m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location[1];
                                    point[2] = m_drarinixGenericPMIDatum.DatumGeneric.CCEPMI_TextLineCollection[i].DRARINIX_PMIText_Location[2];
                                }
                            }
                        }

                    }
                    #endregion ProcessedDatum
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Dimension:
                    {
                        // Fallback order: first main text location, then first dimension line end
                        // point, then first point of the first extension line.
                        if (m_drarinixPMIDimension.DimensionInfo.drarinixDimMainText.NoText > 0)
                        {
                            point[0] = (*((*(m_drarinixPMIDimension.DimensionInfo.drarinixDimMainText.DimTextCollection))).DRARINIX_PMIText_Location);
                            point[1] = ((*(m_drarinixPMIDimension.DimensionInfo.drarinixDimMainText.DimTextCollection)).DRARINIX_PMIText_Location[1]);
                            point[2] = ((*(m_drarinixPMIDimension.DimensionInfo.drarinixDimMainText.DimTextCollection)).DRARINIX_PMIText_Location[2]);
                        }
                        else if (m_drarinixPMIDimension.DimensionInfo.drarinixDimLineDetail.DimEndPoints != null)
                        {

                            point[0] = (*((*(m_drarinixPMIDimension.DimensionInfo.drarinixDimLineDetail.DimEndPoints))).DRARINIXPointData);
                            point[1] = ((*(m_drarinixPMIDimension.DimensionInfo.drarinixDimLineDetail.DimEndPoints)).DRARINIXPointData[1]);
                            point[2] = ((*(m_drarinixPMIDimension.DimensionInfo.drarinixDimLineDetail.DimEndPoints)).DRARINIXPointData[2]);
                        }
                        else if (m_drarinixPMIDimension.DimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine.NoExtLinePoint > 0)
                        {
                            point[0] = (*(((m_drarinixPMIDimension.DimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine.ExtLinePoints))[0]).DRARINIXPointData);
                            point[1] = (((m_drarinixPMIDimension.DimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine.ExtLinePoints))[0]).DRARINIXPointData[1];
                            point[2] = (((m_drarinixPMIDimension.DimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine.ExtLinePoints))[0]).DRARINIXPointData[2];
                        }
                    }
                    break;

                case UnifiedInterop.ESDATASUBTYPE.DimensionPolyline:
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNotePolyline:
                    {
                        // Takes the last point, starting at noPoints × PolyDimension − 3; with 4
                        // points of dimension 3 that is values 9, 10 and 11.
                        int noPoints = m_drarinixPMIPolyLineData.NoOfPolyLinePoints;
                        if (m_drarinixPMIPolyLineData.PolyLinePoints != null && noPoints > 0)
                        {
                            point[0] = m_drarinixPMIPolyLineData.PolyLinePoints[noPoints * m_drarinixPMIPolyLineData.PolyDimension - 3];
                            point[1] = m_drarinixPMIPolyLineData.PolyLinePoints[noPoints * m_drarinixPMIPolyLineData.PolyDimension - 2];
                            point[2] = m_drarinixPMIPolyLineData.PolyLinePoints[noPoints * m_drarinixPMIPolyLineData.PolyDimension - 1];
                        }


                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        point[0] = m_drarinixCoordinateSystemPMINode.CoordSys[0];
                        point[1] = m_drarinixCoordinateSystemPMINode.CoordSys[1];
                        point[2] = m_drarinixCoordinateSystemPMINode.CoordSys[2];
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Points:
                case UnifiedInterop.ESDATASUBTYPE.Axis:
                    {
                        // First xyz triple of the reference polyline.
                        point[0] = (*m_drarinixAttribReferencePMINode.PolyData.PolyLines);
                        point[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[1];
                        point[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[2];

                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        point = ComputePlaneLocation();

                    }
                    break;
                // Translation from the arrow matrix, elements 3, 7 and 11.
                case UnifiedInterop.ESDATASUBTYPE.SectionArrow:
                    {
                        if (m_dSecArrowTransMatrix != null)
                        {
                            point[0] = m_dSecArrowTransMatrix[3];
                            point[1] = m_dSecArrowTransMatrix[7];
                            point[2] = m_dSecArrowTransMatrix[11];
                        }

                    }
                    break;
                default:
                    break;
            }
            return point;
        }

        /// <summary>
        /// This API is used to get the plane location 
        /// </summary>
        /// <returns></returns>
        private unsafe double[] ComputePlaneLocation()
        {
            // The point count N is the last PrimeIndices entry, and the result is the mean of the
            // first N triples. For example, (0,0,0), (2,0,0), (2,2,0) and (0,2,0) sum to (4,4,0)
            // and give (1,1,0). A count of 0 divides zero by zero and gives NaN coordinates.
            // Returns null when PolyDimension is 0.
            double[] point = null;
            if (m_drarinixAttribReferencePMINode.PolyData.PolyDimension != 0)
            {
                point = new double[3];
                double[] Point1 = new double[3];
                int NoPtX1 = m_drarinixAttribReferencePMINode.PolyData.PrimeIndices[m_drarinixAttribReferencePMINode.PolyData.PrimIndexLength - 1];
                int j = 0;
                for (int i = 0; i < NoPtX1; i++)
                {
                    Point1[0] = Point1[0] + m_drarinixAttribReferencePMINode.PolyData.PolyLines[j];
                    j++;
                    Point1[1] = Point1[1] + m_drarinixAttribReferencePMINode.PolyData.PolyLines[j];
                    j++;
                    Point1[2] = Point1[2] + m_drarinixAttribReferencePMINode.PolyData.PolyLines[j];
                    j++;
                }
                point[0] = (Point1[0]) / NoPtX1;
                point[1] = (Point1[1]) / NoPtX1;
                point[2] = (Point1[2]) / NoPtX1;
            }
            return point;
        }
        /// <summary>
        /// This API is used to get the  plane normal 
        /// </summary>
        /// <returns></returns>
        private unsafe double[] ComputePlaneNormal()
        {
            // The normal is the cross product of FindUnitVector(centroid, first point) and
            // FindUnitVector(first point, second point), then normalised. It is null when
            // PolyDimension is 0, so GetNormal passes null on for such planes.
            double[] normal = null;
            if (m_drarinixAttribReferencePMINode.PolyData.PolyDimension != 0)
            {
                double[] Point1 = new double[3];
                double[] Point2 = new double[3];
                Point1[0] = (*m_drarinixAttribReferencePMINode.PolyData.PolyLines);
                Point1[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[1];
                Point1[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[2];
                Point2 = ComputePlaneLocation();
                double[] tempVect1 = new double[3];
                Vector.FindUnitVector(Point2, Point1, tempVect1);
                double[] Vect2 = new double[3];
                Point1[0] = (*m_drarinixAttribReferencePMINode.PolyData.PolyLines);
                Point1[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[1];
                Point1[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[2];
                Point2[0] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[3];
                Point2[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[4];
                Point2[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[5];
                 Vector.FindUnitVector(Point1, Point2, Vect2);
                normal = Vector.Cross(tempVect1, Vect2);
                Point1 = null;
                Point2 = null;
                tempVect1 = null;
            }
            if (normal != null)
            {
                Vector.Normalize(ref normal);
            }
            return normal;
        }
        /// <summary>
        /// This API is used to get the plane refdirection 
        /// </summary>
        /// <returns></returns>
        private unsafe double[] ComputePlaneRefDirection()
        {
            // The unit vector FindUnitVector gives for the first and second outline points,
            // normalised again. Null when PolyDimension is 0.
            double[] refDirection = null;
            if (m_drarinixAttribReferencePMINode.PolyData.PolyDimension != 0)
            {
                refDirection = new double[3];
                double[] Point1 = new double[3];
                double[] Point2 = new double[3];
                Point1[0] = (*m_drarinixAttribReferencePMINode.PolyData.PolyLines);
                Point1[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[1];
                Point1[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[2];
                Point2[0] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[3];
                Point2[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[4];
                Point2[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[5];
                Vector.FindUnitVector(Point1, Point2, refDirection);
                Point2 = null;
            }
            if (refDirection != null)
            {
                Vector.Normalize(ref refDirection);
            }
            return refDirection;
        }
        /// <summary>
        /// This API is used to get the normal 
        /// </summary>
        /// <returns></returns>
        public unsafe double[] GetNormal()
        {
            // Subtypes other than CSys, Axis and Planes get a zero vector.
            double[] normal = new double[3];
            UnifiedInterop.ESDATASUBTYPE dataSubType = GetEsDataSubType();
            switch (dataSubType)
            {
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        // For a coordinate system, the normal is CoordSys 3–5.
                        normal[0] = m_drarinixCoordinateSystemPMINode.CoordSys[3];
                        normal[1] = m_drarinixCoordinateSystemPMINode.CoordSys[4];
                        normal[2] = m_drarinixCoordinateSystemPMINode.CoordSys[5];
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Axis:
                    {
                        double[] Point1 = new double[3];
                        double[] Point2 = new double[3];
                        Point1[0] = (*m_drarinixAttribReferencePMINode.PolyData.PolyLines);
                        Point1[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[1];
                        Point1[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[2];
                        Point2[0] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[3];
                        Point2[1] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[4];
                        Point2[2] = m_drarinixAttribReferencePMINode.PolyData.PolyLines[5];
                        Vector.FindUnitVector(Point1, Point2, normal);
                        Point2 = null;
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        normal = ComputePlaneNormal();
                    }
                    break;

                default:
                    break;
            }
            return normal;
        }
        /// <summary>
        /// This API is used to get the refdirection 
        /// </summary>
        /// <returns></returns>
        public double[] GetRefDirection()
        {
            // Planes use the first edge direction, coordinate systems use CoordSys 6–8, and all
            // other subtypes get a zero vector.
            double[] refDirection = new double[3];
            UnifiedInterop.ESDATASUBTYPE dataSubType = GetEsDataSubType();

            switch (dataSubType)
            {
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        refDirection = ComputePlaneRefDirection();
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        refDirection[0] = m_drarinixCoordinateSystemPMINode.CoordSys[6];
                        refDirection[1] = m_drarinixCoordinateSystemPMINode.CoordSys[7];
                        refDirection[2] = m_drarinixCoordinateSystemPMINode.CoordSys[8];
                    }
                    break;
                default:
                    break;
            }
            return refDirection;
        }
        /// <summary>
        /// This API is used to delete the PMI  node 
        /// </summary>

        public void DeleteNodeData()
        {
            // Releases the cached copy that matches the subtype, choosing between the two
            // annotation-note shapes with the same version test as UpdateBBox, then detaches the
            // node from the shared object. The object's data is deleted only when no node is left
            // in its TreeNodes list. The field is nulled at the end, so no method that forwards to
            // the object may run afterwards.
            switch (m_OriginalPMIItemObj.GetEsDataSubtype())
            {
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNote:
                    {
                        int matVersion = Convert.ToInt32(m_OriginalPMIItemObj.GetES3DMajorFormatVersion());

                        if (GeneralUtility.m_MajorFormatVersion > matVersion)
                        {
                            m_drarinixAttribNotePMINode.Release();

                        }
                        else
                        {
                            m_drarinixGenericPMIAnnoNode.Release();
                        }


                        break;
                    }
                case UnifiedInterop.ESDATASUBTYPE.DatumTarget:
                case UnifiedInterop.ESDATASUBTYPE.Datum:
                    {
                        m_drarinixGenericPMIDatum.Release();
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Roughness:
                    {
                        m_drarinixGenericPMIRoughness.Release();
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Dimension:
                    {
                        m_drarinixPMIDimension.Release();
                    }

                    break;
                case UnifiedInterop.ESDATASUBTYPE.CSys:
                    {
                        m_drarinixCoordinateSystemPMINode.Release();
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.Points:
                case UnifiedInterop.ESDATASUBTYPE.Axis:
                case UnifiedInterop.ESDATASUBTYPE.Planes:
                    {
                        m_drarinixAttribReferencePMINode.Release();
                    }
                    break;
                case UnifiedInterop.ESDATASUBTYPE.SectionArrow:
                    {
                        // The array was stored by reference in SetArrowTransFormation, so only
                        // this node's reference is dropped.
                        m_dSecArrowTransMatrix = null;
                    }
                    break;
                default:
                    break;
            }
            m_OriginalPMIItemObj.TreeNodes.Remove(this);
            if (m_OriginalPMIItemObj.TreeNodes.Count == 0)
            {
                m_OriginalPMIItemObj.DeleteNodeObjectData();
            }
            m_OriginalPMIItemObj = null;
        }
        /// <summary>
        /// This API will return display node type
        /// </summary> 
        public UnifiedInterop.NODETYPE GetDisplayNodeType()
        {
            return UnifiedInterop.NODETYPE.PMI;
        }

        /// <summary>
        /// This API is used to process the PMI data based on the sheet of the PMI
        /// </summary>
        /// <returns></returns>
        private bool ProcessPMIData()
        {
            // True unless the parent is a drawing with more than one child whose current sheet
            // name is non-empty and differs from this item's sheet. The sheet index is passed
            // one-based (current index + 1). Names are compared in lower case, so Sheet2 and
            // SHEET2 match and the item is processed.
            bool processNode = true;
            DrawingItemNode drawingParentNode = Parent as DrawingItemNode;
            if (drawingParentNode != null && drawingParentNode.GetChildCount() > 1)
            {
                string sheetName = GetSheetName();
                string currentSheetName = drawingParentNode.GetSheetName(drawingParentNode.GetCurrentSheetIndex() + 1);
                if ((!string.IsNullOrEmpty(currentSheetName)) && string.Compare(sheetName.ToLower(), currentSheetName.ToLower()) != 0)
                {
                    processNode = false;
                }
            }
            return processNode;
        }
        /// <summary>
        /// This API is used to redraw the  PMI using opengl 
        /// </summary>
        public void ReDraw()
        {
            // Nodes excluded from rendering draw nothing and keep any existing list.
            if (!ConsiderForRender)
            {
                return;
            }
            if (ProcessPMIData())
            {
                // Screen-aligned annotation notes, as flagged in the shared object's annotation
                // data, are recompiled on every call; other items compile only when no list
                // exists.
                bool IsScreenAligned = false;
                if (m_OriginalPMIItemObj.GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.AnnotationNote)
                {
                    IsScreenAligned = (m_OriginalPMIItemObj.GetPMIAnnotationData().CCEPMI_IsViewNormal == 1);
                }
                if (!GlUtility.IsGLList(NODE_DRAW_GLLIST) || IsScreenAligned)
                {
                    DrawPMI();
                }
                // State set outside the list is set again around CallList: the general settings
                // and, for points, the blend and point size. DrawPMI set them before opening the
                // list, so the list does not contain them.
                GlUtility.GlSettingsON();

                if (m_OriginalPMIItemObj.GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.Points)
                {
                    GlUtility.BlendON(gl.GREATER);
                    gl.PointSize(3.0f);
                }
                GlUtility.CallList(NODE_DRAW_GLLIST);
                GlUtility.GLSettingsOFF();
                return;
            }
            // When the item's sheet is not current, its list is deleted, so it is compiled afresh
            // once that sheet is shown again.
            if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
            }
        }
        /// <summary>
        /// This API is used to tell pmi node is pickable or not
        /// </summary>
        /// <returns></returns>
        public bool IsPickable()
        {
            // Annotation notes, dimensions, datums and datum targets are never pickable; other
            // subtypes are pickable while visible.
            if (GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.AnnotationNote ||
              ISVISIBILE == 0 || GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.Dimension
              || GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.Datum
              || GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.DatumTarget)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Draw Component Arrow and Section AXis
        /// </summary>
        /// <param name="drawType"></param>
        public void DrawCoreProfile(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
            // Blending is set up first. The move-component handle is then drawn when a move plane
            // is set, otherwise the section arrow. Blending is turned off again afterwards, with
            // the Lequal depth test. Neither draw does anything while no arrow matrix is set.
            SetUpShaderSettings(drawType);
            if (m_MoveCompPlane != null)
            {
                DrawMoveComponentArrowPMI(drawType);
            }
            else
            {
                DrawSectionArrowPMI(drawType);
            }
            ReSetShaderSettings(drawType);

           
        }

        /// <summary>
        /// The arrows are blended over the model and drawn whatever lies in front of them.
        /// </summary>
        protected void SetUpShaderSettings(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
            CoreProfileDisplayUtility.CoreProfileUtility.BlendON();
        }

        /// <summary>
        /// Back to the model's state: no blending, and the depth test that lets nearer faces win.
        /// </summary>
        protected void ReSetShaderSettings(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
            CoreProfileDisplayUtility.CoreProfileUtility.BlendOFF(OpenTK.Graphics.OpenGL.DepthFunction.Lequal);
        }

        /// <summary>
        /// The section arrow at the origin of the section transform, along its Z direction, as Draw
        /// draws it in the compatibility profile.
        /// </summary>
        private void DrawSectionArrowPMI(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
            if (this.m_dSecArrowTransMatrix == null)
            {
                return;
            }
            // Same geometry as in DrawPMI: location from elements 3, 7 and 11, direction from 8, 9
            // and 10, length 50, and size arguments 6 and 20.
            double[] Loacation = new double[] { m_dSecArrowTransMatrix[3], m_dSecArrowTransMatrix[7], m_dSecArrowTransMatrix[11] };
            double[] normal = new double[] { m_dSecArrowTransMatrix[8], m_dSecArrowTransMatrix[9], m_dSecArrowTransMatrix[10] };
            double arrowSize = 5;
            CoreProfileDisplayUtility.CoreProfileUtility.DrawArrowCoreProfile(m_scrTransform, m_shaderinput, Loacation, normal, true, 50, null, arrowSize + 1, arrowSize * 4);
        }

        /// <summary>
        /// The move-component handle: an arc with arrows for a rotation, else a straight arrow, as
        /// Draw draws them in the compatibility profile.
        /// </summary>
        private void DrawMoveComponentArrowPMI(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
            if (this.m_dSecArrowTransMatrix == null)
            {
                return;
            }
            double[] Loacation = new double[] { m_dSecArrowTransMatrix[3], m_dSecArrowTransMatrix[7], m_dSecArrowTransMatrix[11] };
            double[] normal = new double[] { m_dSecArrowTransMatrix[8], m_dSecArrowTransMatrix[9], m_dSecArrowTransMatrix[10] };
            double arrowSize = 5;
            float[] rgb = new float[4] { 0.38f, 0.22f, 0.64f, 1f };
            // The arc vectors are chosen as in DrawPMI's rotation case. Here the arc is drawn
            // without the rgb colour, which only the straight arrow uses.
            if (m_MoveCompPlane.m_bIsRotation)
            {
                double[] tempNormal = VectorMath.VectorCross(m_MoveCompPlane.m_ClipFaceRefDir, m_MoveCompPlane.m_PlaneNormal);
                if (m_MoveCompPlane.PointOnPMIArc != null)
                {
                    tempNormal = VectorMath.VectorSubtract(m_MoveCompPlane.PointOnPMIArc, m_MoveCompPlane.m_CircleCenter);
                    tempNormal = VectorMath.VectorNormalise(tempNormal);
                }
                double[] Normal2 = VectorMath.VectorCross(m_MoveCompPlane.m_PlaneNormal, tempNormal);
                if (m_MoveCompPlane.m_ArrowDir == MoveCompPlane.ArrowDir.RefDirection)
                {
                    Normal2 = VectorMath.VectorCross(Vector.Cross(m_MoveCompPlane.m_ClipFaceRefDir, m_MoveCompPlane.m_PlaneNormal), tempNormal);
                }
                if (m_MoveCompPlane.m_ArrowDir == MoveCompPlane.ArrowDir.NormalDirection)
                {
                    Normal2 = VectorMath.VectorCross(m_MoveCompPlane.m_ClipFaceRefDir, tempNormal);
                }
                Normal2 = VectorMath.VectorNormalise(Normal2);
                CoreProfileDisplayUtility.CoreProfileUtility.DrawRotateArcWithArrows(m_scrTransform, m_shaderinput, MathUtility.GetCirclePoints(m_MoveCompPlane.m_CircleCenter, tempNormal, Normal2, m_MoveCompPlane.m_CircleRadius, 90), m_MoveCompPlane);
            }
            else
            {
                CoreProfileDisplayUtility.CoreProfileUtility.DrawArrowCoreProfile(m_scrTransform, m_shaderinput, Loacation, normal, true, 70, rgb, arrowSize + 1, arrowSize * 4);
            }
        }
        /// <summary>
        /// This API is used to draw  the pmi 
        /// </summary>
        public void Draw()
        {	
			// Every subtype whose enum value lies between AnnotationNote and GdtPmi, plus
			// SectionArrow, is left to the core profile path. The range follows the enum's numeric
			// order, so reordering the enum changes which subtypes Draw skips.
			UnifiedInterop.ESDATASUBTYPE dataType = m_OriginalPMIItemObj.GetEsDataSubtype();
			if (dataType >= UnifiedInterop.ESDATASUBTYPE.AnnotationNote && 
				dataType <= UnifiedInterop.ESDATASUBTYPE.GdtPmi
                || dataType == UnifiedInterop.ESDATASUBTYPE.SectionArrow)
            { //Render only from Core Profile
                return;
            }
            DrawPMI();
        }

        /// <summary>
        /// This API is used to get the creategldata  the PMI
        /// </summary>
        /// <param name="progress"></param>
        /// <returns></returns>

        public bool CreateGLData(DRARINIXProgress progress, Dictionary<DRARINIX.EnSuiteUIUtility.ShaderProgramCategory, DRARINIX.EnSuiteUIUtility.ICCEShader> shaderList, DRARINIX.EnSuiteUIUtility.ICCEShader activeShader, ref DRARINIX.CoreProfileDisplayUtility.CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // The explicit interface call adds the vertex array objects. On failure its false
            // result is returned and no picking details are set.
            bool addVaoToRendererPassed = ((ITreeNodeGLInterface)this).AddVaosToRenderer(progress, ref glDataTable);
            if (!addVaoToRendererPassed)
            {
                return addVaoToRendererPassed;
            }
             return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
		}


        /// <summary>
        /// Get Instance GL Data
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="shaderList"></param>
        /// <param name="activeShader"></param>
        /// <param name="glDataTable"></param>
        /// <param name="InstanceColor"></param>
        /// <returns></returns>
        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<DRARINIX.EnSuiteUIUtility.ShaderProgramCategory, DRARINIX.EnSuiteUIUtility.ICCEShader> shaderList, DRARINIX.EnSuiteUIUtility.ICCEShader activeShader, ref DRARINIX.CoreProfileDisplayUtility.CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // Registers picking data for this node as ENTITYTYPE.PMIITEM, and always reports
            // success.
            CreatePickingDetails(ENTITYTYPE.PMIITEM, ref glDataTable.mPickInstanceUniqueIdDetail);
            return true;
        }

        /// <summary>
        /// Display list id, assigned once in the constructors. DrawPMI compiles into it, ReDraw
        /// calls it and ClearGlList deletes it.
        /// </summary>
        public uint NODE_DRAW_GLLIST { get; private set; }
        #region IEntity Members
        /// <summary>
        /// Exposes the shared data object; the setter's cast is described at m_OriginalPMIItemObj.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OriginalPMIItemObj;
            }
            set
            {
                m_OriginalPMIItemObj = value as PMIItemObject;
            }
        }
        #endregion
        public void DisplayBBoxComputationAlone()
        {
        }

        public void AddPickedDataToList(int First,int pickFilter, ref HybridDictionary Entiy_PointTable, MathUtil.EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
            // Section arrows and processed move arrows are always offered. Other subtypes are
            // offered only when their pickFilter bit is set: 0x01 points, 0x20 coordinate systems,
            // 0x40 planes, 0x80 axes. A filter of 0x41 therefore accepts points and planes. Each
            // entry maps the pair (First, this node) to the node's location from GetLocation.
            UnifiedInterop.ESDATASUBTYPE temp = UnifiedInterop.ESDATASUBTYPE.Not_Defined;
            double[] loc = new double[3];
            double[] PtLoc = GetLocation();
            temp = GetEsDataSubType();
            MathUtil.EsPoint EntityPt = new MathUtil.EsPoint(PtLoc);
            bool add = false;
            if(temp == UnifiedInterop.ESDATASUBTYPE.SectionArrow || temp == UnifiedInterop.ESDATASUBTYPE.ES_DATA_PMI_PROCESSED_MOVE_ARROW)
            {
                add = true;
            }
            else
            {
                if((pickFilter & 0x00000001) == 0x00000001 && temp == UnifiedInterop.ESDATASUBTYPE.Points)
                {
                    add = true;
                }
                if((pickFilter & 0x00000020) == 0x00000020 && temp == UnifiedInterop.ESDATASUBTYPE.CSys)
                {
                    add = true;
                }
                if((pickFilter & 0x00000040) == 0x00000040 && temp == UnifiedInterop.ESDATASUBTYPE.Planes)
                {
                    add = true;
                }
                if((pickFilter & 0x00000080) == 0x00000080 && temp == UnifiedInterop.ESDATASUBTYPE.Axis)
                {
                    add = true;
                }
            }
            if (add) Entiy_PointTable.Add(new Pair(First,this), EntityPt);
        }

        public UnifiedInterop.DRARINIX_PMI_STANDARD GetEsStandardtype()
        {
            return m_OriginalPMIItemObj.GetEsStandardtype();
        }


        public void SetEsStandardtype(UnifiedInterop.DRARINIX_PMI_STANDARD EsStandardType_in)
        {
            m_OriginalPMIItemObj.SetEsStandardtype(EsStandardType_in);
        }

        public DRARINIX.EnSuiteUIUtility.IEsFont GetDisplayFontHandle()
        {
            return m_OriginalPMIItemObj.GetDisplayFontHandle();
        }

        public void SetEsFontHandle(DRARINIX.EnSuiteUIUtility.IEsFont iesFont)
        {
            m_OriginalPMIItemObj.SetEsFontHandle(iesFont);
        }

        #region SecArrow
        /// <summary>
        /// This API will set the transformation 
        /// </summary>
        /// <param name="transMatirx"></param>
        public void SetArrowTransFormation(double[] transMatirx)
        {
            // The old list is cleared first so the next ReDraw compiles the arrow at the new
            // matrix. The array is kept by reference, not copied, and the core profile path reads
            // it on every draw.
            ClearGlList();
            m_dSecArrowTransMatrix = transMatirx;

        }
        /// <summary>
        /// clear the gl list
        /// </summary>
        private void ClearGlList()
        {
            // Deleting the list is what makes ReDraw recompile, since ReDraw calls DrawPMI only
            // when no list exists (screen-aligned notes aside).
            if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
            }
        }
        #endregion
     
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            // Reports success without drawing; this node draws through ReDraw, Draw and
            // DrawCoreProfile.
            return true;
        }

        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            // Returns the same entity type for any id.
            return ENTITYTYPE.PMIITEM;
        }

        public void GetNodeBoundingBoxWithoutWire(ref DRARINIX.EnSuiteUIUtility.Box3D BBoxWithoutWire)
        {
             
        }

        public void ProcessExclude()
        {
            // Hiding also resets the node box to a default Box3D; ProcessInclude rebuilds it
            // through UpdateBBox.
            this.Visible = false;
            SetNodeBoundingBox(new DRARINIX.EnSuiteUIUtility.Box3D());
        }

        public void ProcessInclude()
        {
            // UpdateBBox refetches the cached data and reseeds the box; the display list is not
            // cleared here.
            this.Visible = true;
            UpdateBBox();
        }
    }
}
