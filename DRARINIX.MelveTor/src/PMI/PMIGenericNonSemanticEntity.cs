/*
 * Draws a PMI annotation node with OpenGL and keeps the node's tree text, icon, bounding box and
 * visibility in step with a PMI data object that several nodes can share. Most getters forward to
 * that data object. The node registers itself in the object's TreeNodes list, and
 * DeleteNodeObjectData is called only when the last registered node leaves through DeleteNodeData.
 * ReDraw builds the GlUtility list on demand through DrawPMI and Draw_Dimension. Draw_Dimension
 * walks the text items (string, then attached graphics) and then the non-text items, and
 * ProcessGraphicData sends each graphic to its polyline, arrow, arc, symbol or polygon drawer. 2D
 * coordinates are mapped by the file's cumulative transformation multiplied by the plane matrix
 * from GetPlaneMatrix, and most transformed points widen the node box as they are drawn.
 * CreateDisplayItem resets the icon, name and box and discards the list, so the next ReDraw
 * records it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor.Properties;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using UnifiedInterop;
using DRARINIX;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    ///  PMI GenericNonSemanticEntity class is used for display & maintaining the visibility state.
    /// </summary>
    public partial class PMIGenericNonSemanticEntity : PMIEntityItemNode, IPMIGenericNonSemanticEntity, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        #region Member Variable

        /// <summary>
        /// Data object behind this node. The copy constructor passes it to the new node and adds
        /// that node to its TreeNodes list, and DeleteNodeData removes the node again. It stays
        /// null after the default constructor until OriginalDataObject is assigned, and every
        /// forwarding getter below dereferences it, so until then they throw
        /// NullReferenceException.
        /// </summary>
        private PMIGenericNonSemanticEntityObject OrgPMIGenricNonSemantcEntyObj;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor PMIGenericNonSemanticEntity 
        /// </summary>
        public PMIGenericNonSemanticEntity()
        {
           
            // m_NodeID gets its own tag from UniqueIDGenerator; Draw_Dimension later pushes it as
            // the second name inside the recorded list, after the Key name.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();

            // l receives a second, separate tag; ReDraw, ClearGlList and Draw_Dimension pass this
            // value to every GlUtility list call made by this node.
            l = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// Constructor PMIGenericNonSemanticEntity 
        /// </summary>
        public PMIGenericNonSemanticEntity(PMIGenericNonSemanticEntity pmiGeneric)
        {
            // With a null argument nothing at all is assigned: neither tag is drawn from
            // UniqueIDGenerator and the data object stays null, so any later forwarding call
            // throws.
            if (pmiGeneric != null)
            {
                // The new node takes fresh tags rather than the source node's values, so the two
                // nodes' GlUtility list calls and pushed names are kept apart even though they
                // share data.
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();

                l = (uint)UniqueIDGenerator.GetUniqueTag();
                // Both nodes now refer to one data object. Adding this node to TreeNodes keeps
                // DeleteNodeData on the source node from releasing the object's data while this
                // node still uses it.
                OrgPMIGenricNonSemantcEntyObj = pmiGeneric.OrgPMIGenricNonSemantcEntyObj;
                OrgPMIGenricNonSemantcEntyObj.TreeNodes.Add(this);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Explicit interface implementation forwarding to AddTextData.
        /// </summary>
        /// <param name="Text_in"></param>
        /// <returns></returns>
        unsafe IPMITextData IPMIGenericNonSemanticEntity.AddTextData(sbyte* Text_in)
        {
            return this.AddTextData(Text_in);
        }

        /// <summary>
        /// Returns whether this PMI needs to be displayed in 2D space
        /// </summary>
        /// <returns>UnifiedInterop.PMIBOOLTYPE</returns>
        public PMIBOOLTYPE GetIsFlatToScreen()
        {
            return OrgPMIGenricNonSemantcEntyObj.IsFlatToScreen();
        }

        /// <summary>
        /// This method will get a NonTextData instance at the specified location.
        /// </summary>
        /// <param name="Index_in">The index at which the NonTextData needs to be retrieved.</param>
        /// <returns>The IPMINonTextData instance.</returns>
        public IPMINonTextData GetNonTextDataAt(int Index_in)
        {
            // Index_in is passed on unchecked, so out-of-range behaviour is whatever the data
            // object does; DrawNonTextData only asks for indices from zero to GetNonTextDataCount
            // minus one.
            return OrgPMIGenricNonSemantcEntyObj.GetNonTextDataAt(Index_in);
        }

        /// <summary>
        /// Returns the number of IPMINonTextData instances associated to 
        /// IPMIGenericNonSemanticEntityData::coreProfile.
        /// </summary>
        /// <returns>The number of NonTextData instances.</returns>
        public int GetNonTextDataCount()
        {
            // DrawNonTextData loops over this count, and a count of zero draws no non-text
            // graphics at all.
            return OrgPMIGenricNonSemantcEntyObj.GetNonTextDataCount();
        }

        /// <summary>
        /// This call results in retrieving the plane orientation stored in the PMIGenericNonSemanticEntity.
        /// </summary>
        /// <returns> PMIPlane type which defines a plane on which the PMI was created.</returns>
        public PMIPlane GetPMIPlane()
        {
            // GetPlaneMatrix, UpdateBBox, GetPointOnArc, GetPointOnEllipse and the symbol helpers
            // call this again on each use instead of keeping the plane, so a point-heavy draw
            // fetches it many times.
            return OrgPMIGenricNonSemantcEntyObj.GetPMIPlane();
        }

        /// <summary>
         /// This call results in retrieving the IPMIType data attribute. Since PMIGenericNonSemanticEntity is an aggregation of IPMIGeneralNonSemanticEntityData and IPMIGraphicalNonSemanticEntityData,
         /// this method will be an alias for IPMIGeneralNonSemanticEntity::GetPMIType(). It is kept as such, since this will be  a one-to-one
         /// api for all end users. If the users feels, that they don't want to bother about the segregation of PMI classes, they can simply use
         /// this api, which essentially equals to invoking IPMIGeneralNonSemanticEntity::GetPMIType()
        /// on this class.As a general rule, the end user is expected to invoke the GetPMIType() directly on the respective grouped class,
        /// IPMIGraphicalNonSemanticEntityData or IPMIGeneralNonSemanticEntityData.
        /// </summary>
        /// <returns>The concrete type of the PMI attached to the Geom, which is returned as an object of the PMITYPE enumeration.</returns>
        public PMITYPE GetPMIType()
        {
            // SetNodeImage switches on this value to pick the tree icon.
            return OrgPMIGenricNonSemantcEntyObj.GetPMIType();
        }

        /// <summary>
        /// This method will get a IPMITextData instance at the specified location.
        /// </summary>
        /// <param name="Index_in">The index at which the TextData needs to be retrieved.</param>
        /// <returns>The IPMITextData instance.</returns>
        public IPMITextData GetTextDataAt(int Index_in)
        {
            // Index_in is passed on unchecked; DrawTextData and CreateFontCollections only request
            // indices below GetTextDataCount.
            return OrgPMIGenricNonSemantcEntyObj.GetTextDataAt(Index_in);
        }
        /// <summary>
        /// This method will return the count of TextData instances under PMIGeneralEntity.
        /// </summary>
        /// <returns>The number of TextData instances.</returns>
        public int GetTextDataCount()
        {
            return OrgPMIGenricNonSemantcEntyObj.GetTextDataCount();
        }

        /// <summary>
        /// Returns Dependent drawing sheet name
        /// </summary>
        /// <returns></returns>
        public string GetSheetName()
        {
            // ReDraw lower-cases this name and compares it with the drawing's current sheet name,
            // so a null result would throw there when ToLower is called.
            return OrgPMIGenricNonSemantcEntyObj.GetSheetName();
        }

        /// <summary>
        /// This call results in the setting of the PMIType member of PMIGenericNonSemanticEntity.
        /// </summary>
        /// <param name="PMIType_in">The unique type to be stored in the PMIGenericNonSemanticEntity. The allowable types of a PMI can be referred from the
        /// PMITYPE enumeration.
        /// </param>
        public void SetPMIType(PMITYPE PMIType_in)
        {
        }

        public void SetPMIPlane(PMIPlane PMIPlane_in)
        {
        }

        public void SetIsFlatToScreen(PMIBOOLTYPE Screen_in)
        {
        }

        public unsafe IPMITextData AddTextData(sbyte* Text_in)
        {
            return null;
        }

        public IPMINonTextData AddNonTextData(PMINONTEXTDATATYPE NonTextDataType_in)
        {
            return null;
        }

        /// <summary>
        /// The method returns the node type
        /// </summary>
        /// <returns></returns>
        public NODETYPE GetDisplayNodeType()
        {
            return NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY;
        }

        /// <summary>
        /// This Method is used to Redraw the view, if needed.
        /// </summary>
        public void ReDraw()
        {
            // Starts true and is cleared only when the node sits under a drawing with more than
            // one child and the drawing's current sheet is not this PMI's sheet.
            bool bRenderPMI = true;
            // When ConsiderForRender is false the method leaves at once: nothing is replayed and
            // no existing list is deleted.
            if (!ConsiderForRender) return; //for PMI Visibility hidden below method causes crash
            DrawingItemNode drawnode = Parent as DrawingItemNode;
            // The sheet test applies only when Parent is a DrawingItemNode with more than one
            // child. Under any other parent, or under a drawing with a single child, bRenderPMI
            // stays true.
            if (drawnode != null && drawnode.GetChildCount() > 1)
            {
                String sheetname = this.GetSheetName();
                // The current index is increased by one before the lookup, so index 0 is passed to
                // GetSheetName as 1.
                String currentsheetname = drawnode.GetSheetName(drawnode.GetCurrentSheetIndex() + 1);
                // Both names are lowered before String.Compare, so "Sheet1" and "SHEET1" count as
                // equal; any other difference turns rendering off for this pass.
                if (String.Compare(sheetname.ToLower(), currentsheetname.ToLower()) != 0)
                {
                    bRenderPMI = false;
                }
            }
            if (bRenderPMI)
            {
                // The list is built lazily. DrawPMI runs only when GlUtility reports no list for
                // l, and later calls just replay the recorded list until CreateDisplayItem,
                // ClearGlList or an off-sheet pass deletes it.
                if (!GlUtility.IsGLList(l))
                {
                    DrawPMI();
                }
                // The replay is bracketed by the same GlSettingsON/GLSettingsOFF pair that
                // Draw_Dimension uses while recording.
                GlUtility.GlSettingsON();
                GlUtility.CallList(l);
                GlUtility.GLSettingsOFF();
            }
            else
            {
                // For a PMI on another sheet the recorded list is deleted, so when its sheet
                // becomes current again DrawPMI records it afresh from the current data.
                if (GlUtility.IsGLList(l))
                {
                    GlUtility.DeleteGLList(l);
                }
            }
        }

        /// <summary>
        ///  This Method is used to draw tesselation data.
        /// </summary>
        public void Draw()
        {
        }

        /// <summary>
        /// Determine if node is pickable by its attribute
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsPickable()
        {
            return false;
        }

        #endregion

        #region IPMIGenericNonSemanticEntity Members

        /// <summary>
        /// DisplayList For PMI node
        /// </summary>
        public uint NODE_DRAW_GLLIST
        {
            // Returns l, the value that ReDraw replays and Draw_Dimension records into through
            // GlUtility.
            get { return l; }
        }

        /// <summary>
        /// OriginalDataObject for PMIGenericNonSemanticEntity
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return OrgPMIGenricNonSemantcEntyObj;
            }

            set
            {
                // Because of the as-cast, a value of any other type stores null instead of
                // throwing, and the forwarding getters then fail on their first use.
                OrgPMIGenricNonSemantcEntyObj = value as PMIGenericNonSemanticEntityObject;
            }
        }

        /// <summary>
        /// Removes the data object reference.
        /// </summary>
        public void DeleteNodeData()
        {
            // This node is removed first, so the count check that follows shows whether any other
            // node, such as one made by the copy constructor, still refers to the data object.
            OrgPMIGenricNonSemantcEntyObj.TreeNodes.Remove(this);
            if (OrgPMIGenricNonSemantcEntyObj.TreeNodes.Count == 0)
            {
                // Only the last node that refers to the object triggers DeleteNodeObjectData;
                // earlier deletions just drop their own registration.
                OrgPMIGenricNonSemantcEntyObj.DeleteNodeObjectData();
            }           
            // The reference is cleared in every case, so any later forwarding call on this node
            // throws NullReferenceException.
            OrgPMIGenricNonSemantcEntyObj = null;            
        }
       
        /// <summary>
        /// This method will create the node image for PMI node
        /// </summary>
        public void CreateDisplayItem()
        {
            CreateDisplayItem(new DRARINIXColor());
        }

        /// <summary>
        /// This method will create the node image for PMI node
        /// </summary>
        public void CreateDisplayItem(DRARINIXColor ColorData)
        {
            // Gets the type of the PMI and assigns image to the node.
            SetNodeImage();
            // The name comes from the native CAD name when the tree-view setting asks for it. If
            // that setting is off, or the lookup gives null or empty, the data object's NODENAME
            // is used.
            string NodeName = string.Empty;
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                NodeName = GetNativeCADName(this);
            }

            if (string.IsNullOrEmpty(NodeName))
            {
                NodeName = OrgPMIGenricNonSemantcEntyObj.NODENAME;
            }
            this.Text = NodeName;
            SetNodeTextColor();
            // UpdateBBox only seeds the box at the plane location. The drawing pass later widens
            // it point by point, which happens only when the list is recorded again after the
            // clear below.
            this.UpdateBBox();
            //don't draw in file display time, it will increase the I/O timing.
            // Clearing gl list, so draw again.
            this.ClearGlList();
        }

        /// <summary>
        /// All geometry nodes will derive this interface implementation.
        /// Processing Contour nodes is different with other nodes. Hence a
        /// separate function of display bounding box computation
        /// is created
        /// </summary>
        private void UpdateBBox()
        {
            // Location is read as three coordinates. A null array leaves the new Box3D as
            // constructed, and a non-null array with fewer than three entries throws on the
            // indexing.
            double[] Location = GetPMIPlane().location;
            Box3D BBox = new Box3D();
            if (Location != null)
            {
                // The box collapses to the single plane location point; for example, location (10,
                // 5, 0) gives min = max = (10, 5, 0) on all three axes.
                BBox.xmax = BBox.xmin = Location[0];
                BBox.ymax = BBox.ymin = Location[1];
                BBox.zmax = BBox.zmin = Location[2];
            }
            // The same box goes to both SetNodeBoundingBox and UpdateBoundingBox, the pair that
            // UpdatePMIBoundingBox also uses.
            this.SetNodeBoundingBox(BBox);
            this.UpdateBoundingBox(BBox);
        }

        /// <summary>
        /// Clear the 3d model display list if exists.
        /// </summary>
        private void ClearGlList()
        {
            // The delete runs only when GlUtility reports a list for l, so calling this before any
            // draw, or twice in a row, does nothing the second time.
            if (GlUtility.IsGLList(l))
            {
                GlUtility.DeleteGLList(l);
            }
        }

        /// <summary>
        /// Update the node bounding box with the new point.
        /// If the point falls outside the bounding box, then
        /// expand it to fit the new point.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            // Reads the current node box, widens it and writes it back through the same setter
            // pair as UpdateBBox. Draw_TextData, the polyline and polygon drawers, Draw_Arrow2D
            // and Draw_Symbol2D send their transformed points here.
            Box3D BBox = GetNodeBoundingBox();

            // A coordinate that is exactly 0 is ignored on its axis, and each axis is tested on
            // its own. With an x range of [2, 5], x = 7 sets xmax to 7 and x = 1 sets xmin to 1,
            // but x = 0 leaves [2, 5] unchanged.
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

        /// <summary>
        /// Controls rendering of pmi entities if checked
        /// </summary>
        /// <param name="nEntityType"></param>
        /// <param name="InstanceColor"></param>
        /// <param name="bPushNodeID"></param>
        /// <param name="bRenderTranspEnt"></param>
        /// <returns></returns>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        /// <summary>
        /// This method will be called when the nodes are removed from visibility.
        /// </summary>
        public void ProcessExclude()
        {
            // Hiding also replaces the node box with a new Box3D, which stays in place until
            // ProcessInclude calls UpdateBBox.
            Visible = false;
            this.SetNodeBoundingBox(new Box3D());
        }

        /// <summary>
        /// This method will be called when the nodes are to be added for visibility.
        /// </summary>
        public void ProcessInclude()
        {
            // UpdateBBox only restores the plane-location point. The full extent returns only when
            // the list is recorded again and the geometry is walked through UpdatePMIBoundingBox.
            Visible = true;
            //needs to be computed only when the node is included or during model view initialization
            this.UpdateBBox();

        }

        /// <summary>
        /// This method will initiate DrawPMI
        /// </summary>
        private void DrawPMI()
        {
            // Black with alpha 1 is only a starting value. DrawTextData and DrawNonTextData
            // overwrite entries 0 to 2 for each item, while entry 3 is never written and stays 1
            // wherever Color4f reads it.
            float[] ColorData = new float[4] { 0, 0, 0, 1 };
            Draw_Dimension(ColorData);
        }

        #endregion

        /// <summary>
        /// Is the named PMI Semantic PMI node,  this function confirms the sub node PMI semantic
        /// node exists or not
        /// </summary>
        /// <returns>True when the semantic PMI exists, erturns true else false</returns>
        public bool bIsSemanticPMIDataExists()
        {
            return OrgPMIGenricNonSemantcEntyObj.bIsSemanticPMInodeExists();
        }

        /// <summary>
        /// Is the Semantic PMI exists, call this function to get the specific Semantic PMI node
        /// </summary>
        /// <returns></returns>
        public DRARINIXTreeNode GetPMISemanticEntityNode()
        {
            // Forwards to the data object; the result depends on what bIsSemanticPMIDataExists
            // reports for the same object.
            return OrgPMIGenricNonSemantcEntyObj.GetPMISemanticEntityNode();
        }

        #region private methods

        /// <summary>
        /// This method will update the PMI node image.
        /// </summary>
        private void SetNodeImage()
        {
            // Clearing first means that each CreateDisplayItem call replaces the icon list instead
            // of appending to it.
            if (this.LeftImages != null)
                this.LeftImages.Clear();
            // DIMENSION, DATUM_FEATURE, DATUM_TARGET and ROUGHNESS_SYMBOL have their own icons;
            // every other PMITYPE value falls to AnnotationNote.
            switch (this.GetPMIType())
            {
                case PMITYPE.DIMENSION:
                    this.LeftImages.Add(Resources.Dimension);
                    break;
                case PMITYPE.DATUM_FEATURE:
                    this.LeftImages.Add(Resources.Datum);
                    break;
                case PMITYPE.DATUM_TARGET:
                    this.LeftImages.Add(Resources.DatumTarget);
                    break;
                case PMITYPE.ROUGHNESS_SYMBOL:
                    this.LeftImages.Add(Resources.Roughness);
                    break;
                default:
                    this.LeftImages.Add(Resources.AnnotationNote);
                    break;
            }
        }

        /// <summary>
        /// Records the whole PMI into one GlUtility list for l, and the order matters. Any stale
        /// list is deleted first. The line width is read before CreateNewList so it can be restored
        /// inside the list. The Key name is pushed before m_NodeID and the two pops undo them in
        /// reverse. Text is drawn before non-text data, and EndList and GLSettingsOFF close in the
        /// reverse order of the opening calls.
        /// </summary>
        private void Draw_Dimension(float[] ColorData)
        {
            if (GlUtility.IsGLList(l))
            {
                GlUtility.DeleteGLList(l);
            }
            GlUtility.GlSettingsON();
            float[] linewidth = new float[1];
            // The current line width is saved in a one-element array, so the forced width of 1
            // below can be undone before the list ends.
            gl.GetFloatv(gl._GL_LINE_WIDTH, linewidth);
            // Key goes through Convert.ToUInt32, so a non-numeric or out-of-range Key throws here,
            // before the list is opened.
            uint Key = Convert.ToUInt32((this).Key);
            GlUtility.CreateNewList(l);
            GlUtility.GlPushName(Key);
            GlUtility.GlPushName(m_NodeID);
            // Every primitive of the PMI is recorded at width 1. The thickness values read from
            // the items only affect LINE_DOT stippling, not this width.
            gl.LineWidth(1);
            // Both passes write into the same ColorData array, so the colour left by the last text
            // item is what non-text drawing starts from until its first item resets RGB.
            DrawTextData(ColorData);
            DrawNonTextData(ColorData);
            GlUtility.GlPopName();
            GlUtility.GlPopName();
            gl.LineWidth(linewidth[0]);
            GlUtility.EndList();
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Font lookup belongs to the data object. Draw_TextData and CreateFontCollections both
        /// call this with the text item's font name and height, so they receive handles the same
        /// way.
        /// </summary>
        public IEsFont GetDisplayFontHandle(IPMITextData textObj, string FontName, double height)
        {
            return OrgPMIGenricNonSemantcEntyObj.GetDisplayFontHandle(textObj, FontName, height);
        }

        /// <summary>
        /// Prepares font data for the device context currentDC. For each text item it fetches the
        /// handle the same way Draw_TextData does, and skips any item whose handle is null or is
        /// not a DRARINIXFontHandler.
        /// </summary>
        public void CreateFontCollections(int currentDC)
        {
            int TextCount = GetTextDataCount();
            for (int i = 0; i < TextCount; i++)
            {
                IPMITextData TextValues = GetTextDataAt(i);
                string textStr = TextValues.GetText();
                DRARINIXFontHandler fontHandle = GetDisplayFontHandle(TextValues, TextValues.GetFont(), TextValues.GetTextHeight()) as DRARINIXFontHandler;
                if (fontHandle == null)
                    continue;
                fontHandle.SetCurrentDC(currentDC);
                // Create3DFontListBase receives the item's own text string after SetCurrentDC has
                // switched the handle to currentDC, so the call order of these two lines matters.
                fontHandle.Create3DFontListBase(textStr);
            }
        }

        /// <summary>
        /// Walks the text items in index order. For each item it copies the item colour into
        /// ColorData, draws the string, and then draws the item's attached graphics with one fixed
        /// line type and thickness.
        /// </summary>
        private void DrawTextData(float[] ColorData)
        {
            int TextCount = GetTextDataCount();
            for (int i = 0; i < TextCount; i++)
            {
                IPMITextData TextValues = GetTextDataAt(i);
                // Attached graphics always get LINE_SOLID and thickness 0. With thickness 0,
                // ProcessGraphicData drops STRIP polylines, so STRIP graphics attached to text are
                // never drawn.
                PMILINETYPE LineType = PMILINETYPE.LINE_SOLID;
                double LineThickness = 0;
                DRARINIXColor LineColor = TextValues.GetColor();
                // Only entries 0 to 2 are replaced. The array is the one allocated in DrawPMI and
                // is reused for every item, so a change a drawer makes to it carries into the next
                // graphic until the next item resets RGB.
                ColorData[0] = (float)LineColor.Red;
                ColorData[1] = (float)LineColor.Green;
                ColorData[2] = (float)LineColor.Blue;
                Draw_TextData(TextValues, ColorData);

                int GraphicDataCount = TextValues.GetGraphicDataCount();
                for (int j = 0; j < GraphicDataCount; j++)
                {
                    IPMIGraphicData CurrentGraphicData = TextValues.GetGraphicDataAt(j);
                    ProcessGraphicData(CurrentGraphicData, LineType, LineThickness, ColorData);
                }
            }

        }

        /// <summary>
        /// Draws one text item. It reads the item's three 2D text-box corners, maps them to model
        /// space through the file transformation times the plane matrix, and widens the node box
        /// with them. The string is then drawn from the first corner, advancing along the direction
        /// from corner one to corner two.
        /// </summary>
        unsafe private void Draw_TextData(IPMITextData textObj, float[] ColorData)
        {
            string Text = textObj.GetText();
            double textWidth = textObj.GetTextWidth();
            double textSpacingFactor = textObj.GetTextSpacingFactor();
            double textHeight = textObj.GetTextHeight();
            DRARINIX.EnSuiteUIUtility.UnitConvert.GetUnitConversionFactor(((Parent) as FileItemNode).GetFileUnit());

            double textSlantAngle = textObj.GetTextSlantAngle();
            double textCompCoeff = textObj.GetTextCompressionCoefficient();
            string TextFont = textObj.GetFont();
            double* AnchorPoint = null;
            // Sixteen bytes of unmanaged memory hold the two doubles that Get2DAnchorPoint writes.
            System.IntPtr Anchorptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(16);
            AnchorPoint = (double*)Anchorptr.ToPointer();
            textObj.Get2DAnchorPoint(ref AnchorPoint);
            // Six doubles hold three 2D corners packed as x0, y0, x1, y1, x2, y2; fixed pins the
            // array while the getter writes into it.
            double[] TextBoxPoints = new double[2 * 3];
            fixed (double* TextbBoxpt = TextBoxPoints)
            {
                double* Data = TextbBoxpt;
                textObj.Get2DTextBoxPoints(ref Data);
            }
            // Get transformation here
            double[,] Transforamtion = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] glTransformation = new double[4, 4];
            double[,] Planemat = new double[4, 4];
            GetPlaneMatrix(ref Planemat);
            // Product receives the file transformation first and the plane matrix second; every 2D
            // drawer in this class combines the two in the same order.
            Matrix4X4.Product(Transforamtion, Planemat, ref glTransformation);
            EsTransfMatrix TransfMat = new EsTransfMatrix(glTransformation);

            ArrayList TextList = new ArrayList(3);

            // The loop steps i = 0, 2, 4 over the packed array and gives each corner z = 0 before
            // transforming it. For example, TextBoxPoints {0,0, 10,0, 0,3} gives (0,0,0), (10,0,0)
            // and (0,3,0) in plane coordinates.
            for (int i = 0; i < 2 * 3; i = i + 2)
            {
                double[] OrginalPoint = new double[3] { TextBoxPoints[i], TextBoxPoints[i + 1], 0.0 };
                double[] TransformedPoint = TransfMat.TransformPoint(OrginalPoint);
                TextList.Add(TransformedPoint);
                //update bbox
                UpdatePMIBoundingBox(TransformedPoint[0], TransformedPoint[1], TransformedPoint[2]);
            }

            // Flattens the combined 4x4 matrix row by row, from [0,0] to [3,3], into a 16-element
            // array; every Draw3DAnnotationNotes call below receives it.
            double[] dirVec1 = new double[16];
            int index = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    dirVec1[index] = glTransformation[i, j];
                    index++;
                }
            }
            double[] txtBoxPt1 = TextList[0] as double[];
            double[] txtBoxPt2 = TextList[1] as double[];
            double[] txtBoxPt3 = TextList[2] as double[];
            double[] dirVec2 = new double[3];
            // dirVec2 is the unit vector from the first corner to the second, along which the pen
            // advances. dirVec3 runs from the first corner to the third and is passed only to
            // DrawSpecialSymbols.
            Vector.FindUnitVector(txtBoxPt1, txtBoxPt2, dirVec2);
            double[] dirVec3 = new double[3];
            Vector.FindUnitVector(txtBoxPt1, txtBoxPt3, dirVec3);
            // With no font handle the whole string goes to the overload that takes the text and
            // colour directly, and no symbol splitting takes place.
            IEsFont fontHandle = GetDisplayFontHandle(textObj, TextFont, textHeight);
            if (fontHandle != null)
            {
                (fontHandle as DRARINIXFontHandler).SetDisplayColor(ColorData);
                // A string with symbols is cut into runs at each character from 0xE000 up to, but
                // not including, 0xF900. The run before the symbol is drawn and the pen moves on
                // by its returned width; the symbol is then drawn and the pen moves on by
                // textHeight. For example, "AB", a symbol, then "C" draws "AB", advances, draws
                // the symbol, advances, and draws "C" last.
                if (PMIUtilities.IsPUASymbolAvailable(Text))
                {

                    StringBuilder sb = new StringBuilder();
                    foreach (char c in Text)
                    {
                        if (c >= 0xE000 && c < 0xF900)
                        {
                            if (!string.IsNullOrEmpty(sb.ToString()))
                            {
                                (fontHandle as DRARINIXFontHandler).SetDisplayText(sb.ToString());
                                double Width = DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(txtBoxPt1, dirVec1, dirVec2, fontHandle);
                                // txtBoxPt1 is both input and output, and it is the same array
                                // held in TextList[0], so the pen position is updated in place.
                                Vector.FindEndPoint(txtBoxPt1, Width, dirVec2, txtBoxPt1);
                            }
                            PMIUtilities.DrawSpecialSymbols(c, txtBoxPt1, ColorData, dirVec1, textHeight, dirVec2, dirVec3, fontHandle);
                            Vector.FindEndPoint(txtBoxPt1, textHeight, dirVec2, txtBoxPt1);
                            sb.Clear();
                        }
                        else
                        {
                            sb.Append(c);
                        }
                    }
                    // Any characters after the last symbol are still in the builder and are drawn
                    // here at the final pen position.
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        (fontHandle as DRARINIXFontHandler).SetDisplayText(sb.ToString());
                        double Width = DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(txtBoxPt1, dirVec1, dirVec2, fontHandle);
                    }
                    sb.Clear();
                }
                else
                {
                    (fontHandle as DRARINIXFontHandler).SetDisplayText(Text);
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(txtBoxPt1, dirVec1, dirVec2, fontHandle);
                }
            }
            else
            {
                DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(txtBoxPt1, ColorData, Text, dirVec1, dirVec2);
            }
        }

        /// <summary>
        /// Draws one symbol given as a one-character string at Location, sized by height. The plane
        /// x and y axes are normalized first for the helpers that build shapes from axis steps;
        /// other cases place points as offsets through TransFormPointThroPlane with
        /// gltransformation. Width and height are stored in GlUtility.GL3DSymbolWidth and
        /// GL3DSymbolHeight before any case runs.
        /// </summary>
        private void DrawGDTSymbols(string text, double[] Location, double height, double width, float[] ColorData, double[] gltransformation, double[] Direction)
        {
            double[] xdir, ydir;
            PMIPlane plane = GetPMIPlane();
            xdir = plane.xAxis;
            // A null plane axis is left null rather than normalized, and the cases that read xdir
            // or ydir receive it as it is.
            if (xdir != null)
            {
                Vector.Normalize(ref xdir);
            }
            ydir = plane.yAxis;
            if (ydir != null)
            {
                Vector.Normalize(ref ydir);
            }

            DRARINIX.DisplayUtility.GlUtility.GL3DSymbolWidth = width;
            DRARINIX.DisplayUtility.GlUtility.GL3DSymbolHeight = height;

            // A null text bypasses the switch and goes straight to the plain annotation call at
            // the end.
            if (text != null)
            {
                switch (text)
                {
                    // These three characters, like any character without a case, are drawn as
                    // plain annotation text rather than built from lines.
                    case "℄":
                    case "Ω":
                    case "↧":
                        DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, text, gltransformation, Direction);
                        break;
                    case "∥":
                        DrawParallelismGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "⊥":
                        DrawPerpendicularityGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "─":
                        DrawStraightnessGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "⌖":
                        DrawPositionGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "⌒":
                        DrawLineProfileGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "⌓":
                        DrawSurfaceProfileGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "∠":
                        DrawAngularGDT(Location, height, ColorData, xdir, ydir);
                        break;
                    case "⌯":
                        DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolSymmetry(Location, ColorData, gltransformation, 0);
                        break;
                    case "↗":
                        DrawCircularRunOut(Location, height, ColorData, gltransformation);
                        break;
                    // Draws two runout arrows, the second starting 0.6 × height along the plane x
                    // axis, joined by a line between their origins; for example, height 5 puts the
                    // second arrow 3 units along x.
                    case "⌰":
                        {
                            DrawCircularRunOut(Location, height, ColorData, gltransformation);
                            double[] op = new double[3];
                            Vector.FindEndPoint(Location, 0.6 * height, xdir, op);
                            DrawCircularRunOut(op, height, ColorData, gltransformation);
                            GlUtility.DrawLine(Location, op);
                            break;
                        }
                    // Two concentric circles centred at (h/2, h/2). DrawCircularityGDT uses two
                    // thirds of its argument as the radius, so 0.375h and 0.75h give radii 0.25h
                    // and 0.5h, for example 1 and 2 when h = 4.
                    case "⌾":
                        {
                            double[] localpoint = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2, height / 2, 0.0f, ref localpoint);
                            DrawCircularityGDT(localpoint, 0.375 * height, ColorData);
                            DrawCircularityGDT(localpoint, 0.75 * height, ColorData);
                            break;
                        }
                    // Draws the parallelism lines and then a circle centred at (h/2, h/2) with
                    // radius two thirds of h/3, which is 2h/9.
                    case "⌭":
                        {
                            double[] localpoint2 = new double[3];
                            DrawParallelismGDT(Location, height, ColorData, xdir, ydir);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2, height / 2, 0.0f, ref localpoint2);
                            DrawCircularityGDT(localpoint2, height / 3, ColorData);
                            break;
                        }
                    // A circle of radius h/3 (two thirds of h/2) centred at (h/2, h/2), crossed by
                    // a diagonal from (0.1h, 0.1h) to (0.9h, 0.9h). For h = 6 this gives radius 2
                    // and a diagonal from (0.6, 0.6) to (5.4, 5.4) in plane offsets.
                    case "⌀":
                        {
                            double[] localpoint3 = new double[3], localpoint4 = new double[3], localpoint5 = new double[3];
                            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2, height / 2, 0.0f, ref localpoint3);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 0.1, height * 0.1, 0.0f, ref localpoint4);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 0.9, height * 0.9, 0.0f, ref localpoint5);
                            DrawCircularityGDT(localpoint3, height / 2, ColorData);
                            GlUtility.DrawLine(localpoint4, localpoint5);
                            break;
                        }
                    // Each circled letter draws its plain letter through
                    // DrawText_Inscribed_InCircle and then a circle centred at (h/2, h/2) with
                    // radius 2h/3. A plain "M" below gets the letter alone.
                    case "Ⓐ":
                    case "Ⓔ":
                    case "Ⓕ":
                    case "Ⓛ":
                    case "Ⓜ":
                    case "Ⓟ":
                    case "Ⓡ":
                    case "Ⓢ":
                    case "Ⓣ":
                    case "Ⓤ":
                        {
                            DrawText_Inscribed_InCircle(Location, text, ColorData, gltransformation, Direction);
                            double[] localpoint7 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2, height / 2, 0.0f, ref localpoint7);
                            DrawCircularityGDT(localpoint7, height, ColorData);
                            break;
                        }
                    case "M":
                        DrawText_Inscribed_InCircle(Location, text, ColorData, gltransformation, Direction);
                        break;
                    // Both circle characters draw a single circle centred at (h/2, h/2) with
                    // radius 2h/3, for example radius 2 when h = 3.
                    case "○":
                    case "◯":
                        {
                            double[] localpoint8 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2, height / 2, 0.0f, ref localpoint8);
                            DrawCircularityGDT(localpoint8, height, ColorData);
                            break;
                        }
                    case "±":
                        DrawPlusOrMinusGDT(Location, height, ColorData, gltransformation);
                        break;
                    // The degree sign is replaced by the character with code 0xBA, drawn one
                    // height further along ydir from Location.
                    case "°":
                        {
                            double[] NewLocation = new double[3];
                            Vector.FindEndPoint(Location, height, ydir, NewLocation);
                            char c = Convert.ToChar(0xBA);
                            GlUtility.Draw3DAnnotationNotes(NewLocation, ColorData, c.ToString(), gltransformation, Direction);// point that is going to be transformed transformation matrix & vector direction 
                            break;
                        }
                    case "≤":
                        DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolLessthanOrEqual(Location, ColorData, gltransformation, 0);
                        break;
                    case "≥":
                        DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolGreaterthanOrEqual(Location, ColorData, gltransformation, 0);
                        break;
                    case "µ":
                        char c1 = Convert.ToChar(0xB5);
                        DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, c1.ToString(), gltransformation, Direction);
                        break;
                    // Two lines meet at (h, 0), one running to (0, 0.8h) and the other to (2h,
                    // 0.8h).
                    case "⌵":
                        {
                            double[] localpoint9 = new double[3], localpoint10 = new double[3], localpoint11 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height, 0.0, 0.0, ref localpoint9);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, 0.0, height * 0.8, 0.0, ref localpoint10);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 2.0, height * 0.8, 0.0, ref localpoint11);
                            GlUtility.DrawLine(localpoint9, localpoint10);
                            GlUtility.DrawLine(localpoint9, localpoint11);
                            break;
                        }
                    // Three sides of a 2h by 0.85h box: up the left side, along the bottom and up
                    // the right side, with the top left open.
                    case "⌴":
                        {
                            double[] localpoint12 = new double[3], localpoint13 = new double[3], localpoint14 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 2.0, 0.0, 0.0, ref localpoint12);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, 0.0, height * 0.85, 0.0, ref localpoint13);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 2.0, height * 0.85, 0.0, ref localpoint14);
                            GlUtility.DrawLine(localpoint13, Location);
                            GlUtility.DrawLine(Location, localpoint12);
                            GlUtility.DrawLine(localpoint12, localpoint14);
                            break;
                        }
                    // A closed h by h square built from four separate lines that go round the
                    // corners in order.
                    case "□":
                        {
                            double[] localpoint15 = new double[3], localpoint16 = new double[3], localpoint17 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height, 0.0, 0.0, ref localpoint15);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, 0.0, height, 0.0, ref localpoint16);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height, height, 0.0, ref localpoint17);
                            GlUtility.DrawLine(localpoint16, Location);
                            GlUtility.DrawLine(Location, localpoint15);
                            GlUtility.DrawLine(localpoint15, localpoint17);
                            GlUtility.DrawLine(localpoint17, localpoint16);
                            break;
                        }
                    // A triangle with its base from Location to (h, 0) and its apex at (h/2, h).
                    case "△":
                        {
                            double[] localpoint18 = new double[3], localpoint19 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2.0, height, 0.0, ref localpoint18);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height, 0.0, 0.0, ref localpoint19);
                            GlUtility.DrawLine(Location, localpoint18);
                            GlUtility.DrawLine(localpoint18, localpoint19);
                            GlUtility.DrawLine(localpoint19, Location);
                            break;
                        }
                    // A triangle with corners at Location, (0, 2h/3) and (3h, 0).
                    case "⌳":
                        {
                            double[] localpoint20 = new double[3], localpoint21 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, 0.0, height * 2.0 / 3.0, 0.0, ref localpoint20);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 3.0, 0.0, 0.0, ref localpoint21);
                            GlUtility.DrawLine(localpoint20, localpoint21);
                            GlUtility.DrawLine(localpoint21, Location);
                            GlUtility.DrawLine(Location, localpoint20);
                            break;
                        }
                    // A triangle through Location, (0, h) and (3h, h/2), plus a line from (-0.25h,
                    // h/2) to a point offset 0.25h along x from localpoint24 rather than from
                    // Location.
                    case "⌲":
                        {
                            double[] localpoint23 = new double[3], localpoint24 = new double[3];
                            double[] localpoint25 = new double[3], localpoint26 = new double[3];
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, 0.0, height, 0.0, ref localpoint23);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, -0.25 * height, height / 2, 0.0, ref localpoint25);
                            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 3, height / 2, 0.0, ref localpoint24);
                            GlUtility.TransFormPointThroPlane(localpoint24, gltransformation, 0.25 * height, 0.0, 0.0, ref localpoint26);
                            GlUtility.DrawLine(Location, localpoint23);
                            GlUtility.DrawLine(localpoint23, localpoint24);
                            GlUtility.DrawLine(localpoint24, Location);
                            GlUtility.DrawLine(localpoint25, localpoint26);
                            break;
                        }
                    case "\uF000":
                        DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolFlatness(Location, ColorData, gltransformation, 0);
                        break;
                    default:
                        DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, text, gltransformation, Direction);
                        break;
                }
            }
            else
            {
                DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, text, gltransformation, Direction);
            }
        }

        /// <summary>
        /// Maps each circled capital letter to its plain letter and draws that letter as annotation
        /// text. "M" maps to itself, and any other string draws nothing.
        /// </summary>
        private void DrawText_Inscribed_InCircle(double[] Location, string Text, float[] ColorData, double[] gltransformation, double[] Direction)
        {
            switch (Text)
            {
                case "Ⓣ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "T", gltransformation, Direction);
                    break;
                case "Ⓕ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "F", gltransformation, Direction);
                    break;
                case "Ⓛ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "L", gltransformation, Direction);
                    break;
                case "Ⓜ":
                case "M":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "M", gltransformation, Direction);
                    break;
                case "Ⓟ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "P", gltransformation, Direction);
                    break;
                case "Ⓡ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "R", gltransformation, Direction);
                    break;
                case "Ⓐ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "A", gltransformation, Direction);
                    break;
                case "Ⓔ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "E", gltransformation, Direction);
                    break;
                case "Ⓢ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "S", gltransformation, Direction);
                    break;
                case "Ⓤ":
                    DRARINIX.DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, "U", gltransformation, Direction);
                    break;
            }
        }

        #region GDT Symbols

        /// <summary>
        /// Straightness is one line of length h parallel to xdir, half a height up. For example,
        /// Location (0,0,0), unit axes and h = 2 give a line from (0,1,0) to (2,1,0).
        /// </summary>
        private void DrawStraightnessGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            double[] startpoint = new double[3];
            double[] endpoint = new double[3];
            Vector.FindEndPoint(Location, height / 2, ydir, startpoint);
            Vector.FindEndPoint(startpoint, height, xdir, endpoint);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(startpoint, endpoint);
        }

        /// <summary>
        /// Angularity is one line from Location along xdir of length h, and one from Location to
        /// the point reached by stepping h along x and then h along y.
        /// </summary>
        private void DrawAngularGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            double[] xLocation = new double[3];
            double[] yLocation = new double[3];
            Vector.FindEndPoint(Location, height, xdir, xLocation);
            Vector.FindEndPoint(xLocation, height, ydir, yLocation);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(Location, xLocation);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(Location, yLocation);
        }

        /// <summary>
        /// Draws an upper half circle centred h/2 along xdir with radius h/2, sampled from 0 to π
        /// in steps of π/100. Angle 0 lands at (h, 0) and angle π at Location, so the arc spans
        /// exactly the symbol's width.
        /// </summary>
        private void DrawLineProfileGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            double[] synmetrypoint = new double[3];
            Vector.FindEndPoint(Location, height / 2, xdir, synmetrypoint);
            ArrayList PointList = new ArrayList();
            double startAngle = 0;
            double endAngle = Math.PI;
            double dAngle = (endAngle - startAngle) / 100;
            double useAngle = startAngle;
            while (useAngle <= endAngle)
            {
                double[] pt = GetPointOnArc(synmetrypoint, useAngle, height / 2);
                PointList.Add(pt);
                useAngle = useAngle + dAngle;
            }
            GlUtility.DrawPMISymbolCircularity(synmetrypoint, ColorData, PointList);
        }

        /// <summary>
        /// The line-profile arc plus a base line of length h along xdir from Location, which closes
        /// the half circle into a segment.
        /// </summary>
        private void DrawSurfaceProfileGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            DrawLineProfileGDT(Location, height, ColorData, xdir, ydir);
            double[] synmetrypoint = new double[3];
            Vector.FindEndPoint(Location, height, xdir, synmetrypoint);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            GlUtility.DrawLine(Location, synmetrypoint);
        }

        /// <summary>
        /// Perpendicularity is a base line from Location to h along xdir, assembled as h/2 plus
        /// h/2, and an upright of height h rising from its midpoint at (h/2, 0).
        /// </summary>
        private void DrawPerpendicularityGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            double[] startpoint = new double[3];
            double[] endpoint = new double[3];
            double[] endpoint1 = new double[3];
            Vector.FindEndPoint(Location, height / 2, xdir, startpoint);
            Vector.FindEndPoint(startpoint, height, ydir, endpoint1);
            Vector.FindEndPoint(startpoint, height / 2, xdir, endpoint);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(Location, endpoint);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(startpoint, endpoint1);
        }

        /// <summary>
        /// Parallelism is two slanted lines, Location to (h/2, h) and (h/2, 0) to (h, h), each with
        /// the same step of h/2 across and h up.
        /// </summary>
        private void DrawParallelismGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            double[] point = new double[3];
            double[] startpoint = new double[3];
            double[] endpoint = new double[3];
            Vector.FindEndPoint(Location, height / 2, xdir, startpoint);
            Vector.FindEndPoint(startpoint, height, ydir, point);
            Vector.FindEndPoint(point, height / 2, xdir, endpoint);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(Location, point);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(startpoint, endpoint);
        }

        /// <summary>
        /// Position is a vertical line at x = h/2 from y = 0 to h and a horizontal line at y = h/2
        /// from x = 0 to h, with a circle at (h/2, h/2) of radius two thirds of h/2, which is h/3.
        /// </summary>
        private void DrawPositionGDT(double[] Location, double height, float[]ColorData, double[] xdir, double[] ydir)
        {
            double[] point = new double[3];
            double[] endpoint = new double[3];
            double[] startpoint = new double[3];
            double[] point1 = new double[3];
            double[] point2 = new double[3];
            Vector.FindEndPoint(Location, height / 2, xdir, point);
            Vector.FindEndPoint(point, height, ydir, endpoint);
            Vector.FindEndPoint(point, height / 2, ydir, point2);
            Vector.FindEndPoint(Location, height / 2, ydir, startpoint);
            Vector.FindEndPoint(startpoint, height, xdir, point1);
            DrawCircularityGDT(point2, height / 2, ColorData);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(point, endpoint);
            DRARINIX.DisplayUtility.GlUtility.DrawLine(startpoint, point1);
        }

        /// <summary>
        /// Draws a full circle whose radius is two thirds of height, not height itself, sampled
        /// from angle 0 in steps of 2π/100. Passing h therefore gives radius 2h/3.
        /// </summary>
        private void DrawCircularityGDT(double[] Location, double height, float[]ColorData)
        {
            ArrayList PointList = new ArrayList();
            double startAngle = 0;
            double endAngle = Math.PI * 2;
            double dAngle = (endAngle - startAngle) / 100;
            double useAngle = startAngle;
            while (useAngle <= endAngle)
            {
                double[] pt = GetPointOnArc(Location, useAngle, (height * 2 / 3));
                PointList.Add(pt);
                useAngle = useAngle + dAngle;
            }
            DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolCircularity(Location, ColorData, PointList);
        }

        /// <summary>
        /// A runout arrow: a shaft from Location to (0.4h, 0.4h) and a triangular head with corners
        /// (0.75h, 0.75h), (0.28h, 0.5h) and (0.5h, 0.28h), all given as offsets to
        /// TransFormPointThroPlane.
        /// </summary>
        private void DrawCircularRunOut(double[] Location, double height, float[] ColorData, double[] gltransformation)
        {
            double[] arrowst = new double[3];
            double[] arrowend = new double[3];
            double[] arrowst1 = new double[3];
            double[] arrowend1 = new double[3];
            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 0.4, height * 0.4, 0.0f, ref arrowst);
            GlUtility.TransFormPointThroPlane(Location, gltransformation, 3 * height / 4, 3 * height / 4, 0.0f, ref arrowend);
            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 0.28, height * 0.50, 0.0f, ref arrowst1);
            GlUtility.TransFormPointThroPlane(Location, gltransformation, height * 0.50, height * 0.28, 0.0f, ref arrowend1);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            GlUtility.DrawLine(Location, arrowst);
            GlUtility.DrawLine(arrowend, arrowst1);
            GlUtility.DrawLine(arrowst1, arrowend1);
            GlUtility.DrawLine(arrowend1, arrowend);
        }

        /// <summary>
        /// Plus-minus is a base line from Location to (h, 0), a bar at height 0.6h from x = 0 to h,
        /// and an upright from (0.5h, 0.15h) rising a further 0.95h. The bar end and the upright
        /// top are offsets from earlier computed points rather than from Location.
        /// </summary>
        private void DrawPlusOrMinusGDT(double[] Location, double height, float[] ColorData, double[] gltransformation)
        {
            double[] line = new double[3];
            double[] line1 = new double[3];
            double[] line2 = new double[3];
            double[] line3 = new double[3];
            double[] line4 = new double[3];
            GlUtility.TransFormPointThroPlane(Location, gltransformation, height / 2, height * 0.15, 0.0f, ref line1);
            GlUtility.TransFormPointThroPlane(Location, gltransformation, 0.0f, height * 0.6, 0.0f, ref line3);
            GlUtility.TransFormPointThroPlane(line3, gltransformation, height, 0.0f, 0.0f, ref line4);
            GlUtility.TransFormPointThroPlane(line1, gltransformation, 0.0f, height * 0.95, 0.0f, ref line2);
            GlUtility.TransFormPointThroPlane(Location, gltransformation, height, 0.0f, 0.0f, ref line);
            GlUtility.DrawLine(Location, line);
            GlUtility.DrawLine(line3, line4);
            GlUtility.DrawLine(line2, line1);
        }

        #endregion

        #region DrawNonTextData

        /// <summary>
        /// Walks the non-text items in index order. Unlike text items, each one carries its own
        /// line type and thickness, which are read here and passed to every graphic the item holds.
        /// </summary>
        private void DrawNonTextData(float[] ColorData)
        {
            int NonTextCount = GetNonTextDataCount();
            for (int i = 0; i < NonTextCount; i++)
            {
                IPMINonTextData NonTextValues = GetNonTextDataAt(i);
                PMILINETYPE LineType = NonTextValues.GetLineType();
                string LineThickness = string.Empty;
                VALUE_TYPE LineThicknessValtype = VALUE_TYPE.VARIANT;
                // Thickness arrives as a string plus a VALUE_TYPE tag, and GetLineThicknessValue
                // turns it into a number; the initial values are overwritten by the out
                // parameters.
                NonTextValues.GetLineThickness(out LineThickness, out LineThicknessValtype);
                double LineThicknessVal = GetLineThicknessValue(LineThickness, LineThicknessValtype);
                DRARINIXColor LineColor = NonTextValues.GetColor();
                // Same colour handling as the text items: entries 0 to 2 of the shared array are
                // replaced and entry 3 is kept.
                ColorData[0] = (float)LineColor.Red;
                ColorData[1] = (float)LineColor.Green;
                ColorData[2] = (float)LineColor.Blue;
                int GraphicDataCount = NonTextValues.GetGraphicDataCount();
                for (int j = 0; j < GraphicDataCount; j++)
                {
                    IPMIGraphicData CurrentGraphicData = NonTextValues.GetGraphicDataAt(j);
                    ProcessGraphicData(CurrentGraphicData, LineType, LineThicknessVal, ColorData);
                }
            }
        }

        /// <summary>
        /// Dispatches one graphic on its reported type and casts it to the matching interface, so
        /// an object that does not implement the interface its type names throws
        /// InvalidCastException. Types without a case are ignored.
        /// </summary>
        private void ProcessGraphicData(IPMIGraphicData CurrentGraphicData, PMILINETYPE pmilineType, double thickness, float[] ColorData)
        {
            PMIGRAPHICDATATYPE GraphicType = CurrentGraphicData.GetType();
            switch (GraphicType)
            {
                case PMIGRAPHICDATATYPE.POLYLINE:
                {
                    IPMIPolylineGraphicData PolyLineGraphicObject = (IPMIPolylineGraphicData)CurrentGraphicData;
                    PMIPOLYLINETYPE PolyLineType = PolyLineGraphicObject.GetPolylineType();
                    // STRIP polylines with thickness exactly 0.0 are skipped. Every other
                    // polyline, including a STRIP with any non-zero thickness, is drawn.
                    bool bIsAllowUniLineThickness = true;
                    // weld symbol flag symbol view should not consider thickness.
                    if (PolyLineType == PMIPOLYLINETYPE.STRIP && thickness == 0.0)
                    {
                        bIsAllowUniLineThickness = false;
                    }
                    if (bIsAllowUniLineThickness)
                    {
                        Draw_PolylineData(PolyLineGraphicObject, ColorData, pmilineType, thickness);
                    }
                    break;
                }
                case PMIGRAPHICDATATYPE.ARROW_2D:
                    {
                        IPMIArrow2DGraphicData Arrow2DgraphicObj = (IPMIArrow2DGraphicData)CurrentGraphicData;
                        Draw_Arrow2D(Arrow2DgraphicObj, ColorData, pmilineType);
                        break;
                    }
                case PMIGRAPHICDATATYPE.ARC_2D:
                    {
                        IPMIArc2DGraphicData Arc2DGraphicObj = (IPMIArc2DGraphicData)CurrentGraphicData;
                        Draw_Arc2D(Arc2DGraphicObj, ColorData, pmilineType);
                        break;
                    }
                case PMIGRAPHICDATATYPE.SYMBOL_2D:
                    {
                        IPMISymbol2DGraphicData Symbol2DGraphicObj = (IPMISymbol2DGraphicData)CurrentGraphicData;
                        Draw_Symbol2D(Symbol2DGraphicObj, ColorData);
                        break;
                    }
                case PMIGRAPHICDATATYPE.POLYGON:
                    {                        
                        IPMIPolygonGraphicData PolygonGraphicData = (IPMIPolygonGraphicData)CurrentGraphicData;
                        // Polygons receive only the colour; the item's line type and thickness are
                        // not passed on.
                        Draw_PolygonGraphicData(PolygonGraphicData,ColorData);
                    }
                    break;
               
            }
        }

        /// <summary>
        /// Builds the plane-to-model matrix into pmiMatrix. If xAxis, yAxis or location is null,
        /// the result is the identity and plane coordinates pass through unchanged.
        /// </summary>
        private void GetPlaneMatrix(ref double [,] pmiMatrix)
        {
                 PMIPlane pl;
            pl=GetPMIPlane();

            double[] mat = new double[16];
            if (pl.xAxis ==null||pl.yAxis==null||pl.location==null)
            {
                    for(int i=0;i<4;i++)
			{
				for(int j=0;j<4;j++)
				{
                    if (i == j)
                        pmiMatrix[i, j] = 1;
                    else
                        pmiMatrix[i, j] = 0;
				}
			}
            return;
            }

            

            // The first three columns hold the EsUnitVector components of x, y and z = x × y, and
            // the location fills the fourth. For example, xAxis (0,1,0), yAxis (-1,0,0) and
            // location (5,0,0) give z = (0,0,1) and the rows [0,-1,0,5], [1,0,0,0], [0,0,1,0],
            // [0,0,0,1].
            EsUnitVector vec1 =  new EsUnitVector(pl.xAxis[0], pl.xAxis[1], pl.xAxis[2]);
			EsUnitVector vec2 =  new EsUnitVector(pl.yAxis[0], pl.yAxis[1], pl.yAxis[2]);
			double [] zvec ={0,0,0};
			zvec=Vector.Cross(pl.xAxis,pl.yAxis);
			EsUnitVector vec3 = new EsUnitVector(zvec[0], zvec[1], zvec[2]);
			
			mat[0] = vec1.i;
			mat[1] = vec2.i;
			mat[2] = vec3.i;
			mat[3] = pl.location[0];
			mat[4] = vec1.j;
			mat[5] = vec2.j;
			mat[6] = vec3.j;
			mat[7] = pl.location[1];
			mat[8] = vec1.k;
			mat[9] = vec2.k;
			mat[10] = vec3.k;
			mat[11] = pl.location[2];
			mat[12] = 0;
			mat[13] = 0;
			mat[14] = 0;
			mat[15] = 1;

			Matrix4X4.CreateTransformationMatrix(mat, ref pmiMatrix);
        
        }

        /// <summary>
        /// Draws one polyline graphic. Points come packed 2 or 3 per vertex: 2D points get the
        /// plane matrix on top of the file transformation, and 3D points get the file
        /// transformation only. With primitive indices the points are split into runs, otherwise
        /// all of them form one run, and each run is drawn with the item's line type and thickness.
        /// </summary>
        unsafe private void Draw_PolylineData(IPMIPolylineGraphicData graphicsObj, float[] ColorData, PMILINETYPE pmilineType, double thickness)
        {
            PMIPOLYLINETYPE polylineType = graphicsObj.GetPolylineType();
            PMIPOINTDIMENSION dim = graphicsObj.GetDimension();
            // Any dimension other than THREE is read as two values per point.
            int size = dim == PMIPOINTDIMENSION.THREE ? 3 : 2;
            int npoints = graphicsObj.GetPointsCount();
            double[] Points = new double[npoints * size];
            fixed (double* PointData = Points)
            {
                double* Data = PointData;
                graphicsObj.GetPoints(ref Data);
            }
            double[,] Transforamtion = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] glTransformation = new double[4, 4];

            if (size == 2)
            {
                double[,] Planemat = new double[4, 4];
                GetPlaneMatrix(ref Planemat);
                Matrix4X4.Product(Transforamtion, Planemat, ref glTransformation);
            }
            else
            {
                glTransformation = Transforamtion;
            }
            EsTransfMatrix TransfMat = new EsTransfMatrix(glTransformation);

            int IndexCount = graphicsObj.GetPrimitiveIndicesCount();
            // The indices mark run boundaries: run i covers points Indices[i] up to, but not
            // including, Indices[i + 1]. For example, {0, 3, 5} draws points 0 to 2 and points 3
            // to 4 as two separate polylines, and a single index draws nothing.
            if (IndexCount != 0)
            {
                int[] Indices = new int[IndexCount];
                fixed (int* IndexData = Indices)
                {
                    int* Data = IndexData;
                    graphicsObj.GetPrimitiveIndices(ref Data);
                }

                for (int i = 0; i < Indices.Length - 1; i++)
                {

                    int seqBeg = Indices[i];
                    int seqEnd = Indices[i + 1];
                    ArrayList TransformedPointList = new ArrayList(seqEnd - seqBeg);
                    ArrayList OriginalPointList = new ArrayList(seqEnd - seqBeg);
                    for (int j = seqBeg; j < seqEnd; j++)
                    {
                        double[] OrginalPoint = new double[3];
                        {
                            // j * size addresses the j-th point in the packed array; in 2D, j = 3
                            // reads Points[6] and Points[7].
                            OrginalPoint[0] = Points[j * size + 0];
                            OrginalPoint[1] = Points[j * size + 1];
                            if (dim == PMIPOINTDIMENSION.THREE)
                            {
                                OrginalPoint[2] = Points[j * size + 2];
                            }
                            else
                            {
                                OrginalPoint[2] = 0.0;
                            }
                            OriginalPointList.Add(OrginalPoint);
                            double[] TransformedPoint = TransfMat.TransformPoint(OrginalPoint);
                            TransformedPointList.Add(TransformedPoint);
                            UpdatePMIBoundingBox(TransformedPoint[0], TransformedPoint[1], TransformedPoint[2]);
                        }
                    }

                    if (OriginalPointList.Count > 0)
                    {
                        // A RECTANGLE run is given by two opposite corners, and the other two
                        // corners are built from their coordinates. For example, (0,0) and (4,2)
                        // give the outline (0,0), (0,2), (4,2), (4,0). A run with fewer than two
                        // points throws at OriginalPointList[1], and only the given points reach
                        // the node box.
                        if (polylineType == PMIPOLYLINETYPE.RECTANGLE)
                        {
                            double[] point1 = OriginalPointList[0] as double[];
                            double[] point2 = OriginalPointList[1] as double[];
                            double[] point3 = new double[3] { point1[0], point2[1], point1[2] };
                            double[] point4 = new double[3] { point2[0], point1[1], point2[2] };
                            TransformedPointList.Clear();
                            TransformedPointList.Add(TransfMat.TransformPoint(point1));
                            TransformedPointList.Add(TransfMat.TransformPoint(point3));
                            TransformedPointList.Add(TransfMat.TransformPoint(point2));
                            TransformedPointList.Add(TransfMat.TransformPoint(point4));
                        }
                    }
                    if (TransformedPointList.Count > 0)
                    {
                        DrawPolyLine(TransformedPointList, pmilineType, ColorData, thickness, polylineType);
                    }
                }
            }
            else
            {
                ArrayList transformedPointList = new ArrayList(npoints);
                ArrayList OriginalPointList = new ArrayList(npoints);
                // Same per-point handling as the indexed branch, applied once over the whole array
                // in steps of size.
                for (int i = 0; i < npoints * size; i = i + size)
                {
                    double[] OrginalPoint = new double[3];
                    {
                        OrginalPoint[0] = Points[i];
                        OrginalPoint[1] = Points[i + 1];
                        if (dim == PMIPOINTDIMENSION.THREE)
                        {
                            OrginalPoint[2] = Points[i + 2];
                        }
                        else
                        {
                            OrginalPoint[2] = 0.0;
                        }
                        OriginalPointList.Add(OrginalPoint);
                        double[] TransformedPoint = TransfMat.TransformPoint(OrginalPoint);
                        transformedPointList.Add(TransformedPoint);
                        UpdatePMIBoundingBox(TransformedPoint[0], TransformedPoint[1], TransformedPoint[2]);
                    }
                }
                if (OriginalPointList.Count > 0)
                {
                    // Same two-corner expansion as in the indexed branch, applied to the first two
                    // points of the whole array.
                    if (polylineType == PMIPOLYLINETYPE.RECTANGLE)
                    {
                        double[] point1 = OriginalPointList[0] as double[];
                        double[] point2 = OriginalPointList[1] as double[];
                        double[] point3 = new double[3] { point1[0], point2[1], point1[2] };
                        double[] point4 = new double[3] { point2[0], point1[1], point2[2] };
                        transformedPointList.Clear();
                        transformedPointList.Add(TransfMat.TransformPoint(point1));
                        transformedPointList.Add(TransfMat.TransformPoint(point3));
                        transformedPointList.Add(TransfMat.TransformPoint(point2));
                        transformedPointList.Add(TransfMat.TransformPoint(point4));
                    }
                }

                if (transformedPointList.Count > 0)
                {
                    DrawPolyLine(transformedPointList, pmilineType, ColorData, thickness, polylineType);
                }
            }
        }

        /// <summary>
        /// Picks a stipple pattern from the line type. It then draws closed shapes (RECTANGLE,
        /// LOOP, POLYGON) through gl.Begin with LINE_LOOP and every other polyline through
        /// GlUtility.DrawPolyLineData.
        /// </summary>
        private void DrawPolyLine(ArrayList Point3DList, PMILINETYPE pmilineType, float[] ColorData, double thickness, PMIPOLYLINETYPE polylineType)
        {
            // The truncated thickness is used only as the repeat factor for LINE_DOT; for example,
            // 2.7 becomes 2.
            int lwidth = (int)thickness;
            switch (pmilineType)
            {
                // Each patterned case sets its own repeat factor and bit pattern, except that
                // DASH_DOT and DASH_DOT_DOT share one.
                case PMILINETYPE.LINE_CENTERLINE:
                    gl.LineStipple(4, 0xAAAA);
                    break;
                case PMILINETYPE.LINE_DASH:
                    gl.LineStipple(4, 0x00FF);
                    break;
                case PMILINETYPE.LINE_PHANTOM:
                    gl.LineStipple(4, 0xFAFA);
                    break;
                case PMILINETYPE.LINE_DASH_DOT:
                case PMILINETYPE.LINE_DASH_DOT_DOT:
                    gl.LineStipple(3, 0x1C47);
                    break;
                case PMILINETYPE.PMILINETYPE_LEADER:
                    gl.LineStipple(8, 0xFAFA);
                    break;
                case PMILINETYPE.PMILINETYPE_DIMENSION:
                    gl.LineStipple(5, 0xACAF);
                    break;
                case PMILINETYPE.LINE_DOT:
                    gl.LineStipple(lwidth, 0xFAFA);
                    break;
                // Solid and any unlisted line type return from inside the switch, so the stipple
                // enable and disable after it run only for the patterned types.
                case PMILINETYPE.LINE_SOLID:
                default:
                    if (polylineType == PMIPOLYLINETYPE.RECTANGLE || polylineType == PMIPOLYLINETYPE.LOOP ||
                        polylineType == PMIPOLYLINETYPE.POLYGON)
                    {
                        // Closed shapes set all four colour entries, alpha included, while open
                        // polylines leave the colour to DrawPolyLineData.
                        gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                        gl.Begin(gl.LINE_LOOP);
                        for (int i = 0; i < Point3DList.Count; i++)
                        {
                            gl.Vertex3dv((double[])Point3DList[i]);
                        }
                        gl.End();
                        return;
                    }
                    GlUtility.DrawPolyLineData(Point3DList, ColorData);
                    return;
            }
            // Enabled after the pattern is chosen and disabled again at the end, so the pattern
            // covers only this one polyline.
            gl.Enable(gl._GL_LINE_STIPPLE);
            if (polylineType == PMIPOLYLINETYPE.RECTANGLE || polylineType == PMIPOLYLINETYPE.LOOP ||
                        polylineType == PMIPOLYLINETYPE.POLYGON)
            {
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Begin(gl.LINE_LOOP);
                for (int i = 0; i < Point3DList.Count; i++)
                {
                    gl.Vertex3dv((double[])Point3DList[i]);
                }
                gl.End();
            }
            else
            {
                GlUtility.DrawPolyLineData(Point3DList, ColorData);
            }
            gl.Disable(gl._GL_LINE_STIPPLE);
        }

        /// <summary>
        /// Draws tessellated polygon data. The vertices are transformed once into Point3DList and
        /// also flattened into a float list, and each shape then draws by index into them according
        /// to its strip type. graphicsObj must be a PMIPolygonGraphicData, because the vertex
        /// getters are reached through an as-cast.
        /// </summary>
        unsafe private void Draw_PolygonGraphicData(IPMIPolygonGraphicData graphicsObj, float[] ColorData)
        {
            PMIPOINTDIMENSION PointSize = graphicsObj.GetDimension();
            int size = PointSize == PMIPOINTDIMENSION.THREE ? 3 : 2;
            int nvertices = (graphicsObj as PMIPolygonGraphicData).GetVerticesCount();
            int nnormals = (graphicsObj as PMIPolygonGraphicData).GetNormalCount();
            double[] Points = (graphicsObj as PMIPolygonGraphicData).GetVerticesData();
            double[] normal = (graphicsObj as PMIPolygonGraphicData).GetNormalsData();

            double[,] Transforamtion = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] glTransformation = new double[4, 4];
            if (size == 2)
            {
                double[,] Planemat = new double[4, 4];
                GetPlaneMatrix(ref Planemat);
                Matrix4X4.Product(Transforamtion, Planemat, ref glTransformation);
            }
            else
            {
                glTransformation = Transforamtion;
            }
                        
            EsTransfMatrix TransfMat = new EsTransfMatrix(glTransformation);
            ArrayList Point3DList = new ArrayList(nvertices);
            // NormalList receives the transformed vertex coordinates, three floats per vertex in
            // vertex order, and is the vertex array passed to the triangle-strip and fan drawers.
            List<float> NormalList = new List<float>(nvertices*3);

            for (int i = 0; i < nvertices * size; i = i + size)
            {
                double[] OrginalPoint = new double[3];
                {
                    OrginalPoint[0] = Points[i];
                    OrginalPoint[1] = Points[i + 1];
                    if (PointSize == PMIPOINTDIMENSION.TWO)
                    {
                        OrginalPoint[2] = 0.0;
                    }
                    else
                    {
                        OrginalPoint[2] = Points[i + 2];
                    }
                    double[] TransformedPoint = TransfMat.TransformPoint(OrginalPoint);
                    Point3DList.Add(TransformedPoint);
                    UpdatePMIBoundingBox(TransformedPoint[0], TransformedPoint[1], TransformedPoint[2]);
                    NormalList.Add((float)TransformedPoint[0]);
                    NormalList.Add((float)TransformedPoint[1]);
                    NormalList.Add((float)TransformedPoint[2]);
                }
            }
                        // Shapes that report no vertex indices are skipped.
                        int meshCount = graphicsObj.GetShapeCount();
            for (int i = 0; i < meshCount; i++)
            {
                ITesselationShape ShapeData = graphicsObj.GetShapeAtIndex(i);
                int vertexIndices = 0;
                int normalIndices = 0;
                ShapeData.GetVertexIndicesCount(&vertexIndices);
                ShapeData.GetNormalIndicesCount(&normalIndices);
                if (vertexIndices > 0)
                {
                    List<int> vPoint = new List<int>(vertexIndices);
                    List<int> nPoint = new List<int>(normalIndices);

                    (ShapeData as TesselationStrip).GetVertexNormalIndices(ref vPoint ,  ref nPoint );
                    TESSELATIONSTRIPTYPE type = ShapeData.GetTesselationStripType();
                    switch (type)
                    {
                        // Triangle strips set the item colour and are drawn with face culling
                        // switched off, after which culling is switched back on.
                        case TESSELATIONSTRIPTYPE.TRISTRIP:
                            {
                                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                                gl.Disable(gl.GL_CULL_FACE);
                                GlUtility.DrawTriangeStrip(NormalList,  null,vPoint,nPoint);
                                gl.Enable(gl.GL_CULL_FACE);
                                break;
                            }
                        // No colour is set before fan strips in this method, and no normal indices
                        // are passed.
                        case TESSELATIONSTRIPTYPE.FANSTRIP:
                            {
                                GlUtility.DrawFanStrip(NormalList,null,vPoint,null);   
                                break;
                            }
                        // Any other strip type is drawn as one polygon through the vertex indices
                        // in order. Each vPoint[j] indexes Point3DList, so it must be below
                        // nvertices.
                        default:
                            {
                                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                                gl.Disable(gl.GL_CULL_FACE);
                                gl.Begin(gl.POLYGON);
                                for (int j = 0; j < vertexIndices; j++)
                                {
                                    gl.Vertex3dv((double[])Point3DList[vPoint[j]]);
                                }
                                gl.End();
                                gl.Enable(gl.GL_CULL_FACE);
                                break;
                            }

                    }
                }
            } 
        }

        /// <summary>
        /// Draws one 2D arrow head. The tip is the transformed arrow position and the base centre
        /// lies length back along the normalized direction; the two base corners sit width to
        /// either side, perpendicular to both the direction and the plane normal. length =
        /// ArrowSize / unit factor and width = length × tan(semi-included angle); for example, size
        /// 4, factor 2 and 0.5 rad give length 2 and width about 1.09.
        /// </summary>
        unsafe private void Draw_Arrow2D(IPMIArrow2DGraphicData Arrow2DgraphicObj, float[] ColorData, PMILINETYPE pmilineType)
        {
            float* PositionData = null;
            // Eight bytes, two floats, for the position, and the same again for the direction
            // below.
            PositionData = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(2 * 4).ToPointer();
            Arrow2DgraphicObj.GetArrowPosition(ref PositionData);

            float* DirectionData = null;
            DirectionData = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(2 * 4).ToPointer();
            Arrow2DgraphicObj.GetArrowDirection(ref DirectionData);

            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            PMIARROWTYPE ArrowType = Arrow2DgraphicObj.GetArrowType();
            DRARINIX_ARROW_TYPE DrawType = DRARINIX_ARROW_TYPE.DRARINIX_HOLLOW_ARROW;
            // FILLED, DOT and CROSS map to their own drawing types; every other arrow type is
            // drawn hollow.
            switch (ArrowType)
            {
                case PMIARROWTYPE.FILLED:
                    {
                        DrawType = DRARINIX_ARROW_TYPE.DRARINIX_SOLID_ARROW;
                        break;
                    }
                case PMIARROWTYPE.PMIARROWTYPE_DOT:
                    {
                        DrawType = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_DOT;
                        break;
                    }
                case PMIARROWTYPE.PMIARROWTYPE_CROSS:
                    {
                        DrawType = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_CROSS;
                        break;
                    }
                default:
                    {
                        DrawType = DRARINIX_ARROW_TYPE.DRARINIX_HOLLOW_ARROW;
                        break;
                    }
            }
            float ArrowSize = Arrow2DgraphicObj.GetArrowSize();

            float ArrowMemberAngleVal = Arrow2DgraphicObj.GetSemiIncludedAngle();


            double[,] Transforamtion = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] glTransformation = new double[4, 4];
            double[,] Planemat = new double[4, 4];
            GetPlaneMatrix(ref Planemat);
            Matrix4X4.Product(Transforamtion, Planemat, ref glTransformation);
            EsTransfMatrix TransfMat = new EsTransfMatrix(glTransformation);

            double[] OrginalPosition = new double[3];
            // The position gets z = 0 so it lies in the plane before the plane matrix places it.
            OrginalPosition[0] = *PositionData;
            OrginalPosition[1] = *(PositionData + 1);
            OrginalPosition[2] = 0;
            double[] TransformedPosition = TransfMat.TransformPoint(OrginalPosition);

            // Only the tip widens the node box; the base corners are not added.
            UpdatePMIBoundingBox(TransformedPosition[0], TransformedPosition[1], TransformedPosition[2]);

            double[] OrginalDirPosVector = new double[3];
            OrginalDirPosVector[0] = *DirectionData;
            OrginalDirPosVector[1] = *(DirectionData + 1);
            OrginalDirPosVector[2] = 0;
            // The direction is a vector, so TransformVector is used instead of TransformPoint and
            // the result is then normalized.
            double[] TransformedDirPosVector = TransfMat.TransformVector(OrginalDirPosVector);

            Vector.Normalize(ref TransformedDirPosVector);
            double length = ArrowSize / unifact;
            // Math.Tan takes radians, so the semi-included angle is used as a value in radians.
            double width = length * Math.Tan(ArrowMemberAngleVal);
            double[] DirectionPoint =new double[3];
            Vector.FindEndPoint(TransformedPosition, -length, TransformedDirPosVector, DirectionPoint);

            PMIPlane pl =GetPMIPlane();
            // The plane normal is taken from the raw plane axes, and the in-plane perpendicular is
            // direction × normal, normalized.
            double[] zvec =Vector.Cross(pl.xAxis,pl.yAxis);
            double[] YVector= Vector.Cross(TransformedDirPosVector,zvec);
            Vector.Normalize(ref YVector);

            double[] EndPoint1 = new double[3], EndPoint2 = new double[3];
            Vector.FindEndPoint(DirectionPoint,width, YVector, EndPoint1);
            Vector.FindEndPoint(DirectionPoint, -width, YVector, EndPoint2);
#pragma warning disable
            double[] extruders = null;
#pragma warning restore
            GlUtility.DrawArrowTypes((int)DrawType, TransformedPosition, EndPoint1, EndPoint2, ColorData, ref extruders);

        }

        /// <summary>
        /// Draws a circular or elliptical 2D arc. The centre and two radii are read as doubles and
        /// the centre is transformed to model space; points are then placed around it with
        /// GetPointOnArc or GetPointOnEllipse using the plane axes.
        /// </summary>
        unsafe private void Draw_Arc2D(IPMIArc2DGraphicData Arc2DGraphicObj, float[] ColorData, PMILINETYPE pmilineType)
        {
            double* Center = null;
            Center = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8 * 2).ToPointer();
            Arc2DGraphicObj.GetCenter(ref Center);

            double* Radius = null;
            Radius = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8 * 2).ToPointer();
            Arc2DGraphicObj.GetRadii(ref Radius);

            double StartAngleData = Arc2DGraphicObj.GetStartAngle();
            double EndAngleData = Arc2DGraphicObj.GetEndAngle();

            double[,] Transforamtion = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] glTransformation = new double[4, 4];
            double[,] Planemat = new double[4, 4];
            GetPlaneMatrix(ref Planemat);
            Matrix4X4.Product(Transforamtion, Planemat, ref glTransformation);
            EsTransfMatrix TransfMat = new EsTransfMatrix(glTransformation);

            double[] OriginalCentrePoint = new double[3];
            OriginalCentrePoint[0] = *Center;
            OriginalCentrePoint[1] = *(Center + 1);
            OriginalCentrePoint[2] = 0;
            double[] TransformedCentrePoint = TransfMat.TransformPoint(OriginalCentrePoint);

            double[] StartPoint = GetPointOnArc(TransformedCentrePoint, StartAngleData, *Radius);
            double[] EndPoint = GetPointOnArc(TransformedCentrePoint, EndAngleData, *Radius);

            // The sweep is split into 100 equal steps; 0 to π/2 gives steps of π/200. Both loops
            // need dAngle > 0, so an end angle that is not above the start adds no intermediate
            // points, although StartPoint and EndPoint are still passed.
            double dAngle = (EndAngleData - StartAngleData) / 100;

            // Arc points are passed only to DrawDimensionArc and do not widen the node box.
            ArrayList TransformedPointList = new ArrayList();
            // CIRCULAR uses only the first radius; every other arc type uses the first radius as
            // major and the second as minor.
            if (Arc2DGraphicObj.GetArcType() == PMIPOLYLINEARC2DTYPE.CIRCULAR)
            {
                double useAngle = StartAngleData;
                while (dAngle > 0 && useAngle <= EndAngleData)
                {
                    double[] pt = GetPointOnArc(TransformedCentrePoint, useAngle, *Radius);
                    TransformedPointList.Add(pt);
                    useAngle = useAngle + dAngle;
                }
            }
            else
            {
                double useAngle = StartAngleData;
                while (dAngle > 0 && useAngle <= EndAngleData)
                {
                    double[] pt = GetPointOnEllipse(TransformedCentrePoint, useAngle, *Radius, Radius[1]);
                    TransformedPointList.Add(pt);
                    useAngle = useAngle + dAngle;
                }
            }
            // Every non-solid line type gets the same pattern, which is enabled only around this
            // single DrawDimensionArc call.
            if (pmilineType != PMILINETYPE.LINE_SOLID)
            {
                gl.LineStipple(4, 0xAAAA);
                gl.Enable(gl._GL_LINE_STIPPLE);
                GlUtility.DrawDimensionArc(TransformedCentrePoint, StartPoint, EndPoint, TransformedPointList, ColorData, false);
                gl.Disable(gl._GL_LINE_STIPPLE);
            }
            else
            {
                GlUtility.DrawDimensionArc(TransformedCentrePoint, StartPoint, EndPoint, TransformedPointList, ColorData, false);
            }
        }

        /// <summary>
        /// Gives the point at Angle on an ellipse in the PMI plane: centre + a·cos(Angle)·x̂ +
        /// b·sin(Angle)·ŷ, where x̂ and ŷ are the normalized plane axes. For example, centre
        /// (0,0,0), unit x and y axes, a = 3, b = 1 and Angle = 0 give (3,0,0).
        /// </summary>
        private double[] GetPointOnEllipse(double[] CentrePoint, double Angle, double dMajorRadius, double dMinorRadius)
        {
            double len_i = dMajorRadius * Math.Cos(Angle);
            double len_j = dMinorRadius * Math.Sin(Angle);
            double[] rotatedPoint = new double[3];
            PMIPlane mPlane = GetPMIPlane();
            double[] neworgUnit_1 = mPlane.xAxis;
            Vector.Normalize(ref neworgUnit_1);
            double[] neworgUnit_2 = mPlane.yAxis;
            Vector.Normalize(ref neworgUnit_2);
            rotatedPoint[0] = CentrePoint[0] + len_i * neworgUnit_1[0] + len_j * neworgUnit_2[0];
            rotatedPoint[1] = CentrePoint[1] + len_i * neworgUnit_1[1] + len_j * neworgUnit_2[1];
            rotatedPoint[2] = CentrePoint[2] + len_i * neworgUnit_1[2] + len_j * neworgUnit_2[2];
            return rotatedPoint;
        }

        /// <summary>
        /// Gives a circle point in the PMI plane: centre + r·cos(Angle)·x̂ + r·sin(Angle)·ŷ. For
        /// example, r = 2 at Angle = π/2 with unit axes gives centre + (0,2,0). Each call fetches
        /// the plane and normalizes its axes again.
        /// </summary>
        private double[] GetPointOnArc(double[] CentrePoint, double Angle, double Radius)
        {
            double len_i = Radius * Math.Cos(Angle);
            double len_j = Radius * Math.Sin(Angle);
            PMIPlane mPlane = GetPMIPlane();
            double[] neworgUnit_1 = mPlane.xAxis;
            Vector.Normalize(ref neworgUnit_1);
            double[] neworgUnit_2 = mPlane.yAxis;
            Vector.Normalize(ref neworgUnit_2);

            double[] rotatedPoint = new double[3];
            rotatedPoint[0] = CentrePoint[0] + neworgUnit_1[0] * len_i + neworgUnit_2[0] * len_j;
            rotatedPoint[1] = CentrePoint[1] + neworgUnit_1[1] * len_i + neworgUnit_2[1] * len_j;
            rotatedPoint[2] = CentrePoint[2] + neworgUnit_1[2] * len_i + neworgUnit_2[2] * len_j;
            return rotatedPoint;
        }

        /// <summary>
        /// Draws one 2D symbol. Position and direction are read as two floats each and mapped to
        /// model space, the position widens the node box, and the symbol type picks the helper.
        /// USERDEFINE and UNKNOWN draw nothing, and any unlisted type falls back to an unfilled
        /// circle. Both unmanaged blocks are freed at the end.
        /// </summary>
        unsafe private void Draw_Symbol2D(IPMISymbol2DGraphicData Symbol2DGraphicObj, float[] ColorData)
        {
            float* Position = null;
            Position = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8).ToPointer();
            Symbol2DGraphicObj.GetSymbolPosition(ref Position);

            float* DirectionData = null;
            DirectionData = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8).ToPointer();
            Symbol2DGraphicObj.GetArrowDirection(ref DirectionData);

            // SymbolSize is passed on raw; the circle, square, cross, plus, triangle and arrow
            // helpers each divide it by the file's unit conversion factor.
            float SymbolSize = Symbol2DGraphicObj.GetSymbolSize();
            
            double[,] Transforamtion = (Parent as FileItemNode).GetTransformation_Cum();
            double[,] glTransformation = new double[4, 4];
            double[,] Planemat = new double[4, 4];
            GetPlaneMatrix(ref Planemat);
            Matrix4X4.Product(Transforamtion, Planemat, ref glTransformation);
            EsTransfMatrix TransfMat = new EsTransfMatrix(glTransformation);
            double[] OriginalPosition = new double[3];
            OriginalPosition[0] = *Position;
            OriginalPosition[1] = *(Position + 1);
            OriginalPosition[2] = 0;
            double[] TransformedPosition = TransfMat.TransformPoint(OriginalPosition);
            UpdatePMIBoundingBox(TransformedPosition[0], TransformedPosition[1], TransformedPosition[2]);

            double[] OriginalDirectionPos = new double[3];
            OriginalDirectionPos[0] = *DirectionData;
            OriginalDirectionPos[1] = *(DirectionData + 1);
            // The direction also gets z = 0 and is transformed as a vector, so only the rotation
            // part moves it.
            OriginalDirectionPos[2] = 0;
            double[] TransformedDirectionPos = TransfMat.TransformVector(OriginalDirectionPos);
            Vector.Normalize(ref TransformedDirectionPos);

            PMISYMBOLTYPE SymbolType = Symbol2DGraphicObj.GetSymbolType();

            switch (SymbolType)
            {
                case PMISYMBOLTYPE.UNFILLED_CIRCLE:
                case PMISYMBOLTYPE.FILLED_CIRCLE:
                case PMISYMBOLTYPE.CONCENTRIC:
                case PMISYMBOLTYPE.FULL_CIRCLE:
                case PMISYMBOLTYPE.COINCIDENT:
                case PMISYMBOLTYPE.FULL_CIRCLE_BIG:                    
                case PMISYMBOLTYPE.CROSSED_CIRCLE:
                    DrawPMISymbolCircle(TransformedPosition, SymbolSize, ColorData, SymbolType);
                    break;
                case PMISYMBOLTYPE.PLUS:
                case PMISYMBOLTYPE.STAR:
                    DrawPMISymbolPlus(TransformedPosition, SymbolSize, ColorData, SymbolType);
                    break;
                case PMISYMBOLTYPE.FULL_SQUARE:
                case PMISYMBOLTYPE.MANIPULATOR_DIAMOND:
                case PMISYMBOLTYPE.FILLED_SQUARE:
                case PMISYMBOLTYPE.BLANKED_SQUARE:
                case PMISYMBOLTYPE.FULL_SQUARE_BIG:
                    DrawPMISymbolSquare(TransformedPosition, SymbolSize, ColorData, SymbolType);
                    break;
                case PMISYMBOLTYPE.CROSS:
                    DrawPMISymbolCross(TransformedPosition, SymbolSize, ColorData, SymbolType);
                    break;
                case PMISYMBOLTYPE.FILLED_TRIANGLE:
                case PMISYMBOLTYPE.BLANKED_TRIANGLE:
                case PMISYMBOLTYPE.TRIANGLE:
                case PMISYMBOLTYPE.MANIPULATOR_TRIANGLE:
                    DrawPMISymbolTriangle(TransformedPosition, TransformedDirectionPos, SymbolSize, ColorData, SymbolType);
                    break;
                case PMISYMBOLTYPE.DOT:
                case PMISYMBOLTYPE.DOT_SMALL:
                    // Dots go straight to GlUtility.DrawPoint with the raw SymbolSize, without the
                    // unit factor that the other helpers apply.
                    GlUtility.DrawPoint(TransformedPosition, ColorData, SymbolSize);
                    break;
                // DOT_FILLED and BLANKED_CIRCLE share the circle helper with the group above, and
                // that helper's own switch tells them apart.
                case PMISYMBOLTYPE.DOT_FILLED:
                case PMISYMBOLTYPE.BLANKED_CIRCLE:
                    DrawPMISymbolCircle(TransformedPosition, SymbolSize, ColorData, SymbolType);
                    break;
                case PMISYMBOLTYPE.ARROW_FILLED:
                case PMISYMBOLTYPE.ARROW_45_DEG:
                case PMISYMBOLTYPE.ARROW_225_DEG:
                case PMISYMBOLTYPE.ARROW_OPEN:
                case PMISYMBOLTYPE.ARROW_DOUBLE_OPEN:
                case PMISYMBOLTYPE.ARROW_BLANKED:
                case PMISYMBOLTYPE.ARROW_UNFILLED:
                case PMISYMBOLTYPE.ARROW_DOUBLE_FILLED:                
                    DrawPMISymbolArrow(Symbol2DGraphicObj, TransformedPosition, TransformedDirectionPos, SymbolSize, ColorData,
                                       SymbolType);
                    break;
                // User Add
                case PMISYMBOLTYPE.PMISYMBOLTYPE_USERDEFINE:
                    break;
                case PMISYMBOLTYPE.UNKNOWN:
                    break;
                default:
                    DrawPMISymbolCircle(TransformedPosition, SymbolSize, ColorData, PMISYMBOLTYPE.UNFILLED_CIRCLE);
                    break;
            }
            System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)Position);
            System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)DirectionData);
        }

        /// <summary>
        /// Uses the same arrow-head geometry as Draw_Arrow2D, built from the symbol's size and
        /// semi-included angle; only the mapping from symbol type to drawing type differs.
        /// </summary>
        private void DrawPMISymbolArrow(IPMISymbol2DGraphicData Symbol2DGraphicObj, double[] SymbolPosition, double[] Arrow3DDirection, double SymbolSize, float[] ColorData, PMISYMBOLTYPE SymbolType)
        {
            float ArrowMemberAngleVal = Symbol2DGraphicObj.GetSemiIncludedAngle();

            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            double length = SymbolSize / unifact;
            double width = length * Math.Tan(ArrowMemberAngleVal);
            double[] DirectionPoint = new double[3];
            Vector.FindEndPoint(SymbolPosition, -length, Arrow3DDirection, DirectionPoint);

            PMIPlane mPlane = GetPMIPlane();
            double[] vector1 = mPlane.xAxis;
            double[] vector2 = mPlane.yAxis;
            double[] zvec = Vector.Cross(vector1, vector2);
            double[] YVector = Vector.Cross(Arrow3DDirection, zvec);
            Vector.Normalize(ref YVector);
            double[] EndPoint1 = new double[3];
            Vector.FindEndPoint(DirectionPoint, width, YVector, EndPoint1);
            double[] EndPoint2 = new double[3];
            Vector.FindEndPoint(DirectionPoint, -width, YVector, EndPoint2);

            DRARINIX_ARROW_TYPE DrawType;
            // ARROW_FILLED, ARROW_45_DEG, ARROW_OPEN, ARROW_DOUBLE_OPEN, ARROW_BLANKED and
            // ARROW_UNFILLED draw solid. ARROW_225_DEG uses the cross style, ARROW_DOUBLE_FILLED
            // the dot style, TRIANGLE the vee, and anything else is drawn hollow.
            switch (SymbolType)
            {
                case PMISYMBOLTYPE.ARROW_FILLED:
                case PMISYMBOLTYPE.ARROW_45_DEG:
                case PMISYMBOLTYPE.ARROW_OPEN:
                case PMISYMBOLTYPE.ARROW_DOUBLE_OPEN:
                case PMISYMBOLTYPE.ARROW_BLANKED:
                case PMISYMBOLTYPE.ARROW_UNFILLED:
                    DrawType = DRARINIX_ARROW_TYPE.DRARINIX_SOLID_ARROW;
                    break;
                case PMISYMBOLTYPE.ARROW_225_DEG:
                    DrawType = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_CROSS;
                    break;
                case PMISYMBOLTYPE.ARROW_DOUBLE_FILLED:
                    DrawType = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_DOT;
                    break;
                case PMISYMBOLTYPE.TRIANGLE:
                    DrawType = DRARINIX_ARROW_TYPE.DRARINIX_VEE_ARROW;
                    break;
                default:
                    DrawType = DRARINIX_ARROW_TYPE.DRARINIX_HOLLOW_ARROW;
                    break;
            }
#pragma warning disable
            double[] extruders = null;
#pragma warning restore
            GlUtility.DrawArrowTypes((int)DrawType, SymbolPosition, EndPoint1, EndPoint2, ColorData, ref extruders);
        }

        /// <summary>
        /// Draws a diagonal cross centred on the symbol position. length is half the scaled size
        /// times cos 45°, so each arm ends length·√2, half the scaled size, from the centre, on the
        /// circle DrawPMISymbolCircle draws for the same size. For example, size 2 and factor 1
        /// give length ≈ 0.707 and arm ends at (±0.707, ±0.707).
        /// </summary>
        private void DrawPMISymbolCross(double[] SymbolPosition, double SymbolSize, float[] ColorData, PMISYMBOLTYPE SymbolType)
        {

            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            double length = (SymbolSize / unifact) / 2 * Math.Cos(Math.PI / 4);

            PMIPlane mPlane = GetPMIPlane();
            double[] neworgUnit_1 = mPlane.xAxis;
            Vector.Normalize(ref neworgUnit_1);
            double[] neworgUnit_2 = mPlane.yAxis;
            Vector.Normalize(ref neworgUnit_2);

            double[] point = new double[3];
            Vector.FindEndPoint(SymbolPosition, -length, neworgUnit_1, point);

            double[] point1 = new double[3];
            Vector.FindEndPoint(point, length, neworgUnit_2, point1);

            double[] point2 = new double[3];
            Vector.FindEndPoint(point, -length, neworgUnit_2, point2);

            double[] point3 = new double[3];
            Vector.FindEndPoint(point1, length * 2, neworgUnit_1, point3);

            double[] point4 = new double[3];
            Vector.FindEndPoint(point2, length * 2, neworgUnit_1, point4);
            // The two lines join opposite corners, (−L, −L) to (L, L) and (−L, L) to (L, −L), in
            // plane axes.
            GlUtility.DrawLine(point2, point3);
            GlUtility.DrawLine(point1, point4);
        }
        /// <summary>
        /// Draws an axis-aligned square of side length centred on the symbol position. The corners
        /// are listed as (−L/2, −L/2), (−L/2, L/2), (L/2, L/2), (L/2, −L/2), so outline and fill go
        /// round the edge in order. For example, size 4 and factor 2 give side 2 with corners at
        /// ±1.
        /// </summary>
        private void DrawPMISymbolSquare(double[] SymbolPosition, double SymbolSize, float[] ColorData, PMISYMBOLTYPE SymbolType)
        {


            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            double length = SymbolSize / unifact;

            PMIPlane mPlane = GetPMIPlane();
            double[] neworgUnit_1 = mPlane.xAxis;
            Vector.Normalize(ref neworgUnit_1);
            double[] neworgUnit_2 = mPlane.yAxis;
            Vector.Normalize(ref neworgUnit_2);

            double[] point = new double[3];
            Vector.FindEndPoint(SymbolPosition, -length / 2, neworgUnit_1, point);

            double[] point1 = new double[3];
            Vector.FindEndPoint(point, length / 2, neworgUnit_2, point1);

            double[] point2 = new double[3];
            Vector.FindEndPoint(point, -length / 2, neworgUnit_2, point2);

            double[] point3 = new double[3];
            Vector.FindEndPoint(point1, length, neworgUnit_1, point3);

            double[] point4 = new double[3];
            Vector.FindEndPoint(point2, length, neworgUnit_1, point4);

            ArrayList PointList = new ArrayList();
            PointList.Add(point2);
            PointList.Add(point1);
            PointList.Add(point3);
            PointList.Add(point4);
            switch (SymbolType)
            {
                    // blank Square or blank diamond
                case PMISYMBOLTYPE.FULL_SQUARE:
                // FULL_SQUARE and MANIPULATOR_DIAMOND draw the same axis-aligned outline;
                // FILLED_SQUARE fills in the item colour.
                case PMISYMBOLTYPE.MANIPULATOR_DIAMOND:
                    DrawUnFilledSquare(PointList, ColorData);
                    break;
                case PMISYMBOLTYPE.FILLED_SQUARE:
                    DrawFilledSquare(PointList, ColorData);
                    break;
                // Blanked squares are filled with black first and then outlined in the item
                // colour. A three-element array is enough because the fill helper reads only
                // entries 0 to 2.
                case PMISYMBOLTYPE.BLANKED_SQUARE:
                case PMISYMBOLTYPE.FULL_SQUARE_BIG:
                    float[] localc = new float[3] { 0, 0, 0 };
                    DrawFilledSquare(PointList, localc);
                    DrawUnFilledSquare(PointList, ColorData);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Draws a closed outline through the points in list order, coloured from entries 0 to 2
        /// only.
        /// </summary>
        private void DrawUnFilledSquare(ArrayList PointList, float[] ColorData)
        {
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            gl.Begin(gl.LINE_LOOP);
            for (int i = 0; i < PointList.Count; i++)
            {
                gl.Vertex3dv(PointList[i] as double[]);
            }
            gl.End();
        }
        /// <summary>
        /// Fills a polygon through the points, with face culling switched off while drawing and
        /// switched on afterwards whatever its earlier state was.
        /// </summary>
        private void DrawFilledSquare(ArrayList PointList, float[] ColorData)
        {

            gl.Disable(gl.GL_CULL_FACE);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            gl.Begin(gl.POLYGON);
            for (int i = 0; i < PointList.Count; i++)
            {
                gl.Vertex3dv(PointList[i] as double[]);
            }
            gl.End();
            gl.Enable(gl.GL_CULL_FACE);
        }

        /// <summary>
        /// Samples a circle of radius (SymbolSize / 2) / unit factor in steps of 2π/100 around the
        /// position, then outlines or fills it according to the type. For example, size 4 and
        /// factor 1 give radius 2.
        /// </summary>
        private void DrawPMISymbolCircle(double[] SymbolPosition, double SymbolSize, float[] ColorData, PMISYMBOLTYPE SymbolType)
        {
            ArrayList PointList = new ArrayList();
            double startAngle = 0;
            double endAngle = Math.PI * 2;
            double dAngle = (endAngle - startAngle) / 100;
            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            double useAngle = startAngle;
            while (useAngle <= endAngle)
            {
                double[] pt = GetPointOnArc(SymbolPosition, useAngle, (SymbolSize / 2) / unifact);
                PointList.Add(pt);
                useAngle = useAngle + dAngle;
            }
            switch (SymbolType)
            {
                case PMISYMBOLTYPE.UNFILLED_CIRCLE:
                case PMISYMBOLTYPE.FULL_CIRCLE:
                case PMISYMBOLTYPE.FULL_CIRCLE_BIG:
                    GlUtility.DrawPMISymbolCircularity(SymbolPosition, ColorData, PointList);
                    break;
                case PMISYMBOLTYPE.FILLED_CIRCLE:
                case PMISYMBOLTYPE.DOT_FILLED:
                    DrawFilledCircle(SymbolPosition, PointList, ColorData);
                    break;
                case PMISYMBOLTYPE.BLANKED_CIRCLE:
                    // BLANKED_CIRCLE writes black into the caller's ColorData array. That array is
                    // shared by the rest of the item, so later graphics of the same item are also
                    // drawn black until the next item resets RGB.
                    ColorData[0] = ColorData[1] = ColorData[2] = 0.0f;
                    DrawFilledCircle(SymbolPosition, PointList, ColorData);
                    break;
                case PMISYMBOLTYPE.CONCENTRIC:
                case PMISYMBOLTYPE.COINCIDENT:
                case PMISYMBOLTYPE.CROSSED_CIRCLE:
                    {
                        GlUtility.DrawPMISymbolCircularity(SymbolPosition, ColorData, PointList);
                        // CROSSED_CIRCLE adds the diagonal cross, whose arms end on this circle;
                        // CONCENTRIC and COINCIDENT draw the outline only.
                        if (SymbolType == PMISYMBOLTYPE.CROSSED_CIRCLE)
                        {
                            DrawPMISymbolCross(SymbolPosition, SymbolSize, ColorData, SymbolType);
                        }
                        break; 
                    }
            }
        }

        /// <summary>
        /// Uses the same culling handling as DrawFilledSquare, drawing the fill through the sampled
        /// circle points in order.
        /// </summary>
        private void DrawFilledCircle(double[] SymbolPosition, ArrayList PointList, float[] ColorData)
        {
            gl.Disable(gl.GL_CULL_FACE);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            gl.Begin(gl.POLYGON);
            for (int i = 0; i < PointList.Count; i++)
            {
                gl.Vertex3dv(PointList[i] as double[]);
            }
            gl.End();
            gl.Enable(gl.GL_CULL_FACE);
        }

        /// <summary>
        /// Arms reach half the scaled size to either side of the centre along each plane axis. PLUS
        /// draws the two arms. STAR joins the four tips (−x, +y, +x, −y) into a diamond that is
        /// filled black and then outlined in the item colour. Any other type draws nothing.
        /// </summary>
        private void DrawPMISymbolPlus(double[] SymbolPosition, double Symbolsize, float[] ColorData, PMISYMBOLTYPE SymbolType)
        {
            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            double length = Symbolsize / unifact;

            PMIPlane mPlane = GetPMIPlane();
            double[] neworgUnit_1 = mPlane.xAxis;
            Vector.Normalize(ref neworgUnit_1);
            double[] neworgUnit_2 = mPlane.yAxis;
            Vector.Normalize(ref neworgUnit_2);

            double[] StartPointX = new double[3];
            Vector.FindEndPoint(SymbolPosition, length / 2, neworgUnit_1, StartPointX);
            double[] EndPointX = new double[3];
            Vector.FindEndPoint(SymbolPosition, -length / 2, neworgUnit_1, EndPointX);

            double[] StartPointY = new double[3];
            Vector.FindEndPoint(SymbolPosition, length / 2, neworgUnit_2, StartPointY);
            double[] EndPointY = new double[3];
            Vector.FindEndPoint(SymbolPosition, -length / 2, neworgUnit_2, EndPointY);

            if (SymbolType == PMISYMBOLTYPE.PLUS)
            {
                GlUtility.DrawLine(EndPointY, StartPointY);
                GlUtility.DrawLine(EndPointX, StartPointX);
            }
            else if (SymbolType == PMISYMBOLTYPE.STAR)
            {
                ArrayList PointList = new ArrayList();
                PointList.Add(EndPointX);
                PointList.Add(StartPointY);
                PointList.Add(StartPointX);
                PointList.Add(EndPointY);
                float[] localc = new float[3] { 0, 0, 0 };
                DrawFilledSquare(PointList, localc);
                DrawUnFilledSquare(PointList, ColorData);
            }
        }

        /// <summary>
        /// Draws an equilateral triangle whose side equals the scaled size, with its apex at the
        /// symbol position and pointing along SymbolDirection. offset = side · sin 60° is its
        /// height; for side 2 the base centre sits about 1.732 back along the direction, with base
        /// corners ±1 along Z × direction.
        /// </summary>
        private void DrawPMISymbolTriangle(double[] SymbolPosition, double[] SymbolDirection, double SymbolSize, float[] ColorData, PMISYMBOLTYPE SymbolType)
        {

            double unifact = UnitConvert.GetUnitConversionFactor((Parent as FileItemNode).GetFileUnit());
            double length = SymbolSize / unifact;
            double offset = length * Math.Sin(Math.PI / 3);

            PMIPlane mPlane = GetPMIPlane();
            double[] neworgUnit_1 = mPlane.xAxis;
            Vector.Normalize(ref neworgUnit_1);
            double[] neworgUnit_2 = mPlane.yAxis;
            Vector.Normalize(ref neworgUnit_2);
            double[] ZVector = Vector.Cross(neworgUnit_1, neworgUnit_2);
            Vector.Normalize(ref ZVector);
            double[] YVector = Vector.Cross(ZVector, SymbolDirection);
            Vector.Normalize(ref YVector);

            double[] LocationonVector1 = new double[3];
            Vector.FindEndPoint(SymbolPosition, -offset, SymbolDirection, LocationonVector1);
            double[] EndPoint1 = new double[3];
            Vector.FindEndPoint(LocationonVector1, length / 2, YVector, EndPoint1);
            double[] EndPoint2 = new double[3];
            Vector.FindEndPoint(LocationonVector1, -(length / 2), YVector, EndPoint2);

            ArrayList PointList = new ArrayList();
            PointList.Add(EndPoint2);
            PointList.Add(EndPoint1);
            PointList.Add(SymbolPosition);
            // FILLED_TRIANGLE fills with culling toggled, TRIANGLE also fills but leaves culling
            // unchanged, and BLANKED and MANIPULATOR triangles are drawn as outlines.
            switch (SymbolType)
            {
                case PMISYMBOLTYPE.FILLED_TRIANGLE:
                    DrawFilledTriangle(PointList, ColorData);
                    break;
                case PMISYMBOLTYPE.TRIANGLE:
                    gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                    gl.Begin(gl.POLYGON);
                    for (int i = 0; i < PointList.Count; i++)
                    {
                        gl.Vertex3dv(PointList[i] as double[]);
                    }
                    gl.End();
                    break;
                case PMISYMBOLTYPE.BLANKED_TRIANGLE:
                case PMISYMBOLTYPE.MANIPULATOR_TRIANGLE:
                    gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                    gl.Begin(gl.LINE_LOOP);
                    for (int i = 0; i < PointList.Count; i++)
                    {
                        gl.Vertex3dv(PointList[i] as double[]);
                    }
                    gl.End();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Like DrawFilledSquare, culling is off while the polygon is drawn and switched back on
        /// afterwards.
        /// </summary>
        private void DrawFilledTriangle(ArrayList PointList, float[] ColorData)
        {

            gl.Disable(gl.GL_CULL_FACE);
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            gl.Begin(gl.POLYGON);
            for (int i = 0; i < PointList.Count; i++)
            {
                gl.Vertex3dv(PointList[i] as double[]);
            }
            gl.End();
            gl.Enable(gl.GL_CULL_FACE);
        }
        #endregion

        #endregion

        #region Write/Read MethodsP

        // These methods are used to write pmi data/read pmi data from/in xml.

        /// <summary>
        /// Moves the PMI data by the given transformation matrix.
        /// </summary>
        /// <param name="TransfomationMatrix"></param>
        public void MovePMIGenericNonSemanticEntity(Double[,] TransfomationMatrix)
        {
            // Moving is delegated to the shared data object, so every node holding that reference
            // sees the moved data. This node's recorded list is not cleared here, and ReDraw keeps
            // replaying any existing list until it is deleted.
            OrgPMIGenricNonSemantcEntyObj.MovePMIGenericNonSemanticEntity(TransfomationMatrix);
        }

        public void DrawCoreProfile(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
        }

        #endregion
    }
}
