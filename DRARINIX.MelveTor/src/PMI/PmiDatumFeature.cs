/*
 * Draws a datum-feature annotation into an OpenGL display list and acts as a tree node whose
 * getters forward to a shared PMIDatumFeatureObject. The annotation is a label in a square or
 * circular frame, optional upper, lower, left and right text, and leaders. ReDraw builds the list
 * through DrawPMI only when it is missing. DrawPMIDatumFeature then places the frame at the base
 * point, shifted along the plane normal by zShift, before it draws the leaders. Frame drawing
 * fills shared fields (nine anchor points, the frame's two directions, its type and its side
 * length), and the leader code reads these to decide where each leader leaves the frame. Placed
 * points widen the node's bounding box as they are drawn, so the box reaches its full extent only
 * after a draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using System.Windows.Forms;
using UnifiedInterop;
using DRARINIX.LorlaLio;
using System.Drawing;
using System.Runtime.InteropServices;
using DRARINIX.DisplayUtility;
using DRARINIX.OpenGL;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Several nodes can share one PMIDatumFeatureObject: the copy constructor registers the new
    /// node in its TreeNodes, and DeleteNodeData unregisters it and releases the object's data when
    /// the last node leaves. Nearly every getter dereferences originalDatumFeatureObject, so it
    /// must be attached, through the copy constructor or OriginalDataObject, before the node is
    /// displayed or drawn.
    /// </summary>
    public class PMIDatumFeature : PMIEntityItemNode, UnifiedInterop.IPMIDatumFeature, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        #region Data Members
        /// <summary>
        /// Display list id, allocated once per node. DrawPMI compiles into it and ReDraw calls it.
        /// ClearGlList and an off-sheet ReDraw delete the list, so the next visible ReDraw rebuilds
        /// it.
        /// </summary>
        uint m_RedrawGLId = 0;
        /// <summary>
        /// Shared data source behind the Get* members here; it is null after DeleteNodeData.
        /// </summary>
        PMIDatumFeatureObject originalDatumFeatureObject = null;
        /// <summary>
        /// Font handle, built lazily by GetDisplayFontHandle and reused afterwards, so later
        /// text-style changes do not reach it. While it is null, string widths and text drawing
        /// fall back to GlUtility.
        /// </summary>
        IEsFont m_cDispFontHandle = null;
        /// <summary>
        /// Frame shape recorded by the last frame draw. GetLeaderStartPoint uses it to choose
        /// circle or square stub directions, and any value other than CIRCLE is handled as a
        /// square.
        /// </summary>
        UnifiedInterop.PMIFRAMETYPE m_FrameType;
        /// <summary>
        /// Side of the frame's square, which is also the circle's diameter, from the last frame
        /// draw. Anchor 9 leaders stop half of it short of the centre.
        /// </summary>
        double m_FrameLength = 0;
        /// <summary>
        /// Model-space jog points of the leader chain being drawn. A sub-leader starts at the entry
        /// named by its jog index.
        /// </summary>
        List<double[]> JogPointsList = new List<double[]>();
        /// <summary>
        /// Frame anchor point where the current leader's stub begins. Both GetLeaderStartPoint
        /// overloads write it, and ComputeLeaderstartPoint reads it back right after each call.
        /// </summary>
        private double[] m_bStublineStartPnt = new double[3];
        /// <summary>
        /// Nine frame anchor points from the last frame draw. Leader placements number them 1 to 9,
        /// so the list index is the number minus one, and the ninth is the frame centre for both
        /// shapes.
        /// </summary>
        List<double[]> FrameAnchorPointsList = new List<double[]>();
        /// <summary>
        /// Frame's horizontal and vertical directions from the last frame draw, possibly turned by
        /// the orientation angle. The leader code lays stub lines along them.
        /// </summary>
        Double[] Horizdir = new double[3];
        Double[] Vertdir = new double[3];

	    #endregion

        #region CLR Interface Implementation Member Definations
        public PMIDatumFeature()
        {
            // Two separate unique tags are taken: DrawPMI pushes the node id as a GL name for
            // picking, and the other tag names the display list.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        public PMIDatumFeature(PMIDatumFeature DatumFeature_in)
        {
            // With null input no ids are allocated and no data object is attached, so the node
            // cannot draw until OriginalDataObject is set.
            if (DatumFeature_in != null)
            {
                this.m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                this.m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();

                // The data object is shared, not copied. Registering this node in its TreeNodes
                // lets DeleteNodeData free the data only when the last sharing node leaves.
                this.originalDatumFeatureObject = DatumFeature_in.originalDatumFeatureObject;
                this.originalDatumFeatureObject.TreeNodes.Add(this);
            }
        }
        /// <summary>
        /// Id of the display list that ReDraw calls; a list exists under it only between a DrawPMI
        /// and the next deletion.
        /// </summary>
        public uint NODE_DRAW_GLLIST
        {
            get { return m_RedrawGLId; }
        }

        public UnifiedInterop.NODETYPE GetDisplayNodeType()
        {
            return NODETYPE.PMI_DATUM_FEATURE;
        }

        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return originalDatumFeatureObject;
            }
            set
            {
                // A value that is not a PMIDatumFeatureObject is stored as null because of the
                // as-cast.
                originalDatumFeatureObject = value as PMIDatumFeatureObject;
            }
        }

        /// <summary>
        /// Rebuilds the tree entry from the data object: icon, text, text colour and a point-sized
        /// bounding box. Deleting the display list at the end makes the next ReDraw recompile it
        /// from current data.
        /// </summary>
        public void CreateDisplayItem()
        {
            SetNodeImage();
            string nodeText = string.Empty;
            // The native CAD name is tried only when the tree settings ask for it; a null or empty
            // result falls back to NODENAME.
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
                nodeText = GetNativeCADName(this);
            if (string.IsNullOrEmpty(nodeText))
                nodeText = originalDatumFeatureObject.NODENAME;
            this.Text = nodeText;

            SetNodeTextColor();

            UpdateBBox();

            ClearGlList();
        }

        /// <summary>
        /// Clearing first keeps a single datum image however often CreateDisplayItem runs.
        /// </summary>
        private void SetNodeImage()
        {
            if (this.LeftImages != null)
                this.LeftImages.Clear();
            LeftImages.Add(Properties.Resources.Datum);
        }

        /// <summary>
        /// Resets the box to a zero-size box at the datum location, and later drawing widens it
        /// through UpdatePMIBoundingBox. A null location falls back to the plane location, and if
        /// both are null an unset Box3D is stored.
        /// </summary>
        private void UpdateBBox()
        {
            double[] Location = GetLocation();
            if (Location == null)
                Location = GetPMIPlane().location;

            Box3D bbox = new Box3D();
            if (Location != null)
            {
                bbox.xmax = bbox.xmin = Location[0];
                bbox.ymax = bbox.ymin = Location[1];
                bbox.zmax = bbox.zmin = Location[2];
            }

            this.SetNodeBoundingBox(bbox);
            this.UpdateBoundingBox(bbox);
        }

        /// <summary>
        /// Checks for an existing list first, so the call also works before the first build.
        /// </summary>
        private void ClearGlList()
        {
            if (GlUtility.IsGLList(m_RedrawGLId))
                GlUtility.DeleteGLList(m_RedrawGLId);
        }

        /// <summary>
        /// Unregisters this node from the shared data object and frees that object's data once no
        /// node refers to it, then ends and drops the font handle. After this call
        /// originalDatumFeatureObject is null, so the node must not be drawn or queried again.
        /// </summary>
        public void DeleteNodeData()
        {
            if (this.originalDatumFeatureObject.TreeNodes != null)
            {
                this.originalDatumFeatureObject.TreeNodes.Remove(this);
                if (originalDatumFeatureObject.TreeNodes.Count == 0)
                    originalDatumFeatureObject.DeleteNodeObjectData();
            }
            if (m_cDispFontHandle != null)
            {
                m_cDispFontHandle.EndFontDisplay();
                m_cDispFontHandle = null;
            }
            originalDatumFeatureObject = null;
        }

        public void DisplayBBoxComputationAlone()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Widens the stored box axis by axis to take in the point. A coordinate of exactly 0
        /// leaves its axis unchanged, so (0, 5, -2) can move only the y and z bounds. Both
        /// SetNodeBoundingBox and UpdateBoundingBox receive the result on every call.
        /// </summary>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            Box3D BBox = GetNodeBoundingBox();
                        
                if (x != 0 && x > BBox.xmax)
                    BBox.xmax = x;
                if (x != 0 && x < BBox.xmin)
                    BBox.xmin = x;

                if (y != 0 && y > BBox.ymax)
                    BBox.ymax = y;
                if (y != 0 && y < BBox.ymin)
                    BBox.ymin = y;

                if (z != 0 && z > BBox.zmax)
                    BBox.zmax = z;
                if (z != 0 && z < BBox.zmin)
                    BBox.zmin = z;

                this.SetNodeBoundingBox(BBox);
            this.UpdateBoundingBox(BBox);
        }
        public void Draw()
        {

        }

        /// <summary>
        /// Compiles the whole annotation into m_RedrawGLId and replaces any old list. The two
        /// pushed names, Key converted to uint and then the node id, let GL picking report which
        /// feature and node was hit; Convert.ToUInt32 throws if Key is not numeric. The width is
        /// forced to 1 for drawing, and the restore is recorded inside the list as well.
        /// </summary>
        public void DrawPMI()
        {
        if (GlUtility.IsGLList(m_RedrawGLId))
           GlUtility.DeleteGLList(m_RedrawGLId);

            GlUtility.GlSettingsON();
        
            float[] point_size = new float[1];
            // Reads the current line width so it can be restored after the datum is drawn at width
            // 1.
            gl.GetFloatv(gl._GL_LINE_WIDTH, point_size);
        
            uint FeatureID = Convert.ToUInt32(this.Key);
        
            GlUtility.CreateNewList(this.m_RedrawGLId);
        
            GlUtility.GlPushName(FeatureID);
            GlUtility.GlPushName(m_NodeID);
        
            gl.LineWidth (1);
        
            this.DrawPMIDatumFeature();
        
            GlUtility.GlPopName();
            GlUtility.GlPopName();
        
            gl.LineWidth (point_size[0]);
        
            GlUtility.EndList();
        
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Hides the node and replaces its box with an empty Box3D. ProcessInclude restores only a
        /// point box at the datum location, and the full extent returns after the next draw.
        /// </summary>
        public void ProcessExclude()
        {
            Visible = false;
            SetNodeBoundingBox(new Box3D());
        }

        public void ProcessInclude()
        {
            Visible = true;
            UpdateBBox();
        }

        /// <summary>
        /// Draws the cached list and builds it first if it is missing. On a drawing with more than
        /// one sheet, the node shows only when its sheet matches the current sheet. Otherwise its
        /// list is deleted so that it is rebuilt when that sheet becomes current again.
        /// </summary>
        public void ReDraw()
        {
            if (!ConsiderForRender)
                return;

            bool bSheetvisible = true;
            DrawingItemNode DrawingSheetNode = Parent as DrawingItemNode;
            if (DrawingSheetNode != null && DrawingSheetNode.GetChildCount() > 1)
            {
                string strSHEETname = GetSheetName();
                // The current sheet index is shifted by one before the name lookup; for example,
                // index 0 fetches GetSheetName(1).
                string strCurSHEETname = DrawingSheetNode.GetSheetName(DrawingSheetNode.GetCurrentSheetIndex() + 1);

                // Both names go through ToLower, so 'Sheet1' and 'SHEET1' match; the node's sheet
                // name must not be null here.
                if (string.Compare(strSHEETname.ToLower(), strCurSHEETname.ToLower()) != 0)
                    bSheetvisible = false;
            }

            if (bSheetvisible)
            {
                // Compilation runs only when no list exists, so the geometry and the bounding-box
                // growth are computed once per build and not on every frame.
                if (!GlUtility.IsGLList(m_RedrawGLId))
                    this.DrawPMI();

                GlUtility.GlSettingsON();
                GlUtility.CallList(m_RedrawGLId);
                GlUtility.GLSettingsOFF();
            }
            else
            {
                if (GlUtility.IsGLList(m_RedrawGLId))
                    GlUtility.DeleteGLList(m_RedrawGLId);
            }
        }

        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
            throw new NotImplementedException();
        }

        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            throw new NotImplementedException();
        }

        public IEntityReferencePath AddAssociatedEntity()
        { return null; }

        public IPMILeader AddLeader()
        { return null; }

        public IPMIFrameStyle CreateFrameStyle()
        { return null; }

        public IEntityReferencePath CreatePlacementEntity()
        { return null; }

        public IPMITextStyle CreateTextStyle()
        { return null; }

        public IPMIMultiLineText CreateUpperText()
        { return null; }
        public IPMIMultiLineText CreateLowerText()
        { return null; }
        public IPMIMultiLineText CreateLeftText()
        { return null; }
        public IPMIMultiLineText CreateRightText()
        { return null; }

        /// <summary>
        /// The getters below forward to the shared data object and need it attached.
        /// </summary>
        public PMIAnchorPosition GetAnchorPosition()
        {
            return originalDatumFeatureObject.GetAnchorPosition();
        }

        /// <summary>
        /// Count must point to a writable int; the data object's result is written through it.
        /// </summary>
        public unsafe void GetAssociatedEntitiesCount(int* Count)
        {
            originalDatumFeatureObject.GetAssociatedEntitiesCount(out *Count);
        }

        public IEntityReferencePath GetAssociatedEntityAt(int Index_in)
        {
            return originalDatumFeatureObject.GetAssociatedEntityAt(Index_in);
        }

        public string GetSheetName()
        {
            return originalDatumFeatureObject.GetSheetName();
        }

        public PMIPoint GetBasePoint()
        {
            return originalDatumFeatureObject.GetBasePoint();
        }

        public IPMIFrameStyle GetFrameStyle()
        {
            return originalDatumFeatureObject.GetFrameStyle();
        }

        public string GetLabel()
        {
            return originalDatumFeatureObject.GetLabel();
        }

        public IPMILeader GetLeaderAt(int Index_in)
        {
            return originalDatumFeatureObject.GetLeaderAt(Index_in);
        }

        /// <summary>
        /// count must point to a writable int; DrawPMILeaders passes the address of a local.
        /// </summary>
        public unsafe void GetLeadersCount(int* count)
        {
            originalDatumFeatureObject.GetLeadersCount(out *count);
        }

        public IEntityReferencePath GetPlacementEntity()
        {
            return originalDatumFeatureObject.GetPlacementEntity();
        }

        public PMIPlane GetPMIPlane()
        {
            return originalDatumFeatureObject.GetPMIPlane();
        }

        public IPMITextStyle GetTextStyle()
        {
            return originalDatumFeatureObject.GetTextStyle();
        }

        public IPMIMultiLineText GetUpperText()
        {
            return originalDatumFeatureObject.GetUpperText();
        }
        public IPMIMultiLineText GetLowerText()
        {
            return originalDatumFeatureObject.GetLowerText();
        }

        public IPMIMultiLineText GetLeftText()
        {
            return originalDatumFeatureObject.GetLeftText();
        }

        public double GetOrientationAngle()
        {
            return originalDatumFeatureObject.GetOrientationAngle();
        }

        public IPMIMultiLineText GetRightText()
        {
            return originalDatumFeatureObject.GetRightText();
        }

        public PMIBOOLTYPE IsDatumLabelDisplayedWithDashes()
        {
            return originalDatumFeatureObject.IsDatumLabelDisplayedWithDashes();
        }

        public PMIBOOLTYPE IsInverted()
        {
            return originalDatumFeatureObject.IsInverted();
        }

        public void SetAnchorPosition(PMIAnchorPosition AnchorPosition_in)
        {
            throw new NotImplementedException ();
        }

        public void SetBasePoint(PMIPoint BasePoint_in)
        {
            throw new NotImplementedException ();
        }

        public void SetDatumLabelDisplayedWithDashes(PMIBOOLTYPE IsDashOption_in)
        {
            throw new NotImplementedException ();
        }

        public void SetInvert(PMIBOOLTYPE IsInverted_in)
        {
            throw new NotImplementedException ();
        }

        public unsafe void SetLabel(sbyte* Label_in)
        {
            throw new NotImplementedException();
        }

        unsafe void IPMIDatumFeature.SetLabel(sbyte* Label_in)
        {
            SetLabel(Label_in);
        }

        public void SetPMIPlane(PMIPlane PMIPlane_in)
        {
            throw new NotImplementedException ();
        }

        public unsafe void SetUpperText(sbyte* UpperText_in)
        {
            throw new NotImplementedException();
        }

        public void SetOrientationAngle(double angle_in)
        {
            throw new NotImplementedException();
        }
        #endregion              

        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
        }

        /// <summary>
        /// Returns the cached font handle and builds it on the first call from the current text
        /// style.
        /// </summary>
        public IEsFont GetDisplayFontHandle()
        {
            return DefineFontObjectInGLUtility();
        }

        /// <summary>
        /// Builds the handle only when none exists. The colour comes from the text style with alpha
        /// fixed at 1, the font falls back to Courier New when empty, and bold, italic, strikeout
        /// and underline flags set to PMITRUE or YES are OR-ed into a FontStyle. The size passed on
        /// is 1000 times what GetTextSize gives for the same style: 10 points gives 3.528 here and
        /// 0.003528 there, and other units give TextSize × 1000.
        /// </summary>
        private IEsFont DefineFontObjectInGLUtility()
        {
            if (m_cDispFontHandle == null)
            {
                IPMITextStyle TextStyle = GetTextStyle();

                string szFont = TextStyle.GetFont();
                UnifiedInterop.DRARINIXColor nColorData = TextStyle.GetColor();
                float[] fColorData = new float[4];
                fColorData[0] = (float)nColorData.Red;
                fColorData[1] = (float)nColorData.Green;
                fColorData[2] = (float)nColorData.Blue;
                fColorData[3] = 1;

                if (string.IsNullOrEmpty(szFont))
                    szFont = "Courier New";

                UnifiedInterop.PMITextSize textSize = TextStyle.GetTextSize();
                double TextSize = textSize.TextSize;
                UnifiedInterop.PMITEXTSIZE_UNIT TextSizeUnit = textSize.enumTextUnit;

                System.Drawing.FontStyle enumFontStyle = System.Drawing.FontStyle.Regular;

                UnifiedInterop.PMIBOOLTYPE bBold = TextStyle.IsBold();
                UnifiedInterop.PMIBOOLTYPE bItalic = TextStyle.IsItalic();
                UnifiedInterop.PMIBOOLTYPE bOverline = TextStyle.IsOverLine();
                UnifiedInterop.PMIBOOLTYPE bStrikeThrough = TextStyle.IsStrikeThrough();
                UnifiedInterop.PMIBOOLTYPE bUnderline = TextStyle.IsUnderLine();

                if (bBold == PMIBOOLTYPE.PMITRUE || bBold == PMIBOOLTYPE.YES)
                    enumFontStyle |= System.Drawing.FontStyle.Bold;
                if (bItalic == PMIBOOLTYPE.PMITRUE || bItalic == PMIBOOLTYPE.YES)
                    enumFontStyle |= System.Drawing.FontStyle.Italic;
                if (bStrikeThrough == PMIBOOLTYPE.PMITRUE || bStrikeThrough == PMIBOOLTYPE.YES)
                    enumFontStyle |= System.Drawing.FontStyle.Strikeout;
                if (bUnderline == PMIBOOLTYPE.PMITRUE || bUnderline == PMIBOOLTYPE.YES)
                    enumFontStyle |= System.Drawing.FontStyle.Underline;

                double UnitFactor = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());

                DRARINIXFontHandler pFontHandle = null;

                if (TextSizeUnit == PMITEXTSIZE_UNIT.POINT)
                {
                    pFontHandle = new DRARINIXFontHandler(szFont, TextSize * 0.3528, enumFontStyle, false, false);
                }
                else
                {
                    pFontHandle = new DRARINIXFontHandler(szFont, TextSize * 1000, enumFontStyle, false, false);
                }

                pFontHandle.SetDisplayColor(fColorData);

                m_cDispFontHandle = pFontHandle;
            }

            return m_cDispFontHandle;
        }

        /// <summary>
        /// Turns the base point into model space. A VIEW_PLANE_2D point has its z forced to 0 and
        /// is mapped through the product of the parent's cumulative transform and the PMI plane
        /// matrix. Any other point type uses the parent transform alone, and a null matrix is
        /// replaced by identity so the coordinates pass through unchanged. The parent must be a
        /// FileItemNode, because the as-cast result is used directly.
        /// </summary>
        private double[] GetLocation()
        {
            PMIPoint BasePoint = GetBasePoint();
            PMIPOINTTYPE enumBasePointType = BasePoint.PointType;
            double[] location = BasePoint.Coordinates;
            double[,] currentNodeMatrix = (this.Parent as FileItemNode).GetTransformation_Cum();
            double[,] placementMatrix = new double[4, 4];
            if (enumBasePointType == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                location[2] = 0;
                double[,] planeMatrix = new double[4, 4];
                GetPlaneMatrix(ref planeMatrix);
                Matrix4X4.Product(currentNodeMatrix, planeMatrix, ref placementMatrix);
            }
            else
            {
                placementMatrix = currentNodeMatrix;
            }
            if (placementMatrix == null)
            {
                placementMatrix = new double[4, 4];
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        placementMatrix[i, j] = 0;
                        if (i == j)
                            placementMatrix[i, j] = 1;
                    }
                }
            }

            EsTransfMatrix transfMatrix = new EsTransfMatrix(placementMatrix);
            return transfMatrix.TransformPoint(location);
        }

        /// <summary>
        /// Builds the plane's 4x4 placement. Columns 0 to 2 hold the x axis, the y axis and their
        /// cross product as EsUnitVector components, column 3 holds the plane location, and the
        /// last row is 0 0 0 1. With x (1,0,0), y (0,1,0) and location (1,2,3) the rows are 1 0 0 1
        /// / 0 1 0 2 / 0 0 1 3 / 0 0 0 1. A missing axis or location gives the identity.
        /// </summary>
        private void GetPlaneMatrix(ref double[,] planeMatrix)
        {
            PMIPlane Plane = GetPMIPlane();
            double[] ftMatrix = new double[16];

            if ((Plane.xAxis == null) ||
                (Plane.yAxis == null) ||
                (Plane.location == null))
            {
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (i == j)
                            planeMatrix[i, j] = 1;
                        else
                            planeMatrix[i, j] = 0;
                    }
                }
                return;
            }


            EsUnitVector xAxisCompVector = new EsUnitVector(Plane.xAxis[0], Plane.xAxis[1], Plane.xAxis[2]);
            EsUnitVector yAxisCompVector = new EsUnitVector(Plane.yAxis[0], Plane.yAxis[1], Plane.yAxis[2]);
            // The normal is taken from the raw axes and only then wrapped in EsUnitVector.
            double[] zAxis = Vector.Cross(Plane.xAxis, Plane.yAxis);
            EsUnitVector zAxisCompVector = new EsUnitVector(zAxis[0], zAxis[1], zAxis[2]);

            ftMatrix[0] = xAxisCompVector.i;
            ftMatrix[1] = yAxisCompVector.i;
            ftMatrix[2] = zAxisCompVector.i;
            ftMatrix[3] = Plane.location[0];

            ftMatrix[4] = xAxisCompVector.j;
            ftMatrix[5] = yAxisCompVector.j;
            ftMatrix[6] = zAxisCompVector.j;
            ftMatrix[7] = Plane.location[1];

            ftMatrix[8] = xAxisCompVector.k;
            ftMatrix[9] = yAxisCompVector.k;
            ftMatrix[10] = zAxisCompVector.k;
            ftMatrix[11] = Plane.location[2];

            ftMatrix[12] = 0.0;
            ftMatrix[13] = 0.0;
            ftMatrix[14] = 0.0;
            ftMatrix[15] = 1.0;

            Matrix4X4.CreateTransformationMatrix(ftMatrix, ref planeMatrix);
            return;
        }

        /// <summary>
        /// Entry point from DrawPMI. The base point is moved along the plane normal by zShift
        /// before anything is placed, so the frame, texts and leaders all share that offset.
        /// </summary>
        public void DrawPMIDatumFeature()
        {
            double[] Location = GetLocation();
            PMIAnchorPosition AnchorPosition = GetAnchorPosition();

            PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;
            PMIANCHORTYPE AnchorType = AnchorPosition.enumAnchorType;

            double[] TransformedLocation = GetTransformedLocation(Location);
            UpdatePMIBoundingBox(TransformedLocation[0], TransformedLocation[1], TransformedLocation[2]);

            // The frame must be drawn before DrawPMILeaders. Drawing it fills
            // FrameAnchorPointsList (emptied here first, so a redraw holds this draw's points
            // alone), Horizdir, Vertdir, m_FrameType and m_FrameLength, which the leader layout
            // reads.
            FrameAnchorPointsList.Clear();
            // With the frame as anchor element, DisplayDatumFeatureText positions the label at the
            // location and builds the frame around it. Otherwise the frame itself is anchored at
            // the location and the label is placed inside it. The label is drawn once either way:
            // by DisplayDatumFeatureText in the first case and by the frame routines in the
            // second.
            if (AnchorElement == PMIANCHORELEMENT.FRAME)
            {
                DisplayDatumFeatureText(TransformedLocation, AnchorType);
                this.DrawPMILeaders();
            }
            else
            {
                DrawDatumFeatureFrame(TransformedLocation, AnchorType);
                this.DrawPMILeaders();
            }
        }

        /// <summary>
        /// Reads the frame style and dispatches to the square or the circular frame. Without a
        /// frame style it goes through DisplayDatumFeatureText, whose frame step then draws a black
        /// square around the text.
        /// </summary>
        private unsafe void DrawDatumFeatureFrame(double[] Location_in, PMIANCHORTYPE AnchorType)
        {
            IPMIFrameStyle FrameStyle = GetFrameStyle();

            if (FrameStyle != null)
            {
                UnifiedInterop.DRARINIXColor nColorData = FrameStyle.GetColor();
                float[] ColorData = new float[4];
                ColorData[0] = (float)nColorData.Red;
                ColorData[1] = (float)nColorData.Green;
                ColorData[2] = (float)nColorData.Blue;
                ColorData[3] = 1;

                UnifiedInterop.PMIFRAME_DISPLAYTYPE enumLinetype = FrameStyle.GetDisplayType();
                m_FrameType = FrameStyle.GetFrameType();
                double[] TextGaps = new double[2];

                double* texgapdisps;
                // GetTextGaps fills two doubles through a pointer, so a 16-byte unmanaged buffer
                // holds them and is freed right after they are read.
                IntPtr texgapsPtr = Marshal.AllocHGlobal(16);
                texgapdisps = (double*)texgapsPtr.ToPointer();
                FrameStyle.GetTextGaps(ref texgapdisps);
                // Gaps at or below 1e-6 become 0.001, so a zero gap still leaves 0.001 of margin
                // around the text.
                TextGaps[0] = texgapdisps[0] > 1e-6 ? texgapdisps[0] : 0.001;
                TextGaps[1] = texgapdisps[1] > 1e-6 ? texgapdisps[1] : 0.001;
                Marshal.FreeHGlobal(texgapsPtr);

                IPMITextStyle TextStyle = GetTextStyle();
                double textsize = GetTextSize();

                double[] TextLocation = new double[3];
                TextLocation[0] = Location_in[0];
                TextLocation[1] = Location_in[1];
                TextLocation[2] = Location_in[2];
                UpdatePMIBoundingBox(TextLocation[0], TextLocation[1], TextLocation[2]);

                // The width the frame must fit is the label width, or the wrapping width when the
                // style wraps text.
                double MaximumStringlength = GetStringlength();

                UnifiedInterop.PMIBOOLTYPE bWrapped = TextStyle.IsTextWrapped();

                if (bWrapped == PMIBOOLTYPE.PMITRUE || bWrapped == PMIBOOLTYPE.YES)
                {
                    MaximumStringlength = TextStyle.GetWrappingWidth();
                }

                // Any frame type other than CIRCLE draws a square.
                switch (m_FrameType)
                {
                    case PMIFRAMETYPE.CIRCLE:
                        this.DrawCircularFrame(TextLocation, MaximumStringlength, textsize, TextGaps, ColorData, AnchorType);
                        break;
                    case PMIFRAMETYPE.SQUARE:
                    default:
                        this.DrawSquareFrame(TextLocation, MaximumStringlength, textsize, TextGaps, ColorData, AnchorType);
                        break;
                }

            }
            else
            {
                this.DisplayDatumFeatureText(Location_in, AnchorType);
            }
        }

        /// <summary>
        /// Draws a square frame whose side is the larger of the text width plus two horizontal gaps
        /// and the text size plus two vertical gaps. With width 0.003, size 0.005 and gaps 0.001
        /// these are 0.005 and 0.007, so the side is 0.007 and TextFrameHeight, the spare height
        /// around the text, is 0.002. Each AnchorType case fixes its own grid point at the location
        /// and derives the others; the method then fills FrameAnchorPointsList, draws the label and
        /// side texts, and outlines the square.
        /// </summary>
        private void DrawSquareFrame(double[] Location_in, double MaximumStringlength, double textsize,
                                     double[] TextGaps, float[] ColorData, PMIANCHORTYPE AnchorType)
        {
            double[] TextLocation = Location_in;
            PMIANCHORELEMENT AnchorElement = GetAnchorPosition().enumAnchorElement;
            PMIPlane Plane = GetPMIPlane();
            double[] XDirection = Plane.xAxis;
            Vector.Normalize(ref XDirection);
            double[] YDirection = Plane.yAxis;
            Vector.Normalize(ref YDirection);

            double[] TopLeftPoint = new double[3];
            double[] BottomLeftPoint = new double[3];
            double[] EndPoint = new double[3];
            double[] BottomRightPoint = new double[3];
            double[] MidRightPoint = new double[3];
            double[] MidEndPoint = new double[3];
            double[] MidMiddlePoint = new double[3];
            double[] MidLeftPoint = new double[3];
            double[] TopRightPoint = new double[3];

            double Horizontalgap = TextGaps[0];
            double Verticalgap = TextGaps[1];

            double HorizantalLength = MaximumStringlength + 2 * Horizontalgap;
            double VerticalLength = textsize + 2 * Verticalgap;

            double SquareGridLength = HorizantalLength > VerticalLength ? HorizantalLength : VerticalLength;

            double TextFrameHeight = SquareGridLength - textsize;

            m_FrameLength = SquareGridLength;

            // A nonzero orientation angle replaces the plane axes with the rotated text directions
            // from PMIUtilities, and both the frame and the leader code then follow those
            // directions.
            double angle = GetOrientationAngle();

            if (angle != 0.0)
            {
                double[] Horiz_Direction = new double[3];
                double[] Vert_Direction = new double[3];
                PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, TextLocation, MaximumStringlength, angle,
                    ref Vert_Direction, ref Horiz_Direction, Plane);
                XDirection = Vert_Direction;
                YDirection = Horiz_Direction;
            }

            // Stored for ComputeLeaderstartPoint and GetLeaderStartPoint, which lay stub lines
            // along them.
            Horizdir = XDirection;
            Vertdir = YDirection;

            // Taking XDirection as right and YDirection as up, as the anchor names imply:
            // TopLeftPoint ends at the minimum corner, EndPoint one side up, BottomLeftPoint one
            // side right and BottomRightPoint diagonally opposite. MidRightPoint, MidLeftPoint,
            // MidMiddlePoint and MidEndPoint are the midpoints of the left, bottom, right and top
            // edges. Each case starts from the point its anchor names, for example BOTTOM_LEFT
            // from TopLeftPoint and TOP_RIGHT from BottomRightPoint.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    TopLeftPoint = TextLocation;
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, YDirection, EndPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, XDirection, BottomLeftPoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength, XDirection, BottomRightPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    MidRightPoint = TextLocation;
                    Vector.FindEndPoint(MidRightPoint, -SquareGridLength * 0.5, YDirection, TopLeftPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, YDirection, EndPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, XDirection, BottomLeftPoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength, XDirection, BottomRightPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.TOP_LEFT:
                    EndPoint = TextLocation;
                    Vector.FindEndPoint(EndPoint, -SquareGridLength, YDirection, TopLeftPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, XDirection, BottomLeftPoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength, XDirection, BottomRightPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    BottomRightPoint = TextLocation;
                    Vector.FindEndPoint(BottomRightPoint, -SquareGridLength, YDirection, BottomLeftPoint);
                    Vector.FindEndPoint(BottomRightPoint, -SquareGridLength, XDirection, EndPoint);
                    Vector.FindEndPoint(BottomLeftPoint, -SquareGridLength, XDirection, TopLeftPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    MidMiddlePoint = TextLocation;
                    Vector.FindEndPoint(MidMiddlePoint, -SquareGridLength * 0.5, YDirection, BottomLeftPoint);
                    Vector.FindEndPoint(MidMiddlePoint, SquareGridLength * 0.5, YDirection, BottomRightPoint);
                    Vector.FindEndPoint(BottomRightPoint, -SquareGridLength, XDirection, EndPoint);
                    Vector.FindEndPoint(BottomLeftPoint, -SquareGridLength, XDirection, TopLeftPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    BottomLeftPoint = TextLocation;
                    Vector.FindEndPoint(BottomLeftPoint, -SquareGridLength, XDirection, TopLeftPoint);
                    Vector.FindEndPoint(BottomLeftPoint, SquareGridLength, YDirection, BottomRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, YDirection, EndPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    MidEndPoint = TextLocation;
                    Vector.FindEndPoint(MidEndPoint, -SquareGridLength * 0.5, XDirection, EndPoint);
                    Vector.FindEndPoint(MidEndPoint, SquareGridLength * 0.5, XDirection, BottomRightPoint);
                    Vector.FindEndPoint(EndPoint, -SquareGridLength, YDirection, TopLeftPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, XDirection, BottomLeftPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    TopRightPoint = TextLocation;
                    Vector.FindEndPoint(TopRightPoint, -SquareGridLength * 0.5, YDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidLeftPoint, -SquareGridLength * 0.5, XDirection, TopLeftPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, YDirection, EndPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, XDirection, BottomLeftPoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength, XDirection, BottomRightPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                default:
                    MidLeftPoint = TextLocation;
                    Vector.FindEndPoint(MidLeftPoint, -SquareGridLength * 0.5, XDirection, TopLeftPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, YDirection, EndPoint);
                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength, XDirection, BottomLeftPoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength, XDirection, BottomRightPoint);

                    Vector.FindEndPoint(TopLeftPoint, SquareGridLength * 0.5, YDirection, MidRightPoint);
                    Vector.FindEndPoint(MidRightPoint, SquareGridLength, XDirection, MidMiddlePoint);
                    Vector.FindEndPoint(EndPoint, SquareGridLength * 0.5, XDirection, MidEndPoint);
                    break;
            }

            // MIDDLE_CENTER has already set TopRightPoint to the location. Every other case puts
            // it at the centre, half a side along XDirection from MidRightPoint.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_CENTER) 
                Vector.FindEndPoint(MidRightPoint, SquareGridLength * 0.5, XDirection, TopRightPoint);

            // The list order fixes the anchor numbers used by leader placements: 1 top-left, 2
            // bottom-left, 3 bottom-right and 4 top-right corner; 5 left, 6 bottom, 7 right and 8
            // top edge midpoint; 9 the centre.
            FrameAnchorPointsList.Add(EndPoint);
            FrameAnchorPointsList.Add(TopLeftPoint);
            FrameAnchorPointsList.Add(BottomLeftPoint);
            FrameAnchorPointsList.Add(BottomRightPoint);
            FrameAnchorPointsList.Add(MidRightPoint);
            FrameAnchorPointsList.Add(MidLeftPoint);
            FrameAnchorPointsList.Add(MidMiddlePoint);
            FrameAnchorPointsList.Add(MidEndPoint);
            FrameAnchorPointsList.Add(TopRightPoint);


            //Place DATUM text
            if (AnchorElement != PMIANCHORELEMENT.FRAME)
            {
                // The label is turned by the orientation plus the style's lettering angle. From
                // EndPoint, the top-left corner, it moves one horizontal gap right and down by
                // half the spare height plus the text size, which centres text of that height
                // vertically. With side 0.007 and size 0.005 the baseline sits 0.006 below the top
                // edge and the text top 0.001 below it.
                double textangle = GetTextStyle().GetLetteringAngle();
                double totalangle = angle + textangle;
                if (totalangle != 0.0)
                {
                    double[] Horiz_Direction = new double[3];
                    double[] Vert_Direction = new double[3];
                    PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, TextLocation, MaximumStringlength, totalangle,
                        ref Vert_Direction, ref Horiz_Direction, Plane);
                    XDirection = Vert_Direction;
                    YDirection = Horiz_Direction;
                }

                double[] TextPosition = new double[3];
                Vector.FindEndPoint(EndPoint, Horizontalgap, XDirection, TextPosition);
                Vector.FindEndPoint(TextPosition, -((TextFrameHeight * 0.5) + textsize), YDirection, TextPosition);
                UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);
                this.DrawDatumFeatureLableText(TextPosition, XDirection, YDirection);
            }

            //Lower Text
            DrawDatumFeatureLowerText(MidRightPoint, XDirection, YDirection, SquareGridLength, textsize);
            // The side texts are placed from the left edge midpoint and use the directions left by
            // the label step, so when the label has a lettering angle the side texts turn with it.
            DrawDatumFeatureUpperText(MidRightPoint, XDirection, YDirection, SquareGridLength, textsize);
            DrawDatumFeatureLeftText(MidRightPoint, XDirection, YDirection, textsize);
            DrawDatumFeatureRightText(MidRightPoint, XDirection, YDirection, SquareGridLength, textsize);

            // Only the four corners go into the box, since the midpoints and the centre lie
            // between them.
            UpdatePMIBoundingBox(TopLeftPoint[0], TopLeftPoint[1], TopLeftPoint[2]);
            UpdatePMIBoundingBox(BottomLeftPoint[0], BottomLeftPoint[1], BottomLeftPoint[2]);
            UpdatePMIBoundingBox(BottomRightPoint[0], BottomRightPoint[1], BottomRightPoint[2]);
            UpdatePMIBoundingBox(EndPoint[0], EndPoint[1], EndPoint[2]);

            // The outline is a closed loop through the corners in order around the square; the
            // colour is set inside Begin/End, which OpenGL accepts.
            gl.Begin(gl.LINE_LOOP);
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
            gl.Vertex3dv(TopLeftPoint);
            gl.Vertex3dv(BottomLeftPoint);
            gl.Vertex3dv(BottomRightPoint);
            gl.Vertex3dv(EndPoint);
            gl.End();
        }

         /// <summary>
         /// Sizing matches the square frame: the circle's diameter is the larger of the text width
         /// plus two horizontal gaps and the text size plus two vertical gaps. Its enclosing square
         /// is laid out on the same grid, taking XDirection as right and YDirection as up. TopPoint
         /// is that square's minimum corner, BottomPoint the corner one side up, MidLeftPoint the
         /// left edge midpoint (the circle's leftmost point), and MidPoint the centre.
         /// </summary>
         private void DrawCircularFrame(double[] Location_in,double MaximumStringlength, double textsize, 
                                        double[] TextGaps, float[] ColorData,PMIANCHORTYPE AnchorType)
        {
            double[] TextLocation = Location_in;
            double[] TextPosition = new double[3];
            PMIANCHORELEMENT AnchorElement = GetAnchorPosition().enumAnchorElement;
            PMIPlane Plane = GetPMIPlane();
            double[] XDirection = Plane.xAxis;
            Vector.Normalize(ref XDirection);
            double[] YDirection = Plane.yAxis;
            Vector.Normalize(ref YDirection);

            double[] MidLeftPoint = new double[3];
            double[] BottomPoint = new double[3];
            double[] TopPoint = new double[3];
            double[] MidPoint = new double[3];

            double Horizontalgap = TextGaps[0];
            double Verticalgap = TextGaps[1];

            double HorizantalLength = MaximumStringlength + 2 * Horizontalgap;
            double VerticalLength = textsize + 2 * Verticalgap;

            double SquareGridLength = HorizantalLength > VerticalLength ? HorizantalLength : VerticalLength;

            double TextFrameHeight = SquareGridLength - textsize;

            m_FrameLength = SquareGridLength;

            double angle = GetOrientationAngle();

            if (angle != 0.0)
            {
                double[] Horiz_Direction = new double[3];
                double[] Vert_Direction = new double[3];
                PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, TextLocation, MaximumStringlength, angle,
                    ref Vert_Direction, ref Horiz_Direction, Plane);
                XDirection = Vert_Direction;
                YDirection = Horiz_Direction;
            }

            Horizdir = XDirection;
            Vertdir = YDirection;

            IPMITextStyle TextStyle = GetTextStyle();
            // Each case places its named grid position at the location. For example, BOTTOM_RIGHT
            // puts the minimum corner one side to the left, TOP_CENTER puts the centre half a side
            // below, and unlisted types such as BOTTOM_CENTER treat the location as the bottom
            // edge midpoint.
            switch(AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    TopPoint = TextLocation;
                    Vector.FindEndPoint(TopPoint, SquareGridLength * 0.5, YDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidLeftPoint, SquareGridLength*0.5, XDirection, MidPoint);
                    Vector.FindEndPoint(TopPoint, SquareGridLength, YDirection, BottomPoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    MidLeftPoint= TextLocation;
	                Vector.FindEndPoint(MidLeftPoint,-SquareGridLength*0.5,YDirection,TopPoint);
	                Vector.FindEndPoint(MidLeftPoint,SquareGridLength*0.5,XDirection,MidPoint);
                    Vector.FindEndPoint(TopPoint, SquareGridLength, YDirection, BottomPoint);
                    break;
                case PMIANCHORTYPE.TOP_LEFT:
	                BottomPoint = TextLocation;
	                Vector.FindEndPoint(BottomPoint, -SquareGridLength * 0.5, YDirection, MidLeftPoint);
	                Vector.FindEndPoint(MidLeftPoint, SquareGridLength*0.5, XDirection, MidPoint);
                    Vector.FindEndPoint(BottomPoint, -SquareGridLength, YDirection, TopPoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    MidPoint = TextLocation;
	                Vector.FindEndPoint(MidPoint, -SquareGridLength*0.5, XDirection, MidLeftPoint);
                    Vector.FindEndPoint(MidLeftPoint, SquareGridLength * 0.5, YDirection, BottomPoint);
                    Vector.FindEndPoint(MidLeftPoint, -SquareGridLength * 0.5, YDirection, TopPoint);
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
	                Vector.FindEndPoint(TextLocation,-SquareGridLength*0.5,YDirection,MidPoint);
	                Vector.FindEndPoint(TextLocation,-SquareGridLength*0.5,XDirection,BottomPoint);
	                Vector.FindEndPoint(BottomPoint,-SquareGridLength*0.5,YDirection,MidLeftPoint);
	                Vector.FindEndPoint(BottomPoint,-SquareGridLength,YDirection,TopPoint);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
	                Vector.FindEndPoint(TextLocation,-SquareGridLength,XDirection,TopPoint);
	                Vector.FindEndPoint(TopPoint,SquareGridLength*0.5,YDirection,MidLeftPoint);
	                Vector.FindEndPoint(MidLeftPoint,SquareGridLength*0.5,XDirection,MidPoint);
	                Vector.FindEndPoint(TopPoint,SquareGridLength,YDirection,BottomPoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
	                Vector.FindEndPoint(TextLocation,-SquareGridLength*0.5,XDirection,MidPoint);
	                Vector.FindEndPoint(MidPoint,-SquareGridLength*0.5,XDirection,MidLeftPoint);
	                Vector.FindEndPoint(MidLeftPoint,SquareGridLength*0.5,YDirection,BottomPoint);
	                Vector.FindEndPoint(MidLeftPoint,-SquareGridLength*0.5,YDirection,TopPoint);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
	                Vector.FindEndPoint(TextLocation,-SquareGridLength,XDirection,BottomPoint);
	                Vector.FindEndPoint(BottomPoint,-SquareGridLength*0.5,YDirection,MidLeftPoint);
	                Vector.FindEndPoint(MidLeftPoint,SquareGridLength*0.5,XDirection,MidPoint);
	                Vector.FindEndPoint(BottomPoint,-SquareGridLength,YDirection,TopPoint);
                    break;
                default:
	                Vector.FindEndPoint(TextLocation,SquareGridLength*0.5,YDirection,MidPoint);
	                Vector.FindEndPoint(TextLocation,-SquareGridLength*0.5,XDirection,TopPoint);
	                Vector.FindEndPoint(TopPoint,SquareGridLength,YDirection,BottomPoint);
	                Vector.FindEndPoint(TopPoint,SquareGridLength*0.5,YDirection,MidLeftPoint);
	                break;
            }

            if( AnchorElement != PMIANCHORELEMENT.FRAME)
            {
                double textangle = TextStyle.GetLetteringAngle();
                double totalangle = angle + textangle;
                if( totalangle != 0.0)
                {
                    double[] Horiz_Direction = new double[3];
                    double[] Vert_Direction = new double[3];
                    PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, TextLocation, MaximumStringlength, totalangle,
                        ref Vert_Direction, ref Horiz_Direction, Plane);
                    XDirection = Vert_Direction;
                    YDirection = Horiz_Direction;
                }

                // The label starts from BottomPoint, the enclosing square's top-left corner, and
                // uses the same offsets as on a square frame.
                Vector.FindEndPoint(BottomPoint, Horizontalgap, XDirection, TextPosition);
                Vector.FindEndPoint(TextPosition, -((TextFrameHeight * 0.5) + textsize), YDirection, TextPosition);
                UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);
                this.DrawDatumFeatureLableText(TextPosition, XDirection, YDirection);
            }

            // Side texts start from MidLeftPoint, which sits where MidRightPoint sits on a square
            // frame, so both shapes lay them out alike.
            DrawDatumFeatureLowerText(MidLeftPoint, XDirection, YDirection, SquareGridLength, textsize);
            DrawDatumFeatureUpperText(MidLeftPoint, XDirection, YDirection, SquareGridLength, textsize);
            DrawDatumFeatureLeftText(MidLeftPoint, XDirection, YDirection, textsize);
            DrawDatumFeatureRightText(MidLeftPoint, XDirection, YDirection, SquareGridLength, textsize);

            UpdatePMIBoundingBox(MidPoint[0], MidPoint[1], MidPoint[2]);
            UpdatePMIBoundingBox(TopPoint[0], TopPoint[1], TopPoint[2]);
            UpdatePMIBoundingBox(MidLeftPoint[0], MidLeftPoint[1], MidLeftPoint[2]);
            UpdatePMIBoundingBox(BottomPoint[0], BottomPoint[1], BottomPoint[2]);
            // TopPoint and BottomPoint are the left corners of the circle's square; their mirrors
            // through MidPoint are the right ones.
            UpdatePMIBoundingBox(2 * MidPoint[0] - TopPoint[0], 2 * MidPoint[1] - TopPoint[1], 2 * MidPoint[2] - TopPoint[2]);
            UpdatePMIBoundingBox(2 * MidPoint[0] - BottomPoint[0], 2 * MidPoint[1] - BottomPoint[1], 2 * MidPoint[2] - BottomPoint[2]);

            // Nine anchors are produced: eight points on the circle whose arc angles step down by
            // π/4 from π for anchor 1, wrapping past 0 to 5π/4 for anchor 8, and then the centre
            // as anchor 9. GetLeaderStartPoint matches its circle stub directions to these
            // positions.
            double[] EastDegreePoint = PMIUtilities.GetPointOnArc(MidPoint,(3.1415926535897931),SquareGridLength*0.5,Horizdir,Vertdir);
            double[] NorthDegreePoint = PMIUtilities.GetPointOnArc(MidPoint, (2.3561944901923450), SquareGridLength * 0.5, Horizdir, Vertdir);
            double[] WestDegreePoint = PMIUtilities.GetPointOnArc(MidPoint, (1.5707963267948966), SquareGridLength * 0.5, Horizdir, Vertdir);
            double[] SouthDegreePoint = PMIUtilities.GetPointOnArc(MidPoint, (0.7853981633974483), SquareGridLength * 0.5, Horizdir, Vertdir);
            double[] MidOrientedPoint = PMIUtilities.GetPointOnArc(MidPoint, (0), SquareGridLength * 0.5, Horizdir, Vertdir);
            double[] EastOrientedPoint = PMIUtilities.GetPointOnArc(MidPoint, (5.4977871437821383), SquareGridLength * 0.5, Horizdir, Vertdir);
            double[] NorthOrientedPoint = PMIUtilities.GetPointOnArc(MidPoint, (4.7123889803846900), SquareGridLength * 0.5, Horizdir, Vertdir);
            double[] WestOrientedPoint = PMIUtilities.GetPointOnArc(MidPoint, (3.9269908169872414), SquareGridLength * 0.5, Horizdir, Vertdir);


            FrameAnchorPointsList.Add(EastDegreePoint);
            FrameAnchorPointsList.Add(NorthDegreePoint);
            FrameAnchorPointsList.Add(WestDegreePoint);
            FrameAnchorPointsList.Add(SouthDegreePoint);
            FrameAnchorPointsList.Add(MidOrientedPoint);
            FrameAnchorPointsList.Add(EastOrientedPoint);
            FrameAnchorPointsList.Add(NorthOrientedPoint);
            FrameAnchorPointsList.Add(WestOrientedPoint);
            FrameAnchorPointsList.Add(MidPoint);
            
            // The outline is sampled in 100 angular steps around the centre with radius half the
            // side and drawn through GlUtility. These samples use the PMI plane, not the possibly
            // rotated frame directions.
            System.Collections.ArrayList pntlist = new System.Collections.ArrayList();
            var start_angle = 0.0;
            var stop_angle = 2 * (3.141592653589793);
            var delta_angle = ((stop_angle - start_angle) / 100.0);

            for (double theta = start_angle; theta <= stop_angle; theta += delta_angle)
            {
                double[] pt = PMIUtilities.GetPointOnArc(MidPoint, theta, 0.5 * SquareGridLength, Plane);
                pntlist.Add(pt);
            }

            GlUtility.DrawPMISymbolCircularity(MidPoint, ColorData, pntlist);
        }

        /// <summary>
        /// Draws the label in the text-style colour through DrawDatumFeatureText; a null label
        /// draws nothing.
        /// </summary>
        private void DrawDatumFeatureLableText(double[] TextLocation, double[] horizDir,double[] VerDir)
        {
            UnifiedInterop.DRARINIXColor nColorData = GetTextStyle().GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;

            double[] transformationmatrix = GetGlTransformationMatrix();


            string Text = GetLabel();
            if (Text != null)
            {
                double textsize = GetTextSize();
                DrawDatumFeatureText(Text, TextLocation, textsize, ColorData, horizDir, VerDir, transformationmatrix);
            }
        }

      
        /// <summary>
        /// Label width is the font handle's GL string length plus one text height per special
        /// symbol, or GlUtility's width while no handle exists. Example: with a handle, a width of
        /// 0.01, two symbols and a text size of 0.002 give 0.014.
        /// </summary>
        private double GetStringlength()
        {
            double stringlength = 0;
            string Text = GetLabel();
            if (m_cDispFontHandle != null)
            {
                stringlength = (m_cDispFontHandle as DRARINIXFontHandler).GlStringLength(Text);

                int symbolcount = (m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(Text);
                double TextHeight = GetTextSize();
                // for the special symbols the width of the symbols is multiplied by 2 so that is why we are adding
                // char size or text size
                if (symbolcount > 0)
                {
                    stringlength += (symbolcount * TextHeight);
                }
            }
            else
            {
                 stringlength = GlUtility.GlStringLength(Text);
            }

            return stringlength;
        }

        /// <summary>
        /// Flattens the parent cumulative transform times the plane matrix row by row into 16
        /// values, with element [i, j] at index 4i + j, so [1, 3] lands at 7. Text and symbol
        /// drawing use it to map text onto the plane.
        /// </summary>
        private double[] GetGlTransformationMatrix()
        {
            double[,] currentNodeMatrix = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] placementMatrix = new double[4, 4];
            double[,] planeMatrix = new double[4, 4];
            GetPlaneMatrix(ref planeMatrix);
            Matrix4X4.Product(currentNodeMatrix, planeMatrix, ref placementMatrix);

            double[] transformationmatrix = new double[16];

            int idx = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    transformationmatrix[idx] = placementMatrix[i, j];
                    idx++;
                }
            }

            return transformationmatrix;
        }

        /// <summary>
        /// Moves the point by zShift along the unit plane normal, and returns it untouched when
        /// zShift is 0. The returned array is the one passed in, so the caller's array is shifted
        /// as well.
        /// </summary>
        private double[] GetTransformedLocation(double[] Location_in)
        {
            PMIPlane Plane = GetPMIPlane();
            double[] xAxis = Plane.xAxis;
            Vector.Normalize(ref xAxis);

            double[] yAxis = Plane.yAxis;
            Vector.Normalize(ref yAxis);

            double zShift = Plane.zShift;

            double[] TransformedLocation = Location_in;

            if (zShift != 0)
            {
                double[] zAxis = Vector.Cross(xAxis, yAxis);
                Vector.Normalize(ref zAxis);
                Vector.FindEndPoint(TransformedLocation, zShift, zAxis, TransformedLocation);
            }

            return TransformedLocation;
        }

        /// <summary>
        /// Text height in model units: POINT sizes are scaled by 0.0003528, so 10 points give
        /// 0.003528, and other units pass through unchanged.
        /// </summary>
        private double GetTextSize()
        {
            UnifiedInterop.PMITextSize textSize = GetTextStyle().GetTextSize();
            double TextSize = textSize.TextSize;
            UnifiedInterop.PMITEXTSIZE_UNIT TextSizeUnit = textSize.enumTextUnit;

            double pTextSize = 0;

            if (TextSizeUnit == PMITEXTSIZE_UNIT.POINT)
            {
                pTextSize = TextSize * 0.0003528;
            }
            else
            {
                pTextSize = TextSize;
            }

            return pTextSize;
        }

        /// <summary>
        /// Lays out the label around the location for the given anchor type, then draws a
        /// MIDDLE_LEFT-anchored frame around the text. TextLocation here holds the flattened GL
        /// matrix, not a point.
        /// </summary>
        private void DisplayDatumFeatureText(double[] Location_in, UnifiedInterop.PMIANCHORTYPE AnchorType)
        {
            UnifiedInterop.IPMITextStyle TextStyle = GetTextStyle();

            double[] TextLocation = GetGlTransformationMatrix();

            UnifiedInterop.DRARINIXColor nColorData = TextStyle.GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;

            string szFont = TextStyle.GetFont();
            double linespacing = TextStyle.GetLineSpacing();
            double textsize = this.GetTextSize();
            PMIPlane Plane = GetPMIPlane();
            double[] XDirection = Plane.xAxis;
            Vector.Normalize(ref XDirection);
            double[] YDirection = Plane.yAxis;
            Vector.Normalize(ref YDirection);
            
            string Text = this.GetLabel();
            double MaximumStringlength = this.GetStringlength();

            double[] TextPosition = new double[3];
            TextPosition[0] = Location_in[0];
            TextPosition[1] = Location_in[1];
            TextPosition[2] = Location_in[2];

            PMIANCHORELEMENT AnchorElement = GetAnchorPosition().enumAnchorElement;

            double angle = GetOrientationAngle();
            double textangle =  TextStyle.GetLetteringAngle();
            double totalangle = angle + textangle;

            // The orientation and lettering angles together turn the text directions, and the
            // anchor shifts below follow the turned axes.
            if (totalangle != 0.0)
            {
                double[] Horiz_Direction = new double[3];
                double[] Vert_Direction = new double[3];
                PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, TextPosition, MaximumStringlength, totalangle,
                    ref Vert_Direction, ref Horiz_Direction, Plane);
                XDirection = Vert_Direction;
                YDirection = Horiz_Direction;
            }

            // These shifts bring the text position to the text's bottom-left. Right anchors move
            // back by the full width and centre anchors by half; top anchors move down one text
            // height and middle anchors half of one. Example: MIDDLE_CENTER with width 0.01 and
            // size 0.004 moves 0.005 left and 0.002 down.
            if (AnchorType == PMIANCHORTYPE.BOTTOM_RIGHT || AnchorType == PMIANCHORTYPE.MIDDLE_RIGHT || AnchorType == PMIANCHORTYPE.TOP_RIGHT)
            {
                Vector.FindEndPoint(TextPosition, -MaximumStringlength, XDirection, TextPosition);
            }

            if (AnchorType == PMIANCHORTYPE.BOTTOM_CENTER || AnchorType == PMIANCHORTYPE.MIDDLE_CENTER || AnchorType == PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(TextPosition, -(MaximumStringlength * 0.5), XDirection, TextPosition);
            }

            if (AnchorType == PMIANCHORTYPE.TOP_LEFT || AnchorType == PMIANCHORTYPE.TOP_CENTER || AnchorType == PMIANCHORTYPE.TOP_RIGHT)
            {
                Vector.FindEndPoint(TextPosition, -textsize, YDirection, TextPosition);
            }

            if (AnchorType == PMIANCHORTYPE.MIDDLE_LEFT || AnchorType == PMIANCHORTYPE.MIDDLE_CENTER || AnchorType == PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(TextPosition, -textsize * 0.5, YDirection, TextPosition);
            }

            UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);

            // The label is drawn here only when the frame is the anchor element; otherwise the
            // frame routine draws it inside the frame.
            if (!string.IsNullOrEmpty(Text) && AnchorElement == PMIANCHORELEMENT.FRAME)
            {
                DrawDatumFeatureText(Text, TextPosition, textsize, ColorData, XDirection, YDirection, TextLocation);
            }

            double[] FrameLocation = new double[3];
            // TextPosition is raised half a text height to the middle of the text's left side, and
            // the frame is anchored 0.001 further left, so the frame's left edge midpoint sits
            // just outside the text.
            Vector.FindEndPoint(TextPosition, textsize * 0.5, YDirection, TextPosition);
            Vector.FindEndPoint(TextPosition, -0.001, XDirection, FrameLocation);

            this.DrawPMIDatumFeatureFrame(FrameLocation, MaximumStringlength, textsize);
        }

        /// <summary>
        /// Lower text starts at the frame's bottom-left corner, half a side below the left edge
        /// midpoint, then 0.001 to the left and the text size plus 0.001 lower, so its first line
        /// hangs below the frame. Further lines step down by the text size plus the line spacing,
        /// and a zero spacing is treated as 0.001.
        /// </summary>
        private unsafe void DrawDatumFeatureLowerText(double[] Location, double[] XDirection, double[] YDirection, double framelength, double textsize)
        {
            UnifiedInterop.IPMITextStyle TextStyle = GetTextStyle();
            UnifiedInterop.DRARINIXColor nColorData = TextStyle.GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;

            double Linespacing =  TextStyle.GetLineSpacing();
            if (Linespacing == 0)
                Linespacing = 0.001;

            double[] GT = this.GetGlTransformationMatrix();

            IPMIMultiLineText LowerText = GetLowerText();
            if (LowerText != null)
            {
                double[] TextPosition = new double[3];
                Vector.FindEndPoint(Location, -framelength * 0.5, YDirection, TextPosition);
                Vector.FindEndPoint(TextPosition, -0.001, XDirection, TextPosition);
                Vector.FindEndPoint(TextPosition, -(textsize + 0.001), YDirection, TextPosition);
                UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);

                // A count of zero draws nothing; lines are drawn from first to last going
                // downward.
                int lines = 0;
                LowerText.GetTextLinesCount(&lines);
                for (int i = 0; i < lines; i++)
                {
                    string Text = LowerText.GetTextLineAt(i);
                    this.DrawDatumFeatureText(Text, TextPosition, textsize, ColorData, XDirection, YDirection, GT);

                    if ((i + 1) < lines)
                    {
                        double[] pntArray = new double[3];
                        Vector.FindEndPoint(TextPosition, -(Linespacing + textsize), YDirection, pntArray);
                        TextPosition = pntArray;
                    }
                }
            } 
        }

        /// <summary>
        /// Upper text starts 0.001 above and 0.001 right of the frame's top-left corner and is
        /// first raised by (lines - 1) × (text size + spacing). Drawing the lines downward then
        /// leaves the last one just above the frame. Example: three lines of size 0.004 with
        /// spacing 0.001 raise the first line by 0.010.
        /// </summary>
        private unsafe void DrawDatumFeatureUpperText(double[] Location, double[] XDirection, double[] YDirection, double framelength, double textsize)
        {
            UnifiedInterop.IPMITextStyle TextStyle = GetTextStyle();
            UnifiedInterop.DRARINIXColor nColorData = TextStyle.GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;

            double Linespacing = TextStyle.GetLineSpacing();
            if (Linespacing == 0)
                Linespacing = 0.001;

            double[] GT = this.GetGlTransformationMatrix();
           
            IPMIMultiLineText UpperText = GetUpperText();
            if (UpperText != null)
            {
                double[] TextPosition = new double[3];
                Vector.FindEndPoint(Location, framelength * 0.5, YDirection, TextPosition);
                Vector.FindEndPoint(TextPosition, 0.001, YDirection, TextPosition);
                Vector.FindEndPoint(TextPosition, 0.001, XDirection, TextPosition);
                int lines = 0;
                UpperText.GetTextLinesCount(&lines);
                Vector.FindEndPoint(TextPosition, (lines - 1) * (textsize + Linespacing), YDirection, TextPosition);
                UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);

                for (int i = 0; i < lines; i++)
                {
                    string Text = UpperText.GetTextLineAt(i);
                    this.DrawDatumFeatureText(Text, TextPosition, textsize, ColorData, XDirection, YDirection, GT);

                    if ((i + 1) < lines)
                    {
                        double[] pntArray = new double[3];
                        Vector.FindEndPoint(TextPosition, -(Linespacing + textsize), YDirection, pntArray);
                        TextPosition = pntArray;
                    }
                }
            }
        }

        /// <summary>
        /// Left text starts left of the left edge midpoint by the longest line's width plus 0.001,
        /// so the longest line ends 0.001 short of the frame. Several lines are centred as a block
        /// of height lines × size + (lines - 1) × spacing. Three lines of 0.005 with 0.001 spacing
        /// give 0.017, putting the first baseline 0.0035 above the midpoint and the last 0.0085
        /// below. A single line is lowered by half its height.
        /// </summary>
        private unsafe void DrawDatumFeatureLeftText(double[] Location, double[] XDirection, double[] YDirection, double textsize)
        {
            IPMITextStyle TextStyle = GetTextStyle();
            UnifiedInterop.DRARINIXColor nColorData = TextStyle.GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;
           
            double Linespacing = TextStyle.GetLineSpacing();
            if (Linespacing == 0)
                Linespacing = 0.001;

            double[] GT = this.GetGlTransformationMatrix();

            IPMIMultiLineText LeftText = GetLeftText();
            if (LeftText != null)
            {
                double[] TextPosition = new double[3];
                double[] pntArray = new double[3];
                int lines = 0;
                LeftText.GetTextLinesCount(&lines);

                double MaximumStringlength = GetMaximumstringlength(LeftText);
                
                Vector.FindEndPoint(Location, -(MaximumStringlength + 0.001), XDirection, TextPosition);

                double length = lines * textsize + (lines - 1) * Linespacing;

                if (lines > 1)
                {
                    Vector.FindEndPoint(TextPosition, (length * 0.5 - textsize), YDirection, TextPosition);
                }
                else
                {
                    Vector.FindEndPoint(TextPosition, -(textsize * 0.5), YDirection, TextPosition);
                }

                UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);
                for (int i = 0; i < lines; i++)
                {
                    string Text = LeftText.GetTextLineAt(i);
                    this.DrawDatumFeatureText(Text, TextPosition, textsize, ColorData, XDirection, YDirection, GT);

                    if ((i + 1) < lines)
                    {
                               Vector.FindEndPoint(TextPosition, -(Linespacing + textsize), YDirection, pntArray);
                               TextPosition = pntArray;
                    } 
                }
            } 
        }

        /// <summary>
        /// Right text starts 0.001 beyond the frame's right side, framelength along XDirection from
        /// the left edge midpoint, and uses the same vertical centring as the left text.
        /// </summary>
        private unsafe void DrawDatumFeatureRightText(double[] Location, double[] XDirection, double[] YDirection, double framelength, double textsize)
        {
             IPMITextStyle TextStyle = GetTextStyle();
            UnifiedInterop.DRARINIXColor nColorData = TextStyle.GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;

            double Linespacing = TextStyle.GetLineSpacing();
            if (Linespacing == 0)
                Linespacing = 0.001;

            double[] GT = this.GetGlTransformationMatrix();

            IPMIMultiLineText RightText = GetRightText();
            if (RightText != null)
            {
                double[] TextPosition = new double[3];
                double[] pntArray = new double[3];
                int lines = 0;
                RightText.GetTextLinesCount(&lines);

                Vector.FindEndPoint(Location, framelength + 0.001, XDirection, TextPosition);
                double length =  lines * textsize + (lines - 1) * Linespacing;
              
                if (lines > 1)
                {
                    Vector.FindEndPoint(TextPosition, (length * 0.5) - textsize, YDirection, TextPosition);
                }
                else
                {
                    Vector.FindEndPoint(TextPosition, -(textsize * 0.5), YDirection, TextPosition);
                }

                UpdatePMIBoundingBox(TextPosition[0], TextPosition[1], TextPosition[2]);
                for (int i = 0; i < lines; i++)
                {
                    string Text = RightText.GetTextLineAt(i);
                    this.DrawDatumFeatureText(Text, TextPosition, textsize, ColorData, XDirection, YDirection, GT);

                    if ((i + 1) < lines)
                    {
                        Vector.FindEndPoint(TextPosition, -(Linespacing + textsize), YDirection, pntArray);
                        TextPosition = pntArray;
                    }
                }
            } 
        }

        /// <summary>
        /// Width of the widest line, measured the same way as GetStringlength; null text or zero
        /// lines give 0.
        /// </summary>
        private unsafe double GetMaximumstringlength(IPMIMultiLineText Text)
        {
            double length = 0;
            if (Text != null)
            {
                int lines = 0;
                Text.GetTextLinesCount(&lines);
                for (int i = 0; i < lines; i++)
                {
                    string LineText = Text.GetTextLineAt(i);

                    double lineLenght = 0;
                    if (m_cDispFontHandle != null)
                    {
                        lineLenght = (m_cDispFontHandle as DRARINIXFontHandler).GlStringLength(LineText);

                        int symbolcount = (m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(LineText);
                        double TextHeight = GetTextSize();
                        // for the special symbols the width of the symbols is multiplied by 2 so that is why we are adding
                        // char size or text size
                        if (symbolcount > 0)
                        {
                            lineLenght += (symbolcount * TextHeight);
                        }
                    }
                    else
                    {
                        lineLenght = GlUtility.GlStringLength(LineText);
                    }

                    length = length > lineLenght ? length : lineLenght;
                }
            }
            
            return length;
        }

        /// <summary>
        /// Whole-text tags, each accepted in a single-G and a double-G spelling, draw geometric
        /// tolerance symbols instead of characters, and any other text goes to the font. The
        /// circle-based symbols get their centre from TransFormPointThroPlane with offsets of half
        /// the text size in both directions.
        /// </summary>
        private void DrawDatumFeatureText(string Text, double[] TextLocation, double TextSize, float[] ColorData, double[] Xdirection,
            double[] YDirection, double[] gltransformation)
        {
            switch (Text)
            {
                case "<GGTOL-PERP>":
                case "<GTOL-PERP>":
                    PMIUtilities.DrawPMISymbolPerpendicularity(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;
                case "<GGTOL-PARA>":
                case "<GTOL-PARA>":
                    PMIUtilities.DrawPMISymbolParallelism(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;
                case "<GGTOL-POSI>":
                case "<GTOL-POSI>":
                    PMIUtilities.DrawPMISymbolPosition(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;
                case "<GGTOL-STRAIGHT>":
                case "<GTOL-STRAIGHT>":
                    PMIUtilities.DrawPMISymbolStraightness(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;
                case "<GGTOL-ANGULAR>":
                case "<GTOL-ANGULAR>":
                    PMIUtilities.DrawPMISymbolAngularity(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;

                    case "<GTOL-LPROF>":
                    case "<GGTOL-LPROF>":
                    PMIUtilities.DrawPMISymbolLineProfile(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;

                    case "<GTOL-SPROF>":
                    case "<GGTOL-SPROF>":
                    PMIUtilities.DrawPMISymbolSurfaceProfile(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                    break;

                case "<GGTOL-CIRC>":
                case "<GTOL-CIRC>":
                    {
                        double[] Location = new double[3];
                        GlUtility.TransFormPointThroPlane(TextLocation, gltransformation, TextSize / 2, TextSize / 2, 0, ref Location);
                        PMIUtilities.DrawPMISymbolCircularity(Location, TextSize, ColorData, Xdirection, YDirection);
                    }
                    break;
                case "<GGTOL-CONC>":
                case "<GTOL-CONC>":
                    {
                        double[] Location = new double[3];
                        GlUtility.TransFormPointThroPlane(TextLocation, gltransformation, TextSize / 2, TextSize / 2, 0, ref Location);
                        // Two circles of 0.375 and 0.75 times the text size share the centre.
                        PMIUtilities.DrawPMISymbolCircularity(Location, TextSize * 0.375, ColorData, Xdirection, YDirection);
                        PMIUtilities.DrawPMISymbolCircularity(Location, TextSize * 3 / 4, ColorData, Xdirection, YDirection);
                    }
                    break;
                case "<GGTOL-CYL>":
                case "<GTOL-CYL>":
                    {
                        // The parallelism strokes are drawn together with a circle of a third of
                        // the text size.
                        PMIUtilities.DrawPMISymbolParallelism(TextLocation, TextSize, ColorData, Xdirection, YDirection);
                        double[] Location = new double[3];
                        GlUtility.TransFormPointThroPlane(TextLocation, gltransformation, TextSize / 2, TextSize / 2, 0, ref Location);
                        PMIUtilities.DrawPMISymbolCircularity(Location, TextSize / 3, ColorData, Xdirection, YDirection);                      
                    }
                    break;
                case "<GGTOL-SYMMETRY>":
                case "<GTOL-SYMMETRY>":
                    PMIUtilities.DrawPMISymbolSymmetry(TextLocation, ColorData, gltransformation,TextSize * 1.25);
                    break;
                case "<GGTOL-FLAT>":
                case "<GTOL-FLAT>":
                    PMIUtilities.DrawPMISymbolFlatness(TextLocation, ColorData, gltransformation, TextSize * 1.5);
                    break;
                case "<GGTOL-SRUN>":
                case "<GTOL-SRUN>":
                    {
                        PMIUtilities.DrawPMISymbolSimpleRunOut(TextLocation, TextSize, ColorData, gltransformation);
                    }
                    break;
                case "<GGTOL-TRUN>":
                case "<GTOL-TRUN>":
                    {
                        // Two run-out symbols are drawn 0.6 text sizes apart along Xdirection,
                        // joined by a line between their positions.
                        PMIUtilities.DrawPMISymbolSimpleRunOut(TextLocation, TextSize, ColorData, gltransformation);
                        double[] SecTextLocation = new double[3];
                        Vector.FindEndPoint(TextLocation, TextSize * 0.6, Xdirection, SecTextLocation);
                        PMIUtilities.DrawPMISymbolSimpleRunOut(SecTextLocation, TextSize, ColorData, gltransformation);
                        GlUtility.DrawLine(TextLocation, SecTextLocation);
                    }
                    break;
                default:
                    // With a handle, text that holds special symbols is split into runs. Ordinary
                    // characters are gathered and drawn together, each character above 255 goes to
                    // DrawSpecialSymbols, and the pen advances by the width returned for a run and
                    // by one text height for each symbol. Example: 'AB', a symbol, 'C' draws 'AB',
                    // moves by its width, draws the symbol, moves one text height, then draws 'C'.
                    if (m_cDispFontHandle != null)
                    {
                        if ((m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(Text) > 0)
                        {
                            // A copy lets the pen move without changing the caller's position
                            // array.
                            double[] pTextLocation = new double[3];
                            pTextLocation[0] = TextLocation[0];
                            pTextLocation[1] = TextLocation[1];
                            pTextLocation[2] = TextLocation[2];
                            double TextHeight =  GetTextSize();

                            StringBuilder pStrText = new StringBuilder(Text.Length);
  
                            for (int i = 0; i < Text.Length; i++)
                            {
                                char pNextChar = Text[i];
                                if (pNextChar > 255)
                                {
                                    if (!string.IsNullOrEmpty(pStrText.ToString()))
                                    {
                                        m_cDispFontHandle.SetDisplayText(pStrText.ToString());
                                        double offset = GlUtility.Draw3DAnnotationNotes(pTextLocation,
                                                          gltransformation, Xdirection, m_cDispFontHandle);
                                        Vector.FindEndPoint(pTextLocation, offset, Xdirection, pTextLocation);
                                    }

                                    PMIUtilities.DrawSpecialSymbols(pNextChar, pTextLocation, ColorData,
                                        gltransformation, TextHeight, Xdirection, YDirection, m_cDispFontHandle);
                                    Vector.FindEndPoint(pTextLocation, TextHeight, Xdirection, pTextLocation);
                                    pStrText.Clear();
                                }
                                else
                                {
                                    pStrText.Append(pNextChar);
                                }

                            }

                            if (!string.IsNullOrEmpty(pStrText.ToString()))
                            {
                                m_cDispFontHandle.SetDisplayText(pStrText.ToString());
                                GlUtility.Draw3DAnnotationNotes(pTextLocation, gltransformation, Xdirection, m_cDispFontHandle);
                            }
                            pStrText.Clear();

                        }
                        else
                        {
                            // Plain text uses the handle's own colour, set from the text style
                            // when the handle was built; ColorData reaches plain text only on the
                            // handle-less path.
                            m_cDispFontHandle.SetDisplayText(Text);
                            GlUtility.Draw3DAnnotationNotes(TextLocation, gltransformation, Xdirection, m_cDispFontHandle);                          
                        }
                    }
                    else
                        GlUtility.Draw3DAnnotationNotes(TextLocation, ColorData, Text, gltransformation, Xdirection);
                    break;
            }
        }

        /// <summary>
        /// Frame around text laid out by DisplayDatumFeatureText, always anchored MIDDLE_LEFT.
        /// Without a frame style it draws a black square with 0.001 gaps and records SQUARE as the
        /// frame type, so leader placement then uses square stub directions.
        /// </summary>
        private unsafe void DrawPMIDatumFeatureFrame(double[] Location, double length, double Size)
        {
            IPMIFrameStyle FrameStyle = GetFrameStyle();
            float[] ColorData = new float[4];
            double[] TextGaps = new double[2];

            double[] TextLocation = Location;
        
            if (FrameStyle == null)
            {
                ColorData[0]=ColorData[1]=ColorData[2]=0;
                ColorData[3]=1;
                TextGaps[0]=TextGaps[1]=0.001;
                m_FrameType = PMIFRAMETYPE.SQUARE;
                this.DrawSquareFrame(TextLocation,length,Size,TextGaps,ColorData,PMIANCHORTYPE.MIDDLE_LEFT);
                return;
            }

            UnifiedInterop.DRARINIXColor nColorData = FrameStyle.GetColor();
            ColorData[0] = (float)nColorData.Red;
            ColorData[1] = (float)nColorData.Green;
            ColorData[2] = (float)nColorData.Blue;
            ColorData[3] = 1;

            m_FrameType = FrameStyle.GetFrameType();
            UnifiedInterop.PMIFRAME_DISPLAYTYPE enumLinetype = FrameStyle.GetDisplayType();
            
            double* texgapdisps;
            IntPtr texgapsPtr = Marshal.AllocHGlobal(16);
            texgapdisps = (double*)texgapsPtr.ToPointer();
            FrameStyle.GetTextGaps(ref texgapdisps);
            // Gaps follow the same rule as in DrawDatumFeatureFrame: values at or below 1e-6
            // become 0.001.
            TextGaps[0] = texgapdisps[0] > 1e-6 ? texgapdisps[0] : 0.001;
            TextGaps[1] = texgapdisps[1] > 1e-6 ? texgapdisps[1] : 0.001;
            Marshal.FreeHGlobal(texgapsPtr);

            switch (m_FrameType)
            {
                case PMIFRAMETYPE.CIRCLE:
                    this.DrawCircularFrame(TextLocation, length, Size, TextGaps, ColorData, PMIANCHORTYPE.MIDDLE_LEFT);
                    break;
                case PMIFRAMETYPE.SQUARE:
                default:
                    this.DrawSquareFrame(TextLocation, length, Size, TextGaps, ColorData, PMIANCHORTYPE.MIDDLE_LEFT);
                    break;
            }
        }

        /// <summary>
        /// Draws each top-level leader with its sub-leaders. JogPointsList is emptied for each
        /// top-level leader, so sub-leader jog indices count from that leader's jog points.
        /// </summary>
        private unsafe void DrawPMILeaders()
        {
            int count = 0;
            GetLeadersCount(&count);
            for (int i = 0; i < count; i++)
            {
                IPMILeader Leader = GetLeaderAt(i);
                if (JogPointsList.Count > 0)
                    JogPointsList.Clear();
                this.DrawPMILeader(Leader, false,0);
            }
        }

        /// <summary>
        /// Converts the leader colour with alpha 1, reads the line thickness, draws the segments,
        /// then recurses into sub-leaders, which start from this chain's jog points.
        /// </summary>
        private void DrawPMILeader(UnifiedInterop.IPMILeader Leader,
                                   bool bIssubLeader, int JogPntindex)
        {
            UnifiedInterop.DRARINIXColor nColor = Leader.GetColor();
            float[] LeaderColor = new float[4];
            LeaderColor[0] = (float)nColor.Red;
            LeaderColor[1] = (float)nColor.Green;
            LeaderColor[2] = (float)nColor.Blue;
            LeaderColor[3] = 1f;

            string szDimension = string.Empty;
            UnifiedInterop.VALUE_TYPE enumType;
            Leader.GetLineThickness(out szDimension, out enumType);
            double thickness = this.GetLineThicknessValue(szDimension, enumType);

            this.DrawLeaderLineSegments(Leader,thickness, LeaderColor, bIssubLeader, JogPntindex);
            DrawSubLeaders(Leader);
        }

        /// <summary>
        /// Each sub-leader comes with the index of its starting jog in JogPointsList. At that
        /// moment the list holds the parent's jogs plus those of sub-leaders drawn earlier in the
        /// same chain.
        /// </summary>
        private unsafe void DrawSubLeaders(UnifiedInterop.IPMILeader Leader)
        {
            int count = 0;

            Leader.GetSubLeadersCount(&count);
            for (int i = 0; i < count; i++)
            {
                int JogPntIndex = 0;
                IPMILeader SubLeader = Leader.GetSubLeaderAt(i, ref JogPntIndex);
                DrawPMILeader(SubLeader,true,JogPntIndex);
              
            }
        }

        /// <summary>
        /// Builds the leader polyline in model space: stub start, leader start, jog points,
        /// terminator. Start, jog and terminator points all go through one matrix, chosen by the
        /// terminator's point type: plane matrix times parent transform for VIEW_PLANE_2D, the
        /// parent transform otherwise. They are then shifted by zShift along the normal, and each
        /// VIEW_PLANE_2D point first has its own z set to 0.
        /// </summary>
        private unsafe void DrawLeaderLineSegments(UnifiedInterop.IPMILeader Leader,
                                                   double thickness, float[] LeaderColor,
                                                   bool bIssubLeader, int JogPntindex)
        {

            UnifiedInterop.IPMILeaderLineSegments LeaderLineSegments = Leader.GetLineSegments();
            UnifiedInterop.PMIPoint StartPnt = LeaderLineSegments.GetStartPoint();
            UnifiedInterop.PMIPoint EndPnt = LeaderLineSegments.GetTerminatorPoint();

            double[,] currentNodeMatrix = (this.Parent as FileItemNode).GetTransformation_Cum();
            double[,] placementMatrix = new double[4,4];
            if (EndPnt.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                double[,] planeMatrix = new double[4, 4];
                GetPlaneMatrix(ref planeMatrix);
                Matrix4X4.Product(currentNodeMatrix, planeMatrix, ref placementMatrix);
            }
            else
            {
                placementMatrix = currentNodeMatrix;
            }


            EsTransfMatrix transfMatrix = new EsTransfMatrix(placementMatrix);

            PMIPlane Plane = GetPMIPlane();
            double[] xAxis = Plane.xAxis;
            Vector.Normalize(ref xAxis);
            double[] yAxis = Plane.yAxis;
            Vector.Normalize(ref yAxis);
            double[] zAxis = Vector.Cross(xAxis, yAxis);
            double zShift = Plane.zShift;

            double[] StartPoint = StartPnt.Coordinates;
            double[] ptArray = new double[3];
            if (StartPoint != null)
            {
                if (StartPnt.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    StartPoint[2] = 0;
                }
                ptArray = transfMatrix.TransformPoint(StartPoint);
                if (zShift != 0)
                {
                    Vector.FindEndPoint(ptArray, zShift, zAxis, ptArray);
                }
                UpdatePMIBoundingBox(ptArray[0], ptArray[1], ptArray[2]);
            }

            double[] EndPoint = EndPnt.Coordinates;
            double[] pnt = new double[3];
            if (EndPoint != null)
            {
                if (EndPnt.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    EndPoint[2] = 0;
                }
                pnt = transfMatrix.TransformPoint(EndPoint);
                if (zShift != 0)
                {
                    Vector.FindEndPoint(pnt, zShift, zAxis, pnt);
                }
                UpdatePMIBoundingBox(pnt[0], pnt[1], pnt[2]);
            }
        
            PMILeaderPlacement LeaderPlacement = Leader.GetPlacement();

            // secondpointslsit collects the drawn polyline: the stub start for top-level leaders
            // not on anchor 9, then the leader start, the jogs and the terminator.
            List<double[]> secondpointslsit = new List<double[]>();

            double[] startpoint = new double[3];

            // Also returns the stub's frame point through startpoint. Horizdir, Vertdir and
            // FrameAnchorPointsList must already hold this draw's frame.
            double[] leaderstartpnt = ComputeLeaderstartPoint(LeaderPlacement, LeaderLineSegments, ref startpoint, pnt);

            int frameanchorpointno = LeaderPlacement.FrameAnchorPointNumber;

            // Anchor 9 leaders have no stub, so the computed start point opens their line.
            // Sub-leaders skip the stub and are re-rooted at their jog point, and JogPntindex must
            // lie within JogPointsList or the indexing throws.
            if (!bIssubLeader)
            {
                if (frameanchorpointno != 9)
                    secondpointslsit.Add(startpoint);
            }
            if (bIssubLeader)
            {
                leaderstartpnt = JogPointsList[JogPntindex];
            }

            // JogParentPointslist is the leader's own chain without the stub (start, jogs,
            // terminator), so segment k runs from entry k to entry k + 1.
            List<double[]> JogParentPointslist = new List<double[]>();

            JogParentPointslist.Add(leaderstartpnt);

            secondpointslsit.Add(leaderstartpnt);

            int JogPointsCount = 0;
            LeaderLineSegments.GetJogPointsCount(&JogPointsCount);
            for (int i = 0; i < JogPointsCount; i++)
            {
                PMIPoint col = (LeaderLineSegments as PMILeaderLineSegments).GetJogPointsAt(i);
                PMIPOINTTYPE pointtype = col.PointType;
                double[] JogpntArray = col.Coordinates;
                if (pointtype == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    JogpntArray[2] = 0;
                }
                double[] JogLocation = transfMatrix.TransformPoint(JogpntArray);
                if (zShift != 0)
                {
                    Vector.FindEndPoint(JogLocation, zShift, zAxis, JogLocation);
                }
                // Each jog is kept three ways: in JogPointsList for later sub-leaders, in the
                // chain used for interruptions, and in the drawn polyline.
                JogPointsList.Add(JogLocation);
                JogParentPointslist.Add(JogLocation);
                secondpointslsit.Add(JogLocation);
            }

            secondpointslsit.Add(pnt);
            JogParentPointslist.Add(pnt);

            // Interruptions cut gaps out of the chain. IndiceArray gives a segment pair (A, B) and
            // InterruptionRatios a ratio pair for each interruption, each ratio measured along its
            // own segment from that segment's start.
            int InterruptionCount = LeaderLineSegments.GetInterruptionsCount();
            if (InterruptionCount > 0)
            {
                int[] IndiceArray = (LeaderLineSegments as PMILeaderLineSegments).GetLineSegmentIndices();
                double[] InterruptionRatios = (LeaderLineSegments as PMILeaderLineSegments).GetInterruptionsRatios();

                int nParentCount = JogParentPointslist.Count - 1;

                // A chain of n points has n - 1 segments. Each starts as a two-point list keyed by
                // its index; gap ends are inserted into these lists, which are drawn pair by pair
                // afterwards.
                Dictionary<int, List<double[]>> JogSetofPont = new Dictionary<int, List<double[]>>();

                for (int i = 0; i < nParentCount; i++)
                {
                    double[] pnt1 = JogParentPointslist[i];
                    double[] pnt2 = JogParentPointslist[i + 1];
                    List<double[]> setofPnts = new List<double[]>();
                    setofPnts.Add(pnt1);
                    setofPnts.Add(pnt2);
                    JogSetofPont.Add(i, setofPnts);
                }

                // The stub, from startpoint to leaderstartpnt, is drawn apart from the segment
                // lists.
                GlUtility.DrawLine(startpoint, leaderstartpnt);

                for (int i = 0; i < (InterruptionCount * 2); i += 2)
                {
                    int AIndex = IndiceArray[i];
                    int BIndex = IndiceArray[i + 1];
        
                    if (AIndex == BIndex)
                    {
                        double[] ptA = JogParentPointslist[AIndex];
                        double[] ptB = JogParentPointslist[AIndex + 1];
                        double[] dir = new double[3];
                        double distance = Vector.Distance(ptA, ptB);
                        Vector.FindUnitVector(ptA, ptB, dir);
                        Vector.Normalize(ref dir);

                        double[] ptc = new double[3];
                        double[] ptd = new double[3];
                        Vector.FindEndPoint(ptA, distance * InterruptionRatios[i], dir, ptc);
                        Vector.FindEndPoint(ptA, distance * InterruptionRatios[i + 1], dir, ptd);

                        List<double[]> setofsplits = new List<double[]>();
                        foreach (KeyValuePair<int, List<double[]>> kvp in JogSetofPont)
                        {
                            if (kvp.Key == AIndex)
                                setofsplits = kvp.Value;
                        }
                        setofsplits.Remove(ptB);
                        setofsplits.Add(ptc);
                        setofsplits.Add(ptd);
                        setofsplits.Add(ptB);
                        JogSetofPont.Remove(AIndex);
                        JogSetofPont.Add(AIndex, setofsplits);

                    }
                    else
                    {
                        // Gap across segments: segment A keeps its start up to the point at the
                        // first ratio, and segment B keeps from the point at the second ratio to
                        // its end, with Reverse–Add–Reverse putting that point at the front.
                        double[] ptA = JogParentPointslist[AIndex];
                        double[] ptB = JogParentPointslist[AIndex + 1];
                        double[] Adir = new double[3];

                        double Adistance = Vector.Distance(ptA, ptB);
                        Vector.FindUnitVector(ptA, ptB, Adir);
                        Vector.Normalize(ref Adir);

                        double[] ptc = JogParentPointslist[BIndex];
                        double[] ptd = JogParentPointslist[BIndex + 1];
                        double[] Bdir = new double[3];
                        double Bdistance = Vector.Distance(ptc, ptd);
                        Vector.FindUnitVector(ptc, ptd, Bdir);
                        Vector.Normalize(ref Bdir);

                        double[] pte = new double[3];
                        double[] ptf = new double[3];
                        Vector.FindEndPoint(ptA, Adistance * InterruptionRatios[i], Adir, pte);
                        Vector.FindEndPoint(ptc, Bdistance * InterruptionRatios[i + 1], Bdir, ptf);

                        List<double[]> setofsplits = new List<double[]>();

                        foreach (KeyValuePair<int, List<double[]>> kvp in JogSetofPont)
                        {
                            if (kvp.Key == AIndex)
                                setofsplits = kvp.Value;
                        }

                        setofsplits.Remove(ptB);
                        setofsplits.Add(pte);

                        JogSetofPont.Remove(AIndex);
                        JogSetofPont.Add(AIndex, setofsplits);

                        List<double[]> setofsplitsB = new List<double[]>();

                        foreach (KeyValuePair<int, List<double[]>> kvp in JogSetofPont)
                        {
                            if (kvp.Key == BIndex)
                                setofsplitsB = kvp.Value;
                        }

                        setofsplitsB.Remove(ptc);
                        setofsplitsB.Reverse();
                        setofsplitsB.Add(ptf);
                        setofsplitsB.Reverse();

                        JogSetofPont.Remove(BIndex);
                        JogSetofPont.Add(BIndex, setofsplitsB);

                        // Segments strictly between A and B fall inside the gap and are dropped.
                        if ((BIndex - AIndex) > 1)
                        {
                            for (int k = AIndex + 1; k < BIndex; k++)
                            {
                                JogSetofPont.Remove(k);
                            }
                        }
                    }
                }
                // Each remaining list is drawn as separate lines between points 0–1, 2–3 and so
                // on; an odd last point is left out.
                List<double[]> pnts = new List<double[]>();

                foreach (KeyValuePair<int, List<double[]>> kvp in JogSetofPont)
                {

                    pnts = kvp.Value;

                    for (int i = 0; i < pnts.Count; i += 2)
                    {
                        if (i + 1 < pnts.Count)
                        {
                            GlUtility.DrawLine(pnts[i], pnts[i + 1]);

                        }
                    }
                }
                
            }

            else
            {

                 // Without interruptions the whole chain, stub included, is one line strip in the
                 // leader colour.
                 gl.Begin(gl._GL_LINE_STRIP);
                        gl.Color4f(LeaderColor[0], LeaderColor[1], LeaderColor[2],LeaderColor[3]);
                 for (int i = 0; i < secondpointslsit.Count; i++)
                 {
                       gl.Vertex3dv(secondpointslsit[i]);
                 }
                         gl.End();
           
                }


            // The all-around mark is a circle of radius 0.001 at the point before the terminator,
            // which is the last jog or, when there are none, the leader start.
            if (Leader.GetApplicationZoneSymbolType() == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_AROUND)
            {
                double[] ptCenter = secondpointslsit[secondpointslsit.Count - 2];
                System.Collections.ArrayList pntlist = new System.Collections.ArrayList();
                var start_angle = 0.0;
                var stop_angle = 2 * (3.141592653589793);
                var delta_angle = ((stop_angle - start_angle) / 100.0);

                for (double theta = start_angle; theta <= stop_angle; theta += delta_angle)
                {
                    double[] pt = PMIUtilities.GetPointOnArc(ptCenter, theta, 0.001, Plane);
                    pntlist.Add(pt);
                }
                GlUtility.DrawPMISymbolCircularity(ptCenter, LeaderColor, pntlist);
            }

            // The terminator is drawn along the last segment, from the point before the terminator
            // to the terminator itself.
            PMIUtilities.DrawPMITermiantorStyle(Leader, secondpointslsit[secondpointslsit.Count - 2], pnt, Plane);
        }

        /// <summary>
        /// Picks the frame anchor and returns the point where the leader leaves the stub; the
        /// stub's frame point comes back through LeaderStubStartPnt. SPECIFIED_ANCHOR_POINT uses
        /// the given anchor, or the stored stub lines for anchor 0. The *_CLOSEST_SIDE positions
        /// scan all anchors, fixed positions map to an anchor number for each frame shape, and
        /// CLOSEST and unknown values take the nearest anchor. Both stub ends are added to the
        /// bounding box.
        /// </summary>
        private double[] ComputeLeaderstartPoint(PMILeaderPlacement LeaderPlacement, IPMILeaderLineSegments LeaderLineSegments,
                                                ref double[] LeaderStubStartPnt, double[] LeaderEndPnt)
        {
            double[] LeaderStartPnt = new double[3];
 
            double[] XDirection = Horizdir;
            Vector.Normalize(ref XDirection);
            double[] YDirection = Vertdir;
            Vector.Normalize(ref YDirection);
            double StubLineLength = LeaderLineSegments.GetStubLine();
            int FrameAnchorpoint = LeaderPlacement.FrameAnchorPointNumber;
            PMILEADER_ATTACHPOSITION enumAttachPosition = LeaderPlacement.enumAttachPosition;
            // Anchor number 0 with no stub lines stored to choose from takes the nearest anchor, as
            // CLOSEST does.
            if (enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT && FrameAnchorpoint == 0
                && (LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount() == 0)
                enumAttachPosition = PMILEADER_ATTACHPOSITION.CLOSEST;
           
            if (enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                if (FrameAnchorpoint == 0)
                {
                     if ((LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount() > 0)
                    {
                         LeaderStartPnt = GetLeaderStartPoint(LeaderLineSegments, LeaderEndPnt, LeaderPlacement);
                        LeaderStubStartPnt = m_bStublineStartPnt;
                     }
                }
                else
                {
                    // StubLine 
                    if (StubLineLength == double.MinValue)
                    {
                        // double.MinValue is replaced by 0, so the leader starts at the anchor
                        // itself.
                        StubLineLength = 0.0;
                    }
                    LeaderStartPnt = GetLeaderStartPoint(StubLineLength, LeaderEndPnt, LeaderPlacement);
                    LeaderStubStartPnt = m_bStublineStartPnt;

                }

                   UpdatePMIBoundingBox(LeaderStubStartPnt[0], LeaderStubStartPnt[1], LeaderStubStartPnt[2]);
                UpdatePMIBoundingBox(LeaderStartPnt[0], LeaderStartPnt[1], LeaderStartPnt[2]);
            }
            else
            { 
                switch (enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    {
                        // Scans the anchors in list order and keeps the nearest, ties keeping the
                        // earlier one. The first anchor sets the start one stub length along
                        // -XDirection. A nearer last anchor (the centre) runs it along
                        // +XDirection, and any other nearer anchor along YDirection, with the stub
                        // length negated first for BELOW_BOTTOM_LINE_CLOSEST_SIDE.
                        double distance = 0;
                        for (int i = 0; i < FrameAnchorPointsList.Count; i++)
                        {
                           
                            double[] pnt = FrameAnchorPointsList[i];
                            double length = Vector.Distance(pnt, LeaderEndPnt);

                            if (i == 0)
                            {
                                distance = length;
                                LeaderStubStartPnt = pnt;
                                Vector.FindEndPoint(pnt, -StubLineLength, XDirection, LeaderStartPnt);
                            }

                            if (length < distance)
                            {
                                distance = length;
                                LeaderStubStartPnt = pnt;
                                if ((i + 1) == (FrameAnchorPointsList.Count))
                                {
                                    Vector.FindEndPoint(pnt, StubLineLength, XDirection, LeaderStartPnt);
                                }
                                else
                                {
                                    if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE)
                                    {
                                        StubLineLength = -StubLineLength;
                                    }
                                    Vector.FindEndPoint(pnt, StubLineLength, YDirection, LeaderStartPnt);
                                }
                            }
                        }
                    }
                    break;
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CENTER:
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                    {
                        // Circle anchor numbers follow the arc angles from π downward: MIDDLE_LEFT
                        // 1, TOP_LEFT 2, TOP_CENTER 3, TOP_RIGHT 4, MIDDLE_RIGHT 5, BOTTOM_RIGHT
                        // 6, BOTTOM_CENTER 7, BOTTOM_LEFT 8; MIDDLE_CENTER is the centre, 9.
                        if (m_FrameType == PMIFRAMETYPE.CIRCLE)
                        {
                            if (enumAttachPosition == PMILEADER_ATTACHPOSITION.TOP_LEFT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 2;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_LEFT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 8;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 6;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.TOP_RIGHT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 4;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_LEFT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 1;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_CENTER)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 7;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 5;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.TOP_CENTER)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 3;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_CENTER)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 9;
                            }
                            else
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 1;
                            }
                        }
                        else
                        {
                            // Square anchor numbers follow the order in which
                            // FrameAnchorPointsList was filled: corners 1 to 4, edge midpoints 5
                            // to 8, centre 9.
                            if (enumAttachPosition == PMILEADER_ATTACHPOSITION.TOP_LEFT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 1;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_LEFT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 2;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 3;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.TOP_RIGHT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 4;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_LEFT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 5;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_CENTER)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 6;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 7;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.TOP_CENTER)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 8;
                            }
                            else if (enumAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_CENTER)
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 9;
                            }
                            else
                            {
                                LeaderPlacement.FrameAnchorPointNumber = 5;
                            }
                        }
                        LeaderStartPnt = GetLeaderStartPoint(StubLineLength, LeaderEndPnt, LeaderPlacement);
                        LeaderStubStartPnt = m_bStublineStartPnt;
                    }
                    break;
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                    default:
                       {
                        // The nearest anchor wins and ties keep the earlier one. Its 1-based
                        // number is written into LeaderPlacement for GetLeaderStartPoint to read,
                        // and an empty anchor list leaves the number as it was.
                        double distance = 0;
                        for (int i = 0; i < FrameAnchorPointsList.Count; i++)
                        {
                            double length = Vector.Distance(FrameAnchorPointsList[i], LeaderEndPnt);
                            if (i == 0)
                            {
                                distance = length;
                                LeaderPlacement.FrameAnchorPointNumber = i + 1;
                            }
                            if (length < distance)
                            {
                                distance = length;
                                LeaderPlacement.FrameAnchorPointNumber = i + 1;
                            }
                        }
                        LeaderStartPnt = GetLeaderStartPoint(StubLineLength, LeaderEndPnt, LeaderPlacement);
                        LeaderStubStartPnt = m_bStublineStartPnt;
                    }
                    break;
                }

                   UpdatePMIBoundingBox(LeaderStubStartPnt[0], LeaderStubStartPnt[1], LeaderStubStartPnt[2]);
                UpdatePMIBoundingBox(LeaderStartPnt[0], LeaderStartPnt[1], LeaderStartPnt[2]);
            }
            return LeaderStartPnt;
        }

        /// <summary>
        /// Starts the stub at anchor FrameAnchorPointNumber and returns its outer end, one stub
        /// length away in a direction set by the anchor and the frame shape. The number must lie
        /// between 1 and the anchor count, or the list index throws.
        /// </summary>
        private double[] GetLeaderStartPoint(double StubLineLength, double[] LeaderEndPnt ,PMILeaderPlacement LeaderPlacement)
        {
            PMIPlane Plane = GetPMIPlane();
            double[] Horizntal = Horizdir;
            Vector.Normalize(ref Horizntal);
            double[] Vert = Vertdir;
            Vector.Normalize(ref Vert);
            double[] LeaderStartPnt = new double[3];
            int anchorpointno = LeaderPlacement.FrameAnchorPointNumber;
            m_bStublineStartPnt = FrameAnchorPointsList[anchorpointno - 1];
            PMIBOOLTYPE bStandardBehaviour = LeaderPlacement.StandardBehaviourStatus;

            // With standard behaviour, anchor 1 runs the stub along -Horizntal and anchor 2 along
            // +Horizntal; any other anchor runs it as without standard behaviour.
            if ((bStandardBehaviour == PMIBOOLTYPE.PMITRUE || bStandardBehaviour == PMIBOOLTYPE.YES) && (anchorpointno == 1 || anchorpointno == 2))
            {
                if (anchorpointno == 1)
                {
                    Vector.FindEndPoint(m_bStublineStartPnt, -StubLineLength, Horizntal, LeaderStartPnt);
                }
                else if (anchorpointno == 2)
                {
                    Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, Horizntal, LeaderStartPnt);
                }
            }
            else
            {
                // Circle stubs point radially: anchor 1 along -Horizntal, 3 along +Vert, 5 along
                // +Horizntal and 7 along -Vert. The even anchors run diagonally with both
                // components at cos(π/4) of the stub length, about 1.414 each for a stub of 2.
                switch (m_FrameType)
                {
                    case PMIFRAMETYPE.CIRCLE:
                        {
                            double CalcStubLengthY = StubLineLength * System.Math.Sin(0.7853981633974483);
                            double CalcStubLengthX = StubLineLength * System.Math.Cos(0.7853981633974483);
                            if (anchorpointno == 1)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, -StubLineLength, Horizntal, LeaderStartPnt);
                            }
                            else if (anchorpointno == 2)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, -CalcStubLengthY, Horizntal, LeaderStartPnt);
                                Vector.FindEndPoint(LeaderStartPnt, CalcStubLengthX, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 3)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 4)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, CalcStubLengthY, Horizntal, LeaderStartPnt);
                                Vector.FindEndPoint(LeaderStartPnt, CalcStubLengthX, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 5)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, Horizntal, LeaderStartPnt);
                            }
                            else if (anchorpointno == 6)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, CalcStubLengthY, Horizntal, LeaderStartPnt);
                                Vector.FindEndPoint(LeaderStartPnt, -CalcStubLengthX, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 7)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, -StubLineLength, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 8)
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, -CalcStubLengthY, Horizntal, LeaderStartPnt);
                                Vector.FindEndPoint(LeaderStartPnt, -CalcStubLengthX, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 9)
                            {
                                // Anchor 9 has no stub. The start lies on the line from the leader
                                // end toward the centre, half the frame side short of the centre:
                                // with the end 10 from the centre and a side of 4, the point is 8
                                // from the end.
                                double[] dir = new double[3];
                                double Distance = Vector.Distance(LeaderEndPnt, m_bStublineStartPnt);
                                Vector.FindUnitVector(LeaderEndPnt, m_bStublineStartPnt, dir);
                                double[] pt = new double[3];
                                Vector.FindEndPoint(LeaderEndPnt, Distance - (m_FrameLength * 0.5), dir, pt);
                                LeaderStartPnt = pt;
                            }
                            else
                            {
                                Vector.FindEndPoint(m_bStublineStartPnt, -StubLineLength, Horizntal, LeaderStartPnt);
                            }

                        }
                        break;
                    case PMIFRAMETYPE.SQUARE:
                    default:
                        {
                            // Square stubs leave the edge their anchor lies on: the left-side
                            // anchors 1, 2 and 5 along -Horizntal, the right-side anchors 3, 4 and
                            // 7 along +Horizntal, the top midpoint 8 along +Vert and the bottom
                            // midpoint 6 along -Vert.
                            if (anchorpointno == 1 | anchorpointno == 5 | anchorpointno == 2 | anchorpointno == 5)
                            {
                                Vector.FindEndPoint(FrameAnchorPointsList[anchorpointno - 1], -StubLineLength, Horizntal, LeaderStartPnt);
                            }
                            else if (anchorpointno == 8)
                            {
                                Vector.FindEndPoint(FrameAnchorPointsList[anchorpointno - 1], StubLineLength, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 6)
                            {
                                Vector.FindEndPoint(FrameAnchorPointsList[anchorpointno - 1], -StubLineLength, Vert, LeaderStartPnt);
                            }
                            else if (anchorpointno == 3 | anchorpointno == 7 | anchorpointno == 4)
                            {
                                Vector.FindEndPoint(FrameAnchorPointsList[anchorpointno - 1], StubLineLength, Horizntal, LeaderStartPnt);
                            }
                            else if (anchorpointno == 9)
                            {
                                double[] dir = new double[3];
                                double Distance = Vector.Distance(LeaderEndPnt, m_bStublineStartPnt);
                                Vector.FindUnitVector(LeaderEndPnt, m_bStublineStartPnt, dir);
                                double[] pt = new double[3];
                                Vector.FindEndPoint(LeaderEndPnt, Distance - (m_FrameLength * 0.5), dir, pt);
                                LeaderStartPnt = pt;
                            }
                            else
                            {
                                Vector.FindEndPoint(FrameAnchorPointsList[anchorpointno - 1], -StubLineLength, Horizntal, LeaderStartPnt);
                            }
                        }
                        break;
                }

            }

            return LeaderStartPnt;
        }

        /// <summary>
        /// Chooses among stored stub lines. With standard behaviour it reads a stub length for each
        /// anchor index, takes the anchor nearest the leader end and runs the stub along
        /// XDirection, backward if the first anchor wins and forward otherwise. Without standard
        /// behaviour each stored stub names its own anchor; the nearest is written into
        /// LeaderPlacement, and the length-based overload builds the start.
        /// </summary>
        private unsafe double[] GetLeaderStartPoint(UnifiedInterop.IPMILeaderLineSegments LeaderLineSegments,
                                                    double[] LeaderEndPnt, PMILeaderPlacement LeaderPlacement)
        {
            double[] LeaderStartPnt = new double[3];
            double[] XDirection = Horizdir;
            double[] YDirection = Vertdir;
            Vector.Normalize(ref XDirection);
            Vector.Normalize(ref YDirection);

           
            PMIBOOLTYPE bStandardBehaviour = LeaderPlacement.StandardBehaviourStatus;

            if (bStandardBehaviour == PMIBOOLTYPE.PMITRUE || bStandardBehaviour == PMIBOOLTYPE.YES)
            {
                double StubLineLength = 0;
                double stublen = 0;

                for (int i = 0; i < FrameAnchorPointsList.Count; i++)
                {
                    int nFrmAnchorPtrNumber = 0;
                    // GetStubLineAt returns the length and writes the stub's anchor number through
                    // the pointer; double.MinValue is treated as 0.
                    double dShlderLineLen = LeaderLineSegments.GetStubLineAt(i, &nFrmAnchorPtrNumber);
                    if (dShlderLineLen == double.MinValue)
                    {
                        dShlderLineLen = 0.0;
                    }
                    double[] pnt = FrameAnchorPointsList[i];
                    double Distance = Vector.Distance(pnt, LeaderEndPnt);
                    if (i == 0)
                    {
                        stublen = Distance;
                        m_bStublineStartPnt = pnt;
                        StubLineLength = -dShlderLineLen;
                    }
                    if (Distance < stublen)
                    {
                        stublen = Distance;
                        m_bStublineStartPnt = pnt;
                        StubLineLength = dShlderLineLen;
                    }
                }

                Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, XDirection, LeaderStartPnt);
            }
            else
            {
                int noofstubes = (LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount();
                double shoulderlinelength = 0.0;
                double stublen = 0;
                for (int i = 0; i < noofstubes; i++)
                {
                    int FrmAnchorPntr = 0;
                    double ShlderLength = LeaderLineSegments.GetStubLineAt(i, &FrmAnchorPntr);

                    if (ShlderLength == double.MinValue)
                    {
                        ShlderLength = 0.0;
                    }

                    // Anchor numbers from the stubs are 1-based and must lie within the nine frame
                    // anchors.
                    double distance = Vector.Distance(FrameAnchorPointsList[FrmAnchorPntr - 1], LeaderEndPnt);

                    if (i == 0)
                    {
                        stublen = distance;
                        shoulderlinelength = ShlderLength;
                        LeaderPlacement.FrameAnchorPointNumber = FrmAnchorPntr;
                    }

                    if (distance < stublen)
                    {
                        stublen = distance;
                        shoulderlinelength = ShlderLength;
                        LeaderPlacement.FrameAnchorPointNumber = FrmAnchorPntr;
                    }
                }

                LeaderStartPnt = GetLeaderStartPoint(shoulderlinelength, LeaderEndPnt, LeaderPlacement);
            }

            return LeaderStartPnt;
        }
    }
}
