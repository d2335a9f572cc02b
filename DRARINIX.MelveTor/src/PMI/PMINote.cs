/*
 * Drives the tree-node and OpenGL side of a PMI note whose annotation data lives in a shared
 * PMINoteObject, to which nearly every IPMINote getter forwards. ReDraw decides whether the note
 * belongs on the sheet being shown, and if so calls DrawPMI to compile an OpenGL display list that
 * it then replays. The compile path runs DrawPMINote, then DisplayPMINote, then DisplayPMIText,
 * then DisplayText: it transforms the base point into model space, shifts it for the anchor type,
 * and lays out each text line, stretching the node bounding box as it goes. A font handle is built
 * lazily from the text style and cached until DeleteNodeData releases it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using UnifiedInterop;
using DRARINIX.OpenGL;
using DRARINIX.MelveTor.Properties;
using System.Text;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Data object shared by every tree node built from the same note; the copy constructor
        /// registers each copy in its TreeNodes list, and DeleteNodeData unregisters it.
        /// </summary>
        PMINoteObject originalPMINoteObject = null;
        /// <summary>
        /// Display list ID that DrawPMI compiles into and ReDraw replays. It is drawn once from the
        /// unique tag generator and reused for the life of the node.
        /// </summary>
        uint m_RedrawGLId = 0;
        double[] m_bStublineStartPnt = new double[3];
        List<double[]> JogPointsList = new List<double[]>();
        List<double[]> FrameAnchorPointsList = new List<double[]>();
        double[] HorizontalDir = new double[3];
        double[] VerticalDir = new double[3];
        /// <summary>
        /// Cached font built by DefineFontObjectInGLUtility. When it is null, DisplayText falls
        /// back to the colour-and-string overload of Draw3DAnnotationNotes.
        /// </summary>
        IEsFont m_cDispFontHandle;
        PMILeaderPlacement LeaderPlacement;
        PMIFRAMETYPE m_FrameType;
        int numberofTexts = 0;
        #region constructor
        /// <summary>
        /// The node ID and the display list ID both come from UniqueIDGenerator, so two notes never
        /// share a display list.
        /// </summary>
        public PMINote()
        {
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// A copy shares the source's data object but gets its own node and display list IDs. With
        /// a null argument no IDs are assigned and nothing is registered.
        /// </summary>
        public PMINote(PMINote pminote)
        {
            if (pminote != null)
            {
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();

                // Adding this node to the shared TreeNodes list lets DeleteNodeData free the
                // shared data only after the last copy is gone.
                this.originalPMINoteObject = pminote.originalPMINoteObject;
                ((PMINoteObject)originalPMINoteObject).TreeNodes.Add(this);
            }
        }
        #endregion

        #region Unified Signatures

        public IEntityReferencePath AddAssociatedEntity()
        {
            return null;
        }

        public unsafe void AddHyperLinks(sbyte* text, sbyte* link)
        {

        }

        public IPMILeader AddLeader()
        {
            return null;
        }

        /// <summary>
        /// The anchor depends on the source platform, so the PLATFORM property of the root file
        /// node is passed along. The root node must be a FileItemNode.
        /// </summary>
        public PMIAnchorPosition GetAnchorPosition()
        {
            string FileExtn = (this.Parent.RootNode as FileItemNode).GetValue(PROPERTY.PLATFORM);
            return originalPMINoteObject.GetAnchorPosition(FileExtn);
        }

        /// <summary>
        /// Like the other count getters, this writes its result through the caller's pointer rather
        /// than returning it.
        /// </summary>
        public unsafe void GetAssociatedEntitiesCount(int* Count)
        {
            originalPMINoteObject.GetAssociatedEntitiesCount(Count);
        }

        public IEntityReferencePath GetAssociatedEntityAt(int index)
        {
            return originalPMINoteObject.GetAssociatedEntityAt(index);
        }

        public PMIPoint GetBasePoint()
        {
            return originalPMINoteObject.GetBasePoint();
        }

        public string GetComment()
        {
            return originalPMINoteObject.GetComment();
        }

        public IPMIFrameStyle GetFrameStyle()
        {
            return originalPMINoteObject.GetFrameStyle();
        }

        public void GetHyperLinksAt(int index, out string text, out string link)
        {
            originalPMINoteObject.GetHyperLinksAt(index, out text, out link);
        }

        public unsafe void GetHyperLinksCount(int* Count)
        {
            originalPMINoteObject.GetHyperLinksCount(Count);
        }

        public IPMILeader GetLeaderAt(int index)
        {
            return originalPMINoteObject.GetLeaderAt(index);
        }

        public unsafe void GetLeadersCount(int* Count)
        {
            originalPMINoteObject.GetLeadersCount(Count);
        }

        public PMIPlane GetPMIPlane()
        {
            return originalPMINoteObject.GetPMIPlane();
        }

        public IPMIMultiLineText GetSecondaryText()
        {
            return originalPMINoteObject.GetSecondaryText();
        }

        public PMINOTESUBTYPE GetSubType()
        {
            return originalPMINoteObject.GetPMINoteSubType();
        }

        public IPMIMultiLineText GetText()
        {
            return originalPMINoteObject.GetText();
        }

        public IPMITextStyle GetTextStyle()
        {
            return originalPMINoteObject.GetTextStyle();
        }

        public double GetOrientationAngle()
        {
            return originalPMINoteObject.GetOrientationAngle();
        }

        public PMIBOOLTYPE IsFixedOnScreen()
        {
            return originalPMINoteObject.IsFixedOnScreen();
        }

        public PMIBOOLTYPE IsFlatToScreen()
        {
            return originalPMINoteObject.IsFlatToScreen();
        }

        public void SetAnchorPosition(PMIAnchorPosition AnchorPos)
        {

        }


        public void SetBasePoint(PMIPoint BasePoint)
        {

        }

        public unsafe void SetComment(sbyte* Comments)
        {

        }

        public void SetFixedOnScreen(PMIBOOLTYPE IsFixed)
        {

        }

        public void SetFlatToScreen(PMIBOOLTYPE IsFlat)
        {

        }

        public void SetOrientationAngle(double angle_in)
        {

        }

        public IPMIFrameStyle CreateFrameStyle()
        {
            return null;
        }

        public void SetPMIPlane(PMIPlane Plane)
        {

        }

        public IPMIMultiLineText CreateSecondaryText()
        {
            return null;
        }

        public IPMIMultiLineText CreateText()
        {
            return null;
        }

        public void SetSubType(PMINOTESUBTYPE NoteSubType)
        {

        }

        public IPMITextStyle CreateTextStyle()
        {
            return null;
        }

        #endregion

        #region overriden methods
        public NODETYPE GetDisplayNodeType()
        {
            return NODETYPE.PMI_NOTE;
        }
        public uint NODE_DRAW_GLLIST
        {
            get
            {
                return m_RedrawGLId;
            }
        }

        /// <summary>
        /// Do redraw the tree node geometry based on the certain condition.
        /// </summary>
        public void ReDraw()
        {
            // Nodes excluded from rendering draw nothing and keep whatever display list they
            // already have.
            if (!this.ConsiderForRender)
            {
                return;
            }
            bool DrawPMI = true;
            DrawingItemNode currDrawingNode = this.Parent as DrawingItemNode;
            // The sheet check runs only when the parent drawing holds more than one child. A
            // single-sheet drawing always shows the note.
            if (currDrawingNode != null && currDrawingNode.GetChildCount() > 1)
            {
                string PMISheetName = GetSheetName();
                // GetCurrentSheetIndex is offset by one before the lookup, so GetSheetName takes a
                // one-based sheet number.
                string DispSheetName = currDrawingNode.GetSheetName(currDrawingNode.GetCurrentSheetIndex()+1);
                // The sheet names are compared case-insensitively by lowering both sides; for
                // example, "Sheet1" and "SHEET1" count as the same sheet.
                if (String.Compare(PMISheetName.ToLower(), DispSheetName.ToLower()) != 0)
                {
                    DrawPMI = false;
                }
            }
            if (DrawPMI)
            {
                // A missing list is compiled here. Flat-to-screen notes are recompiled on every
                // redraw, because their axes are taken from
                // PMIUtilities.GetParallelToScreenDirections at compile time.
                if (!GlUtility.IsGLList(m_RedrawGLId) || (this.IsFlatToScreen() == PMIBOOLTYPE.PMITRUE || this.IsFlatToScreen() == PMIBOOLTYPE.YES))
                {
                    this.DrawPMI();
                }
                // The list is replayed between the same GL settings calls that DrawPMI uses while
                // compiling it.
                GlUtility.GlSettingsON();
                GlUtility.CallList(m_RedrawGLId);
                GlUtility.GLSettingsOFF();
            }
            else 
            {
                // A note on a sheet that is not shown drops its list, so returning to its sheet
                // forces a fresh compile.
                if (GlUtility.IsGLList(m_RedrawGLId))
                    GlUtility.DeleteGLList(m_RedrawGLId);
            }
        }


        public void Draw()
        {

        }

        /// <summary>
        /// Method for drawing merged node.
        /// </summary>
        public void DrawPMI()
        {
            // Any old list is deleted before the same ID is reused for the new one.
            if (GlUtility.IsGLList(m_RedrawGLId))
                GlUtility.DeleteGLList(m_RedrawGLId);
            GlUtility.GlSettingsON();
            // The current GL line width is saved so it can be restored after the note is drawn at
            // a width of 1.
            float[] landWidth = new float[1];
            OpenGL.gl.GetFloatv(OpenGL.gl._GL_LINE_WIDTH, landWidth);

            // Key must convert to a uint; Convert.ToUInt32 throws otherwise.
            uint currentNodeId = Convert.ToUInt32(this.Key);

            // Everything up to EndList is recorded into m_RedrawGLId rather than drawn at once.
            GlUtility.CreateNewList(m_RedrawGLId);

            // Two picking names are pushed, the tree key first and then the node ID. A pick hit
            // therefore reports both, and they are popped in reverse order below.
            GlUtility.GlPushName(currentNodeId);
            GlUtility.GlPushName(m_NodeID);

            OpenGL.gl.LineWidth(1f);

            DrawPMINote();
            
            GlUtility.GlPopName();
            GlUtility.GlPopName();
            // Putting the saved width back keeps the note's 1-pixel lines from changing later
            // drawing.
            OpenGL.gl.LineWidth(landWidth[0]);
            GlUtility.EndList();

            GlUtility.GLSettingsOFF();
        }

        public string GetSheetName()
        {
            return originalPMINoteObject.GetSheetName();
        }

        /// <summary>
        /// The setter casts with "as", so assigning any object that is not a PMINoteObject leaves
        /// the field null.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return originalPMINoteObject;
            }
            set
            {
                originalPMINoteObject = value as PMINoteObject;
            }
        }

        /// <summary>
        /// Rendering of PMI
        /// </summary>
        /// <param name="nEntityType">Entity type</param>
        /// <param name="InstanceColor">current instance color</param>
        /// <param name="bPushNodeID">1 for pushing NodeID into picking stack, 0 for not.</param>
        /// <param name="bRenderTranspEnt">0 if renderengine is calling to display non-transparent entities, 
        /// 1 if render engine is calling to display transparent entities.</param>
        /// <returns>returns true if redraw is detected for the node. else false.</returns>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Refreshes the tree entry: icon, label, colour and bounding box. It finishes by dropping
        /// the display list, so the next ReDraw rebuilds the geometry from current data.
        /// </summary>
        public void CreateDisplayItem()
        {
            SetNodeImage();

            string displayName = string.Empty;
            // The native CAD name is used only when the tree-view setting asks for it. An empty
            // result falls back to the data object's NODENAME.
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                displayName = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(displayName))
            { 
                displayName = originalPMINoteObject.NODENAME; 
            }
            this.Text = displayName;

            SetNodeTextColor();
            UpdateBBox();
            ClearGlList();
        }

        /// <summary>
        /// Replaces any existing left-hand icons with the single annotation-note image.
        /// </summary>
        private void SetNodeImage()
        {
            if (this.LeftImages != null)
                this.LeftImages.Clear();
            this.LeftImages.Add(Resources.AnnotationNote); 
        }

        /// <summary>
        /// Resets the node box to a zero-size box at the transformed text location, falling back to
        /// the raw PMI plane origin. The draw pass then widens it through UpdatePMIBoundingBox.
        /// </summary>
        private void UpdateBBox()
        {
            double[] Location = GetTextLocation();
            // GetTextLocation returns whatever EsTransfMatrix.TransformPoint yields; a null result
            // is covered by the plane location.
            if (Location == null)
                Location = this.GetPMIPlane().location;
            Box3D remBBox = new Box3D();
            if (Location != null)
            {
                remBBox.xmax = remBBox.xmin = Location[0];
                remBBox.ymax = remBBox.ymin = Location[1];
                remBBox.zmax = remBBox.zmin = Location[2];
            }
            SetNodeBoundingBox(remBBox);
            UpdateBoundingBox(remBBox);
        }

        /// <summary>
        /// Grows the node box to take in a point, one axis at a time. A coordinate of exactly zero
        /// never widens its axis. For example, with x spanning [5,5], x = 7 sets xmax to 7, while x
        /// = 0 leaves the range unchanged.
        /// </summary>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            Box3D remBBox = GetNodeBoundingBox();
            if (x != 0 && x > remBBox.xmax){remBBox.xmax = x;}
            if (x != 0 && x < remBBox.xmin){remBBox.xmin = x;}
            if (y != 0 && y > remBBox.ymax){remBBox.ymax = y;}
            if (y != 0 && y < remBBox.ymin){remBBox.ymin = y;}
            if (z != 0 && z > remBBox.zmax){remBBox.zmax = z;}
            if (z != 0 && z < remBBox.zmin){remBBox.zmin = z;}
            SetNodeBoundingBox(remBBox);
            UpdateBoundingBox(remBBox);
        }
       
        /// <summary>
        /// Used after data changes so that ReDraw sees no list and recompiles.
        /// </summary>
        private void ClearGlList()
        {
            if (GlUtility.IsGLList(m_RedrawGLId))
                GlUtility.DeleteGLList(m_RedrawGLId);
        }
        /// <summary>
        /// Releases this node's share of the note. The shared object's data is deleted only when
        /// this was the last registered tree node. The cached font is ended so a later draw would
        /// build a new one.
        /// </summary>
        public void DeleteNodeData()
        {
            if (originalPMINoteObject.TreeNodes != null)
            {
                originalPMINoteObject.TreeNodes.Remove(this);
                // A node that was never registered simply leaves the count unchanged; the data is
                // deleted only when the list becomes empty.
                if (originalPMINoteObject.TreeNodes.Count == 0)
                    originalPMINoteObject.DeleteNodeObjectData();
            }
            if (m_cDispFontHandle != null)
            {
                m_cDispFontHandle.EndFontDisplay();
                m_cDispFontHandle = null;
            }
            originalPMINoteObject = null;
        }

        #endregion

        #region Painting PMI on Screen

        /// <summary>
        /// Returns the cached font handle, building it on first use.
        /// </summary>
        public IEsFont GetDisplayFontHandle()
        {
            return DefineFontObjectInGLUtility();
        }

        /// <summary>
        /// Builds the font only once. Style changes after that are not picked up until the handle
        /// is cleared, for example by DeleteNodeData.
        /// </summary>
        private IEsFont DefineFontObjectInGLUtility()
        {
            if (m_cDispFontHandle == null)
            {
                IPMITextStyle tStyle = GetTextStyle();
                string fontFamily = tStyle.GetFont();
                DRARINIXColor col = tStyle.GetColor();
                float[] m_customColor = new float[4] { (float)col.Red, (float)col.Green, (float)col.Blue, 1.0f };

                // A style with no font family falls back to Courier New.
                if (String.IsNullOrEmpty(fontFamily))
                    fontFamily = "Courier New";

                PMITextSize textSize = tStyle.GetTextSize();
                double textvalue = textSize.TextSize;
                PMITEXTSIZE_UNIT textUnit = textSize.enumTextUnit;

                System.Drawing.FontStyle dispfontStyle = System.Drawing.FontStyle.Regular;
                PMIBOOLTYPE Bold = tStyle.IsBold();
                PMIBOOLTYPE Italic = tStyle.IsItalic();
                PMIBOOLTYPE OverLine = tStyle.IsOverLine();
                PMIBOOLTYPE StrikeOut = tStyle.IsStrikeThrough();
                PMIBOOLTYPE Underline = tStyle.IsUnderLine();

                // Each style flag counts as set for either PMITRUE or YES. Bold, italic, strikeout
                // and underline are OR-ed into the System.Drawing style.
                if (Bold == PMIBOOLTYPE.PMITRUE || Bold == PMIBOOLTYPE.YES)
                    dispfontStyle |= System.Drawing.FontStyle.Bold;
                if (Italic == PMIBOOLTYPE.PMITRUE || Italic == PMIBOOLTYPE.YES)
                    dispfontStyle |= System.Drawing.FontStyle.Italic;
                if (StrikeOut == PMIBOOLTYPE.PMITRUE || StrikeOut == PMIBOOLTYPE.YES)
                    dispfontStyle |= System.Drawing.FontStyle.Strikeout;
                if (Underline == PMIBOOLTYPE.PMITRUE || Underline == PMIBOOLTYPE.YES)
                    dispfontStyle |= System.Drawing.FontStyle.Underline;

                double unitconv = UnitConvert.GetUnitConversionFactor((this.Parent as FileItemNode).GetFileUnit());

                DRARINIXFontHandler textFontObject = null;
                // Point sizes are multiplied by 0.3528, the millimetres in one typographic point,
                // so 10 pt becomes 3.528. Any other unit is multiplied by 1000.
                if (textUnit == PMITEXTSIZE_UNIT.POINT)
                    textFontObject = new DRARINIXFontHandler(fontFamily, (textvalue * 0.3528), dispfontStyle, true, false);
                else
                    textFontObject = new DRARINIXFontHandler(fontFamily, textvalue * 1000, dispfontStyle, true, false);

                textFontObject.SetDisplayColor(m_customColor);

                m_cDispFontHandle = textFontObject;
            }
            return m_cDispFontHandle;
        }

        /// <summary>
        /// Must run with a valid device context before text is drawn through the font. It binds
        /// that DC to the font and calls Create3DFontListBase for every primary and secondary text
        /// line.
        /// </summary>
        public unsafe void CreateFontCollections(int currentDC)
        {
            DRARINIXFontHandler fontRef = GetDisplayFontHandle() as DRARINIXFontHandler;
            // The handle is cast to DRARINIXFontHandler because SetCurrentDC and
            // Create3DFontListBase are only on that class.
            fontRef.SetCurrentDC(currentDC, true);

            IPMIMultiLineText pmitext = GetText();
            if (pmitext != null)
            {
                int lineCnt = 0;
                pmitext.GetTextLinesCount(&lineCnt);
                for (int lineInd = 0; lineInd < lineCnt; lineInd++)
                {
                    string Line_in = pmitext.GetTextLineAt(lineInd);
                    fontRef.Create3DFontListBase(Line_in);
                }
            }

            // Secondary text lines go through the same font, so both blocks share one style.
            IPMIMultiLineText subText = GetSecondaryText();
            if (subText != null)
            {
                int lineCnt = 0;
                subText.GetTextLinesCount(&lineCnt);
                for (int lineInd = 0; lineInd < lineCnt; lineInd++)
                {
                    string Line_in = subText.GetTextLineAt(lineInd);
                    fontRef.Create3DFontListBase(Line_in);
                }
            }
        }

        /// <summary>
        /// Hides the node and gives it an empty box, so it stops counting toward the scene bounds.
        /// </summary>
        public void ProcessExclude()
        {
            this.Visible = false;
            this.SetNodeBoundingBox(new Box3D());
        }

        /// <summary>
        /// Makes the node visible again and rebuilds its box from the text location.
        /// </summary>
        public void ProcessInclude()
        {
            this.Visible = true;
            this.UpdateBBox();
        }

        #region GL level methods

        /// <summary>
        /// Computes the base point in model space. A 2D view-plane point is lifted to z = 0 and
        /// mapped through the cumulative file transform times the PMI plane matrix. Any other point
        /// type uses its coordinates with the file transform alone.
        /// </summary>
        private double[] GetTextLocation()
        {
            PMIPoint BasePoint = GetBasePoint();
            PMIPOINTTYPE type = BasePoint.PointType;
            double[] Location = new double[3];
            double[,] pTransf = ((FileItemNode)Parent).GetTransformation_Cum();

            double[,] gltransformation = new double[4, 4];
            // For VIEW_PLANE_2D only the first two coordinates are read, so the plane matrix must
            // supply the note's 3D placement.
            if (type == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                Location[0] = BasePoint.Coordinates[0];
                Location[1] = BasePoint.Coordinates[1];
                Location[2] = 0;

                double[,] PlaneMatrix = new double[4, 4];
                GetPlaneMatrix(ref PlaneMatrix);

                Matrix4X4.Product(pTransf, PlaneMatrix, ref gltransformation);
            }
            else
            {
                Location = BasePoint.Coordinates;
                gltransformation = pTransf;
            }

            // A null cumulative transform is replaced by the 4x4 identity, leaving the point
            // unchanged.
            if (gltransformation == null)
            {
                gltransformation = new double[4, 4];
                for (int ii = 0; ii < 4; ii++)
                {
                    for (int jj = 0; jj < 4; jj++)
                    {
                        gltransformation[ii, jj] = 0;
                        if (ii == jj)
                        {
                            gltransformation[ii, jj] = 1;
                        }
                    }
                }
            }

            EsTransfMatrix m = new EsTransfMatrix(gltransformation);
            return m.TransformPoint(Location);
        }

        /// <summary>
        /// Entry point used while the display list is compiling. It repeats GetTextLocation's
        /// transform to find the anchor point and draws the note there. It then reads each
        /// associated entity reference and frees the instance-path buffer each one returns.
        /// </summary>
        public unsafe void DrawPMINote()
        {
            //get transformation; 
            PMIPoint BasePoint = GetBasePoint(); 
            PMIPOINTTYPE type = BasePoint.PointType;
            double[] Location = new double[3];
            double[,] pTransf = ((FileItemNode)Parent).GetTransformation_Cum();

            double[,] gltransformation = new double[4, 4];
            if (type == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                Location[0] = BasePoint.Coordinates[0];
                Location[1] = BasePoint.Coordinates[1];
                Location[2] = 0;

                double[,] PlaneMatrix = new double[4, 4];
                GetPlaneMatrix(ref PlaneMatrix);

                Matrix4X4.Product(pTransf, PlaneMatrix, ref gltransformation);
            }
            else
            {
                Location = BasePoint.Coordinates;
                gltransformation = pTransf;
            }

            if (gltransformation == null)
            {
                gltransformation = new double[4, 4];
                for (int ii = 0; ii < 4; ii++)
                {
                    for (int jj = 0; jj < 4; jj++)
                    {
                        gltransformation[ii, jj] = 0;
                        if (ii == jj)
                        {
                            gltransformation[ii, jj] = 1;
                        }
                    }
                }
            }

            EsTransfMatrix m = new EsTransfMatrix(gltransformation);
            double[] TextLocation = m.TransformPoint(Location);

            // Everything visible (text, frame and leaders) is drawn from this single transformed
            // point.
            DisplayPMINote(TextLocation);

            // The count is written through a pointer to this local, so it must be initialised
            // before the call.
            int Count = 0;
            GetAssociatedEntitiesCount(&Count);
            for (int i = 0; i < Count; i++)
            {
                IEntityReferencePath EntityReference = GetAssociatedEntityAt(i);
                EntityReference.GetParentId();
                EntityReference.GetReferenceId();
                EntityReference.GetInstancePathIdsCount();

                uint* Piece;
                EntityReference.GetInstancePath(out Piece);
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)Piece);
            }
        }

        /// <summary>
        /// Fills planeMatrix with the PMI plane's frame. If the x-axis, y-axis or location is
        /// missing, it writes the identity and returns.
        /// </summary>
        private void GetPlaneMatrix(ref double[,] planeMatrix)
        {
            PMIPlane pPMIPlane = GetPMIPlane();

            double[] planematrix = new double[16];
            // The local flat array "planematrix" is only the row-major source; the result goes
            // into the ref parameter "planeMatrix".
            if (pPMIPlane.xAxis == null || pPMIPlane.yAxis == null || pPMIPlane.location == null)
            {
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (i == j)
                        {
                            planeMatrix[i, j] = 1;
                        }
                        else
                        {
                            planeMatrix[i, j] = 0;
                        }
                    }
                }
                return;
            }

            EsUnitVector e1 = new EsUnitVector(pPMIPlane.xAxis[0], pPMIPlane.xAxis[1], pPMIPlane.xAxis[2]);
            EsUnitVector e2 = new EsUnitVector(pPMIPlane.yAxis[0], pPMIPlane.yAxis[1], pPMIPlane.yAxis[2]);

            // The third axis is x × y, so the frame is right-handed. With x = (1,0,0) and y =
            // (0,1,0), z comes out as (0,0,1).
            double[] zAxis = Vector.Cross(pPMIPlane.xAxis, pPMIPlane.yAxis);
            EsUnitVector e3 = new EsUnitVector(zAxis[0], zAxis[1], zAxis[2]);

            // Row-major layout: the unit x, y and z axes fill the first three columns and the
            // plane location fills the fourth. A local point (u,v,w) therefore maps to location +
            // u·e1 + v·e2 + w·e3.
            planematrix[0] = e1.i;
            planematrix[1] = e2.i;
            planematrix[2] = e3.i;
            planematrix[3] = pPMIPlane.location[0];

            planematrix[4] = e1.j;
            planematrix[5] = e2.j;
            planematrix[6] = e3.j;
            planematrix[7] = pPMIPlane.location[1];
            
            planematrix[8] = e1.k;
            planematrix[9] = e2.k;
            planematrix[10] = e3.k;
            planematrix[11] = pPMIPlane.location[2];

            planematrix[12] = 0;
            planematrix[13] = 0;
            planematrix[14] = 0;
            planematrix[15] = 1;

            // The flat 16-value array is converted into the 4x4 form used by Matrix4X4.Product.
            Matrix4X4.CreateTransformationMatrix(planematrix, ref planeMatrix);
        }

        /// <summary>
        /// Applies the plane's z shift and records the point in the bounding box. It then draws by
        /// anchor element: text (and its frame) for TEXT or TEXT_AND_FRAME, and only the frame for
        /// FRAME or SYMBOL. Leaders are drawn in every case.
        /// </summary>
        private void DisplayPMINote(double[] Location_in)
        {
            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;
            PMIANCHORTYPE AnchorType = AnchorPosition.enumAnchorType;

            IPMITextStyle TextStyle = GetTextStyle();
            double[] Location = Location_in;
            // The returned array is the same array as Location_in, now offset by any z shift.
            double[] TransformedLocation = GetTransformedLocation(Location);
            // The anchor point itself is always included in the box, even when the anchor element
            // draws nothing.
            UpdatePMIBoundingBox(TransformedLocation[0], TransformedLocation[1], TransformedLocation[2]);

            GetLeaderPlacementDetails();

            // The frame drawn below fills FrameAnchorPointsList afresh for the leaders, so a redraw
            // holds this draw's points alone.
            FrameAnchorPointsList.Clear();
            if (AnchorElement == PMIANCHORELEMENT.TEXT || AnchorElement == PMIANCHORELEMENT.TEXT_AND_FRAME)
            {
                DisplayPMIText(TextStyle, TransformedLocation, AnchorType, AnchorElement);
            }
            else if (AnchorElement == PMIANCHORELEMENT.FRAME || AnchorElement == PMIANCHORELEMENT.SYMBOL)
            {
                // Frame-anchored and symbol-anchored notes skip the text layout and place the
                // frame directly at the anchor point.
                DrawPMINoteFrame(TransformedLocation, AnchorType);
            }
            // Leaders are drawn last, after this pass's frame has had the chance to fill
            // FrameAnchorPointsList.
            DrawPMINoteLeaders();
        }

        /// <summary>
        /// Always composes the cumulative file transform with the PMI plane matrix, whatever the
        /// base point type. It returns the 4x4 result flattened row by row.
        /// </summary>
        private double[] GetGlTransformationMatrix()
        {
            double[,] pTransf = ((FileItemNode)Parent).GetTransformation_Cum();

            double[,] gltransformation = new double[4, 4];
            double[,] PlaneMatrix = new double[4, 4];
            GetPlaneMatrix(ref PlaneMatrix);

            Matrix4X4.Product(pTransf, PlaneMatrix, ref gltransformation);

            double[] currentTransformation = new double[16];

            // Row-major flattening: entry [i,j] goes to index 4·i + j, so [1,2] lands at 6.
            int cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    currentTransformation[cnt] = gltransformation[i, j];
                    cnt++;
                }
            }
            return currentTransformation;
        }

        /// <summary>
        /// Offsets a point by the plane's zShift along the unit normal, x × y. The returned array
        /// is the same reference as the argument.
        /// </summary>
        private double[] GetTransformedLocation(double[] Location_in)
        {
            PMIPlane pPMIPlane = GetPMIPlane();
            //Location for zshift
            double[] xAxisPlane = pPMIPlane.xAxis;
            Vector.Normalize(ref xAxisPlane);

            double[] yAxisPlane = pPMIPlane.yAxis;
            Vector.Normalize(ref yAxisPlane);

            double zShift = pPMIPlane.zShift;
            double[] Location = Location_in;
            // With a zero shift the point is returned untouched and no normal is computed.
            if (zShift != 0)
            {
                double[] zAxis = Vector.Cross(xAxisPlane, yAxisPlane);
                Vector.Normalize(ref zAxis);
                Vector.FindEndPoint(Location, zShift, zAxis, Location);
            }
            return Location;
        }

        /// <summary>
        /// Gives the text height in model units. Point sizes are multiplied by 0.0003528, the
        /// metres in one point, so 10 pt becomes 0.003528. Other units pass through unchanged.
        /// </summary>
        private double GetTextSize()
        {
            double textSize_Out = 0.0;
            PMITextSize pSize = GetTextStyle().GetTextSize();
            double textSize = pSize.TextSize;
            if (pSize.enumTextUnit == PMITEXTSIZE_UNIT.POINT)
                textSize_Out = textSize * 0.0003528;
            else
                textSize_Out = textSize;

            return textSize_Out;
        }
        /// <summary>
        /// Lays out the primary and then the secondary text lines, starting from an anchor-adjusted
        /// baseline and stepping down the note's vertical axis. Every baseline is recorded in the
        /// bounding box, and the frame is drawn at the last one.
        /// </summary>
        unsafe private void DisplayPMIText(IPMITextStyle TextStyle, double[] Location_in, PMIANCHORTYPE AnchorType, PMIANCHORELEMENT AnchorElement)
        {
            DRARINIXColor col = TextStyle.GetColor();
            float[] Color = new float[4] { (float)col.Red, (float)col.Green, (float)col.Blue, 1.0f };
            double textSize = GetTextSize();
            // The flattened plane transform is passed to every DisplayText call unless
            // flat-to-screen replaces it.
            double[] gltransformation = GetGlTransformationMatrix();
            string pFont = TextStyle.GetFont();
            
            double LineSpacing = TextStyle.GetLineSpacing();
            // A zero line spacing falls back to 0.0010 so consecutive lines never overlap.
            if (LineSpacing == 0)
            {
                LineSpacing = 0.0010;
            }

            PMIPlane pPMIPlane = GetPMIPlane();
            double[] XAxis = pPMIPlane.xAxis;
            Vector.Normalize(ref XAxis);
            double[] YAxis = pPMIPlane.yAxis;
            Vector.Normalize(ref YAxis);

            // The anchor is copied because the layout below moves Location in place, which leaves
            // the caller's point untouched.
            double[] Location = new double[3];
            Location[0] = Location_in[0];
            Location[1] = Location_in[1];
            Location[2] = Location_in[2];

            double maxstringlength = GetMaximumstringlength(pFont, textSize);

            double orientationangle = GetOrientationAngle();
            double letteringangle = TextStyle.GetLetteringAngle();

            // Orientation and lettering angles are added. Only a non-zero total replaces the plane
            // axes with the two directions the helper computes.
            double totalangle = orientationangle + letteringangle;
            if (totalangle != 0)
            {
                double[] tempHori = new double[3];
                double[] tempVert = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, maxstringlength, totalangle, ref tempVert, ref tempHori);
                XAxis = tempVert;
                YAxis = tempHori;
            }

            // Flat-to-screen axes override both the plane axes and any rotation.
            if (IsFlatToScreen() == PMIBOOLTYPE.PMITRUE || IsFlatToScreen() == PMIBOOLTYPE.YES)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref XAxis, ref YAxis);
            }

            // The block height is the line heights plus the gaps between lines. For example, 3
            // lines at 0.0035 with spacing 0.001 give 3·0.0035 + 2·0.001 = 0.0125.
            double textBoxHeight = (this.numberofTexts * textSize) + ((this.numberofTexts - 1) * LineSpacing);

            // Right anchors move the start back by the longest line's width, so that line ends at
            // the anchor.
            if (AnchorType == PMIANCHORTYPE.BOTTOM_RIGHT
               || AnchorType == PMIANCHORTYPE.MIDDLE_RIGHT
               || AnchorType == PMIANCHORTYPE.TOP_RIGHT
               || AnchorType == PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT)
            {
                Vector.FindEndPoint(Location, -maxstringlength, XAxis, Location);
            }
            // Centre anchors move back by half the longest width, which centres that line on the
            // anchor.
            if (AnchorType == PMIANCHORTYPE.BOTTOM_CENTER
               || AnchorType == PMIANCHORTYPE.MIDDLE_CENTER
               || AnchorType == PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(Location, -maxstringlength * 0.5, XAxis, Location);
            }
            // Top anchors drop one text height, so the top of the first line sits on the anchor
            // rather than its baseline.
            if (AnchorType == PMIANCHORTYPE.TOP_LEFT
               || AnchorType == PMIANCHORTYPE.TOP_CENTER
               || AnchorType == PMIANCHORTYPE.TOP_RIGHT)
            {
                Vector.FindEndPoint(Location, -textSize, YAxis, Location);
            }
            // Middle anchors rise half the block height and then drop one text height, so the
            // block's vertical centre lands on the anchor.
            if (AnchorType == PMIANCHORTYPE.MIDDLE_LEFT
               || AnchorType == PMIANCHORTYPE.MIDDLE_CENTER
               || AnchorType == PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(Location, textBoxHeight * 0.5, YAxis, Location);
                Vector.FindEndPoint(Location, -textSize, YAxis, Location);
            }
            // Bottom anchors rise by (n−1)·(textSize+spacing), so the last primary baseline ends
            // on the anchor. For example, 3 lines at 0.0035 with spacing 0.001 rise by 0.009.
            if (AnchorType == PMIANCHORTYPE.BOTTOM_RIGHT
               || AnchorType == PMIANCHORTYPE.BOTTOM_CENTER
               || AnchorType == PMIANCHORTYPE.BOTTOM_LEFT)
            {
                Vector.FindEndPoint(Location, (this.numberofTexts - 1) * (textSize + LineSpacing), YAxis, Location);
            }
            // Anchors on the middle of a specified line drop half a text height, which centres the
            // first line on the anchor.
            if (AnchorType == PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_LEFT
                || AnchorType == PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT)
            {
                Vector.FindEndPoint(Location, -textSize * 0.5, YAxis, Location);
            }

            // The first baseline, after the anchor shifts, is recorded before any text is drawn.
            UpdatePMIBoundingBox(Location[0], Location[1], Location[2]);

            IPMIMultiLineText text = GetText();
            if (text != null)
            {
                int LineCount = 0;
                text.GetTextLinesCount(&LineCount);
                for (int i = 0; i < LineCount; i++)
                {
                    string lineText = text.GetTextLineAt(i);
                    DisplayText(Location, lineText, Color, gltransformation, XAxis, YAxis);

                    // The step down comes only between primary lines, so the position ends on the
                    // last line's baseline rather than one step below it.
                    if (i + 1 < LineCount)
                    {
                        Vector.FindEndPoint(Location, -(LineSpacing + textSize), YAxis, Location);
                        UpdatePMIBoundingBox(Location[0], Location[1], Location[2]);
                    }
                }
            }
            IPMIMultiLineText subText = GetSecondaryText();
            if (subText != null)
            {
                int LineCount = 0;
                subText.GetTextLinesCount(&LineCount);
                for (int i = 0; i < LineCount; i++)
                {
                    string lineText = subText.GetTextLineAt(i);
                    // Secondary lines step down before drawing, so the first sits one full step
                    // below the last primary line.
                    Vector.FindEndPoint(Location, -(LineSpacing + textSize), YAxis, Location);
                    UpdatePMIBoundingBox(Location[0], Location[1], Location[2]);
                    DisplayText(Location, lineText, Color, gltransformation, XAxis, YAxis);
                }
            }
            // The frame receives the final baseline position after all lines, both primary and
            // secondary.
            DisplayPMIFrame(Location);
        }

        /// <summary>
        /// Draws one line of text from a copy of its start point. When the line holds symbols, it
        /// splits the line into runs of plain text and symbols and advances the pen along XAxis
        /// after each piece.
        /// </summary>
        private void DisplayText(double[] Location_in, string DisplayText, float[] ColorData, double[] gltransformation, double[] XAxis, double[] YAxis)
        {
            double[] currLocation = new double[3];
            currLocation[0] = Location_in[0];
            currLocation[1] = Location_in[1];
            currLocation[2] = Location_in[2];

            // Flat-to-screen swaps in a transform and axes that face the screen, for this line
            // only.
            if (IsFlatToScreen() == PMIBOOLTYPE.PMITRUE || IsFlatToScreen() == PMIBOOLTYPE.YES)
            {
                gltransformation = PMIUtilities.GetParallelToScreenDirections(currLocation, ref XAxis, ref YAxis);
            }

            // Without a cached font the whole string goes in one call to the colour-based overload
            // below.
            if (m_cDispFontHandle != null)
            {
                // A non-zero symbol count switches to a split path: any character above 255 is
                // drawn as a special symbol, and the plain characters between symbols are drawn as
                // text runs.
                if ((m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(DisplayText) > 0)
                {
                    double charSize = GetTextSize();
                    StringBuilder displayStr = new StringBuilder(DisplayText.Length);
                    foreach (char dispChar in DisplayText)
                    {
                        // When a character above 255 is met, the pending plain run is drawn first
                        // and the pen moves by the width that Draw3DAnnotationNotes returns. The
                        // symbol is then drawn at the new position.
                        if (dispChar > 255)
                        {
                            if (!string.IsNullOrEmpty(displayStr.ToString()))
                            {
                                m_cDispFontHandle.SetDisplayText(displayStr.ToString());
                                double glwidth = GlUtility.Draw3DAnnotationNotes(currLocation, gltransformation, XAxis, m_cDispFontHandle);
                                Vector.FindEndPoint(currLocation, glwidth, XAxis, currLocation);
                            }
                            PMIUtilities.DrawSpecialSymbols(dispChar, currLocation, ColorData, gltransformation, charSize, XAxis, YAxis, m_cDispFontHandle);
                            // Each symbol advances the pen by exactly one text height, whatever
                            // its drawn width.
                            Vector.FindEndPoint(currLocation, charSize, XAxis, currLocation);
                            displayStr.Clear();
                        }
                        else
                        {
                            displayStr.Append(dispChar);
                        }
                    }

                    // Trailing plain text after the last symbol is drawn here. Nothing follows it,
                    // so the pen is not advanced.
                    if (!string.IsNullOrEmpty(displayStr.ToString()))
                    {
                        m_cDispFontHandle.SetDisplayText(displayStr.ToString());
                        double glwidth = GlUtility.Draw3DAnnotationNotes(currLocation, gltransformation, XAxis, m_cDispFontHandle);
                    }
                    displayStr.Clear();
                }
                else
                {
                    //For symbols starting with 0x0025=%
                    if ((this.Parent.RootNode as FileItemNode).GetValue(PROPERTY.PLATFORM).ToLower() == "solid edge")
                    {
                        // On the Solid Edge platform a '%' starts a code of up to three
                        // characters, counting the '%' itself. As with symbols, the pending plain
                        // text is drawn before the code is handled.
                        double charSize = GetTextSize();
                        StringBuilder displayStr = new StringBuilder(DisplayText.Length);
                        for (int i = 0; i < DisplayText.Length; i++)
                        {
                            char dispChar = DisplayText[i];
                            if (dispChar == '%')
                            {
                                if (!string.IsNullOrEmpty(displayStr.ToString()))
                                {
                                    m_cDispFontHandle.SetDisplayText(displayStr.ToString());
                                    double glwidth = GlUtility.Draw3DAnnotationNotes(currLocation, gltransformation, XAxis, m_cDispFontHandle);
                                    Vector.FindEndPoint(currLocation, glwidth, XAxis, currLocation);
                                }
                                // Math.Min keeps the substring inside the string when a '%' sits
                                // within the last two characters. A final "%a" yields just "%a".
                                string symbolcode = DisplayText.Substring(i, Math.Min(3, DisplayText.Length - i));
                                ushort actualwchar = PMIUtilities.GetMappedSymbolcode(symbolcode);
                                // Adding 2 here and 1 in the loop step skips the two characters
                                // after '%'. For "ab%cdE", "ab" is drawn, "%cd" is looked up, and
                                // the scan resumes at "E".
                                i = i + 2;
                                displayStr.Clear();
                                // A mapped code of zero means no symbol was found.
                                if (actualwchar != 0)
                                {
                                    PMIUtilities.DrawSpecialSymbols(actualwchar, currLocation, ColorData, gltransformation, charSize, XAxis, YAxis, m_cDispFontHandle);
                                    // These three mapped codes advance the pen by three text
                                    // heights instead of one.
                                    if (actualwchar == 0xf056 || actualwchar == 0xf055 || actualwchar == 0xf101)
                                    {
                                        Vector.FindEndPoint(currLocation, charSize * 3, XAxis, currLocation);
                                    }
                                    else
                                    {
                                        Vector.FindEndPoint(currLocation, charSize, XAxis, currLocation);
                                    }
                                }
                                else
                                {
                                    // An unmapped code is kept as literal text. It is drawn
                                    // together with the characters that follow it, since the text
                                    // before it was already flushed.
                                    displayStr.Append(symbolcode);
                                }
                            }
                            else
                            {
                                displayStr.Append(dispChar);
                            }
                        }
                        // Only the text collected after the last '%' code remains, and it is drawn
                        // by the common call below at the advanced pen position.
                        DisplayText = displayStr.ToString();
                        displayStr.Clear();
                    }
                    if (!string.IsNullOrEmpty(DisplayText))
                    {
                        m_cDispFontHandle.SetDisplayText(DisplayText);
                        double glwidth = GlUtility.Draw3DAnnotationNotes(currLocation, gltransformation, XAxis, m_cDispFontHandle);
                    }
                }
            }
            else
            {
                // The fallback colours the string with ColorData, because no font handle carries a
                // display colour.
                GlUtility.Draw3DAnnotationNotes(currLocation, ColorData, DisplayText, gltransformation, XAxis);
            }

        }
        #endregion
        #endregion
    }
}
