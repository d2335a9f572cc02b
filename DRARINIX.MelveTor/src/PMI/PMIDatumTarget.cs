/*
 * Draws a datum target annotation as a tree node with a cached OpenGL display list, and passes
 * every data query through to the shared datum target object that the node wraps.
 * CreateDisplayItem sets the label, icon, visibility and a starting bounding box. ReDraw builds
 * the list through DrawPMI when it is missing and then calls it. The drawing runs in a fixed
 * order: GetFrameAnchorPoints sets the in-plane directions, the frame length and three anchor
 * points. DrawPMILeaders reads those values and records the leader directions and placement.
 * DrawPMIDatumTargetFrame then reads that leader state to place the circle symbol and the
 * reference texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using System.Text;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMIDatumTarget : PMIEntityItemNode, IPMIDatumTarget, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Id of the display list that holds the compiled drawing. It comes from the unique tag
        /// generator in each constructor. It is deleted whenever the drawing must be rebuilt, and
        /// ReDraw recompiles it on demand.
        /// </summary>
        uint m_RedrawGLId;
        /// <summary>
        /// Font handle built once by DefineFontObjectInGLUtility. While it is null, every text call
        /// falls back to GlUtility's own text drawing. DeleteNodeData ends its display and clears
        /// it.
        /// </summary>
        IEsFont m_cDispFontHandle;
        /// <summary>
        /// Shared data object behind this node. All Get and Is members read through it, and a copy
        /// made with the copy constructor shares the same instance.
        /// </summary>
        PMIDatumTargetObject originalPMIDatumObject;
        /// <summary>
        /// Unit vectors written by DrawLeaderLineSegments at the end of each leader:
        /// StubLineDirection when the leader has a stub, LeaderDirection otherwise. DrawDatumTarget
        /// reads them to decide whether to shift the symbol. Nothing resets them, so values from
        /// earlier leaders and earlier redraws stay in place.
        /// </summary>
        double[] LeaderDirection, StubLineDirection;
        /// <summary>
        /// Transformed jog points, in model space, of the leader being drawn. DrawPMILeaders clears
        /// them before each top-level leader. Sub-leaders then take their start point from this
        /// list by index.
        /// </summary>
        List<double[]> JogPointsList = new List<double[]>();
        /// <summary>
        /// The GetLeaderStartPoint overloads set this to one of the FrameAnchorPointsList arrays.
        /// ComputeLeaderstartPoint then hands it back to the caller as the stub start.
        /// </summary>
        double[] m_bStublineStartPnt = new double[3] { 0, 0, 0 }; // store stub line start point.
        /// <summary>
        /// Holds three points rebuilt by GetFrameAnchorPoints. Index 0 and index 2 lie on opposite
        /// sides of the reference text centre, half a target diameter away along Horizdir. Index 1
        /// is the centre itself. The leader placement code picks among them by frame anchor number.
        /// </summary>
        List<double[]> FrameAnchorPointsList = new List<double[]>();
        /// <summary>
        /// In-plane horizontal and vertical directions used by every placement, arc and leader
        /// helper. They are the display plane axes, or the rotated directions when the orientation
        /// angle is not zero. GetFrameAnchorPoints and DrawPMIDatumTargetFrame set them.
        /// </summary>
        double[] Horizdir = new double[3], Vertdir = new double[3];
        /// <summary>
        /// Target diameter, which is four times the text size in metres. It is set in
        /// GetFrameAnchorPoints and used to stop a top-centre leader at the circle's edge.
        /// </summary>
        double m_FrameLength;
        /// <summary>
        /// Placement of the first leader, written only by DrawPMILeaders. DrawDatumTarget reads it.
        /// DrawLeaderLineSegments declares a local of the same name, so it never writes this field.
        /// </summary>
        PMILeaderPlacement LeaderPlacement;

        /// <summary>
        /// Creates a node with fresh node and display-list ids and no data object.
        /// OriginalDataObject must be set before any getter or drawing call, because all of them
        /// read through originalPMIDatumObject.
        /// </summary>
        public PMIDatumTarget()
        {
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// Shares the source's data object and adds this node to its TreeNodes, so the data is
        /// freed only when the last sharing node runs DeleteNodeData. With a null argument the node
        /// gets no ids and no data.
        /// </summary>
        public PMIDatumTarget(PMIDatumTarget DatumTarget)
        {
            if (null != DatumTarget)
            {
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();

                originalPMIDatumObject = DatumTarget.originalPMIDatumObject;
                originalPMIDatumObject.TreeNodes.Add(this);
            }
        }

        /// <summary>
        /// Exposes the display-list id so callers can find the compiled drawing for this node.
        /// </summary>
        public uint NODE_DRAW_GLLIST => m_RedrawGLId;

        public NODETYPE GetDisplayNodeType()
        {
            return NODETYPE.PMI_DATUM_TARGET;
        }

        /// <summary>
        /// The setter casts with 'as', so assigning an object that is not a PMIDatumTargetObject
        /// leaves the field null.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get { return originalPMIDatumObject; }
            set { originalPMIDatumObject = value as PMIDatumTargetObject; }
        }

        /// <summary>
        /// ReDraw compares this name with the current sheet to decide whether the node belongs to
        /// the visible sheet.
        /// </summary>
        public string GetSheetName()
        {
            return originalPMIDatumObject.GetSheetName();
        }

        /// <summary>
        /// Builds the tree-view appearance. The node is hidden only when the symbol flag is
        /// PMIFALSE or NO. UNDEF and the true values keep it visible, which matches the cases
        /// DrawPMIDatumTarget draws.
        /// </summary>
        public void CreateDisplayItem()
        {
            // for Standard behavior - if Target symbol visibility is false then don't show treeview node.

            if (IsTargetSymbolDisplayed() == PMIBOOLTYPE.PMIFALSE
                || IsTargetSymbolDisplayed() == PMIBOOLTYPE.NO)
            {
                Visible = false;
                return;
            }

            // The icon is set only for visible nodes, because a hidden node returns above before
            // reaching this point.
            SetNodeImage();

            string strLabel = string.Empty;
            // Set Node Text as per Treeview option
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                // A native CAD name is used only when the tree-view setting asks for it. An empty
                // result falls through to the node name below.
                strLabel = GetNativeCADName(this); // GetNativeCadName() from base class..
            }

            // Covers both a disabled setting and a missing native name, so the label is never left
            // empty while the data object has a node name.
            if (string.IsNullOrEmpty(strLabel))
            {
                strLabel = originalPMIDatumObject.NODENAME;
            }

            Text = strLabel;

            // Color
            SetNodeTextColor();

            // Resets the bounding box to the single base point. DrawPMIDatumTarget widens it point
            // by point during the next compile.
            UpdateBBox();

            // Dropping the list makes the next ReDraw compile it again with the current data.
            ClearGlList();
        }

        private void SetNodeImage()
        {
            // Only the datum target icon remains after this, so repeated calls do not stack
            // images.
            if (LeftImages != null) { LeftImages.Clear(); }
            LeftImages.Add(Properties.Resources.DatumTarget);
        }

        private void UpdateBBox()
        {
            // Uses the base point in model space. If that is null, it uses the display plane
            // location without any transform.
            double[] location = GetLocation();
            if (null == location)
            {
                location = GetPMIPlane().location;
            }

            // If both locations are null, the default Box3D is stored unchanged.
            Box3D bbox = new Box3D();
            if (null != location)
            {
                bbox.xmax = bbox.xmin = location[0];
                bbox.ymax = bbox.ymin = location[1];
                bbox.zmax = bbox.zmin = location[2];
            }
            SetNodeBoundingBox(bbox);
            UpdateBoundingBox(bbox);
        }

        /// <summary>
        /// Deletes the list only if it exists, so calling this repeatedly is harmless.
        /// </summary>
        private void ClearGlList()
        {
            if (GlUtility.IsGLList(m_RedrawGLId))
            {
                GlUtility.DeleteGLList(m_RedrawGLId);
            }
        }

        /// <summary>
        /// Detaches this node from the shared data. The data object's own cleanup runs only when
        /// the last registered node leaves. The node must not be drawn or queried afterwards,
        /// because every getter reads through the cleared field.
        /// </summary>
        public void DeleteNodeData()
        {
            if (null != originalPMIDatumObject.TreeNodes)
            {
                originalPMIDatumObject.TreeNodes.Remove(this);
                if (originalPMIDatumObject.TreeNodes.Count == 0)
                {
                    originalPMIDatumObject.DeleteNodeObjectData();

                }
            }

            // Releases the cached font so a later font request would build a new one.
            if (null != m_cDispFontHandle)
            {
                m_cDispFontHandle.EndFontDisplay();
                m_cDispFontHandle = null;
            }

            originalPMIDatumObject = null;

        }

        /// <summary>
        /// Widens the stored box to include the point, one axis at a time. A coordinate equal to
        /// exactly 0 is skipped on that axis. For example, with x in [1,3] and the point (0,5,2), x
        /// stays [1,3] while y grows if 5 exceeds ymax. The result is written back and passed on
        /// through UpdateBoundingBox.
        /// </summary>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            Box3D bbox = GetNodeBoundingBox();

            if (0 != x)
            {
                if (x > bbox.xmax)
                {
                    bbox.xmax = x;
                }
                if (x < bbox.xmin)
                {
                    bbox.xmin = x;
                }
            }
            if (0 != y)
            {
                if (y > bbox.ymax)
                {
                    bbox.ymax = y;
                }
                if (y < bbox.ymin)
                {
                    bbox.ymin = y;
                }
            }
            if (0 != z)
            {
                if (z > bbox.zmax)
                {
                    bbox.zmax = z;
                }
                if (z < bbox.zmin)
                {
                    bbox.zmin = z;
                }
            }
            SetNodeBoundingBox(bbox);
            UpdateBoundingBox(bbox);
        }
        /// <summary>
        /// Left empty; drawing goes through ReDraw and DrawPMI.
        /// </summary>
        public void Draw()
        {
        }


        /// <summary>
        /// Compiles the node's drawing into m_RedrawGLId. Any old list is deleted first so the
        /// commands are not appended to stale content.
        /// </summary>
        public void DrawPMI()
        {
            if (GlUtility.IsGLList(m_RedrawGLId))
            {
                GlUtility.DeleteGLList(m_RedrawGLId);
            }

            // required - doing rotation
            GlUtility.GlSettingsON();

            // Saves the current line width so it can be put back after the symbol is drawn at
            // width 1.
            float[] linewidth = new float[1];
            gl.GetFloatv(gl._GL_LINE_WIDTH, linewidth);

            // Key is converted to an unsigned id and pushed as an outer selection name. The node
            // id is pushed inside it, so a pick hit reports both values.
            uint listId = Convert.ToUInt32(Key);
            GlUtility.CreateNewList(m_RedrawGLId);
            GlUtility.GlPushName(listId);
            GlUtility.GlPushName(m_NodeID);
            gl.LineWidth(1.0f);

            // All geometry, leaders and text are recorded into the open list by this call.
            DrawPMIDatumTarget();

            // The names are popped in reverse order and the line width is restored before the list
            // closes, so the GL state matches what it was on entry.
            GlUtility.GlPopName();
            GlUtility.GlPopName();
            gl.LineWidth(linewidth[0]);
            GlUtility.EndList();

            GlUtility.GLSettingsOFF();

        }

        /// <summary>
        /// Hides the node and stores an empty box, so an excluded target no longer adds to the
        /// node's extent.
        /// </summary>
        public void ProcessExclude()
        {
            Visible = false;

            SetNodeBoundingBox(new EnSuiteUIUtility.Box3D());
        }

        /// <summary>
        /// Shows the node again and restores its base-point box. The full extent returns after the
        /// next compile.
        /// </summary>
        public void ProcessInclude()
        {
            Visible = true;

            UpdateBBox();

        }


        /// <summary>
        /// Renders the node for the current frame. Nodes not marked for render are skipped
        /// entirely.
        /// </summary>
        public void ReDraw()
        {
            if (!ConsiderForRender)
            {
                return;
            }

            // On a drawing parent with more than one child, the node is drawn only when its sheet
            // name matches the current sheet's name, ignoring case. GetSheetName is called with
            // the current index plus one; for example, index 0 asks for sheet 1.
            bool bDraw = true;

            //For Multi - Sheet handling similar to CustomLink
            DrawingItemNode DrawingNode = Parent as DrawingItemNode;
            if (null != DrawingNode)
            {
                if (DrawingNode.GetChildCount() > 1)
                {
                    string sheetName = GetSheetName();
                    string curSheetName = DrawingNode.GetSheetName(DrawingNode.GetCurrentSheetIndex() + 1);

                    if (0 != string.Compare(sheetName.ToLower(), curSheetName.ToLower()))
                    {
                        bDraw = false;
                    }

                }
            }
            // The list is compiled only when it is missing, so repeated redraws reuse it until
            // something deletes it.
            if (bDraw)
            {
                if (!GlUtility.IsGLList(m_RedrawGLId))
                {
                    DrawPMI();
                }

                GlUtility.GlSettingsON();

                GlUtility.CallList(m_RedrawGLId);

                GlUtility.GLSettingsOFF();
            }
            else
            {
                // delete previously created GL list.
                if (GlUtility.IsGLList(m_RedrawGLId))
                {
                    // Deleting the list for another sheet forces a fresh compile when its sheet
                    // becomes current again.
                    GlUtility.DeleteGLList(m_RedrawGLId);
                }
            }
        }

        /// <summary>
        /// Always reports success without drawing. Visible output comes only from ReDraw.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        /// <summary>
        /// These interface creation members return null and the setters below have no body, so
        /// calls made through this node change nothing. All data comes from originalPMIDatumObject.
        /// </summary>
        public IEntityReferencePath AddAssociatedEntity()
        {
            return null;
        }

        public IPMILeader AddLeader()
        {
            return null;
        }

        public unsafe void AddDatumReferenceText(sbyte* ReferenceText_in)
        {

        }

        public IPMITargetDefinition CreateTargetTypeDefinition(PMIDATUM_TARGETTYPE TargetType_in)
        {
            return null;
        }


        public IPMITextStyle CreateTextStyle()
        {
            return null;
        }

        public void SetPMIPlane(PMIPlane PMIPlane_in)
        {
        }

        public void SetBasePoint(PMIPoint BasePoint_in)
        {
        }

        public void SetAnchorPosition(PMIAnchorPosition AnchorPosition_in)
        {
        }

        public void SetTargetSizeTextDisplayType(PMIDATUM_TARGETSIZE_TEXTDISPLAY TargetDisplayType_in)
        {
        }

        public void SetOrientationAngle(double OrientationAngle_in)
        {
        }

        public unsafe void SetSizeText(sbyte* SizeText_in)
        {
        }

        public void SetTargetAreaDisplayed(PMIBOOLTYPE IsTargetAreaDisplayed_in)
        {
        }

        public void SetTargetSymbolVisibility(PMIBOOLTYPE IsTargetSymbolDisplayed_in)
        {
        }

        public void SetMovable(PMIBOOLTYPE IsMovable_in)
        {
        }

        /// <summary>
        /// From here the Get and Is members pass straight to the data object. The count members
        /// write their result through the pointer supplied by the caller.
        /// </summary>
        public PMIAnchorPosition GetAnchorPosition()
        {
            return originalPMIDatumObject.GetAnchorPosition();
        }


        public unsafe void GetAssociatedEntitiesCount(int* Count)
        {
            originalPMIDatumObject.GetAssociatedEntitiesCount(Count);
        }


        public IEntityReferencePath GetAssociatedEntityAt(int Index_in)
        {
            return originalPMIDatumObject.GetAssociatedEntityAt(Index_in);
        }


        public PMIPoint GetBasePoint()
        {
            return originalPMIDatumObject.GetBasePoint();
        }

        public string GetDatumReferenceTextsAt(int Index_in)
        {
            return originalPMIDatumObject.GetDatumReferenceTextsAt(Index_in);
        }


        public unsafe void GetDatumReferenceTextsCount(int* count)
        {
            originalPMIDatumObject.GetDatumReferenceTextsCount(count);
        }


        public IPMILeader GetLeaderAt(int Index_in)
        {
            return originalPMIDatumObject.GetLeaderAt(Index_in);
        }


        public unsafe void GetLeadersCount(int* Count)
        {
            originalPMIDatumObject.GetLeadersCount(Count);
        }


        public PMIPlane GetPMIPlane()
        {
            return originalPMIDatumObject.GetPMIPlane();
        }


        public string GetSizeText()
        {
            return originalPMIDatumObject.GetSizeText();
        }


        public IPMITargetDefinition GetTargetDefinition()
        {
            return originalPMIDatumObject.GetTargetDefinition();
        }


        public PMIDATUM_TARGETSIZE_TEXTDISPLAY GetTargetSizeTextDisplayType()
        {
            return originalPMIDatumObject.GetTargetSizeTextDisplayType();
        }


        public IPMITextStyle GetTextStyle()
        {
            return originalPMIDatumObject.GetTextStyle();
        }

        public double GetOrientationAngle()
        {
            return originalPMIDatumObject.GetOrientationAngle();
        }

        public PMIBOOLTYPE IsMovable()
        {
            return originalPMIDatumObject.IsMovable();
        }


        public PMIBOOLTYPE IsTargetAreaDisplayed()
        {
            return originalPMIDatumObject.IsTargetAreaDisplayed();
        }


        public PMIBOOLTYPE IsTargetSymbolDisplayed()
        {
            return originalPMIDatumObject.IsTargetSymbolDisplayed();
        }

        /// <summary>
        /// Builds the display font on first request and returns the cached handle afterwards.
        /// </summary>
        public IEsFont GetDisplayFontHandle()
        {
            return DefineFontObjectInGLUtility();
        }

        /// <summary>
        /// Builds the font from the text style once and caches it. The colour uses the style's red,
        /// green and blue with alpha fixed at 1. Bold, italic, strikeout and underline are added to
        /// the font style when their flag is PMITRUE or YES.
        /// </summary>
        private IEsFont DefineFontObjectInGLUtility()
        {
            {
                if (null == m_cDispFontHandle)
                {
                    IPMITextStyle TextStyle = GetTextStyle();
                    string strFont = TextStyle.GetFont();
                    DRARINIXColor TextLeaderColor = TextStyle.GetColor();
                    float[] LeaderColorArray = new float[4];
                    LeaderColorArray[0] = (float)TextLeaderColor.Red;
                    LeaderColorArray[1] = (float)TextLeaderColor.Green;
                    LeaderColorArray[2] = (float)TextLeaderColor.Blue;
                    LeaderColorArray[3] = 1.0f;

                    // A missing font name falls back to a fixed default face so a handle can
                    // always be built.
                    if (string.IsNullOrEmpty(strFont))
                    {
                        strFont = "Courier New";
                    }

                    PMITextSize TextSize = TextStyle.GetTextSize();
                    double dTextSize = TextSize.TextSize;
                    PMITEXTSIZE_UNIT TextUnit = TextSize.enumTextUnit;
                    FontStyle DrawingFontStyle = FontStyle.Regular;
                    PMIBOOLTYPE IsBold = TextStyle.IsBold();
                    PMIBOOLTYPE IsItalic = TextStyle.IsItalic();
                    PMIBOOLTYPE IsOverline = TextStyle.IsOverLine();
                    PMIBOOLTYPE IsStrikeThrough = TextStyle.IsStrikeThrough();
                    PMIBOOLTYPE IsUnderline = TextStyle.IsUnderLine();
                    if (IsBold == PMIBOOLTYPE.PMITRUE || IsBold == PMIBOOLTYPE.YES)
                    {
                        DrawingFontStyle |= FontStyle.Bold;
                    }

                    if (IsItalic == PMIBOOLTYPE.PMITRUE || IsItalic == PMIBOOLTYPE.YES)
                    {
                        DrawingFontStyle |= FontStyle.Italic;
                    }

                    if (IsStrikeThrough == PMIBOOLTYPE.PMITRUE || IsStrikeThrough == PMIBOOLTYPE.YES)
                    {
                        DrawingFontStyle |= FontStyle.Strikeout;
                    }

                    if (IsUnderline == PMIBOOLTYPE.PMITRUE || IsUnderline == PMIBOOLTYPE.YES)
                    {
                        DrawingFontStyle |= FontStyle.Underline;
                    }
                    UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());

                    DRARINIXFontHandler fontHandle = null;

                    // The size given to the handler is in millimetres. Points use the 0.3528
                    // factor, so 10 pt becomes 3.528. Any other unit is taken as metres, so 0.005
                    // becomes 5.
                    if (TextUnit == PMITEXTSIZE_UNIT.POINT)
                    {
                        // 1 point = 0.0003528 meter 
                        fontHandle = new DRARINIXFontHandler(strFont, dTextSize * 0.3528, DrawingFontStyle, false, false);
                    }
                    else
                    {
                        fontHandle = new DRARINIXFontHandler(strFont, dTextSize * 1000, DrawingFontStyle, false, false);
                    }
                    fontHandle.SetDisplayColor(LeaderColorArray);
                    //Win32 font handler is created - store it.
                    m_cDispFontHandle = fontHandle;
                }
            }

            return m_cDispFontHandle;
        }

        // Base point of the datum target transformed to model space.
        private double[] GetLocation()
        {
            // A 2D view-plane point has its z set to 0 and goes through the parent transform times
            // the plane matrix. Other point types use the parent's cumulative transform alone.
            PMIPoint BasePoint = GetBasePoint();
            PMIPOINTTYPE PointType = BasePoint.PointType;
            double[] Coordinates = BasePoint.Coordinates;

            double[,] ParentTransformationMatrix = ((FileItemNode)Parent).GetTransformation_Cum();
            double[,] TransformationMatrix = new double[4, 4];

            if (PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                Coordinates[2] = 0;
                double[,] planeMatrix = new double[4, 4];
                GetPlaneMatrix(ref planeMatrix);
                Matrix4X4.Product(ParentTransformationMatrix, planeMatrix, ref TransformationMatrix);
            }
            else
            {
                TransformationMatrix = ParentTransformationMatrix;
            }

            // A null result falls back to the identity, so the coordinates are returned
            // untransformed.
            if (null == TransformationMatrix)
            {
                // use identity matrix
                TransformationMatrix = new double[4, 4];
                for (int row = 0; row < 4; row++)
                {
                    for (int col = 0; col < 4; col++)
                    {
                        TransformationMatrix[row, col] = 0;
                        if (row == col)
                        {
                            TransformationMatrix[row, col] = 1;
                        }
                    }
                }
            }

            return new EsTransfMatrix(TransformationMatrix).TransformPoint(Coordinates);
        }

        // Builds the transformation matrix of the display plane.
        private void GetPlaneMatrix(ref double[,] planeMatrix)
        {
            // If any of the plane's x axis, y axis or location is missing, the plane is treated as
            // the identity.
            PMIPlane DisplayPlane = GetPMIPlane();
            double[] matrixData = new double[16];

            if (null == DisplayPlane.xAxis || null == DisplayPlane.yAxis || null == DisplayPlane.location)
            {
                // use identity matrix
                for (int row = 0; row < 4; row++)
                {
                    for (int col = 0; col < 4; col++)
                    {
                        if (row == col)
                        {
                            planeMatrix[row, col] = 1;
                        }
                        else
                        {
                            planeMatrix[row, col] = 0;
                        }
                    }
                }
                return;
            }

            EsUnitVector xAxis = new EsUnitVector(DisplayPlane.xAxis[0], DisplayPlane.xAxis[1], DisplayPlane.xAxis[2]);
            EsUnitVector yAxis = new EsUnitVector(DisplayPlane.yAxis[0], DisplayPlane.yAxis[1], DisplayPlane.yAxis[2]);
            // The z axis is the cross product of x and y, so the frame is right-handed. For
            // example, x=(1,0,0) and y=(0,1,0) give z=(0,0,1).
            double[] zAxisData = Vector.Cross(DisplayPlane.xAxis, DisplayPlane.yAxis);
            EsUnitVector zAxis = new EsUnitVector(zAxisData[0], zAxisData[1], zAxisData[2]);

            // Read row by row, the 16 values place the x, y and z axes in the first three columns
            // and the plane location in the fourth, with (0,0,0,1) as the last row.
            matrixData[0] = xAxis.i;
            matrixData[1] = yAxis.i;
            matrixData[2] = zAxis.i;
            matrixData[3] = DisplayPlane.location[0];
            matrixData[4] = xAxis.j;
            matrixData[5] = yAxis.j;
            matrixData[6] = zAxis.j;
            matrixData[7] = DisplayPlane.location[1];
            matrixData[8] = xAxis.k;
            matrixData[9] = yAxis.k;
            matrixData[10] = zAxis.k;
            matrixData[11] = DisplayPlane.location[2];
            matrixData[12] = 0;
            matrixData[13] = 0;
            matrixData[14] = 0;
            matrixData[15] = 1;

            Matrix4X4.CreateTransformationMatrix(matrixData, ref planeMatrix);
        }


        // Draws PMIDatumTarget
        public void DrawPMIDatumTarget()
        {
            // Base point in model space, then pushed off the plane by zShift before any frame or
            // leader geometry is built from it.
            double[] Location = GetLocation();

            PMIANCHORTYPE AnchorType = GetAnchorPosition().enumAnchorType;

            double[] location = GetTransformedLocation(Location);

            UpdatePMIBoundingBox(location[0], location[1], location[2]);

            PMIBOOLTYPE bIsTargetSymbolDisplayed = IsTargetSymbolDisplayed();
            // The symbol, frame and leaders are drawn for PMITRUE, YES or UNDEF. Any other value
            // draws nothing beyond the bounding box update.
            if (bIsTargetSymbolDisplayed == PMIBOOLTYPE.PMITRUE || bIsTargetSymbolDisplayed == PMIBOOLTYPE.YES
                || bIsTargetSymbolDisplayed == PMIBOOLTYPE.UNDEF)
            {
                // Must run before the leaders, because they read FrameAnchorPointsList,
                // m_FrameLength, Horizdir and Vertdir set here.
                GetFrameAnchorPoints(location, AnchorType);

                // Draw PMILeader below - as it has to come opposite to the last point of stub line towards outside.
                DrawPMILeaders();

                // Runs after the leaders, because DrawDatumTarget reads the leader directions and
                // placement they leave behind.
                DrawPMIDatumTargetFrame(location, AnchorType);
            }
        }
        /// <summary>
        /// Moves the point along the plane normal, the normalised cross product of the plane's x
        /// and y axes, by zShift. For example, a shift of 0.002 with normal (0,0,1) takes (1,2,3)
        /// to (1,2,3.002). When zShift is 0, the input array is returned as is.
        /// </summary>
        private double[] GetTransformedLocation(double[] Location_in)
        {
            PMIPlane DatumPlane = GetPMIPlane();

            double[] xAxisOfDisplayPlane = DatumPlane.xAxis;
            Vector.Normalize(ref xAxisOfDisplayPlane);

            double[] yAxisOfDisplayPlane = DatumPlane.yAxis;
            Vector.Normalize(ref yAxisOfDisplayPlane);

            double zShift = DatumPlane.zShift;

            // transformedPoint is the caller's array, so the shift is written into the same array
            // that was passed in.
            double[] transformedPoint = Location_in;

            if (0 != zShift)
            {
                double[] ZAxis = Vector.Cross(xAxisOfDisplayPlane, yAxisOfDisplayPlane);
                Vector.Normalize(ref ZAxis);
                Vector.FindEndPoint(transformedPoint, zShift, ZAxis, transformedPoint);
            }

            return transformedPoint;
        }

        /// <summary>
        /// Returns the parent's cumulative transform times the display plane matrix, flattened row
        /// by row into 16 values for the text drawing calls. The plane matrix is applied here
        /// whatever the point type.
        /// </summary>
        private double[] GetGlTransformationMatrix()
        {
            double[,] TransformationMatrix = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] resultMatrix = new double[4, 4];

            double[,] planeMatrix = new double[4, 4];
            GetPlaneMatrix(ref planeMatrix);

            Matrix4X4.Product(TransformationMatrix, planeMatrix, ref resultMatrix);

            double[] flattenMatrix = new double[16];
            int k = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    flattenMatrix[k] = resultMatrix[i, j];
                    k++;
                }
            }
            return flattenMatrix;
        }

        /// <summary>
        /// Converts the style's text size to metres. Points use 0.0003528, so 10 pt gives 0.003528.
        /// Any other unit is taken as metres unchanged.
        /// </summary>
        private double GetTextSize()
        {
            PMITextSize TextSize = GetTextStyle().GetTextSize();
            double Size = TextSize.TextSize;

            PMITEXTSIZE_UNIT TextUnit = TextSize.enumTextUnit;

            double TextSizeInMeters = 0.0;
            if (TextUnit == PMITEXTSIZE_UNIT.POINT)
            {
                TextSizeInMeters = Size * 0.0003528;/*point unit to meter conversion*/
            }
            else
            {
                TextSizeInMeters = Size;
            }

            return TextSizeInMeters;
        }

        private unsafe void DrawPMIDatumTargetFrame(double[] Location_in, PMIANCHORTYPE AnchorType)
        {
            // The target circle's diameter is four times the text size. For example, 0.0025 m text
            // gives a 0.01 m diameter and a 0.005 m radius.
            double TextSize = GetTextSize();
            PMIPlane CurrentDisplayPlane = GetPMIPlane();
            double[] xAxisOfDisplayPlane = CurrentDisplayPlane.xAxis;
            Vector.Normalize(ref xAxisOfDisplayPlane);
            double[] yAxisOfDisplayPlane = CurrentDisplayPlane.yAxis;
            Vector.Normalize(ref yAxisOfDisplayPlane);
            // Copying the location lets the anchor cases assign or offset BasePoint without
            // changing the caller's array.
            double[] BasePoint = new double[3];
            BasePoint[0] = Location_in[0];
            BasePoint[1] = Location_in[1];
            BasePoint[2] = Location_in[2];
            double dTargetDiameter = TextSize * 4;
            double[] TargetCentre = new double[3], ReferenceTextCentre = new double[3], CentreAtBottom = new double[3], CentreAtLeft = new double[3], CentreAtTop = new double[3], CentreAtRight = new double[3];


            // A non-zero orientation angle replaces the plane axes with rotated directions from
            // PMIUtilities. Every later placement and arc then follows the rotated frame.
            double rotationAngle = GetOrientationAngle();
            if (0 != rotationAngle)
            {
                double[] vertDir = new double[3], horizDir = new double[3];
                PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, BasePoint, dTargetDiameter, rotationAngle, ref horizDir, ref vertDir, CurrentDisplayPlane);

                xAxisOfDisplayPlane = horizDir;
                yAxisOfDisplayPlane = vertDir;

            }

            // Stored for the drawing helpers, which read the shared fields instead of taking the
            // directions as parameters.
            Horizdir = xAxisOfDisplayPlane;
            Vertdir = yAxisOfDisplayPlane;

            // Places the symbol centre and the reference text centre relative to the base point,
            // according to the anchor. For example, MIDDLE_LEFT takes the base point as the
            // reference text centre and puts the target centre half a diameter back along -x. The
            // default case treats the base point as the target centre. This must match the switch
            // in GetFrameAnchorPoints so the leaders meet the drawn frame.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.TOP_LEFT:
                    CentreAtRight = BasePoint;
                    Vector.FindEndPoint(CentreAtRight, dTargetDiameter * 0.5, yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                case PMIANCHORTYPE.BOTTOM_LEFT:
                    CentreAtTop = BasePoint;
                    Vector.FindEndPoint(CentreAtTop, -(dTargetDiameter * 0.5), yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                case PMIANCHORTYPE.TOP_CENTER:
                    Vector.FindEndPoint(BasePoint, dTargetDiameter * 0.5, yAxisOfDisplayPlane, ReferenceTextCentre);
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);
                    break;

                case PMIANCHORTYPE.MIDDLE_LEFT:
                    ReferenceTextCentre = BasePoint;
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);
                    break;

                case PMIANCHORTYPE.MIDDLE_CENTER:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter * 0.5), yAxisOfDisplayPlane, ReferenceTextCentre);
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);

                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter), xAxisOfDisplayPlane, CentreAtLeft);
                    Vector.FindEndPoint(CentreAtLeft, dTargetDiameter * 0.5, yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, ReferenceTextCentre);
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);
                    break;

                case PMIANCHORTYPE.TOP_RIGHT:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter), xAxisOfDisplayPlane, CentreAtLeft);
                    Vector.FindEndPoint(CentreAtLeft, -(dTargetDiameter * 0.5), yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                default:
                    TargetCentre = BasePoint;
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;
            }

            // Only the reference text centre is added to the box here. The symbol and texts add
            // their own points as they are drawn.
            UpdatePMIBoundingBox(ReferenceTextCentre[0], ReferenceTextCentre[1], ReferenceTextCentre[2]);

            // draw datum target symbol.

            DrawDatumTarget(TargetCentre, dTargetDiameter * 0.5);

            // draw reference text below the target symbol if any

            DrawDatumReferenceTexts(TargetCentre, dTargetDiameter * 0.5);

        }

        /// <summary>
        /// Draws the circular symbol. Its centre lies one radius along Horizdir from Location, so
        /// Location is the circle's left edge, and a horizontal diameter is drawn when there is at
        /// most one reference text. The size text follows if present.
        /// </summary>
        private unsafe void DrawDatumTarget(double[] Location, double radius)
        {
            double[] m_XAxis = Horizdir;
            Vector.Normalize(ref m_XAxis);
            double[] YAxis = Vertdir;
            Vector.Normalize(ref YAxis);

            double[] glMat = GetGlTransformationMatrix();

            // textStart refers to the caller's array, so any shift written into it also moves the
            // start that DrawDatumReferenceTexts receives next.
            double[] textStart = Location;
            double[] textEnd = new double[3];
            // find text start position

            DRARINIXColor TextLeaderColor = GetTextStyle().GetColor();
            float[] LeaderColorArray = new float[4];
            LeaderColorArray[0] = (float)TextLeaderColor.Red;
            LeaderColorArray[1] = (float)TextLeaderColor.Green;
            LeaderColorArray[2] = (float)TextLeaderColor.Blue;
            LeaderColorArray[3] = 1.0f;

            // Zero reference texts is counted as one so that the shift below, -2 × radius × (count
            // − 1), becomes zero.
            int ReferenceTextCount = 0;
            GetDatumReferenceTextsCount(&ReferenceTextCount);
            if (0 == ReferenceTextCount)
            {
                ReferenceTextCount = 1;
            }


            // With no stub line, the start is moved back only when the leader points within 90° of
            // Horizdir and the first leader has a known attach position. For example, radius 0.005
            // with 3 texts moves it 0.02 along -x.
            if (null == StubLineDirection && null != LeaderDirection)
            {
                double theta = Vector.FindAngleBtwn2Vect(m_XAxis, LeaderDirection);
                if (theta * 180 / Math.PI < 90)
                {
                    // when leader line have single segment then do not write text there.
                    if (LeaderPlacement.enumAttachPosition != PMILEADER_ATTACHPOSITION.UNKNOWN)
                    {
                        Vector.FindEndPoint(textStart, -radius * 2 * (ReferenceTextCount - 1), m_XAxis, textStart);
                    }
                }
            }
            else if (null != StubLineDirection)
            {
                // With a stub line, the shift applies when the stub direction differs from
                // Horizdir in its first two components, the extra component test below passes, and
                // the attach position is known.
                if (StubLineDirection[0] != m_XAxis[0] || StubLineDirection[1] != m_XAxis[1])
                {
                    // leader line will be perpendicular/symmetric to stub line.So, we need to test it with stub line.
                    if (StubLineDirection[2] != m_XAxis[0])
                    {
                        if (LeaderPlacement.enumAttachPosition != PMILEADER_ATTACHPOSITION.UNKNOWN)
                        {
                            Vector.FindEndPoint(textStart, -radius * 2 * (ReferenceTextCount - 1), m_XAxis, textStart);

                        }
                    }
                }
            }

            UpdatePMIBoundingBox(textStart[0], textStart[1], textStart[2]);

            // From startpoint goes arc anti-clockwise side - here draw line and one half arc.

            Vector.FindEndPoint(textStart, radius, m_XAxis, textEnd);

            UpdatePMIBoundingBox(textEnd[0], textEnd[1], textEnd[2]);

            // The circle is sampled from 0 up to 2π in 100 equal steps. The loop compares an
            // accumulated float, so the last sample may or may not land on 2π.
            ArrayList listNodePositions = new ArrayList();
            double spanAngle = 0;
            double stepSize = (2 * Math.PI - spanAngle) / 100;

            for (double theta = spanAngle; theta <= 2 * Math.PI; theta += stepSize)
            {
                double[] CurPoint = GetPointOnArc(textEnd, theta, radius);
                listNodePositions.Add(CurPoint);
            }

            //Draw target area circularity
            double[] tempPoint = new double[3];
            // tempPoint is the right edge of the circle. Together with textStart it spans the
            // horizontal diameter.
            Vector.FindEndPoint(textEnd, radius, m_XAxis, tempPoint);

            GlUtility.DrawPMISymbolCircularity(textEnd, LeaderColorArray, listNodePositions);

            // draw line representing horizontal diameter - when no reference text.
            if (ReferenceTextCount <= 1)
            {
                GlUtility.DrawLine(textStart, tempPoint);
            }

            // The size text is lifted above the circle centre by radius × extendFactor. INSIDE and
            // unlisted types use 0.2, which stays inside the circle. The OUTSIDE types use 1.2,
            // which is past the edge: with radius 0.005 that is 0.006 above the centre.
            string tst = GetSizeText();
            if (!string.IsNullOrEmpty(tst))
            {
                PMIDATUM_TARGETSIZE_TEXTDISPLAY textDisplayType = GetTargetSizeTextDisplayType();

                double extendFactor = 0;
                if (PMIDATUM_TARGETSIZE_TEXTDISPLAY.INSIDE == textDisplayType)
                {
                    extendFactor = 0.2;
                }
                else if (PMIDATUM_TARGETSIZE_TEXTDISPLAY.OUTSIDE == textDisplayType
                    || PMIDATUM_TARGETSIZE_TEXTDISPLAY.OUTSIDE_ABOVE_RIGHT == textDisplayType
                    || PMIDATUM_TARGETSIZE_TEXTDISPLAY.OUTSIDE_ABOVE_LEFT == textDisplayType)
                {
                    extendFactor = 1.2;
                }
                else
                {
                    extendFactor = 0.2;
                }

                double[] sizeTextPos = new double[3];
                string displayText = string.Empty;

                // With the diameter token, only the text after the last '>' is shown;
                // "<MOD-DIAM>6" shows "6". The symbol sits half the text length plus one text size
                // left of centre, and the text then starts one text size further right.
                if (tst.Contains("<MOD-DIAM>"))
                {
                    // First draw Diameter symbol followed by text.
                    int nPos = tst.LastIndexOf('>');
                    displayText = tst.Substring(nPos + 1);
                    double textSize = GetTextSize();

                    // DistanceRequired from Diameter symbol to start osf TargetSizeText.
                    double dGapDistance = GetStringlength(displayText);
                    Vector.FindEndPoint(textEnd, radius * extendFactor, YAxis, sizeTextPos);
                    Vector.FindEndPoint(sizeTextPos, -((dGapDistance * 0.5) + textSize), m_XAxis, sizeTextPos);
                    char ch = Convert.ToChar(216);
                    // The cached font is used when it exists. Otherwise the colour-array overload
                    // of Draw3DAnnotationNotes draws the character.
                    if (null != m_cDispFontHandle)
                    {
                        m_cDispFontHandle.SetDisplayText(ch.ToString());
                        GlUtility.Draw3DAnnotationNotes(sizeTextPos, glMat, null, m_cDispFontHandle);
                    }
                    else
                    {
                        GlUtility.Draw3DAnnotationNotes(sizeTextPos, LeaderColorArray, ch.ToString(), glMat, m_XAxis);
                    }
                    UpdatePMIBoundingBox(sizeTextPos[0], sizeTextPos[1], sizeTextPos[2]);

                    // now start Text
                    Vector.FindEndPoint(sizeTextPos, textSize, m_XAxis, sizeTextPos);

                }
                else
                {
                    // Without the token, the text is centred on the circle's vertical axis by
                    // moving half its measured length along -x.
                    displayText = tst;
                    // DistanceRequired from Diameter symbol to start osf TargetSizeText.
                    double dGapDistance = GetStringlength(displayText);
                    Vector.FindEndPoint(textEnd, radius * extendFactor, YAxis, sizeTextPos);
                    Vector.FindEndPoint(sizeTextPos, -dGapDistance * 0.5, m_XAxis, sizeTextPos);
                }

                // Display Text
                DisplayText(displayText, sizeTextPos, LeaderColorArray, m_XAxis, YAxis);

                UpdatePMIBoundingBox(sizeTextPos[0], sizeTextPos[1], sizeTextPos[2]);

            }
        }

        /// <summary>
        /// Draws text along XDirection using the plane-based GL matrix. With a font handle and at
        /// least one symbol in the text, characters up to code 255 are collected and drawn as runs,
        /// each advancing by the length the draw returns. Each character above 255 is drawn by
        /// DrawSpecialSymbols and advances one text height. For example, "AB", a symbol, then "C"
        /// draws "AB", then the symbol, then "C".
        /// </summary>
        private void DisplayText(string Text, double[] TextLocation, float[] ColorData, double[] XDirection, double[] YDirection)
        {
            double[] glMat = GetGlTransformationMatrix();


            if (null != m_cDispFontHandle)
            {
                if ((m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(Text) > 0)
                {
                    // A copy of the location is advanced so the caller's TextLocation array stays
                    // unchanged.
                    double[] tst = new double[3];
                    tst[0] = TextLocation[0];
                    tst[1] = TextLocation[1];
                    tst[2] = TextLocation[2];
                    double TextHeight = GetTextSize();
                    StringBuilder builder = new StringBuilder(Text.Length);

                    foreach (var curChar in Text)
                    {
                        var charCode = (int)curChar;

                        if (charCode > 255)
                        {
                            //Draw and empty where it was accumulated
                            if (!string.IsNullOrEmpty(builder.ToString()))
                            {
                                m_cDispFontHandle.SetDisplayText(builder.ToString());
                                double length = GlUtility.Draw3DAnnotationNotes(tst, glMat, XDirection, m_cDispFontHandle);
                                Vector.FindEndPoint(tst, length, XDirection, tst);
                            }

                            PMIUtilities.DrawSpecialSymbols(curChar, tst, ColorData, glMat, TextHeight, XDirection, YDirection, m_cDispFontHandle);
                            Vector.FindEndPoint(tst, TextHeight, XDirection, tst);
                            builder.Clear();
                        }
                        else
                        {
                            builder.Append(curChar);
                        }
                    }

                    //draw the text string which accumulated
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        m_cDispFontHandle.SetDisplayText(builder.ToString());
                        GlUtility.Draw3DAnnotationNotes(tst, glMat, XDirection, m_cDispFontHandle);
                    }

                    builder.Clear();
                }
                else
                {
                    // Text without symbols is drawn in one call at the given location.
                    m_cDispFontHandle.SetDisplayText(Text);

                    GlUtility.Draw3DAnnotationNotes(TextLocation, glMat, XDirection, m_cDispFontHandle);
                }
            }
            else
            {
                // Without a font handle, the text is drawn with the colour array through the
                // fallback overload.
                GlUtility.Draw3DAnnotationNotes(TextLocation, ColorData, Text, glMat, XDirection);
            }

        }

        /// <summary>
        /// Lays the reference texts out as a row of cells, each one a diameter wide, starting at
        /// Location_in along Horizdir. Nothing is drawn when there are no texts.
        /// </summary>
        private unsafe void DrawDatumReferenceTexts(double[] Location_in, double radius)
        {
            int TextCount = 0;
            GetDatumReferenceTextsCount(&TextCount);

            if (0 == TextCount)
            {
                return;
            }

            double[] GlMatrix = GetGlTransformationMatrix();

            DRARINIXColor TextLeaderColor = GetTextStyle().GetColor();
            float[] LeaderColorArray = new float[4];
            LeaderColorArray[0] = (float)TextLeaderColor.Red;
            LeaderColorArray[1] = (float)TextLeaderColor.Green;
            LeaderColorArray[2] = (float)TextLeaderColor.Blue;
            LeaderColorArray[3] = 1.0f;


            double TextSize = GetTextSize();


            double[] CentreAtBottom = new double[3];

            double[] XDir = Horizdir;
            Vector.Normalize(ref XDir);
            double[] YDir = Vertdir;
            Vector.Normalize(ref YDir);

            // Working on a copy keeps Location_in fixed, because CentreAtLeft points at this array
            // and is written into each pass.
            double[] startPoint = new double[3];
            startPoint[0] = Location_in[0];
            startPoint[1] = Location_in[1];
            startPoint[2] = Location_in[2];
            UpdatePMIBoundingBox(startPoint[0], startPoint[1], startPoint[2]);

            for (int i = 0; i < TextCount; i++)
            {
                // The cell centre is one radius right of the cell's left edge. The next left edge
                // is one radius further on, so the centres sit 2 × radius apart. With radius 0.005
                // and start x0, the centres are at x0+0.005, x0+0.015, and so on.
                double[] CentreAtLeft = startPoint;
                double[] Location1 = new double[3];
                Vector.FindEndPoint(CentreAtLeft, radius, XDir, Location1);

                ArrayList listNodePositions = new ArrayList();
                double spanAngle = 0;
                double stepSize = (2 * Math.PI - spanAngle) / 100;

                for (double theta = spanAngle; theta <= 2 * Math.PI; theta += stepSize)
                {
                    double[] CurPoint = GetPointOnArc(Location1, theta, radius);
                    listNodePositions.Add(CurPoint);
                }

                // Draw circule around reference text.
                if (0 != i)
                {
                    GlUtility.DrawPMISymbolCircularity(Location1, LeaderColorArray, listNodePositions);

                    // After filing - write text below.
                }
                // Estimate string length.
                double[] point = new double[3];
                // Each text sits 0.8 radius below its cell centre and is centred by moving half
                // its measured length along -x.
                Vector.FindEndPoint(Location1, -(radius * 0.8), YDir, point);
                string Text = GetDatumReferenceTextsAt(i);
                double dStringlength = GetStringlength(Text);
                Vector.FindEndPoint(point, -(dStringlength * 0.5), XDir, point);
                //Update bounding box
                UpdatePMIBoundingBox(point[0], point[1], point[2]);

                // Draw reference text here..
                DisplayText(Text, point, LeaderColorArray, XDir, YDir);

                // now find next startPoint..
                Vector.FindEndPoint(Location1, radius, XDir, CentreAtLeft);

                startPoint = CentreAtLeft;
                UpdatePMIBoundingBox(startPoint[0], startPoint[1], startPoint[2]);

            }

            // With several cells, one line runs from the first left edge to the final right edge,
            // in place of the single diameter line in DrawDatumTarget.
            if (TextCount > 1)
            {
                // Draw line representing horizontal diameter
                GlUtility.DrawLine(Location_in, startPoint);
            }

        }

        /// <summary>
        /// Measures a string's drawn length. With the font handle, each symbol adds one text size
        /// to the font's measured length; for example, 0.01 with 2 symbols and 0.003 text gives
        /// 0.016. Without the handle, GlUtility's own measure is used.
        /// </summary>
        private double GetStringlength(string Text)
        {
            double dStringlength = 0;
            if (null != m_cDispFontHandle)
            {
                dStringlength = (m_cDispFontHandle as DRARINIXFontHandler).GlStringLength(Text);
                int count = (m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(Text);
                double TextSize = GetTextSize();

                if (count > 0)
                {
                    dStringlength += count * TextSize;
                }
            }
            else
            {
                dStringlength = GlUtility.GlStringLength(Text);
            }

            return dStringlength;

        }

        /// <summary>
        /// Draws every top-level leader with its sub-leaders. Only the first leader's placement is
        /// kept in the field that DrawDatumTarget reads.
        /// </summary>
        private unsafe void DrawPMILeaders()
        {
            int LeaderCount = 0;
            GetLeadersCount(&LeaderCount);
            if (LeaderCount > 0)
            {
                // Get infromation from first leader.
                IPMILeader FirstLeader = GetLeaderAt(0);
                LeaderPlacement = FirstLeader.GetPlacement();
            }

            for (int i = 0; i < LeaderCount; i++)
            {
                IPMILeader Leader = GetLeaderAt(i);

                // Clear stored Jog points from previous Leader.
                if (JogPointsList.Count > 0)
                {
                    JogPointsList.Clear();
                }

                DrawPMILeader(Leader, false, 0);
            }
        }


        /// <summary>
        /// Draws one leader in its own colour with alpha 1, then its sub-leaders. Sub-leaders
        /// recurse through this method, so nesting of any depth is drawn.
        /// </summary>
        private void DrawPMILeader(IPMILeader Leader, bool bIsSubLeader, int JogPntIndex)
        {
            DRARINIXColor LeaderLineColor = Leader.GetColor();
            float[] LeaderColorArray = new float[4];
            LeaderColorArray[0] = (float)LeaderLineColor.Red;
            LeaderColorArray[1] = (float)LeaderLineColor.Green;
            LeaderColorArray[2] = (float)LeaderLineColor.Blue;
            LeaderColorArray[3] = 1.0f;

            string LineThickness = string.Empty;
            VALUE_TYPE ValueType;
            Leader.GetLineThickness(out LineThickness, out ValueType);
            // The thickness text and its value type are turned into a number before the segments
            // are drawn.
            double LeaderThickness = GetLineThicknessValue(LineThickness, ValueType);

            DrawLeaderLineSegments(Leader,
            LeaderThickness, LeaderColorArray, bIsSubLeader, JogPntIndex);

            DrawSubLeaders(Leader);
        }


        /// <summary>
        /// Each sub-leader reports the jog point index it starts from, which is passed down to pick
        /// its start in JogPointsList.
        /// </summary>
        private unsafe void DrawSubLeaders(IPMILeader Leader)
        {
            int SubLeaderCount = 0;
            Leader.GetSubLeadersCount(&SubLeaderCount);

            for (int i = 0; i < SubLeaderCount; i++)
            {
                int JogPointIndex = 0;
                IPMILeader SubLeader = Leader.GetSubLeaderAt(i, ref JogPointIndex);
                DrawPMILeader(SubLeader, true, JogPointIndex);
            }
        }

        /// <summary>
        /// Returns centre + r·cos(θ)·Horizdir + r·sin(θ)·Vertdir, so θ=0 is along Horizdir and
        /// θ=π/2 is along Vertdir. For example, radius 0.005 at θ=π/2 gives centre + 0.005·Vertdir.
        /// </summary>
        private double[] GetPointOnArc(double[] CentrePoint, double Angle, double Radius)
        {
            double dx = Radius * Math.Cos(Angle);
            double dy = Radius * Math.Sin(Angle);

            double[] xAxis = Horizdir;
            Vector.Normalize(ref xAxis);
            double[] yAxis = Vertdir;
            Vector.Normalize(ref yAxis);

            double[] ArcPoint = new double[3]
            {
             CentrePoint[0]+ ((xAxis[0]*dx) + (yAxis[0]*dy)),
             CentrePoint[1] + ((xAxis[1]*dx) + (yAxis[1]*dy)),
             CentrePoint[2] + ((xAxis[2]*dx) + (yAxis[2]*dy))
            };
            return ArcPoint;
        }
        private unsafe void DrawLeaderLineSegments(IPMILeader Leader,
            double thickness, float[] LeaderColor, bool bIssubLeader, int JogPntindex)
        {
            IPMILeaderLineSegments Leaderlinesegments = Leader.GetLineSegments();
            PMIPoint StartPoint = Leaderlinesegments.GetStartPoint();
            PMIPoint TerminalPoint = Leaderlinesegments.GetTerminatorPoint();

            // The transform is chosen by the terminator point's type and then applied to the start
            // and jog points as well.
            double[,] ParentTransformationMatrix = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] TransformationMatrix = new double[4, 4];

            //Find the transformation matrix depending on the point type being used 
            //if the point being used is a two dimensional point we need to use the 
            //display plane while transforming the point 
            // PMITranformationMatrix is a combination of the ParentotationMatrix and 
            // the Display plane matrix
            if (TerminalPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                double[,] planeMatrix = new double[4, 4];
                GetPlaneMatrix(ref planeMatrix);
                Matrix4X4.Product(ParentTransformationMatrix, planeMatrix, ref TransformationMatrix);
            }
            else
            {
                TransformationMatrix = ParentTransformationMatrix;
            }
            EsTransfMatrix TransformMatrix = new EsTransfMatrix(TransformationMatrix);

            // Get infromation about plane which is projected.
            var CurrentDisplayPlane = GetPMIPlane();

            // Start and End point are transformed to 3D point, if they are two dimensional 
            double[] xAxisOfDisplayPlane = Horizdir;
            Vector.Normalize(ref xAxisOfDisplayPlane);

            double[] yAxisOfDisplayPlane = Vertdir;
            Vector.Normalize(ref yAxisOfDisplayPlane);

            double[] ZAxisOfCurrentDisplayPlane = Vector.Cross(xAxisOfDisplayPlane, yAxisOfDisplayPlane);

            double zShiftOfCurrentDisplayPlane = CurrentDisplayPlane.zShift;

            // The transformed start point only widens the bounding box. tPoint1 is replaced below
            // by the start point computed at the frame.
            double[] pt = StartPoint.Coordinates;
            double[] tPoint1 = new double[3];
            if (null != pt)
            {
                if (StartPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    pt[2] = 0;
                }
                tPoint1 = TransformMatrix.TransformPoint(pt);

                if (0 != zShiftOfCurrentDisplayPlane)
                {
                    Vector.FindEndPoint(tPoint1, zShiftOfCurrentDisplayPlane, ZAxisOfCurrentDisplayPlane, tPoint1);
                }

                UpdatePMIBoundingBox(tPoint1[0], tPoint1[1], tPoint1[2]);
            }

            // The terminator is transformed and shifted in the same way. It becomes the last point
            // of every polyline below.
            double[] pt2 = TerminalPoint.Coordinates;
            double[] tPoint2 = new double[3];
            if (null != pt2)
            {
                if (TerminalPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    pt2[2] = 0;
                }
                tPoint2 = TransformMatrix.TransformPoint(pt2);

                if (0 != zShiftOfCurrentDisplayPlane)
                {
                    Vector.FindEndPoint(tPoint2, zShiftOfCurrentDisplayPlane, ZAxisOfCurrentDisplayPlane, tPoint2);
                }

                UpdatePMIBoundingBox(tPoint2[0], tPoint2[1], tPoint2[2]);
            }

            // pointCollection may begin with the stub start point. drawPoints never does, so
            // interruption indices refer to the segments from the start point to the terminator.
            List<double[]> pointCollection = new List<double[]>();// make it collection of linesegments.

            double[] LeaderStubStartPnt = new double[3];
            double StubLineLength = Leaderlinesegments.GetStubLine();
            PMILeaderPlacement LeaderPlacement = Leader.GetPlacement();

            // Returns the leader's start point and also fills LeaderStubStartPnt, the frame end of
            // the stub.
            tPoint1 = ComputeLeaderstartPoint(LeaderPlacement, Leaderlinesegments, ref LeaderStubStartPnt, tPoint2);

            int FrameAnchorPoinIndex = LeaderPlacement.FrameAnchorPointNumber;

            PMILEADER_ATTACHPOSITION LeaderAttachPosition = LeaderPlacement.enumAttachPosition;


            // The stub start is prepended only for top-level leaders with a known attach position
            // that are not on the top-centre anchor. A top-centre start already lies on the circle
            // edge.
            if (!bIssubLeader && FrameAnchorPoinIndex != (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATTOP_CENTRE
                && LeaderAttachPosition != PMILEADER_ATTACHPOSITION.UNKNOWN)
            {
                // Leader Start point.
                pointCollection.Add(LeaderStubStartPnt);
            }

            // Leader start -> end.
            double[] StubLinePoint1 = null;
            // A stub counts only when its length is neither 0 nor double.MinValue and the attach
            // position is known. This choice later decides which direction field is set.
            if (StubLineLength != 0 && StubLineLength != double.MinValue && LeaderAttachPosition != PMILEADER_ATTACHPOSITION.UNKNOWN)
            {
                StubLinePoint1 = new double[3];
                StubLinePoint1 = LeaderStubStartPnt;
            }

            // A sub-leader starts at its parent's jog point, so the frame-side start computed
            // above is not used for it.
            if (bIssubLeader)
            {
                tPoint1 = JogPointsList[JogPntindex];
            }
            var drawPoints = new List<double[]>();
            // Leader start point.
            pointCollection.Add(tPoint1);
            drawPoints.Add(tPoint1);

            // All jog point
            int JogPointCount = 0;
            // Jog points are transformed and shifted the same way as the end points. They are also
            // stored so that sub-leaders can start from them.
            Leaderlinesegments.GetJogPointsCount(&JogPointCount);
            for (int index = 0; index < JogPointCount; index++)
            {
                PMIPoint SubPoint = (Leaderlinesegments as PMILeaderLineSegments).GetJogPointsAt(index);
                PMIPOINTTYPE SubPointType = SubPoint.PointType;
                double[] subPts = SubPoint.Coordinates;
                if (SubPointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    subPts[2] = 0;
                }
                var subTransformed = TransformMatrix.TransformPoint(subPts);

                if (0 != zShiftOfCurrentDisplayPlane)
                {
                    Vector.FindEndPoint(subTransformed, zShiftOfCurrentDisplayPlane, ZAxisOfCurrentDisplayPlane, subTransformed);
                }

                JogPointsList.Add(subTransformed);
                pointCollection.Add(subTransformed);
                drawPoints.Add(subTransformed);
            }

            // leader end point.
            pointCollection.Add(tPoint2);
            drawPoints.Add(tPoint2);
            // Interruptions cut gaps into the segments. Segment i runs from drawPoints[i] to
            // drawPoints[i+1]. The indices come in pairs giving the start and end segment of each
            // interruption, and the ratios give the fractions along those segments.
            int InterruptionCount = Leaderlinesegments.GetInterruptionsCount();
            if (InterruptionCount > 0)
            {
                int[] lineSegmentsIndices = (Leaderlinesegments as PMILeaderLineSegments).GetLineSegmentIndices();
                double[] interruptionRatios = (Leaderlinesegments as PMILeaderLineSegments).GetInterruptionsRatios();
                int lengthDraw = drawPoints.Count - 1;
                Dictionary<int, List<double[]>> drawPointsCollection = new Dictionary<int, List<double[]>>();

                for (int i = 0; i < lengthDraw; i++)
                {
                    double[] TempPoint1 = drawPoints[i];
                    double[] TempPoint2 = drawPoints[i + 1];

                    List<double[]> TempPoints = new List<double[]>();
                    TempPoints.Add(TempPoint1);
                    TempPoints.Add(TempPoint2);
                    drawPointsCollection.Add(i, TempPoints);
                }

                // The stub is drawn on its own, because drawPoints leaves it out.
                GlUtility.DrawLine(LeaderStubStartPnt, tPoint1);
                //draw leaderlines 
                for (int i = 0; i < InterruptionCount * 2; i = i + 2)
                {
                    int LLstartIndex = lineSegmentsIndices[i];
                    int LLendIndex = lineSegmentsIndices[i + 1];

                    // Within one segment, its list becomes start, gap begin, gap end, end, and
                    // drawing it in pairs leaves the gap. For example, a segment of length 10 with
                    // ratios 0.3 and 0.6 is drawn from 0 to 3 and from 6 to 10.
                    if (LLstartIndex == LLendIndex) //one interruption on Linking line..
                    {
                        // Draw line from interruption start location - which is line start point.
                        double[] LLstartPoint1 = drawPoints[LLstartIndex];
                        double[] LLendPoint1 = drawPoints[LLstartIndex + 1];
                        double[] tempVector = new double[3];
                        double distance = Vector.Distance(LLstartPoint1, LLendPoint1);

                        // Find direction
                        Vector.FindUnitVector(LLstartPoint1, LLendPoint1, tempVector);
                        Vector.Normalize(ref tempVector);

                        // End of Interruption location on same linking line.
                        double[] ILEndPoint1 = new double[3];
                        // Beginning of Interruption location on same linking line.
                        double[] ILBeginningPoint1 = new double[3];

                        // Find Interruption Begining Point
                        Vector.FindEndPoint(LLstartPoint1, distance * interruptionRatios[i], tempVector, ILBeginningPoint1);
                        // find Interruption End Point.
                        Vector.FindEndPoint(LLstartPoint1, distance * interruptionRatios[i + 1], tempVector, ILEndPoint1);

                        // Find the Linkline with startindex.
                        var listSegment = new List<double[]>();
                        var enumSegment = drawPointsCollection.GetEnumerator();
                        while (enumSegment.MoveNext())
                        {
                            if (enumSegment.Current.Key == LLstartIndex)
                            {
                                listSegment = enumSegment.Current.Value;
                            }
                        }

                        // remove old end point from collection and replace it with interruption start point.
                        listSegment.Remove(LLendPoint1);
                        listSegment.Add(ILBeginningPoint1);
                        listSegment.Add(ILEndPoint1);
                        listSegment.Add(LLendPoint1);
                        //replace old leaderlinesegment with new one.

                        drawPointsCollection.Remove(LLstartIndex);
                        drawPointsCollection.Add(LLstartIndex, listSegment);

                    }
                    else //Interruptions on two separate linking lines.
                    {
                        double[] LLstartPoint1 = drawPoints[LLstartIndex];
                        double[] LLendPoint1 = drawPoints[LLstartIndex + 1];
                        double[] tempVectorStart = new double[3];
                        double distanceStart = Vector.Distance(LLstartPoint1, LLendPoint1);
                        // Find direction
                        Vector.FindUnitVector(LLstartPoint1, LLendPoint1, tempVectorStart);
                        Vector.Normalize(ref tempVectorStart);

                        // get data of link segment where Interruption ends
                        double[] LLstartPoint2 = drawPoints[LLendIndex];
                        double[] LLendPoint2 = drawPoints[LLendIndex + 1];
                        double[] tempVectorEnd = new double[3];
                        double distanceEnd = Vector.Distance(LLstartPoint2, LLendPoint2);
                        // Find direction
                        Vector.FindUnitVector(LLstartPoint2, LLendPoint2, tempVectorEnd);
                        Vector.Normalize(ref tempVectorEnd);

                        // End of Interruption location on same linking line.
                        double[] ILEndPoint1 = new double[3];
                        // Beginning of Interruption location on same linking line.
                        double[] ILBeginningPoint2 = new double[3];

                        // Find Interruption Begining Point
                        Vector.FindEndPoint(LLstartPoint1, distanceStart * interruptionRatios[i], tempVectorStart, ILEndPoint1);
                        // find Interruption End Point.
                        Vector.FindEndPoint(LLstartPoint2, distanceEnd * interruptionRatios[i + 1], tempVectorEnd, ILBeginningPoint2);

                        // Draw linking for starting segment.
                        // Find the Linkline with startindex.
                        var listSegment = new List<double[]>();
                        var enumSegment = drawPointsCollection.GetEnumerator();
                        while (enumSegment.MoveNext())
                        {
                            if (enumSegment.Current.Key == LLstartIndex)
                            {
                                listSegment = enumSegment.Current.Value;
                            }
                        }

                        // remove old end point from collection and replace it with interruption start point.
                        listSegment.Remove(LLendPoint1);
                        listSegment.Add(ILEndPoint1);
                        //replace old leaderlinesegment with new one.

                        drawPointsCollection.Remove(LLstartIndex);
                        drawPointsCollection.Add(LLstartIndex, listSegment);

                        var listEndSegment = new List<double[]>();

                        // Find the Linkline with endindex.
                        var enumEndSegment = drawPointsCollection.GetEnumerator();
                        while (enumEndSegment.MoveNext())
                        {
                            if (enumEndSegment.Current.Key == LLendIndex)
                            {
                                listEndSegment = enumEndSegment.Current.Value;
                            }
                        }

                        // remove old end point from collection and replace it with interruption end point.
                        listEndSegment.Remove(LLstartPoint2);
                        listEndSegment.Reverse();
                        listEndSegment.Add(ILBeginningPoint2);
                        listEndSegment.Reverse();
                        //replace old leaderlinesegment with new one.
                        drawPointsCollection.Remove(LLendIndex);
                        drawPointsCollection.Add(LLendIndex, listEndSegment);

                        if ((LLendIndex - LLstartIndex) > 1)// if starting and ending segment are not adjacent.
                        {
                            for (int index = LLstartIndex + 1; index < LLendIndex; index++)
                            {
                                drawPointsCollection.Remove(index);
                            }
                        }

                    }
                }

                // Each segment's list is drawn as consecutive pairs; an odd last point is skipped.
                var tmpLine = new List<double[]>();
                var enum1 = drawPointsCollection.GetEnumerator();
                while (enum1.MoveNext())
                {
                    tmpLine = enum1.Current.Value;
                    for (int i = 0; i < tmpLine.Count; i = i + 2)
                    {
                        // Draw Link line which may get changed to Link Lines as per Interruptions applied.
                        if ((i + 1) < tmpLine.Count)
                            GlUtility.DrawLine(tmpLine[i], tmpLine[i + 1]);
                    }
                }

            }
            else
            {
                // Without interruptions, the whole leader, including any stub start, is drawn as
                // one line strip in the leader colour.
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Color4f(LeaderColor[0], LeaderColor[1], LeaderColor[2], LeaderColor[3]);
                for (int i = 0; i < pointCollection.Count; i++)
                {
                    gl.Vertex3dv(pointCollection[i]);
                }
                gl.End();
            }

            // Draw terminator point - if Applicable

            if (Leader.GetApplicationZoneSymbolType() == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_AROUND)
            {
                // only for Tangent link - End terminator point is tangent - where it ends - otherwise it ends from dbentity.
                double[] EndPoint = pointCollection[pointCollection.Count - 2];

                ArrayList listNodePositions = new ArrayList();
                double spanAngle = 0;
                double stepSize = (2 * Math.PI - spanAngle) / 100;

                for (double theta = spanAngle; theta <= 2 * Math.PI; theta += stepSize)
                {
                    double[] CurPoint = PMIUtilities.GetPointOnArc(EndPoint, theta, 0.001, CurrentDisplayPlane);

                    listNodePositions.Add(CurPoint);
                }
                GlUtility.DrawPMISymbolCircularity(EndPoint, LeaderColor, listNodePositions);
            }

            // The terminator shape is drawn along the final segment, from the second-last point to
            // the terminator.
            PMIUtilities.DrawPMITermiantorStyle(Leader, pointCollection[pointCollection.Count - 2], tPoint2, CurrentDisplayPlane);

            // The direction is taken from the frame-side start toward the stub start when a stub
            // exists, or along the last segment otherwise. The last leader drawn sets the values
            // DrawDatumTarget uses.
            if (null != StubLinePoint1)
            {
                //To calculate stub line direction for Linking direction.
                StubLineDirection = new double[3];
                Vector.FindUnitVector(tPoint1, LeaderStubStartPnt, StubLineDirection);
            }
            else
            {
                //To calculate Leader line direction for Linking direction.
                LeaderDirection = new double[3];
                Vector.FindUnitVector(pointCollection[pointCollection.Count - 2], tPoint2, LeaderDirection);
            }
        }

        /// <summary>
        /// Chooses the leader's start point on the frame according to the attach position and
        /// returns it. The stub's frame end is handed back through LeaderStubStartPnt. Every branch
        /// adds both points to the bounding box.
        /// </summary>
        private unsafe double[] ComputeLeaderstartPoint(PMILeaderPlacement LeaderPlacement, IPMILeaderLineSegments LeaderLineSegments,
         ref double[] LeaderStubStartPnt, double[] LeaderEndPnt)
        {
            double[] StartPoint = new double[3];
            double[] XAxisOfDisplayPlane = Horizdir;
            Vector.Normalize(ref XAxisOfDisplayPlane);
            double[] YAxisOfDisplayPlane = Vertdir;
            Vector.Normalize(ref YAxisOfDisplayPlane);

            double StubLineLength = LeaderLineSegments.GetStubLine();
            int FrameAnchorPoinIndex = LeaderPlacement.FrameAnchorPointNumber;
            PMILEADER_ATTACHPOSITION LeaderAttachPosition = LeaderPlacement.enumAttachPosition;
            // An undefined anchor with no stub lines stored to choose from is placed as CLOSEST is.
            if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT && FrameAnchorPoinIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_NOT_DEFINED
                && (LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount() == 0)
                LeaderAttachPosition = PMILEADER_ATTACHPOSITION.CLOSEST;

            // A specified anchor that is undefined picks the nearest stored stub line. A defined
            // anchor uses the leader's single stub length, with double.MinValue read as 0.
            if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                if (FrameAnchorPoinIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_NOT_DEFINED)
                {
                    if ((LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount() > 0)
                    {
                        StartPoint = GetLeaderStartPoint(LeaderLineSegments, LeaderEndPnt, LeaderPlacement);
                    }
                }
                else
                {
                    if (StubLineLength == double.MinValue)
                    {
                        StubLineLength = 0;
                    }
                    StartPoint = GetLeaderStartPoint(StubLineLength, LeaderEndPnt, LeaderPlacement);
                }

                // m_bStublineStartPnt is filled by GetLeaderStartPoint.
                LeaderStubStartPnt = m_bStublineStartPnt;

                UpdatePMIBoundingBox(LeaderStubStartPnt[0], LeaderStubStartPnt[1], LeaderStubStartPnt[2]);
                UpdatePMIBoundingBox(StartPoint[0], StartPoint[1], StartPoint[2]);
            }
            else if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_CENTER
                || LeaderAttachPosition == PMILEADER_ATTACHPOSITION.TOP_CENTER
                || LeaderAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_CENTER)
            {
                // The centre attach positions are mapped to the matching frame anchor, and that
                // anchor is written into the placement before the start point is computed from it.
                if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_CENTER)
                {
                    LeaderPlacement.FrameAnchorPointNumber = (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE;
                }
                else if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.BOTTOM_CENTER)
                {
                    LeaderPlacement.FrameAnchorPointNumber = (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATBOTTOM_CENTRE;
                }
                else if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.TOP_CENTER)
                {
                    LeaderPlacement.FrameAnchorPointNumber = (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATTOP_CENTRE;
                }
                else
                {
                    LeaderPlacement.FrameAnchorPointNumber = (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE;
                }

                StartPoint = GetLeaderStartPoint(StubLineLength, LeaderEndPnt, LeaderPlacement);

                LeaderStubStartPnt = m_bStublineStartPnt;

                UpdatePMIBoundingBox(LeaderStubStartPnt[0], LeaderStubStartPnt[1], LeaderStubStartPnt[2]);
                UpdatePMIBoundingBox(StartPoint[0], StartPoint[1], StartPoint[2]);

            }
            else if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE)
            {
                // Attaches at whichever side point, index 0 or index 2, is nearer the leader end.
                // On the index 0 side the stub length is negated so the stub points away from the
                // frame. For example, a 0.01 stub from index 0 runs 0.01 along -x.
                double[] Temp1 = FrameAnchorPointsList[0];// Left point
                double[] Temp2 = FrameAnchorPointsList[2];// right point

                double distance1 = Vector.Distance(Temp1, LeaderEndPnt);
                double distance2 = Vector.Distance(Temp2, LeaderEndPnt);

                if (distance1 < distance2)
                {
                    LeaderStubStartPnt = Temp1;

                    // get leader stub line end point - here anysatix create leaderline
                    // opposite to given point along X -axis - like anchor position center.
                    StubLineLength = -StubLineLength;
                }
                else
                {
                    LeaderStubStartPnt = Temp2;
                }

                Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, XAxisOfDisplayPlane, StartPoint);

                UpdatePMIBoundingBox(LeaderStubStartPnt[0], LeaderStubStartPnt[1], LeaderStubStartPnt[2]);
                UpdatePMIBoundingBox(StartPoint[0], StartPoint[1], StartPoint[2]);
            }
            else
            {
                // if STANDARD_FILLET  type is not considered - it will come here.
                LeaderPlacement.FrameAnchorPointNumber = (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATTOP_CENTRE;

                StartPoint = GetLeaderStartPoint(StubLineLength, LeaderEndPnt, LeaderPlacement);

                LeaderStubStartPnt = m_bStublineStartPnt;

                UpdatePMIBoundingBox(LeaderStubStartPnt[0], LeaderStubStartPnt[1], LeaderStubStartPnt[2]);
                UpdatePMIBoundingBox(StartPoint[0], StartPoint[1], StartPoint[2]);
            }

            return StartPoint;
        }

        /// <summary>
        /// Returns the leader start for a known anchor and sets m_bStublineStartPnt to the frame
        /// point used. With standard behaviour, only the centre-centre and end-centre anchors are
        /// placed this way.
        /// </summary>
        private double[] GetLeaderStartPoint(double StubLineLength, double[] LeaderEndPnt, PMILeaderPlacement LeaderPlacement)
        {
            double[] XAxisOfDisplayPlane = Horizdir;
            Vector.Normalize(ref XAxisOfDisplayPlane);
            double[] YAxisOfDisplayPlane = Vertdir;
            Vector.Normalize(ref YAxisOfDisplayPlane);

            double[] StartPoint = new double[3];

            int FrameAnchorPoinIndex = LeaderPlacement.FrameAnchorPointNumber;
            PMIBOOLTYPE bIsStandardBehavior = LeaderPlacement.StandardBehaviourStatus;


            if ((bIsStandardBehavior == PMIBOOLTYPE.YES || bIsStandardBehavior == PMIBOOLTYPE.PMITRUE)
                && (FrameAnchorPoinIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE || FrameAnchorPoinIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATEND_CENTER))
            {
                // For standard behaviour only the centre-centre and end-center anchors are
                // handled here; any other anchor is placed as without standard behaviour.
                if (FrameAnchorPoinIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE)
                {
                    // The centre-centre anchor uses point 0 and extends the stub along -x. The
                    // end-centre anchor uses point 2 and extends it along +x.
                    m_bStublineStartPnt = FrameAnchorPointsList[0];
                    // get leader stub line end point - here anysatix create leaderline
                    // opposite to given point along X -axis - like anchor position center.
                    Vector.FindEndPoint(m_bStublineStartPnt, -StubLineLength, XAxisOfDisplayPlane, StartPoint);

                }
                else if (FrameAnchorPoinIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATEND_CENTER)
                {
                    m_bStublineStartPnt = FrameAnchorPointsList[2];
                    Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, XAxisOfDisplayPlane, StartPoint);
                }
            }
            else
            {
                // Otherwise the bottom-centre anchor uses point 2 with the stub along +x.
                // Centre-centre and any unknown anchor use point 0 with the stub along -x.
                switch (FrameAnchorPoinIndex)
                {
                    case (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATBOTTOM_CENTRE:
                        m_bStublineStartPnt = FrameAnchorPointsList[2];
                        Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, XAxisOfDisplayPlane, StartPoint);
                        break;

                    case (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATTOP_CENTRE:

                        // The top-centre anchor aims at point 1, the centre, and stops half a
                        // frame length short of it, which places the start on the circle. For
                        // example, a leader end 0.03 away with a frame length of 0.01 starts 0.025
                        // from the end.
                        m_bStublineStartPnt = FrameAnchorPointsList[1];
                        double[] tempVector = new double[3];
                        double distance = Vector.Distance(LeaderEndPnt, m_bStublineStartPnt);

                        // Find direction
                        Vector.FindUnitVector(LeaderEndPnt, m_bStublineStartPnt, tempVector);

                        // find startpoint - on the single segment line
                        double[] vectorEndPoint = new double[3];
                        Vector.FindEndPoint(LeaderEndPnt, distance - (m_FrameLength * 0.5), tempVector, vectorEndPoint);

                        StartPoint = vectorEndPoint;

                        break;

                    case (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE:
                    default:
                        m_bStublineStartPnt = FrameAnchorPointsList[0];
                        Vector.FindEndPoint(m_bStublineStartPnt, -StubLineLength, XAxisOfDisplayPlane, StartPoint);
                        break;
                }
            }

            return StartPoint;
        }

        /// <summary>
        /// Picks the frame point nearest to the leader end among the stub lines the segments store,
        /// then derives the start point from it. Ties keep the earlier candidate, and a stub length
        /// of double.MinValue counts as 0.
        /// </summary>
        private unsafe double[] GetLeaderStartPoint(IPMILeaderLineSegments LeaderLineSegments, double[] LeaderEndPnt, PMILeaderPlacement LeaderPlacement)
        {
            double[] StartPoint = new double[3];

            double[] XAxisOfDisplayPlane = Horizdir;
            Vector.Normalize(ref XAxisOfDisplayPlane);
            double[] YAxisOfDisplayPlane = Vertdir;
            Vector.Normalize(ref YAxisOfDisplayPlane);


            PMIBOOLTYPE bIsStandardBehavior = LeaderPlacement.StandardBehaviourStatus;

            // With standard behaviour, one candidate is tried per frame anchor point. Only the
            // centre-centre and end-centre indices map to frame points; any other index is
            // measured from the zero vector. The stub is placed from the nearest point directly.
            if (bIsStandardBehavior == PMIBOOLTYPE.YES || bIsStandardBehavior == PMIBOOLTYPE.PMITRUE)
            {
                // Find distances between leaderEndPnt to anchor wise frame point
                // nearest is selected as m_bStublineStartPnt.
                double leaderStubLine = 0;
                double distance = 0;

                for (int index = 0; index < FrameAnchorPointsList.Count; index++)
                {
                    int stubLineIndex = 0;
                    // Not applicable for left and right.
                    double tmpStubLine = LeaderLineSegments.GetStubLineAt(index, &stubLineIndex);
                    if (tmpStubLine == double.MinValue)
                    {
                        tmpStubLine = 0;
                    }

                    double[] tmpPoint = new double[3];
                    if (stubLineIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE)
                    {
                        tmpPoint = FrameAnchorPointsList[0];
                    }
                    if (stubLineIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATEND_CENTER)
                    {
                        tmpPoint = FrameAnchorPointsList[2];
                    }

                    double tmpdistance = Vector.Distance(tmpPoint, LeaderEndPnt);
                    if (index == 0)
                    {
                        distance = tmpdistance;
                        m_bStublineStartPnt = tmpPoint;
                        leaderStubLine = -tmpStubLine;
                    }

                    if (tmpdistance < distance)
                    {
                        distance = tmpdistance;
                        m_bStublineStartPnt = tmpPoint;
                        leaderStubLine = tmpStubLine;
                    }
                }

                // get leader stub line end point - here anysatix create leaderline
                // opposite to given point along X -axis - like anchor position center.
                Vector.FindEndPoint(m_bStublineStartPnt, leaderStubLine, XAxisOfDisplayPlane, StartPoint);

            }
            else
            {
                // Without standard behaviour, every stored stub line is tried. The centre-centre,
                // top-centre and bottom-centre indices map to points 0, 1 and 2. The nearest
                // candidate's anchor is written into the placement, and the first overload then
                // builds the start from it. For example, distances of 0.02 for centre and 0.01 for
                // top choose top.
                int stubLinesCount = (LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount();

                double leaderStubLine = 0;
                double distance = 0;

                for (int index = 0; index < stubLinesCount; index++)
                {
                    int stubLineIndex = 0;
                    // Not applicable for left and right.
                    double tmpStubLine = LeaderLineSegments.GetStubLineAt(index, &stubLineIndex);

                    if (tmpStubLine == double.MinValue)
                    {
                        tmpStubLine = 0;
                    }

                    double[] tmpPoint = new double[3];
                    if (stubLineIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATCENTRE_CENTRE)
                    {
                        tmpPoint = FrameAnchorPointsList[0];
                    }

                    if (stubLineIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATTOP_CENTRE)
                    {
                        tmpPoint = FrameAnchorPointsList[1];
                    }

                    if (stubLineIndex == (int)PMIDATUM_TARGET_FRAME_ANCHORPOINT.PMIANCHOR_ATBOTTOM_CENTRE)
                    {
                        tmpPoint = FrameAnchorPointsList[2];
                    }

                    double tmpdistance = Vector.Distance(tmpPoint, LeaderEndPnt);

                    if (index == 0)
                    {
                        distance = tmpdistance;
                        leaderStubLine = tmpStubLine;
                        LeaderPlacement.FrameAnchorPointNumber = stubLineIndex;
                    }

                    if (tmpdistance < distance)
                    {
                        distance = tmpdistance;
                        leaderStubLine = tmpStubLine;
                        LeaderPlacement.FrameAnchorPointNumber = stubLineIndex;
                    }
                }

                StartPoint = GetLeaderStartPoint(leaderStubLine, LeaderEndPnt, LeaderPlacement);
            }


            return StartPoint;
        }

        /// <summary>
        /// Computes the frame geometry used by the leaders before anything is drawn. This includes
        /// the directions, the frame length and the three anchor points. The anchor switch must
        /// place the centres the same way DrawPMIDatumTargetFrame does, or the leaders will miss
        /// the drawn frame.
        /// </summary>
        private void GetFrameAnchorPoints(double[] Location_in, PMIANCHORTYPE AnchorType)
        {
            double TextSize = GetTextSize();
            PMIPlane CurrentDisplayPlane = GetPMIPlane();
            double[] xAxisOfDisplayPlane = CurrentDisplayPlane.xAxis;
            Vector.Normalize(ref xAxisOfDisplayPlane);
            double[] yAxisOfDisplayPlane = CurrentDisplayPlane.yAxis;
            Vector.Normalize(ref yAxisOfDisplayPlane);

            double[] BasePoint = new double[3];
            BasePoint[0] = Location_in[0];
            BasePoint[1] = Location_in[1];
            BasePoint[2] = Location_in[2];

            // Matches the diameter used when drawing, four times the text size, so the anchor
            // points sit on the drawn circle.
            double dTargetDiameter = TextSize * 4;

            m_FrameLength = dTargetDiameter;

            double[] TargetCentre = new double[3], ReferenceTextCentre = new double[3], CentreAtBottom = new double[3], CentreAtLeft = new double[3], CentreAtTop = new double[3], CentreAtRight = new double[3];

            double rotationAngle = GetOrientationAngle();
            if (0 != rotationAngle)
            {
                double[] vertDir = new double[3], horizDir = new double[3];
                PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, BasePoint, dTargetDiameter, rotationAngle, ref horizDir, ref vertDir, CurrentDisplayPlane);

                xAxisOfDisplayPlane = horizDir;
                yAxisOfDisplayPlane = vertDir;

            }

            Horizdir = xAxisOfDisplayPlane;
            Vertdir = yAxisOfDisplayPlane;

            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    CentreAtTop = BasePoint;
                    Vector.FindEndPoint(CentreAtTop, -(dTargetDiameter * 0.5), yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                case PMIANCHORTYPE.TOP_LEFT:
                    CentreAtRight = BasePoint;
                    Vector.FindEndPoint(CentreAtRight, dTargetDiameter * 0.5, yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                case PMIANCHORTYPE.MIDDLE_LEFT:
                    ReferenceTextCentre = BasePoint;
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);
                    break;

                case PMIANCHORTYPE.TOP_RIGHT:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter), xAxisOfDisplayPlane, CentreAtLeft);
                    Vector.FindEndPoint(CentreAtLeft, -(dTargetDiameter * 0.5), yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, ReferenceTextCentre);
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);
                    break;

                case PMIANCHORTYPE.MIDDLE_CENTER:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter * 0.5), yAxisOfDisplayPlane, ReferenceTextCentre);
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);

                    break;

                case PMIANCHORTYPE.TOP_CENTER:
                    Vector.FindEndPoint(BasePoint, dTargetDiameter * 0.5, yAxisOfDisplayPlane, ReferenceTextCentre);
                    Vector.FindEndPoint(ReferenceTextCentre, -(dTargetDiameter * 0.5), xAxisOfDisplayPlane, TargetCentre);
                    break;

                case PMIANCHORTYPE.BOTTOM_CENTER:
                    Vector.FindEndPoint(BasePoint, -(dTargetDiameter), xAxisOfDisplayPlane, CentreAtLeft);
                    Vector.FindEndPoint(CentreAtLeft, dTargetDiameter * 0.5, yAxisOfDisplayPlane, TargetCentre);
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

                default:
                    TargetCentre = BasePoint;
                    Vector.FindEndPoint(TargetCentre, dTargetDiameter * 0.5, xAxisOfDisplayPlane, ReferenceTextCentre);
                    break;

            }

            // FindArc points.
            UpdatePMIBoundingBox(ReferenceTextCentre[0], ReferenceTextCentre[1], ReferenceTextCentre[2]);

            // The points at angles π and 0 lie half a diameter from the reference text centre, one
            // on each side along Horizdir. The centre itself is the middle anchor.
            double[] PlusXPoint = PMIUtilities.GetPointOnArc(ReferenceTextCentre, Math.PI, dTargetDiameter * 0.5, xAxisOfDisplayPlane, yAxisOfDisplayPlane);
            double[] TargetCenterPoint = ReferenceTextCentre;
            double[] MinusXPoint = PMIUtilities.GetPointOnArc(ReferenceTextCentre, 0, dTargetDiameter * 0.5, xAxisOfDisplayPlane, yAxisOfDisplayPlane);

            FrameAnchorPointsList.Clear();
            FrameAnchorPointsList.Add(PlusXPoint);
            FrameAnchorPointsList.Add(TargetCenterPoint);
            // FrameAnchorPointsList is cleared before each redraw appends its three points, so
            // indices 0, 1 and 2 always refer to the points computed for the current draw.
            FrameAnchorPointsList.Add(MinusXPoint);
        }
        /// <summary>
        /// Left empty; this node draws no core profile for any category.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
        }
    }
}
