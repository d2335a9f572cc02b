/*
 * Renders a surface roughness annotation as a display-tree node. Each node wraps a shared
 * PMIRoughnessSymbolObject and passes every data getter through to it. It records the symbol, its
 * text fields and its leaders into one OpenGL display list, which ReDraw replays.
 * DrawPMIRoughnessSymbol drives the drawing in a fixed order: it maps the base point into model
 * space, sets the in-plane directions in HorizDir and VertDir, reads the first leader's placement,
 * lays out anchor points and draws the symbol. The symbol methods leave their results in
 * m_bStublineStartPnt, AnchorPointsList and RoughnessSymbolLocation, and the leader methods read
 * them afterwards. Each point drawn widens the node's bounding box.
 */
using DRARINIX.MelveTor.Properties;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using Infragistics.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
namespace DRARINIX.MelveTor.PMI
{
    public partial class PMIRoughnessSymbol : PMIEntityItemNode, UnifiedInterop.IPMIRoughnessSymbol, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        #region --Globals--
        /// <summary>
        /// Jog points in model space, collected while a leader's segments are drawn. A sub-leader
        /// starts from the entry at its jog index. DrawPMINoteLeaders empties the list before each
        /// top-level leader.
        /// </summary>
        List<double[]> JogPointsList = new List<double[]>();
        /// <summary>
        /// Candidate stub attach points. The symbol layout methods write them for the closest-side,
        /// closest and specified-anchor placements. DrawLeaderLineSegments and GetLeaderStartPoint
        /// read them, the latter two through 1-based frame anchor numbers or stub codes.
        /// </summary>
        List<double[]> AnchorPointsList = new List<double[]>();
        // Stub line connecting point from anchor to roughness symbol which stub line direction is  horizontal
        double[] m_bStublineStartPnt = new double[3];
        /// <summary>
        /// The last point handed to DisplayRoughnessSymbol. For one platform value, the leader code
        /// starts its stub here instead of at m_bStublineStartPnt.
        /// </summary>
        double[] RoughnessSymbolLocation = new double[3];
        /// <summary>
        /// In-plane horizontal direction of the symbol, set by DrawPMIRoughnessSymbol and rotated
        /// when an orientation angle is present. Every layout, text and leader helper copies it, so
        /// those helpers give correct results only after that method has run.
        /// </summary>
        double[] HorizDir = new double[3];
        /// <summary>
        /// Vertical direction paired with HorizDir. When the symbol is inverted, the helpers negate
        /// their local copies of both directions and leave these fields unchanged.
        /// </summary>
        double[] VertDir = new double[3];
        /// <summary>
        /// Display list name for the whole annotation, taken from the unique tag generator when the
        /// node is constructed.
        /// </summary>
        uint m_RedrawGLId;
        /// <summary>
        /// Data object shared by all tree nodes that show this symbol. Every interface getter
        /// passes through to it, and it is null after DeleteNodeData.
        /// </summary>
        PMIRoughnessSymbolObject origRoughnessSymbObj;
        /// <summary>
        /// Font handle created on first request by DefineFontObjectInGLUtility. While it is null,
        /// text measuring and drawing go through GlUtility instead.
        /// </summary>
        IEsFont m_cDispFontHandle = null;
        /// <summary>
        /// Placement of the first leader, filled by GetLeaderPlacementDetails. Its attach position
        /// decides which grid points the symbol layout publishes and which one becomes the stub
        /// start.
        /// </summary>
        UnifiedInterop.PMILeaderPlacement LeaderPlacement;

        #endregion --Globals--
        #region --Constructors--
        /// <summary>
        /// constructor
        /// </summary>
        public PMIRoughnessSymbol()
        {
            // The node id and the display list name both come from the unique tag generator, so a
            // new node does not reuse another node's list.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// constructor
        /// </summary>
        public PMIRoughnessSymbol(PMIRoughnessSymbol pmiroughsymbol)
        {
            // The copy shares the source's data object rather than cloning it. With a null source
            // no ids are assigned and the node has no data object, so later delegating calls would
            // dereference null.
            if (pmiroughsymbol != null)
            {
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                m_RedrawGLId = (uint)UniqueIDGenerator.GetUniqueTag();
                origRoughnessSymbObj = pmiroughsymbol.origRoughnessSymbObj;
                // Registering in TreeNodes is what lets DeleteNodeData know when the last node for
                // this data object goes away.
                origRoughnessSymbObj.TreeNodes.Add(this);
            }
        }
        #endregion --Constructors--

        #region --Interface Methods--
        /// <summary>
        /// Fixed node type that the display tree uses to tell roughness symbols apart from other
        /// PMI node kinds.
        /// </summary>
        public UnifiedInterop.NODETYPE GetDisplayNodeType()
        {
            return UnifiedInterop.NODETYPE.PMI_ROUGHNESS_SYMBOL;
        }
        /// <summary>
        /// Returns the Node GL drawlist number for rendering.
        /// </summary>
        public uint NODE_DRAW_GLLIST
        {
            // Exposes the list name that ReDraw replays, so other display code can call the same
            // recorded geometry.
            get
            {
                return m_RedrawGLId;
            }
        }

        /// <summary>
        /// method to return the Sheet name for the entity present
        /// </summary>
        /// <returns></returns>
        public string GetSheetName()
        {
            // Passes through to the data object; Draw compares this name with the current sheet's
            // name to decide whether to record anything.
            return origRoughnessSymbObj.GetSheetName();
        }

        /// <summary>
        /// Creation of the GL drawlist for the Entity
        /// </summary>
        public void Draw()
        {
            //Creating Pmi as GL list..
            if (!DRARINIX.DisplayUtility.GlUtility.IsGLList(m_RedrawGLId))
            {
                // This branch runs only when no list exists yet. When a list already exists, Draw
                // just deletes it and leaves rebuilding to the next ReDraw.
                bool doDraw = true;
                // On a drawing parent with more than one child, the symbol is recorded only when
                // its sheet name matches the current sheet's name, compared case-insensitively
                // through ToLower. A parent of another type, or one with a single child, always
                // draws.
                DrawingItemNode eachSheet = this.Parent as DrawingItemNode;
                if (eachSheet != null && eachSheet.GetChildCount() > 1)
                {
                    string sheetName = this.GetSheetName();
                    string currentSheetName = eachSheet.GetSheetName(eachSheet.GetCurrentSheetIndex() + 1);
                    if (string.Compare(sheetName.ToLower(), currentSheetName.ToLower()) != 0)
                    {
                        doDraw = false;
                    }
                }
                if (doDraw)
                {
                    if (GlUtility.IsGLList(m_RedrawGLId))
                    {
                        GlUtility.DeleteGLList(m_RedrawGLId);
                    }
                    GlUtility.GlSettingsON();
                    float[] orgLineWidth = new float[1];
                    // glGet runs at once and is not compiled into a list, so this reads the line
                    // width in effect when the list is built.
                    gl.GetFloatv(gl._GL_LINE_WIDTH, orgLineWidth);
                    // The tree Key must convert to an unsigned number for picking; a non-numeric
                    // Key makes Convert.ToUInt32 throw before any list is opened.
                    uint nodeId = Convert.ToUInt32(this.Key);
                    // Everything between CreateNewList and EndList is recorded rather than drawn;
                    // ReDraw replays it with CallList.
                    GlUtility.CreateNewList(m_RedrawGLId);
                    // Pushing the tree key and then the node id gives selection hits a two-level
                    // name. The two pops after drawing must match these two pushes.
                    GlUtility.GlPushName(nodeId);
                    GlUtility.GlPushName(m_NodeID);
                    // The symbol, its texts and its leaders are recorded at width 1, whatever
                    // width the caller had set.
                    gl.LineWidth(1.0f);
                    DrawPMIRoughnessSymbol();
                    GlUtility.GlPopName();
                    GlUtility.GlPopName();
                    // This restore is recorded inside the list, so each replay resets the width to
                    // the value read before the list was built.
                    gl.LineWidth(orgLineWidth[0]);
                    GlUtility.EndList();
                    GlUtility.GLSettingsOFF();
                }
            }
            else
            {
                // Reached when a list already exists: Draw then acts as an invalidation, and the
                // following ReDraw records fresh geometry.
                if (GlUtility.IsGLList(m_RedrawGLId))
                {
                    GlUtility.DeleteGLList(m_RedrawGLId);
                }
            }
        }

        /// <summary>
        /// Refreshing/Re-Rendering the Entity
        /// </summary>
        public void ReDraw()
        {
            // Nodes excluded from rendering skip both building the list and replaying it.
            if (!ConsiderForRender)
            {
                return;
            }
            // Lazy build. The first ReDraw after the list was deleted records it again; the list
            // is deleted by CreateDisplayItem, ClearGlList or a second Draw.
            if (!GlUtility.IsGLList(m_RedrawGLId))
            {
                Draw();
            }
            GlUtility.GlSettingsON();
            // If Draw declined to record because the symbol belongs to another sheet, no list
            // exists, and OpenGL ignores a call to an undefined list name.
            GlUtility.CallList(m_RedrawGLId);
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Geting/Setting the original Origional Data Object referenced  for the Node.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            // The setter casts with as, so assigning an object of another type leaves the node
            // with a null data object.
            get { return origRoughnessSymbObj; }
            set { origRoughnessSymbObj = value as PMIRoughnessSymbolObject; }
        }

        /// <summary>
        /// Method to Render the Item
        /// </summary>
        /// <param name="nEntityType"></param>
        /// <param name="InstanceColor"></param>
        /// <param name="bPushNodeID"></param>
        /// <param name="bRenderTranspEnt"></param>
        /// <returns></returns>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            // Returns true without drawing anything; this node draws through its display list in
            // Draw and ReDraw.
            return true;
        }

        /// <summary>
        /// Create the display Item
        /// </summary>
        public void CreateDisplayItem()
        {
            // Rebuilds the node's tree appearance and point box after its data changes.
            // ClearGlList at the end makes the next ReDraw record new geometry.
            SetNodeImage();

            string nodetext = string.Empty;
            // The native CAD name is used only when the tree-view setting asks for it and the name
            // is non-empty; otherwise the data object's NODENAME is shown.
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                nodetext = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(nodetext))
            {
                nodetext = origRoughnessSymbObj.NODENAME;
            }
            this.Text = nodetext;

            SetNodeTextColor();
            UpdateBBox();
            ClearGlList();
        }

        /// <summary>
        /// Method to Set Node Image
        /// </summary>
        private void SetNodeImage()
        {
            // Clearing first keeps exactly one roughness icon however often the display item is
            // rebuilt.
            if (this.LeftImages != null)
            {
                this.LeftImages.Clear();
            }
            LeftImages.Add(Resources.Roughness);
        }

        /// <summary>
        /// Get Intersect BBOX.
        /// </summary>
        private void UpdateBBox()
        {
            // The box starts as a single point at the symbol's model-space location.
            // DrawPMIRoughnessSymbol then widens it as each part of the annotation is drawn.
            double[] Location = GetLocation();
            // Falls back to the PMI plane's origin when no location comes back.
            if (Location == null)
                Location = this.GetPMIPlane().location;

            Box3D BBox = new Box3D();
            // If neither a location nor a plane origin is available, a default Box3D is stored as
            // is.
            if (Location != null)
            {
                BBox.xmax = BBox.xmin = Location[0];
                BBox.ymax = BBox.ymin = Location[1];
                BBox.zmax = BBox.zmin = Location[2];
            }
            this.SetNodeBoundingBox(BBox);
            UpdateBoundingBox(BBox);
        }

        /// <summary>
        /// Updating the Bounding Box
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            // Grows the stored box one axis at a time. A coordinate exactly equal to 0.0 is
            // skipped and never extends its axis. For example, the point (5, 0, -2) can widen x
            // and z but leaves y as it was, and (0, 0, 0) changes nothing.
            Box3D BBox = GetNodeBoundingBox();
            if (x != 0.0)
            {
                if (x > BBox.xmax)
                    BBox.xmax = x;
                if (x < BBox.xmin)
                    BBox.xmin = x;
            }
            if (y != 0.0)
            {
                if (y > BBox.ymax)
                    BBox.ymax = y;
                if (y < BBox.ymin)
                    BBox.ymin = y;
            }
            if (z != 0.0)
            {
                if (z > BBox.zmax)
                    BBox.zmax = z;
                if (z < BBox.zmin)
                    BBox.zmin = z;
            }
            // Both the node's own box and the inherited bounding box are updated on every call,
            // and a call happens for each point the drawing adds.
            SetNodeBoundingBox(BBox);
            UpdateBoundingBox(BBox);
        }

        /// <summary>
        /// Clear the Gl list.
        /// </summary>
        private void ClearGlList()
        {
            //Deleting the GL list while updating sheet data.
            if (GlUtility.IsGLList(m_RedrawGLId))
            {
                GlUtility.DeleteGLList(m_RedrawGLId);
            }
        }

        /// <summary>
        /// Deleting the Node data.
        /// </summary>
        public void DeleteNodeData()
        {
            // Detaches this node from the shared data object. Only the last node to detach calls
            // DeleteNodeObjectData, so sibling nodes keep their data.
            if (origRoughnessSymbObj.TreeNodes != null)
            {
                origRoughnessSymbObj.TreeNodes.Remove(this);
                if (origRoughnessSymbObj.TreeNodes.Count == 0)
                {
                    origRoughnessSymbObj.DeleteNodeObjectData();
                }
            }
            // From here on every passing getter would dereference null, so the node must not be
            // drawn or queried again.
            origRoughnessSymbObj = null;
        }

        public void ProcessExclude()
        {
            {
                // Hiding also replaces the box with an empty Box3D; ProcessInclude rebuilds the
                // point box from the location.
                this.Visible = false;
                this.SetNodeBoundingBox(new Box3D());
            }
        }

        public void ProcessInclude()
        {
            {
                // Showing the node again restores only the single-point box; the full extent
                // returns when the list is next recorded.
                this.Visible = true;
                UpdateBBox();
            }
        }

        /// <summary>
        /// Returns the location for the entity
        /// </summary>
        /// <returns></returns>
        private double[] GetLocation()
        {
            // Returns the base point in model space. A view-plane 2D point is taken as (x, y, 0)
            // on the PMI plane and goes through both the plane matrix and the cumulative file
            // transform. Any other point type counts as model coordinates and gets only the
            // cumulative transform.
            UnifiedInterop.PMIPoint ptLocation = GetBasePoint();
            UnifiedInterop.PMIPOINTTYPE type = ptLocation.PointType;
            double[] Location = new double[3];

            // The parent must be a FileItemNode; otherwise the as-cast yields null and this call
            // throws.
            double[,] Trans_Cumulative = ((this.Parent as FileItemNode).GetTransformation_Cum());
            double[,] Trans = new double[4, 4];

            // The 2D branch copies the coordinates into a fresh array and ignores any third value
            // the point may carry.
            if (type == UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                Location[0] = ptLocation.Coordinates[0];
                Location[1] = ptLocation.Coordinates[1];
                Location[2] = 0;

                double[,] planeMatrix = new double[4, 4];
                GetPlaneMatrix(ref planeMatrix);
                // Composing the two matrices lets one TransformPoint call carry a plane-local
                // point into the file's model space.
                Matrix4X4.Product(Trans_Cumulative, planeMatrix, ref Trans);
            }
            else
            {
                // 3D coordinates are used as given, and only the file's cumulative transform is
                // applied to them.
                Location = ptLocation.Coordinates;
                Trans = Trans_Cumulative;
            }
            // A null transform is replaced by the 4x4 identity, so the point then passes through
            // unchanged.
            if (Trans == null)
            {
                Trans = new double[4, 4];
                for (int i = 0; i < 4; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        Trans[i, j] = 0.0;
                        if (i == j)
                        {
                            Trans[i, j] = 1.0;
                        }
                    }
                }
            }

            // EsTransfMatrix wraps the 4x4 array so the point can be mapped in one call.
            EsTransfMatrix trans_matrix = new EsTransfMatrix(Trans);

            return trans_matrix.TransformPoint(Location);
        }

        /// <summary>
        /// This getter and the ones after it pass straight through to the shared data object, so
        /// all of them throw once DeleteNodeData has cleared it.
        /// </summary>
        public UnifiedInterop.PMIAnchorPosition GetAnchorPosition()
        {
            return origRoughnessSymbObj.GetAnchorPosition();
        }

        /// <summary>
        /// The count is written through the caller's pointer, which must point to writable memory
        /// for an int.
        /// </summary>
        public unsafe void GetAssociatedEntitiesCount(int* Count)
        {
            origRoughnessSymbObj.GetAssociatedEntitiesCount(Count);
        }

        public UnifiedInterop.IEntityReferencePath GetAssociatedEntityAt(int Index_in)
        {
            return origRoughnessSymbObj.GetAssociatedEntityAt(Index_in);
        }

        public UnifiedInterop.PMIPoint GetBasePoint()
        {
            return origRoughnessSymbObj.GetBasePoint();
        }

        public UnifiedInterop.DRARINIXColor GetColor()
        {
            return origRoughnessSymbObj.GetColor();
        }

        public UnifiedInterop.IPMILeader GetLeaderAt(int Index_in)
        {
            return origRoughnessSymbObj.GetLeaderAt(Index_in);
        }

        public int GetLeadersCount()
        {
            return origRoughnessSymbObj.GetLeadersCount();
        }

        public void GetLineThickness(out string Value_out, out UnifiedInterop.VALUE_TYPE ValueType_out)
        {
            origRoughnessSymbObj.GetLineThickness(out Value_out, out  ValueType_out);
        }

        public UnifiedInterop.PMILINETYPE GetLineType()
        {
            return origRoughnessSymbObj.GetLineType();
        }

        /// <summary>
        /// A nonzero orientation angle makes DrawPMIRoughnessSymbol replace the plane axes with
        /// rotated directions.
        /// </summary>
        public double GetOrientationAngle()
        {
            return origRoughnessSymbObj.GetOrientationAngle();
        }

        public UnifiedInterop.PMIPARENTHESIS_TYPE GetParenthesisType()
        {
            return origRoughnessSymbObj.GetParenthesisType();
        }

        public UnifiedInterop.IEntityReferencePath GetPlacementEntity()
        {
            return origRoughnessSymbObj.GetPlacementEntity();
        }

        public UnifiedInterop.PMIPlane GetPMIPlane()
        {
            // The PMI plane supplies the axes, origin and zShift; the drawing code calls this
            // getter many times during one draw.
            return origRoughnessSymbObj.GetPMIPlane();
        }

        public void GetRoughnessAttributesAt(int AttributeIndex_in, out UnifiedInterop.PMIROUGHNESS_ATTRIBUTE Attrib_out, out UnifiedInterop.VALUE_TYPE RoughnessValueType_out, out string Value_out)
        {
            origRoughnessSymbObj.GetRoughnessAttributesAt(AttributeIndex_in, out Attrib_out, out RoughnessValueType_out, out Value_out);
        }

        public int GetRoughnessAttributesCount()
        {
            return origRoughnessSymbObj.GetRoughnessAttributesCount();
        }

        public UnifiedInterop.PMIROUGHNESS_SYMBOL GetRoughnessSymbolType()
        {
            return origRoughnessSymbObj.GetRoughnessSymbolType();
        }

        public UnifiedInterop.IPMITextStyle GetTextStyle()
        {
            return origRoughnessSymbObj.GetTextStyle();
        }

        /// <summary>
        /// The triangle count selects the case in DrawTriangles; any value other than 1 to 4 draws
        /// no triangles.
        /// </summary>
        public int GetTrianglesCount()
        {
            return origRoughnessSymbObj.GetTrianglesCount();
        }

        /// <summary>
        /// When set, this flag adds a small circle at the top of the long leg in
        /// DrawBasicRoughnesssymbol.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsAllAround()
        {
            return origRoughnessSymbObj.IsAllAround();
        }

        /// <summary>
        /// Each layout and text helper reads this flag and negates its copies of both axes for
        /// PMITRUE or YES.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsInverted()
        {
            return origRoughnessSymbObj.IsInverted();
        }

        public UnifiedInterop.PMIBOOLTYPE IsPerpendicular()
        {
            return origRoughnessSymbObj.IsPerpendicular();
        }

        // The translator's setters store nothing here, as for the other PMI entity nodes: the
        // symbol is read from its esData XML.
        public void SetPMIPlane(UnifiedInterop.PMIPlane PMIPlane_in) { }

        public void SetBasePoint(UnifiedInterop.PMIPoint BasePoint_in) { }

        public void SetAnchorPosition(UnifiedInterop.PMIAnchorPosition AnchorPosition_in) { }

        public void SetRoughnessSymbolType(UnifiedInterop.PMIROUGHNESS_SYMBOL RoughnessSymbol_in) { }

        public void SetOrientationAngle(double Angle_in) { }

        public void SetNumberOfTriangles(int nTriangles_in) { }

        public void SetAllAround(UnifiedInterop.PMIBOOLTYPE IsAllAround_in) { }

        public void SetInvert(UnifiedInterop.PMIBOOLTYPE IsInverted_in) { }

        public void SetPerpendicular(UnifiedInterop.PMIBOOLTYPE IsPerpendicular_in) { }

        public unsafe void AddRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE Attrib_in, UnifiedInterop.VALUE_TYPE RoughnessValueType, sbyte* Value_in) { }

        public void SetParenthesisType(UnifiedInterop.PMIPARENTHESIS_TYPE ParenthesisType_in) { }

        public void SetColor(UnifiedInterop.DRARINIXColor Color_in) { }

        public void SetLineType(UnifiedInterop.PMILINETYPE Type_in) { }

        public unsafe void SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in) { }

        /// <summary>
        /// These factory methods return null, so callers filling the node through the interface
        /// receive no sub-objects to populate.
        /// </summary>
        public UnifiedInterop.IPMITextStyle CreateTextStyle()
        { return null; }

        public UnifiedInterop.IEntityReferencePath AddAssociatedEntity()
        { return null; }

        public UnifiedInterop.IPMILeader AddLeader()
        { return null; }

        public UnifiedInterop.IEntityReferencePath CreatePlacementEntity()
        { return null; }

        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
        }
        #endregion --Interface Methods--

        #region --Others--

        /// <summary>
        /// Returns the global transformation matrix for the cumulative transformation and plane matrix.
        /// </summary>
        /// <returns></returns>
        private double[] GetGlTransformationMatrix()
        {
            // Unlike GetLocation, this always composes the cumulative transform with the plane
            // matrix, whatever the base point type. The text drawing calls receive the result.
            double[,] Trans_Cumulative = ((this.Parent as FileItemNode).GetTransformation_Cum());
            double[,] Trans = new double[4, 4];

            double[,] planeMatrix = new double[4, 4];
            GetPlaneMatrix(ref planeMatrix);
            Matrix4X4.Product(Trans_Cumulative, planeMatrix, ref Trans);

            // A null product is replaced by the identity, the same fallback GetLocation uses.
            if (Trans == null)
            {
                Trans = new double[4, 4];
                for (int i = 0; i < 4; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        Trans[i, j] = 0.0;
                        if (i == j)
                        {
                            Trans[i, j] = 1.0;
                        }
                    }
                }
            }

            // Flattens the matrix row by row: element [i, j] goes to index 4*i + j, so Trans[1, 3]
            // ends up at matrix[7].
            double[] matrix = new double[16];

            int index = 0;
            for (int i = 0; i < 4; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    matrix[index] = Trans[i, j];
                    ++index;
                }
            }
            return matrix;
        }

        /// <summary>
        /// Function to find the target using location and axes.
        /// </summary>
        /// <param name="Location_in"></param>
        /// <returns></returns>
        private double[] GetTransformedLocation(double[] Location_in)
        {
            // Moves a point off the PMI plane along its normal by zShift. The normal is the
            // normalised cross product of the plane's x and y axes. With zShift 0 the point comes
            // back untouched.
            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();
            double[] xaxis_ = planeData.xAxis;
            Vector.Normalize(ref xaxis_);
            double[] yaxis_ = planeData.yAxis;
            Vector.Normalize(ref yaxis_);
            double zshift = planeData.zShift;
            // location is the same array as Location_in, not a copy.
            double[] location = Location_in;
            if (zshift != 0.0)
            {
                double[] zAxis = Vector.Cross(xaxis_, yaxis_);
                Vector.Normalize(ref zAxis);
                Vector.FindEndPoint(location, zshift, zAxis, location);
            }
            return location;
        }

        /// <summary>
        /// Method to Draw the RoughnessSymbol.
        /// </summary>
        public void DrawPMIRoughnessSymbol()
        {
            // Draw records this entry point into the display list. The steps run in a fixed order:
            // location, axes, leader placement, symbol layout, then leaders, because each later
            // step reads fields that the earlier steps set.
            double[] location = GetLocation();
            // The untransformed model-space location seeds the bounding box before the zShift
            // offset is applied.
            UpdatePMIBoundingBox(location[0], location[1], location[2]);
            double[] TransformedLocation_ = GetTransformedLocation(location);
            UnifiedInterop.PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            UnifiedInterop.PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;
            UnifiedInterop.PMIANCHORTYPE AnchorType = AnchorPosition.enumAnchorType;
            //get horizontal and vertical direction and rotate based on  orientation angle.
            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();
            double[] xaxis_ = planeData.xAxis;
            Vector.Normalize(ref xaxis_);
            double[] yaxis_ = planeData.yAxis;
            Vector.Normalize(ref yaxis_);
            double orientationAngle = GetOrientationAngle();
            // With a nonzero angle, the normalised plane axes are replaced by directions from
            // ComputeTextHorizantalAndVerticalDirection, which receives the anchor type, the
            // shifted location and the angle. With angle 0 the plane axes are used directly.
            if (orientationAngle != 0.0)
            {
                //Rotate based on orient angle.
                double[] TransformedZDir = new double[3];
                double[] TransformedXDir = new double[3];
                PMIUtilities.ComputeTextHorizantalAndVerticalDirection(AnchorType, TransformedLocation_, 0.001, orientationAngle, ref TransformedXDir, ref TransformedZDir, planeData);
                xaxis_ = TransformedXDir;
                yaxis_ = TransformedZDir;
            }
            // The helpers copy the axes stored here, so HorizDir and VertDir must be set before
            // any layout, text or leader call.
            HorizDir = xaxis_;
            // The leader placement read next must be in place before layout, because the layout
            // methods choose which anchor points to publish from its attach position.
            VertDir = yaxis_;

            //Get Leader Placement Details, Id there any Leader associated with roughnsee symbol.
            GetLeaderPlacementDetails();

            // UNKNOWN and TEXT draw the symbol straight at the location, and the symbol routine
            // sets the leader start itself. SYMBOL and FRAME first lay out a 3x3 grid of anchor
            // points around the symbol. Any other anchor element draws no symbol, but its leaders
            // are still drawn.
            switch (AnchorElement)
            {
                case UnifiedInterop.PMIANCHORELEMENT.UNKNOWN:
                case UnifiedInterop.PMIANCHORELEMENT.TEXT:
                    {
                        DisplayRoughnessSymbol(TransformedLocation_);
                    }
                    break;
                case UnifiedInterop.PMIANCHORELEMENT.SYMBOL:
                    {
                        DrawSymbolBasedPMIRoughnessSymbol(TransformedLocation_, AnchorType);
                    }
                    break;
                case UnifiedInterop.PMIANCHORELEMENT.FRAME:
                    {
                        DrawFrameBasedPMIRoughnessSymbol(TransformedLocation_, AnchorType);
                    }
                    break;
            }
            // Leaders are drawn last because they start from m_bStublineStartPnt, AnchorPointsList
            // or RoughnessSymbolLocation as the symbol drawing left them.
            DrawPMINoteLeaders();
        }

        /// <summary>
        /// Method to 4 filed or 8 field from Roughness symbol fields.
        /// </summary>
        private int GetRoughnessSymbolfieldCount()
        {
            // Returns 0 when the roughness text attribute is empty. When it is non-empty, it
            // returns 8 if the root file's PLATFORM property equals one specific platform name,
            // and 6 for any other platform. Callers only test for 8, so 6 and 0 both select the
            // shorter layout.
            int Roughnessfield = 0;
            string Text = string.Empty;
            UnifiedInterop.VALUE_TYPE ValueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_TEXT, out ValueType, out Text);
            if (!string.IsNullOrEmpty(Text))
            {

                // The root node must be a FileItemNode, and the platform comparison is exact and
                // case-sensitive.
                if ((this.Parent.RootNode as FileItemNode).GetValue(UnifiedInterop.PROPERTY.PLATFORM) == "CATIA V5")
                {
                    Roughnessfield = 8;
                }
                else
                {
                    Roughnessfield = 6;
                }
            }
            return Roughnessfield;
        }

        /// <summary>
        /// Draw PMI Roughness Symbol when Anchor element type is symbol.
        /// </summary>
        /// <param name="Location_in"></param>
        /// <param name="AnchorType"></param>
        private void DrawSymbolBasedPMIRoughnessSymbol(double[] Location_in, UnifiedInterop.PMIANCHORTYPE AnchorType)
        {
            // Lays out nine anchor points in three rows and three columns around a symbol anchored
            // by its symbol element, publishes the points the leader placement needs, and draws
            // the symbol at the bottom-centre point. Bottom row, left to right:
            // locationoftextatupside, locationoftextatdownside,
            // locationoftextfromleftsideat4filed. Top row: locationoftextfromcontour,
            // loc_colentiresideleft, locationoftextatbottomside. Middle row: loc_colotherside,
            // loc_coldownleft, loc_colentireside.
            double LeftstringForSymbolHeight = 0;
            // LeftstringForSymbolHeight receives the width of the widest text left of the vertex;
            // the return value is the symbol height.
            double RoughnessSymbolHeight = GetRoughnessSymbolHeight(ref LeftstringForSymbolHeight);
            double Textsize = GetTextSize();
            double rightstring = 0;
            double OffsetFromSymbol = 0;
            // Frame width is the right-side text length, plus 3.5 text heights for the 8-field
            // layout or 2.5 otherwise, plus the left width. Example with text height 0.0035, left
            // width 0.001 and right text 0.004: rightstring = 0.004 + 0.00875 = 0.01275, and
            // OffsetFromSymbol = 0.01375.
            if (GetRoughnessSymbolfieldCount() == 8)
            {
                double sixthfieldlength = Get8FieldRightstringlength();
                rightstring = sixthfieldlength + Textsize * 3.5;
                OffsetFromSymbol = LeftstringForSymbolHeight + rightstring;
            }
            else
            {
                rightstring = GetRightstringlength() + Textsize * 2.5;
                OffsetFromSymbol = LeftstringForSymbolHeight + rightstring;
            }
            // The left width is raised to at least 0.75 text heights only after OffsetFromSymbol
            // was computed. The clamp therefore moves the centre column but not the frame width;
            // in the example above the left width becomes 0.002625.
            if (LeftstringForSymbolHeight < Textsize * 0.75)
                LeftstringForSymbolHeight = Textsize * 0.75;
            double[] locationoftextatupside = new double[3];
            double[] loc_colentireside = new double[3];
            double[] loc_colotherside = new double[3];
            double[] locationoftextfromcontour = new double[3];
            double[] locationoftextfromleftsideat4filed = new double[3];
            double[] loc_colentiresideleft = new double[3];
            double[] locationoftextatbottomside = new double[3];
            double[] loc_coldownleft = new double[3];
            double[] locationoftextatdownside = new double[3];

            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();
            // Local copies of HorizDir and VertDir are normalised and possibly negated here, and
            // the shared fields stay as they were.
            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];
            Vector.Normalize(ref yaxis_);

            UnifiedInterop.PMIBOOLTYPE ISInverted = IsInverted(); //if inverted interchange the horizontal and vertical place
            // Negating both in-plane axes turns the whole grid by 180 degrees about the anchor
            // location.
            if (ISInverted == UnifiedInterop.PMIBOOLTYPE.PMITRUE ||
                ISInverted == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                //Invert the Orientation
                xaxis_[0] = -xaxis_[0];
                xaxis_[1] = -xaxis_[1];
                xaxis_[2] = -xaxis_[2];

                yaxis_[0] = -yaxis_[0];
                yaxis_[1] = -yaxis_[1];
                yaxis_[2] = -yaxis_[2];

            }

            // Each anchor type names which grid point the given location is. Its case derives the
            // bottom row from that point, and the checks after the switch fill in the rest.
            switch (AnchorType)
            {
                // BOTTOM_LEFT: the location is the top-left point, and the bottom-left point lies
                // one symbol height below it.
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        locationoftextfromcontour = Location_in;
                        Vector.FindEndPoint(locationoftextfromcontour, -RoughnessSymbolHeight, yaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, LeftstringForSymbolHeight, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;

                    }
                // BOTTOM_CENTER: the location is the bottom-left point itself, so only the centre
                // and right points of that row are computed.
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        locationoftextatupside = Location_in;
                        Vector.FindEndPoint(locationoftextatupside, LeftstringForSymbolHeight, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;
                    }
                // MIDDLE_LEFT: the location is the middle-left point, half a symbol height above
                // the bottom row.
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        loc_colotherside = Location_in;
                        Vector.FindEndPoint(loc_colotherside, -RoughnessSymbolHeight * 0.5, yaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, LeftstringForSymbolHeight, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;
                    }
                // MIDDLE_RIGHT: the location is the top-right point, and the bottom row is built
                // leftwards from the bottom-right point below it.
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        locationoftextatbottomside = Location_in;
                        Vector.FindEndPoint(locationoftextatbottomside, -RoughnessSymbolHeight, yaxis_, locationoftextfromleftsideat4filed);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -rightstring, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol, xaxis_, locationoftextatupside);
                        break;
                    }
                // TOP_RIGHT: the location is the bottom-right point; the centre point lies
                // rightstring to its left and the left point a full frame width to its left.
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    {
                        locationoftextfromleftsideat4filed = Location_in;
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -rightstring, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol, xaxis_, locationoftextatupside);
                        break;
                    }
                // BOTTOM_RIGHT: the location is the middle-right point, half a symbol height above
                // the bottom-right point.
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        loc_colentireside = Location_in;
                        Vector.FindEndPoint(loc_colentireside, -RoughnessSymbolHeight * 0.5, yaxis_, locationoftextfromleftsideat4filed);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -rightstring, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol, xaxis_, locationoftextatupside);
                        break;
                    }
                // TOP_LEFT: the location is the top-centre point; bottom-centre is one height
                // below it, and bottom-left is a left width further left.
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    {
                        loc_colentiresideleft = Location_in;
                        Vector.FindEndPoint(loc_colentiresideleft, -RoughnessSymbolHeight, yaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatdownside, -LeftstringForSymbolHeight, xaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;
                    }
                // TOP_CENTER: the location is the middle-centre point, half a height above
                // bottom-centre.
                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    {
                        loc_coldownleft = Location_in;
                        Vector.FindEndPoint(loc_coldownleft, -RoughnessSymbolHeight * 0.5, yaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatdownside, -LeftstringForSymbolHeight, xaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;
                    }

                // Any other anchor type treats the location as the bottom-centre point.
                default:
                    {
                        locationoftextatdownside = Location_in;
                        Vector.FindEndPoint(locationoftextatdownside, -LeftstringForSymbolHeight, xaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;
                    }
            }
            // The remaining grid points are derived upward from the bottom row. Each check skips
            // the one point that is the given location, so that point is never recomputed. With
            // BOTTOM_LEFT, for example, the top-left point already equals the location, and only
            // the other five points are set.
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT)
            {
                Vector.FindEndPoint(locationoftextatupside, RoughnessSymbolHeight, yaxis_, locationoftextfromcontour);
            }
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(locationoftextfromleftsideat4filed, RoughnessSymbolHeight, yaxis_, locationoftextatbottomside);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_LEFT)
            {
                Vector.FindEndPoint(locationoftextatdownside, RoughnessSymbolHeight, yaxis_, loc_colentiresideleft);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT)
            {
                Vector.FindEndPoint(locationoftextatupside, RoughnessSymbolHeight * 0.5, yaxis_, loc_colotherside);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT)
            {
                Vector.FindEndPoint(locationoftextfromleftsideat4filed, RoughnessSymbolHeight * 0.5, yaxis_, loc_colentireside);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(locationoftextatdownside, RoughnessSymbolHeight * 0.5, yaxis_, loc_coldownleft);
            }

            // Fixed attach positions pick one grid point as the stub start and number it 1 to 9.
            // The bottom row is 1 to 3, the top row 4 to 6 and the middle row 7 to 9, each counted
            // left to right.
            switch (LeaderPlacement.enumAttachPosition)
            {
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                    {
                        m_bStublineStartPnt = locationoftextatupside;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                    {
                        m_bStublineStartPnt = locationoftextatdownside;

                        LeaderPlacement.FrameAnchorPointNumber = 2;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                    {
                        m_bStublineStartPnt = locationoftextfromleftsideat4filed;

                        LeaderPlacement.FrameAnchorPointNumber = 3;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                    {
                        m_bStublineStartPnt = locationoftextfromcontour;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                    {
                        m_bStublineStartPnt = loc_colentiresideleft;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                    {
                        m_bStublineStartPnt = locationoftextatbottomside;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                    {
                        m_bStublineStartPnt = loc_colotherside;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CENTER:
                    {
                        m_bStublineStartPnt = loc_coldownleft;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                    {
                        m_bStublineStartPnt = loc_colentireside;
                        LeaderPlacement.FrameAnchorPointNumber = 9;
                    }
                    break;
                // Closest-side positions publish one row of three points, left to right, and
                // DrawLeaderLineSegments picks the one nearest the leader's terminator. Both
                // bottom variants publish the bottom row; clearing first drops points left from an
                // earlier draw.
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextatupside);
                        AnchorPointsList.Add(locationoftextatdownside);
                        AnchorPointsList.Add(locationoftextfromleftsideat4filed);
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(loc_colotherside);
                        AnchorPointsList.Add(loc_coldownleft);
                        AnchorPointsList.Add(loc_colentireside);
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextfromcontour);
                        AnchorPointsList.Add(loc_colentiresideleft);
                        AnchorPointsList.Add(locationoftextatbottomside);
                    }
                    break;
                // CLOSEST publishes all nine points: bottom row, then top row, then middle row,
                // each left to right. DrawLeaderLineSegments relies on this order and treats
                // indices 0, 3 and 6 as left points and 2, 5 and 8 as right points.
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextatupside);
                        AnchorPointsList.Add(locationoftextatdownside);
                        AnchorPointsList.Add(locationoftextfromleftsideat4filed);
                        AnchorPointsList.Add(locationoftextfromcontour);
                        AnchorPointsList.Add(loc_colentiresideleft);
                        AnchorPointsList.Add(locationoftextatbottomside);
                        AnchorPointsList.Add(loc_colotherside);
                        AnchorPointsList.Add(loc_coldownleft);
                        AnchorPointsList.Add(loc_colentireside);
                    }
                    break;
                // A specified anchor point publishes the bottom row; the leader's 1-based frame
                // anchor number or stub codes index into it.
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextatupside);
                        AnchorPointsList.Add(locationoftextatdownside);
                        AnchorPointsList.Add(locationoftextfromleftsideat4filed);
                    }
                    break;
                // Any attach position not listed behaves like BOTTOM_LEFT and starts the stub at
                // the bottom-left point.
                default:
                    {
                        m_bStublineStartPnt = locationoftextatupside;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                    }
                    break;
            }
            // Only the bottom row is added to the bounding box here; the symbol routine adds its
            // own points as it draws.
            UpdatePMIBoundingBox(locationoftextatupside[0], locationoftextatupside[1], locationoftextatupside[2]);
            UpdatePMIBoundingBox(locationoftextatdownside[0], locationoftextatdownside[1], locationoftextatdownside[2]);
            UpdatePMIBoundingBox(locationoftextfromleftsideat4filed[0], locationoftextfromleftsideat4filed[1], locationoftextfromleftsideat4filed[2]);
            // The symbol's vertex goes at the bottom-centre point, one clamped left width right of
            // the bottom-left corner.
            DisplayRoughnessSymbol(locationoftextatdownside);
        }

        /// <summary>
        /// Draw PMI Roughness Symbol when Anchor element type is Frame.
        /// </summary>
        /// <param name="Location_in"></param>
        /// <param name="AnchorType"></param>
        private void DrawFrameBasedPMIRoughnessSymbol(double[] Location_in, UnifiedInterop.PMIANCHORTYPE AnchorType)
        {
            // Uses the same grid and the same publishing rules as the symbol-anchored layout. The
            // centre column sits at half the frame width, and the symbol is drawn at RSLocation
            // rather than at the centre point.
            double LeftstringForSymbolHeight = 0;
            double RoughnessSymbolHeight = GetRoughnessSymbolHeight(ref LeftstringForSymbolHeight);
            double Textsize = GetTextSize();
            double rightstring = 0;
            double OffsetFromSymbol = 0;
            // Width computation identical to the symbol-anchored layout: right text plus 3.5 or
            // 2.5 text heights, plus the unclamped left width.
            if (GetRoughnessSymbolfieldCount() == 8)
            {
                double sixthfieldlength = Get8FieldRightstringlength();
                rightstring = sixthfieldlength + Textsize * 3.5;
                OffsetFromSymbol = LeftstringForSymbolHeight + rightstring;
            }
            else
            {
                rightstring = GetRightstringlength() + Textsize * 2.5;
                OffsetFromSymbol = LeftstringForSymbolHeight + rightstring;
            }

            if (LeftstringForSymbolHeight < Textsize * 0.75)
                LeftstringForSymbolHeight = Textsize * 0.75;
            double[] locationoftextatupside = new double[3];
            double[] loc_colentireside = new double[3];
            double[] loc_colotherside = new double[3];
            double[] locationoftextfromcontour = new double[3];
            double[] locationoftextfromleftsideat4filed = new double[3];
            double[] loc_colentiresideleft = new double[3];
            double[] locationoftextatbottomside = new double[3];
            double[] loc_coldownleft = new double[3];
            double[] locationoftextatdownside = new double[3];
            double[] RSLocation = new double[3];


            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();
            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];
            Vector.Normalize(ref yaxis_);

            UnifiedInterop.PMIBOOLTYPE ISInverted = IsInverted(); //if inverted interchange the horizontal and vertical place
            if (ISInverted == UnifiedInterop.PMIBOOLTYPE.PMITRUE || ISInverted == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                //Invert the Orientation
                xaxis_[0] = -xaxis_[0];
                xaxis_[1] = -xaxis_[1];
                xaxis_[2] = -xaxis_[2];

                yaxis_[0] = -yaxis_[0];
                yaxis_[1] = -yaxis_[1];
                yaxis_[2] = -yaxis_[2];

            }

            // The anchor cases mirror the symbol-anchored layout, but every centre point sits at
            // OffsetFromSymbol * 0.5. With the example width 0.01375, it lies 0.006875 right of
            // the bottom-left point.
            switch (AnchorType)
            {
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        locationoftextfromcontour = Location_in;
                        Vector.FindEndPoint(locationoftextfromcontour, -RoughnessSymbolHeight, yaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol * 0.5, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);


                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        locationoftextatupside = Location_in;

                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol * 0.5, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);

                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        loc_colotherside = Location_in;
                        Vector.FindEndPoint(loc_colotherside, -RoughnessSymbolHeight * 0.5, yaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol * 0.5, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);

                        break;
                    }
                // MIDDLE_RIGHT again takes the location as the top-right point and builds the
                // bottom row leftwards from the point below it.
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        locationoftextatbottomside = Location_in;
                        Vector.FindEndPoint(locationoftextatbottomside, -RoughnessSymbolHeight, yaxis_, locationoftextfromleftsideat4filed);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol * 0.5, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol, xaxis_, locationoftextatupside);


                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    {
                        locationoftextfromleftsideat4filed = Location_in;
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol * 0.5, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol, xaxis_, locationoftextatupside);


                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        loc_colentireside = Location_in;
                        Vector.FindEndPoint(loc_colentireside, -RoughnessSymbolHeight * 0.5, yaxis_, locationoftextfromleftsideat4filed);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol * 0.5, xaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextfromleftsideat4filed, -OffsetFromSymbol, xaxis_, locationoftextatupside);

                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    {
                        loc_colentiresideleft = Location_in;
                        Vector.FindEndPoint(loc_colentiresideleft, -RoughnessSymbolHeight, yaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatdownside, -OffsetFromSymbol * 0.5, xaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);

                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    {
                        loc_coldownleft = Location_in;
                        Vector.FindEndPoint(loc_coldownleft, -RoughnessSymbolHeight * 0.5, yaxis_, locationoftextatdownside);
                        Vector.FindEndPoint(locationoftextatdownside, -OffsetFromSymbol * 0.5, xaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);

                        break;
                    }

                default:
                    {
                        locationoftextatdownside = Location_in;
                        Vector.FindEndPoint(locationoftextatdownside, -OffsetFromSymbol * 0.5, xaxis_, locationoftextatupside);
                        Vector.FindEndPoint(locationoftextatupside, OffsetFromSymbol, xaxis_, locationoftextfromleftsideat4filed);
                        break;
                    }
            }
            // Fills the other six grid points exactly as the symbol-anchored layout does, again
            // skipping the point that equals the location.
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT)
            {
                Vector.FindEndPoint(locationoftextatupside, RoughnessSymbolHeight, yaxis_, locationoftextfromcontour);
            }
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(locationoftextfromleftsideat4filed, RoughnessSymbolHeight, yaxis_, locationoftextatbottomside);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_LEFT)
            {
                Vector.FindEndPoint(locationoftextatdownside, RoughnessSymbolHeight, yaxis_, loc_colentiresideleft);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT)
            {
                Vector.FindEndPoint(locationoftextatupside, RoughnessSymbolHeight * 0.5, yaxis_, loc_colotherside);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT)
            {
                Vector.FindEndPoint(locationoftextfromleftsideat4filed, RoughnessSymbolHeight * 0.5, yaxis_, loc_colentireside);
            }

            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(locationoftextatdownside, RoughnessSymbolHeight * 0.5, yaxis_, loc_coldownleft);
            }

            // Attach numbering and published lists match the symbol-anchored layout, so
            // DrawLeaderLineSegments reads both layouts the same way.
            switch (LeaderPlacement.enumAttachPosition)
            {
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                    {
                        m_bStublineStartPnt = locationoftextatupside;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                    {
                        m_bStublineStartPnt = locationoftextatdownside;

                        LeaderPlacement.FrameAnchorPointNumber = 2;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                    {
                        m_bStublineStartPnt = locationoftextfromleftsideat4filed;

                        LeaderPlacement.FrameAnchorPointNumber = 3;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                    {
                        m_bStublineStartPnt = locationoftextfromcontour;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                    {
                        m_bStublineStartPnt = loc_colentiresideleft;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                    {
                        m_bStublineStartPnt = locationoftextatbottomside;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                    {
                        m_bStublineStartPnt = loc_colotherside;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CENTER:
                    {
                        m_bStublineStartPnt = loc_coldownleft;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                    {
                        m_bStublineStartPnt = loc_colentireside;
                        LeaderPlacement.FrameAnchorPointNumber = 9;
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextatupside);
                        AnchorPointsList.Add(locationoftextatdownside);
                        AnchorPointsList.Add(locationoftextfromleftsideat4filed);
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(loc_colotherside);
                        AnchorPointsList.Add(loc_coldownleft);
                        AnchorPointsList.Add(loc_colentireside);
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextfromcontour);
                        AnchorPointsList.Add(loc_colentiresideleft);
                        AnchorPointsList.Add(locationoftextatbottomside);
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextatupside);
                        AnchorPointsList.Add(locationoftextatdownside);
                        AnchorPointsList.Add(locationoftextfromleftsideat4filed);
                        AnchorPointsList.Add(locationoftextfromcontour);
                        AnchorPointsList.Add(loc_colentiresideleft);
                        AnchorPointsList.Add(locationoftextatbottomside);
                        AnchorPointsList.Add(loc_colotherside);
                        AnchorPointsList.Add(loc_coldownleft);
                        AnchorPointsList.Add(loc_colentireside);
                    }
                    break;
                case UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT:
                    {
                        if (AnchorPointsList.Count > 0)
                        {
                            AnchorPointsList.Clear();
                        }
                        AnchorPointsList.Add(locationoftextatupside);
                        AnchorPointsList.Add(locationoftextatdownside);
                        AnchorPointsList.Add(locationoftextfromleftsideat4filed);
                    }
                    break;
                default:
                    {
                        m_bStublineStartPnt = locationoftextatupside;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                    }
                    break;
            }
            UpdatePMIBoundingBox(locationoftextatupside[0], locationoftextatupside[1], locationoftextatupside[2]);
            UpdatePMIBoundingBox(locationoftextatdownside[0], locationoftextatdownside[1], locationoftextatdownside[2]);
            UpdatePMIBoundingBox(locationoftextfromleftsideat4filed[0], locationoftextfromleftsideat4filed[1], locationoftextfromleftsideat4filed[2]);
            // The symbol vertex goes one clamped left width right of the bottom-left point.
            // Left-side text keeps its room while the centre column stays in the middle of the
            // frame.
            Vector.FindEndPoint(locationoftextatupside, LeftstringForSymbolHeight, xaxis_, RSLocation);
            UpdatePMIBoundingBox(RSLocation[0], RSLocation[1], RSLocation[2]);
            DisplayRoughnessSymbol(RSLocation);
        }

        /// <summary>
        /// Method to Get the RoughnessSymbol Height based on the RoughnessSymbol field Count.
        /// </summary>
        /// <param name="leftStrlength"></param>
        /// <returns></returns>
        private double GetRoughnessSymbolHeight(ref double leftStrlength)
        {
            // Returns the symbol height derived from the text height. Through leftStrlength it
            // also returns the width of the widest text drawn left of the vertex. The ref value is
            // only ever raised, so callers pass 0.
            double contourSymbolHeight = 0;
            int Roughnessfield = 0;
            int attribcount = 0;
            bool ContainsPeak = false;
            bool ContainsLimit = false;
            string RoughnessSymbolText = string.Empty;
            Roughnessfield = GetRoughnessSymbolfieldCount();
            attribcount = GetRoughnessAttributesCount();
            double heightofstring = GetTextSize();
            for (int i = 0; i < attribcount; i++)
            {
                UnifiedInterop.PMIROUGHNESS_ATTRIBUTE roughnessattributetype = new UnifiedInterop.PMIROUGHNESS_ATTRIBUTE();
                UnifiedInterop.VALUE_TYPE roughnessvaluetytype = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                string termname = string.Empty;

                GetRoughnessAttributesAt(i, out roughnessattributetype,
                                                out roughnessvaluetytype,
                                                out termname);
                // Example with text height 0.0035: a VALUE_1 string 0.006 long counts as 0.00425,
                // and a sampling length string 0.002 long counts as 0.00655, so the left width
                // becomes 0.00655. A negative result never lowers the incoming value.
                double stringlength = Getstringlength(termname);
                // ContainsPeak marks a VALUE_1 attribute and ContainsLimit marks a LAY_SYMBOL_TYPE
                // attribute; both only affect the height chosen below.
                if (roughnessattributetype == UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_1)
                    ContainsPeak = true;
                if (roughnessattributetype == UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.LAY_SYMBOL_TYPE)
                    ContainsLimit = true;
                switch (roughnessattributetype)
                {
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_2:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_1:
                        {
                            stringlength = stringlength - heightofstring * 0.5;
                            //compare with leftstring length.
                            leftStrlength = leftStrlength > stringlength ? leftStrlength : stringlength;
                            continue;
                        }

                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.SAMPLING_LENGTH:
                        {
                            stringlength = stringlength + heightofstring * 1.30;
                            //compare with leftstring length.
                            leftStrlength = leftStrlength > stringlength ? leftStrlength : stringlength;
                            continue;
                        }
                }
            }


            // Height in text heights: 6 for the 8-field layout with a lay symbol; 4.5 for 8 fields
            // without one, or when VALUE_1 or a lay symbol is present; otherwise 3. With text
            // height 0.0035 the plain case gives 0.0105.
            if (Roughnessfield == 8)
            {
                if (ContainsLimit)
                {
                    contourSymbolHeight = heightofstring * 6;
                }
                else
                {
                    contourSymbolHeight = heightofstring * 4.5;
                }
            }
            else if (ContainsPeak || ContainsLimit)
            {
                contourSymbolHeight = heightofstring * 4.5;
            }
            else
            {
                contourSymbolHeight = heightofstring * 3.0;
            }

            return contourSymbolHeight;
        }

        /// <summary>
        /// Method to return TextSize in Meters.
        /// </summary>
        /// <returns></returns>
        private double GetTextSize()
        {
            // Point sizes are converted to metres and any other unit is returned unchanged; 10
            // points gives 0.003528.
            UnifiedInterop.PMITextSize ptsdimTextSize = GetTextStyle().GetTextSize();
            double valtextsize = ptsdimTextSize.TextSize;
            UnifiedInterop.PMITEXTSIZE_UNIT textsizeunit = ptsdimTextSize.enumTextUnit;
            double HeightInM = 0;
            if (textsizeunit == UnifiedInterop.PMITEXTSIZE_UNIT.POINT)
            {
                HeightInM = valtextsize * 0.0003528; // note :: one point is equivalent to 0.0003528 Meters.
            }
            else
            {
                HeightInM = valtextsize;
            }
            return HeightInM;
        }

        /// <summary>
        /// Method to Draw the RoughnessSymbol based on RoughnessSymbolType.
        /// </summary>
        /// <param name="Location"></param>
        private void DisplayRoughnessSymbol(double[] Location)
        {
            // Records the point in RoughnessSymbolLocation, then dispatches on the symbol type.
            // The six basic and horizontal variants share one routine and the three JIS variants
            // another; any other type records the location but draws nothing.
            UnifiedInterop.PMIROUGHNESS_SYMBOL roughnesssymboltype = GetRoughnessSymbolType();
            RoughnessSymbolLocation = Location;
            switch (roughnesssymboltype)
            {
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_HORIZONTAL:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_HORIZONTAL:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_HORIZONTAL:
                    {
                        DrawBasicRoughnesssymbol(Location, roughnesssymboltype);
                    }
                    break;
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_JIS:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_JIS:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_JIS:
                    {
                        DrawJISRoughnesssymbols(Location, roughnesssymboltype);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws Basic Roughness symbols with text.
        /// </summary>
        /// <param name="Location_in"></param>
        /// <param name="roughnesssymbol"></param>
        private void DrawBasicRoughnesssymbol(double[] Location_in, UnifiedInterop.PMIROUGHNESS_SYMBOL roughnesssymbol)
        {
            //Get the Transformation matrix for the text.
            double[] TransformationMatrix = GetGlTransformationMatrix();

            // Draws the V-shaped symbol with its vertex at Location_in and every text field around
            // it. It also sets the leader start when the symbol is anchored by text, and adds the
            // extra marks for machined, no-material-removal and all-around symbols. Offsets are
            // multiples of the text height t along the local axes.
            int Roughnesssymbolfieldcount = GetRoughnessSymbolfieldCount();

            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();

            // Works on normalised local copies of the shared directions, so the negation below
            // does not leak into other helpers.
            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];
            Vector.Normalize(ref yaxis_);

            // Inversion negates both copies, so every offset in this method turns 180 degrees
            // about the vertex.
            UnifiedInterop.PMIBOOLTYPE ISInverted = IsInverted(); //if inverted interchange the horizontal and vertical place
            if (ISInverted == UnifiedInterop.PMIBOOLTYPE.PMITRUE ||
                ISInverted == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                //Invert the Orientation
                xaxis_[0] = -xaxis_[0];
                xaxis_[1] = -xaxis_[1];
                xaxis_[2] = -xaxis_[2];

                yaxis_[0] = -yaxis_[0];
                yaxis_[1] = -yaxis_[1];
                yaxis_[2] = -yaxis_[2];
            }

            // Symbol lines use the annotation colour, while every text uses the text style colour;
            // both are drawn fully opaque.
            UnifiedInterop.DRARINIXColor col = GetColor();
            float[] r2 = new float[4];
            r2[0] = (float)col.Red;
            r2[1] = (float)col.Green;
            r2[2] = (float)col.Blue;
            r2[3] = 1;

            UnifiedInterop.IPMITextStyle dimTextStyle = GetTextStyle();
            double textsize = GetTextSize();
            UnifiedInterop.DRARINIXColor txtcol = dimTextStyle.GetColor();

            float[] DimensionTextColorData = new float[4];
            DimensionTextColorData[0] = (float)txtcol.Red;
            DimensionTextColorData[1] = (float)txtcol.Green;
            DimensionTextColorData[2] = (float)txtcol.Blue;
            DimensionTextColorData[3] = 1;

            // A copy of the vertex, so offsets built from it never change the caller's array.
            double[] locationoftextatupside = new double[3];
            locationoftextatupside[0] = Location_in[0];
            locationoftextatupside[1] = Location_in[1];
            locationoftextatupside[2] = Location_in[2];


            UnifiedInterop.VALUE_TYPE ValueType_out = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            string txttoatdown = string.Empty;
            // The sampling length sits left of the vertex. Its anchor is 1.3t left and 0.4t up,
            // then moved left by the text's own length, so the text ends at that anchor.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.SAMPLING_LENGTH, out ValueType_out, out txttoatdown);
            double strmovement = Getstringlength(txttoatdown);
            if (!string.IsNullOrEmpty(txttoatdown))
            {

                double[] loc_coldown = new double[3];
                Vector.FindEndPoint(locationoftextatupside, -textsize * 1.3, xaxis_, loc_coldown);
                Vector.FindEndPoint(loc_coldown, textsize * 0.4, yaxis_, loc_coldown);
                Vector.FindEndPoint(loc_coldown, -strmovement, xaxis_, loc_coldown);
                DisplayText(loc_coldown, txttoatdown, DimensionTextColorData);
            }
            string upperside = string.Empty;
            // VALUE_1 is right-aligned to end 0.4t right of the vertex and 3t up; VALUE_2 uses the
            // same alignment at 1.7t up.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_1, out ValueType_out, out upperside);
            strmovement = Getstringlength(upperside);
            if (!string.IsNullOrEmpty(upperside))
            {
                double[] loc_colup = new double[3];
                Vector.FindEndPoint(locationoftextatupside, textsize * 0.4, xaxis_, loc_colup);
                Vector.FindEndPoint(loc_colup, textsize * 3, yaxis_, loc_colup);
                Vector.FindEndPoint(loc_colup, -strmovement, xaxis_, loc_colup);
                DisplayText(loc_colup, upperside, DimensionTextColorData);
            }
            string lowerside = string.Empty;
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_2, out ValueType_out, out lowerside);
            strmovement = Getstringlength(lowerside);
            if (!string.IsNullOrEmpty(lowerside))
            {
                double[] loc_collow = new double[3];
                Vector.FindEndPoint(locationoftextatupside, textsize * 0.4, xaxis_, loc_collow);
                Vector.FindEndPoint(loc_collow, textsize * 1.7, yaxis_, loc_collow);
                Vector.FindEndPoint(loc_collow, -strmovement, xaxis_, loc_collow);
                DisplayText(loc_collow, lowerside, DimensionTextColorData);
            }
            string productionmethod = string.Empty;
            // The manufacturing method is shown as one character at 0.8t right and 0.4t up. A
            // value outside the listed names leaves the text empty.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MANUFACTURING_METHOD, out ValueType_out, out productionmethod);
            if (!string.IsNullOrEmpty(productionmethod))
            {
                double[] loc_linelimit = new double[3];
                Vector.FindEndPoint(locationoftextatupside, textsize * 0.8, xaxis_, loc_linelimit);
                Vector.FindEndPoint(loc_linelimit, textsize * 0.4, yaxis_, loc_linelimit);
                string displaytext = string.Empty;
                switch (productionmethod)
                {
                    case "Circular":
                        displaytext = "C";
                        break;
                    case "Multi_Directional":
                        displaytext = "M";
                        break;
                    case "Crossed":
                        displaytext = "X";
                        break;
                    case "Parallel":
                    case "Parallel_Horizontal":
                        displaytext = "=";
                        break;
                    case "Perpendicular":
                        displaytext = "⊥";
                        break;
                    case "Radial":
                        displaytext = "R";
                        break;
                    case "Particulate":
                        displaytext = "P";
                        break;
                }
                // Perpendicular is drawn as a line symbol by PMIUtilities, so its mapped character
                // is not drawn as text here.
                if (productionmethod == "Perpendicular")
                    PMIUtilities.DrawPMISymbolPerpendicularity(loc_linelimit, textsize, DimensionTextColorData, xaxis_, yaxis_);
                else
                    DisplayText(loc_linelimit, displaytext, DimensionTextColorData);
            }
            string materialremovaltype = string.Empty;
            // The roughness status string starts 2t right of the vertex and 0.4t up, on the same
            // line as the manufacturing character.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_ROUGHNESSSTATUS, out ValueType_out, out materialremovaltype);
            if (!string.IsNullOrEmpty(materialremovaltype))
            {
                double[] loc_Type = new double[3];
                Vector.FindEndPoint(locationoftextatupside, textsize * 2.0, xaxis_, loc_Type);
                Vector.FindEndPoint(loc_Type, textsize * 0.4, yaxis_, loc_Type);
                DisplayText(loc_Type, materialremovaltype, DimensionTextColorData);
            }
            string fouthfield = string.Empty;
            // The fourth field (VALUE) starts at 2t right and 1.7t up. fourthfieldcoordinates then
            // marks the point one text height past its end, where the sixth field continues. When
            // VALUE is empty that array stays at (0, 0, 0), which the next fields read as no
            // fourth field.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE, out ValueType_out, out fouthfield);
            strmovement = Getstringlength(fouthfield);
            double[] fourthfieldcoordinates = new double[3];
            if (!string.IsNullOrEmpty(fouthfield))
            {
                double[] loc_valueatcenter = new double[3];
                Vector.FindEndPoint(locationoftextatupside, textsize * 2.0, xaxis_, loc_valueatcenter);
                Vector.FindEndPoint(loc_valueatcenter, textsize * 1.7, yaxis_, loc_valueatcenter);
                DisplayText(loc_valueatcenter, fouthfield, DimensionTextColorData);
                Vector.FindEndPoint(loc_valueatcenter, strmovement + textsize, xaxis_, fourthfieldcoordinates);
            }
            string fithfield = string.Empty;
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_PRODUCT_VALUE, out ValueType_out, out fithfield);
            double[] fifthfieldlocation = new double[3];
            // Fifth field: without a fourth field it starts 2.75t right for 8 fields or 2t right
            // otherwise, 0.4t up. With a fourth field it starts 1.3t below the point after the
            // fourth field.
            if (!string.IsNullOrEmpty(fithfield))
            {
                if (fourthfieldcoordinates[0] == 0 && fourthfieldcoordinates[1] == 0 && fourthfieldcoordinates[2] == 0)
                {
                    if (Roughnesssymbolfieldcount == 8)
                    {
                        Vector.FindEndPoint(locationoftextatupside, textsize * 2.75, xaxis_, fifthfieldlocation);
                    }
                    else
                    {
                        Vector.FindEndPoint(locationoftextatupside, textsize * 2.0, xaxis_, fifthfieldlocation);
                    }
                    Vector.FindEndPoint(fifthfieldlocation, textsize * 0.4, yaxis_, fifthfieldlocation);
                }
                else
                {
                    Vector.FindEndPoint(fourthfieldcoordinates, -textsize * 1.3, yaxis_, fifthfieldlocation);
                }
                DisplayText(fifthfieldlocation, fithfield, DimensionTextColorData);
            }
            string sixthfield = string.Empty;
            // The sixth field follows the fourth on the same line. Without a fourth field it takes
            // the fourth field's slot, 2.75t or 2t right and 1.7t up. sixthfieldlocation then
            // marks the point one text height past its end.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_LIMIT, out ValueType_out, out sixthfield);
            strmovement = Getstringlength(sixthfield);
            double[] sixthfieldlocation = new double[3];
            if (!string.IsNullOrEmpty(sixthfield))
            {
                if (fourthfieldcoordinates[0] == 0 && fourthfieldcoordinates[1] == 0 && fourthfieldcoordinates[2] == 0)
                {

                    if (Roughnesssymbolfieldcount == 8)
                    {
                        Vector.FindEndPoint(locationoftextatupside, textsize * 2.75, xaxis_, fourthfieldcoordinates);
                    }
                    else
                    {
                        Vector.FindEndPoint(locationoftextatupside, textsize * 2.0, xaxis_, fourthfieldcoordinates);
                    }
                    Vector.FindEndPoint(fourthfieldcoordinates, textsize * 1.7, yaxis_, fourthfieldcoordinates);
                }
                DisplayText(fourthfieldcoordinates, sixthfield, DimensionTextColorData);
                Vector.FindEndPoint(fourthfieldcoordinates, strmovement + textsize, xaxis_, sixthfieldlocation);
            }
            string seventhfield = string.Empty;
            // Seventh field, 8 fields: 1.3t above the point after the fourth field, or 2.75t right
            // and 3t up when there is no fourth field. Otherwise it follows the sixth field, or
            // takes the 2t right, 1.7t up slot when no sixth field was drawn.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_PROCESS, out ValueType_out, out seventhfield);
            strmovement = Getstringlength(seventhfield);
            if (!string.IsNullOrEmpty(seventhfield))
            {
                double[] seventhfieldcordinates = new double[3];
                if (Roughnesssymbolfieldcount == 8)
                {
                    if (!string.IsNullOrEmpty(fouthfield))
                    {
                        Vector.FindEndPoint(fourthfieldcoordinates, textsize * 1.3, yaxis_, seventhfieldcordinates);
                    }
                    else
                    {
                        Vector.FindEndPoint(locationoftextatupside, textsize * 2.75, xaxis_, seventhfieldcordinates);
                        Vector.FindEndPoint(seventhfieldcordinates, textsize * 3, yaxis_, seventhfieldcordinates);
                    }
                }
                else
                {

                    if (sixthfieldlocation[0] == 0 && sixthfieldlocation[1] == 0 && sixthfieldlocation[2] == 0)
                    {
                        Vector.FindEndPoint(locationoftextatupside, textsize * 2.0, xaxis_, sixthfieldlocation);
                        Vector.FindEndPoint(sixthfieldlocation, textsize * 1.7, yaxis_, sixthfieldlocation);
                    }
                    seventhfieldcordinates = sixthfieldlocation;
                }
                DisplayText(seventhfieldcordinates, seventhfield, DimensionTextColorData);
            }
            // compute the length fo the 1,2,3,4fields to be present towards  right of the symbol.... 


            double LengthforthestringtoleftofRS = 0;
            // Called only for the left width it returns through the ref argument; the returned
            // height is discarded.
            GetRoughnessSymbolHeight(ref LengthforthestringtoleftofRS);
            double RightsideLengthofRS = 0;
            // reach the outer.
            double MinDistFromOut = 0;

            // MinDistFromOut is the length of the leader baseline: left width plus right text
            // length, plus 3t for 8 fields or t otherwise.
            if (Roughnesssymbolfieldcount == 8)
            {
                RightsideLengthofRS = Get8FieldRightstringlength();
                MinDistFromOut = LengthforthestringtoleftofRS + RightsideLengthofRS + textsize * 3;
            }
            else
            {
                RightsideLengthofRS = GetRightstringlength();
                MinDistFromOut = LengthforthestringtoleftofRS + RightsideLengthofRS + textsize * 1.0;
            }
            double[] linestartcood = new double[3];
            double[] linend = new double[3];
            double[] RoughnessSymbolbottomlocation = new double[3];
            double[] m_BasesymbolDrawingpnts = new double[4];
            // linestartcood is the top of the short leg, 0.75t left and 1.5t up from the vertex.
            // linend is the top of the long leg, 1.5t right and 3t up, or 2.25t right and 4.5t up
            // for 8 fields. Both legs rise two units for each unit across.
            Vector.FindEndPoint(locationoftextatupside, -textsize * 0.75, xaxis_, linestartcood);
            Vector.FindEndPoint(linestartcood, textsize * 1.5, yaxis_, linestartcood);
            if (Roughnesssymbolfieldcount == 8)
            {
                Vector.FindEndPoint(locationoftextatupside, textsize * 2.25, xaxis_, linend);
                Vector.FindEndPoint(linend, textsize * 4.5, yaxis_, linend);
            }
            else
            {
                Vector.FindEndPoint(locationoftextatupside, textsize * 1.5, xaxis_, linend);
                Vector.FindEndPoint(linend, textsize * 3, yaxis_, linend);
            }

            gl.Color4f(r2[0], r2[1], r2[2], r2[3]);
            // The horizontal extension ends one text height past the right-side text, measured
            // from the top of the long leg.
            Vector.FindEndPoint(linend, RightsideLengthofRS + textsize, xaxis_, RoughnessSymbolbottomlocation);
            // This point lies on the long leg, 0.75t right and 1.5t up from the vertex, so the
            // machined bar from linestartcood closes the V into a triangle.
            Vector.FindEndPoint(linestartcood, textsize * 1.5, xaxis_, m_BasesymbolDrawingpnts);

            //write the text at the bottom of the sysmbol
            string textatbottomofsymbol = string.Empty;
            // The lay symbol text sits 0.3t above and 0.5t right of the long leg's top.
            origRoughnessSymbObj.GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.LAY_SYMBOL_TYPE, out ValueType_out, out textatbottomofsymbol);
            if (!string.IsNullOrEmpty(textatbottomofsymbol))
            {
                double[] txtatbottom = new double[3];
                Vector.FindEndPoint(linend, textsize * 0.3, yaxis_, txtatbottom);
                Vector.FindEndPoint(txtatbottom, textsize * 0.5, xaxis_, txtatbottom);
                DisplayText(txtatbottom, textatbottomofsymbol, DimensionTextColorData);
            }

            // A symbol anchored by text, or by an unknown element, has no grid, so the leader
            // start is set here from a baseline through the vertex. Any list left by an earlier
            // draw is cleared first.
            UnifiedInterop.PMIANCHORELEMENT annotationatcontrolframe = GetAnchorPosition().enumAnchorElement;
            if (annotationatcontrolframe == UnifiedInterop.PMIANCHORELEMENT.UNKNOWN ||
                annotationatcontrolframe == UnifiedInterop.PMIANCHORELEMENT.TEXT)
            {
                if (AnchorPointsList.Count > 0)
                {
                    AnchorPointsList.Clear();
                }
                //UPdate leader attached to the Roughness symbol.

                double[] uppointatleader = new double[3];
                double[] uppointatleaderposition = new double[3];

                // The left width is clamped to 0.75t only after MinDistFromOut has used the
                // unclamped value.
                if (LengthforthestringtoleftofRS < textsize * 0.75)
                    LengthforthestringtoleftofRS = textsize * 0.75;

                // uppointatleader is the left end of the baseline, and uppointatleaderposition
                // lies MinDistFromOut further right. Example with t 0.0035, left width 0 (clamped
                // to 0.002625), right text 0.004 and 6 fields: MinDistFromOut is 0.0075, so the
                // baseline runs from 0.002625 left to 0.004875 right of the vertex.
                Vector.FindEndPoint(locationoftextatupside, -LengthforthestringtoleftofRS, xaxis_, uppointatleader);
                Vector.FindEndPoint(uppointatleader, MinDistFromOut, xaxis_, uppointatleaderposition);

                // A specified anchor point publishes left end, vertex and right end, in that
                // order. Fixed positions set the stub start: number 2 for the vertex, 3 for the
                // right end, and 1 for the left end, which every other position also gets.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT:
                        {
                            AnchorPointsList.Add(uppointatleader);
                            AnchorPointsList.Add(locationoftextatupside);
                            AnchorPointsList.Add(uppointatleaderposition);
                        }
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        {
                            m_bStublineStartPnt = locationoftextatupside;
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                        }
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        {
                            m_bStublineStartPnt = uppointatleaderposition;
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                        }
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                    default:
                        {
                            m_bStublineStartPnt = uppointatleader;
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                        }
                        break;
                }
            }

            // Plain variants draw only the V; the horizontal variants add a line from the long
            // leg's top to the end of the right-side text.
            switch (roughnesssymbol)
            {
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED:
                case UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL:
                    {
                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3dv(linestartcood);
                        gl.Vertex3dv(Location_in);
                        gl.Vertex3dv(linend);
                        gl.End();
                    }
                    break;
                default:
                    {
                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3dv(linestartcood);
                        gl.Vertex3dv(Location_in);
                        gl.Vertex3dv(linend);
                        gl.Vertex3dv(RoughnessSymbolbottomlocation);
                        gl.End();
                    }
                    break;
            }
            // Machined variants close the V with a bar across both legs at 1.5t height.
            if (roughnesssymbol ==
                UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED ||
                roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_HORIZONTAL)
            {
                double[] lineendbasesymbol = m_BasesymbolDrawingpnts;
                GlUtility.DrawLine(linestartcood, lineendbasesymbol);
            }
            // No-material-removal variants add a circle inside the V. circletocross sits 1.5t
            // straight above the vertex, and the unit vector points back down to the vertex. The
            // centre is 0.5t lower, t above the vertex, and the radius is 0.44t.
            if (roughnesssymbol ==
                UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL ||
                roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_HORIZONTAL)
            {
                double[] circletocross = new double[3];
                Vector.FindEndPoint(linestartcood, textsize * 0.75, xaxis_, circletocross);

                double[] tempcenterpnt = new double[3];
                double[] Perpendicularvector = new double[3];
                Vector.FindUnitVector(circletocross, locationoftextatupside, Perpendicularvector);
                double tempsize = textsize * 1.5;
                Vector.FindEndPoint(circletocross, tempsize / 3.0, Perpendicularvector, tempcenterpnt);
                double radiuseleven = tempsize / 3.0 * 0.88;
                System.Collections.ArrayList pntlist = new ArrayList();
                double dinitangle = 0 * Math.PI / 180;
                double dfinang = 360 * Math.PI / 180;
                double angstep = (dfinang - dinitangle) / (100);
                // The circle is sampled in equal angle steps of one hundredth of a full turn. Each
                // sample widens the bounding box before the circle is drawn.
                for (double theta = dinitangle; theta <= dfinang; theta += angstep)
                {
                    double[] pt = PMIUtilities.GetPointOnArc(tempcenterpnt, theta, radiuseleven, planeData);
                    UpdatePMIBoundingBox(pt[0], pt[1], pt[2]);
                    pntlist.Add(pt);
                }

                GlUtility.DrawPMISymbolCircularity(tempcenterpnt, DimensionTextColorData, pntlist);
            }
            // isperpendicular holds the all-around flag. When it is set, a circle of radius 0.3t
            // is drawn centred on the top of the long leg.
            UnifiedInterop.PMIBOOLTYPE isperpendicular = IsAllAround();
            if (isperpendicular == UnifiedInterop.PMIBOOLTYPE.PMITRUE ||
                isperpendicular == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                double[] filledcircle = linend;
                double Radiuseightysix = textsize * 0.3;

                ArrayList pntlist = new ArrayList();
                double dinitangle = 0 * Math.PI / 180;
                double dfinang = 360 * Math.PI / 180;
                double angstep = (dfinang - dinitangle) / (100);
                for (double theta = dinitangle; theta <= dfinang; theta += angstep)
                {
                    double[] pt = PMIUtilities.GetPointOnArc(filledcircle, theta, Radiuseightysix, planeData);
                    UpdatePMIBoundingBox(pt[0], pt[1], pt[2]);
                    pntlist.Add(pt);
                }

                GlUtility.DrawPMISymbolCircularity(filledcircle, DimensionTextColorData, pntlist);
            }
        }

        /// <summary>
        /// Draws JIS Roughness symbols with text
        /// </summary>
        /// <param name="Location_in"></param>
        /// <param name="roughnesssymbol"></param>
        private void DrawJISRoughnesssymbols(double[] Location_in, UnifiedInterop.PMIROUGHNESS_SYMBOL roughnesssymbol)
        {
            //Get the Transformation matrix for the text.
            double[] TransformationMatrix = GetGlTransformationMatrix();

            // Draws JIS symbols with their vertex at Location_in. BASIC_JIS and MACHINED_JIS get
            // triangles; the types also get upper and lower values, MACHINED_JIS adds a slanted T
            // with a G mark, and NO_MATERIAL_REMOVAL_JIS adds a two-arc mark. The stub start is
            // then set to the vertex.
            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();

            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];
            Vector.Normalize(ref yaxis_);

            UnifiedInterop.IPMITextStyle dimTextStyle = GetTextStyle();
            double textsize = GetTextSize();
            UnifiedInterop.DRARINIXColor txtcol = dimTextStyle.GetColor();

            float[] DimensionTextColorData = new float[4];
            DimensionTextColorData[0] = (float)txtcol.Red;
            DimensionTextColorData[1] = (float)txtcol.Green;
            DimensionTextColorData[2] = (float)txtcol.Blue;
            DimensionTextColorData[3] = 1;

            // Stays at (0, 0, 0) for NO_MATERIAL_REMOVAL_JIS; for the triangle types it becomes
            // the tip of the rightmost triangle.
            double[] locationoftextatupside = new double[3];

            if (roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_JIS || roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_JIS)
            {
                locationoftextatupside = DrawTriangles(Location_in, textsize, DimensionTextColorData);
            }


            int Attributectount = GetRoughnessAttributesCount();

            // Values are centred horizontally above the vertex. VALUE_1 sits at 3.75t for
            // BASIC_JIS or 2.75t for NO_MATERIAL_REMOVAL_JIS, and VALUE_2 1.25t lower. With t
            // 0.0035 and BASIC_JIS, that is 0.013125 and 0.00875 above the vertex.
            if (roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_JIS || roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_JIS)
            {
                double[] upperlinecoordinate = new double[3];
                double[] lowerlinecoordinate = new double[3];
                double upperPosition;
                if (roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_JIS)
                {
                    upperPosition = textsize * 3.75;
                }
                else
                {
                    upperPosition = textsize * 2.75;
                }

                // Only VALUE_1 and VALUE_2 are drawn for these two types; every other attribute
                // kind is passed over.
                for (int attribindex = 0; attribindex < Attributectount; attribindex++)
                {
                    UnifiedInterop.PMIROUGHNESS_ATTRIBUTE attributetype = new UnifiedInterop.PMIROUGHNESS_ATTRIBUTE();
                    UnifiedInterop.VALUE_TYPE valuetype = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                    string text = string.Empty;

                    GetRoughnessAttributesAt(attribindex, out attributetype, out valuetype, out text);
                    double Stringlength = Getstringlength(text);
                    switch (attributetype)
                    {
                        case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_1:
                            {//for upper location
                                Vector.FindEndPoint(Location_in, upperPosition, yaxis_, upperlinecoordinate);
                                Vector.FindEndPoint(upperlinecoordinate, -Stringlength * 0.5, xaxis_, upperlinecoordinate);
                                DisplayText(upperlinecoordinate, text, DimensionTextColorData);
                            }
                            break;
                        case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_2:
                            {//for lower
                                Vector.FindEndPoint(Location_in, upperPosition - textsize * 1.25, yaxis_, lowerlinecoordinate);
                                Vector.FindEndPoint(lowerlinecoordinate, -Stringlength * 0.5, xaxis_, lowerlinecoordinate);
                                DisplayText(lowerlinecoordinate, text, DimensionTextColorData);
                            }
                            break;
                    }
                }
                // A point still at (0, 0, 0) because its value was missing has no effect here,
                // since zero coordinates are skipped.
                UpdatePMIBoundingBox(upperlinecoordinate[0], upperlinecoordinate[1], upperlinecoordinate[2]);
                UpdatePMIBoundingBox(lowerlinecoordinate[0], lowerlinecoordinate[1], lowerlinecoordinate[2]);

            }
            else if (roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_JIS)
            {
                //To Draw Roughness value, Cutoff and Sampling length values        
                double[] lineendpnt = new double[3];
                double[] linestartpnt = new double[3];
                // The slanted leg rises from the rightmost triangle's tip in the direction of
                // (0.75t, 1.5t) and is 4t long; a 2.5t horizontal bar runs right from its top.
                Vector.FindEndPoint(locationoftextatupside, textsize * 0.75, xaxis_, linestartpnt);
                Vector.FindEndPoint(linestartpnt, textsize * 1.5, yaxis_, linestartpnt);
                double[] slantdir = new double[3];
                Vector.FindUnitVector(locationoftextatupside, linestartpnt, slantdir);
                Vector.FindEndPoint(locationoftextatupside, textsize * 4.0, slantdir, lineendpnt);
                double[] horizontalendpnt = new double[3];
                Vector.FindEndPoint(lineendpnt, textsize * 2.5, xaxis_, horizontalendpnt);

                //Draw slanted leg and horizontal line for JIS "T"
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Vertex3dv(locationoftextatupside);
                gl.Vertex3dv(lineendpnt);
                gl.Vertex3dv(horizontalendpnt);
                gl.End();

                double[] upperlinecoordinate = new double[3];
                double[] lowerlinecoordinate = new double[3];

                for (int attribindex = 0; attribindex < Attributectount; attribindex++)
                {
                    UnifiedInterop.PMIROUGHNESS_ATTRIBUTE attributetype = new UnifiedInterop.PMIROUGHNESS_ATTRIBUTE();
                    UnifiedInterop.VALUE_TYPE valuetype = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                    string text = string.Empty;

                    GetRoughnessAttributesAt(attribindex, out attributetype, out valuetype, out text);
                    double Stringlength = Getstringlength(text);
                    switch (attributetype)
                    {
                        // VALUE_1 starts 0.65t right of the point 2.5t up the slant, and VALUE_2
                        // ends 0.6t left of that same point.
                        case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_1:
                            {
                                Vector.FindEndPoint(locationoftextatupside, textsize * 2.5, slantdir, upperlinecoordinate);
                                Vector.FindEndPoint(upperlinecoordinate, textsize * 0.65, xaxis_, upperlinecoordinate);
                                DisplayText(upperlinecoordinate, text, DimensionTextColorData);
                            }
                            break;
                        case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_2:
                            {
                                Vector.FindEndPoint(locationoftextatupside, textsize * 2.5, slantdir, lowerlinecoordinate);
                                Vector.FindEndPoint(lowerlinecoordinate, -textsize * 0.6, xaxis_, lowerlinecoordinate);
                                Vector.FindEndPoint(lowerlinecoordinate, -Stringlength, xaxis_, lowerlinecoordinate);
                                DisplayText(lowerlinecoordinate, text, DimensionTextColorData);
                            }
                            break;
                    }
                }
                // With exactly two attributes, a bar 1t long is drawn across the slant at 2.75t,
                // starting 0.5t left of it.
                if (Attributectount == 2)
                {
                    Vector.FindEndPoint(locationoftextatupside, textsize * 2.75, slantdir, upperlinecoordinate);
                    Vector.FindEndPoint(upperlinecoordinate, -textsize * 0.5, xaxis_, upperlinecoordinate);
                    Vector.FindEndPoint(upperlinecoordinate, textsize * 1.0, xaxis_, lowerlinecoordinate);
                    GlUtility.DrawLine(upperlinecoordinate, lowerlinecoordinate);
                }

                UpdatePMIBoundingBox(upperlinecoordinate[0], upperlinecoordinate[1], upperlinecoordinate[2]);
                UpdatePMIBoundingBox(lowerlinecoordinate[0], lowerlinecoordinate[1], lowerlinecoordinate[2]);

                //Write "G" ie. Cutoff text
                double[] gCharLocation = new double[3];
                // The cutoff mark G sits 0.5t right of and 0.5t above the top of the slant;
                // CreateFontCollections prepares a font list for this string.
                Vector.FindEndPoint(lineendpnt, textsize * 0.5, xaxis_, gCharLocation);
                Vector.FindEndPoint(gCharLocation, textsize * 0.5, yaxis_, gCharLocation);
                DisplayText(gCharLocation, "G", DimensionTextColorData);
            }

            //Draw Bubble symbol for SurfaceTexture
            if (roughnesssymbol == UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_JIS)
            {
                // Two arcs of radius 0.5t are drawn, centred at the 45 and 225 degree points of a
                // circle 0.25t above the vertex. Each arc sweeps 108 degrees in steps of 1.8
                // degrees, and every sample widens the bounding box.
                double[] tempCenterPnt = new double[3];
                Vector.FindEndPoint(Location_in, textsize * 0.25, yaxis_, tempCenterPnt);
                double eight6 = textsize * 0.5;

                double[] pnt1 = PMIUtilities.GetPointOnArc(tempCenterPnt, 45 * Math.PI / 180, eight6, GetPMIPlane());

                double[] pnt2 = PMIUtilities.GetPointOnArc(tempCenterPnt, 225 * Math.PI / 180, eight6, GetPMIPlane());

                System.Collections.ArrayList pntlist1 = new ArrayList();
                System.Collections.ArrayList pntlist2 = new ArrayList();

                double dinitangle = 0 * Math.PI / 180;
                double dfinang = 180 * Math.PI / 180;
                double angstep = (dfinang - dinitangle) / (100);

                //Arc left half
                for (double theta = 45 * Math.PI / 180; theta <= dfinang - 27 * Math.PI / 180; theta += angstep)
                {
                    double[] pt = PMIUtilities.GetPointOnArc(pnt2, theta, eight6, GetPMIPlane());
                    UpdatePMIBoundingBox(pt[0], pt[1], pt[2]);
                    pntlist1.Add(pt);
                }
                GlUtility.DrawPMISymbolCircularity(pnt2, DimensionTextColorData, pntlist1);

                //Arc right half
                for (double theta = dfinang + 45 * Math.PI / 180; theta <= 2 * dfinang - 27 * Math.PI / 180; theta += angstep)
                {
                    double[] pt = PMIUtilities.GetPointOnArc(pnt1, theta, eight6, GetPMIPlane());
                    UpdatePMIBoundingBox(pt[0], pt[1], pt[2]);
                    pntlist2.Add(pt);
                }
                GlUtility.DrawPMISymbolCircularity(pnt1, DimensionTextColorData, pntlist2);
            }
            // JIS symbols set the stub start to the vertex, replacing any grid point chosen by the
            // layout. They publish no anchor points of their own.
            m_bStublineStartPnt = Location_in;
        }

        /// <summary>
        /// Draw Triangles for JIS 'S' and 'T'
        /// </summary>
        /// <param name="Location"></param>
        /// <param name="textsize"></param>
        /// <param name="ColorData"></param>
        /// <returns></returns>
        private double[] DrawTriangles(double[] Location, double textsize, float[] ColorData)
        {
            // Draws one to four triangles pointing down, side by side in one line strip and
            // centred on Location, and returns the tip of the rightmost one. Each triangle is 2r
            // wide and 2r tall with r = 0.75t. Any other count draws nothing and returns (0, 0,
            // 0).
            double[] tempcoord = new double[] { Location[0], Location[1], Location[2] };

            int NoOfTriangles = GetTrianglesCount();

            double Radius = textsize * 0.75;

            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();

            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];
            Vector.Normalize(ref yaxis_);

            //For Attaching leader to Triangle Symbols.
            double[] FirstPoint = new double[3];
            // output is the working copy tempcoord rather than Location, so shifting it leaves the
            // caller's point alone.
            double[] output = tempcoord;
            double[] output2 = new double[3];

            Vector.FindEndPoint(tempcoord, -Radius, xaxis_, FirstPoint);
            Vector.FindEndPoint(FirstPoint, Radius * 2.0, yaxis_, FirstPoint);

            Vector.FindEndPoint(tempcoord, Radius, xaxis_, output2);
            Vector.FindEndPoint(output2, Radius * 2.0, yaxis_, output2);

            double[] basetipPnts = new double[] { 0, 0, 0 };

            // dx, one triangle width, is the step between neighbouring tips.
            double dx = Radius * 2.0;
            double[] shifty = xaxis_;

            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);

            switch (NoOfTriangles)
            {
                case 1:
                    {
                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3dv(FirstPoint);
                        gl.Vertex3dv(output);
                        gl.Vertex3dv(output2);
                        gl.Vertex3dv(FirstPoint);
                        gl.End();

                        basetipPnts = output;
                    }
                    break;

                // Two triangles: shifting by half a width centres the pair, with tips at r left
                // and r right of Location. Example with t 0.004: r is 0.003 and dx 0.006, so the
                // tips sit 0.003 either side.
                case 2:
                    {
                        Vector.FindEndPoint(FirstPoint, -dx * 0.5, shifty, FirstPoint);                        
                        Vector.FindEndPoint(output, -dx * 0.5, shifty, output);                        
                        Vector.FindEndPoint(output2, -dx * 0.5, shifty, output2);
                        double[] output3 = new double[3];
                        double x = dx;
                        Vector.FindEndPoint(output, x, shifty, output3);

                        double[] output4 = new double[3];
                        Vector.FindEndPoint(output2, x, shifty, output4);

                        
                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3dv(FirstPoint);
                        gl.Vertex3dv(output);
                        gl.Vertex3dv(output2);
                        gl.Vertex3dv(output3);
                        gl.Vertex3dv(output4);
                        gl.Vertex3dv(FirstPoint);
                        gl.End();

                        basetipPnts = output3;
                    }
                    break;
                // Three triangles: shifting by a full width puts the middle tip on Location. The
                // strip's final return to FirstPoint draws the shared top edge.
                case 3:
                    {
                        Vector.FindEndPoint(FirstPoint, -dx, shifty, FirstPoint);
                        Vector.FindEndPoint(output, -dx, shifty, output);
                        Vector.FindEndPoint(output2, -dx, shifty, output2);
                        double[] output3 = new double[3];
                        double x = dx;
                        Vector.FindEndPoint(output, x, shifty, output3);

                        double[] output4 = new double[3];
                        Vector.FindEndPoint(output2, x, shifty, output4);

                        double[] result5 = new double[3];
                        double[] result6 = new double[3];
                        Vector.FindEndPoint(output3, x, shifty, result5);
                        Vector.FindEndPoint(output4, x, shifty, result6);

                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3dv(FirstPoint);
                        gl.Vertex3dv(output);
                        gl.Vertex3dv(output2);
                        gl.Vertex3dv(output3);
                        gl.Vertex3dv(output4);
                        gl.Vertex3dv(result5);
                        gl.Vertex3dv(result6);
                        gl.Vertex3dv(FirstPoint);
                        gl.End();

                        basetipPnts = result5;
                    }
                    break;
                // Four triangles: shifting by 1.5 widths puts the tips at -1.5, -0.5, 0.5 and 1.5
                // widths from Location, and the last one is returned.
                case 4:
                    {
                        Vector.FindEndPoint(FirstPoint, (-dx * 1.5), shifty, FirstPoint);
                        Vector.FindEndPoint(output, (-dx * 1.5), shifty, output);
                        Vector.FindEndPoint(output2, (-dx * 1.5), shifty, output2);
                        double[] result7 = new double[3];
                        double[] result8 = new double[3];
                        double[] result9 = new double[3];
                        double[] result10 = new double[3];
                        double[] result11 = new double[3];
                        double[] result12 = new double[3];

                        double x = dx;
                        Vector.FindEndPoint(output, x, shifty, result7);
                        Vector.FindEndPoint(output2, x, shifty, result8);
                        Vector.FindEndPoint(result7, x, shifty, result9);
                        Vector.FindEndPoint(result8, x, shifty, result10);
                        Vector.FindEndPoint(result9, x, shifty, result11);
                        Vector.FindEndPoint(result10, x, shifty, result12);

                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3dv(FirstPoint);
                        gl.Vertex3dv(output);
                        gl.Vertex3dv(output2);
                        gl.Vertex3dv(result7);
                        gl.Vertex3dv(result8);
                        gl.Vertex3dv(result9);
                        gl.Vertex3dv(result10);
                        gl.Vertex3dv(result11);
                        gl.Vertex3dv(result12);
                        gl.Vertex3dv(FirstPoint);
                        gl.End();

                        basetipPnts = result11;
                    }
                    break;
            }
            return basetipPnts;
        }

        /// <summary>
        /// With a font handle, the length is the handle's GL width plus one text height for each
        /// special symbol, which matches how DisplayText advances past each symbol. Without a
        /// handle, GlUtility measures the string.
        /// </summary>
        private double Getstringlength(string Text)
        {
            double strlength = 0;
            if (m_cDispFontHandle != null)
            {
                strlength = (m_cDispFontHandle as DRARINIXFontHandler).GlStringLength(Text);
                int symbolcount = (m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(Text);
                double textsize = GetTextSize();
                if (symbolcount > 0)
                {
                    strlength = strlength + (symbolcount * textsize);
                }
            }
            else
            {
                strlength = GlUtility.GlStringLength(Text);
            }
            return strlength;
        }

        /// <summary>
        /// Diaplays the Text for Roughness annotation
        /// </summary>
        /// <param name="Location_in"></param>
        /// <param name="Text"></param>
        /// <param name="ColorData"></param>
        private void DisplayText(double[] Location_in, string Text, float[] ColorData)
        {
            // Draws one string at Location_in on the PMI plane along the local x axis, which is
            // flipped when inverted. Runs drawn through the font handle use the handle's own
            // colour. ColorData colours special symbols and the GlUtility fallback.
            double[] TransformationMatrix = GetGlTransformationMatrix();

            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();

            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];

            UnifiedInterop.PMIBOOLTYPE ISInverted = IsInverted(); //if inverted interchange the horizontal and vertical place
            if (ISInverted == UnifiedInterop.PMIBOOLTYPE.PMITRUE ||
                ISInverted == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                //Invert the Orientation
                xaxis_[0] = -xaxis_[0];
                xaxis_[1] = -xaxis_[1];
                xaxis_[2] = -xaxis_[2];

                yaxis_[0] = -yaxis_[0];
                yaxis_[1] = -yaxis_[1];
                yaxis_[2] = -yaxis_[2];
            }

            // Text containing symbols is split. Each character above 255 is drawn by
            // DrawSpecialSymbols and advances one text height. Each ordinary run between symbols
            // is drawn by the handle and advances by the width it returns. Example: for Ra, then a
            // symbol, then 5, the pen draws Ra, moves by its width, draws the symbol, moves t,
            // then draws 5.
            if (m_cDispFontHandle != null)
            {
                //if Symbol exists it is broken down into smaller chunks
                //and GL functions are called on them.
                if ((m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(Text) > 0)
                {
                    // A working copy, so advancing the pen never moves the caller's point.
                    double[] Location = new double[3];
                    Location[0] = Location_in[0];
                    Location[1] = Location_in[1];
                    Location[2] = Location_in[2];
                    double textsize = GetTextSize();
                    System.Text.StringBuilder str = new System.Text.StringBuilder(Text.Length);
                    foreach (char ch in Text)
                    {
                        if (ch > 255)
                        {
                            if (!string.IsNullOrEmpty(str.ToString()))
                            {
                                m_cDispFontHandle.SetDisplayText(str.ToString());
                                double strwidt = GlUtility.Draw3DAnnotationNotes(Location, TransformationMatrix, xaxis_, m_cDispFontHandle);
                                Vector.FindEndPoint(Location, strwidt, xaxis_, Location);
                            }
                            PMIUtilities.DrawSpecialSymbols(ch, Location, ColorData, TransformationMatrix, textsize, xaxis_, yaxis_, m_cDispFontHandle);
                            Vector.FindEndPoint(Location, textsize, xaxis_, Location);
                            str.Clear();
                        }
                        else { str.Append(ch); }
                    }
                    // Flushes the last ordinary run; nothing follows it, so no advance is needed.
                    if (!string.IsNullOrEmpty(str.ToString()))
                    {
                        m_cDispFontHandle.SetDisplayText(str.ToString());
                        GlUtility.Draw3DAnnotationNotes(Location, TransformationMatrix, xaxis_, m_cDispFontHandle);
                    }
                    str.Clear();
                }
                else
                {
                    //When not Symbol is present draw GL won't work for the special keys.
                    m_cDispFontHandle.SetDisplayText(Text);
                    GlUtility.Draw3DAnnotationNotes(Location_in, TransformationMatrix, xaxis_, m_cDispFontHandle);
                }
            }
            else
            {
                // Without a font handle the whole string goes to GlUtility in one call, coloured
                // by ColorData.
                GlUtility.Draw3DAnnotationNotes(Location_in, ColorData, Text, TransformationMatrix, xaxis_);
            }

        }

        /// <summary>
        /// Get the right side field length.
        /// </summary>
        /// <returns></returns>
        private double GetRightstringlength()
        {
            // Width of the text right of the vertex for the layout with fewer than 8 fields. It is
            // the largest of four values: the lay symbol text, a style field, a status or product
            // value, and LIMIT plus VALUE plus PROCESS plus half a text height. When a kind
            // repeats, the later value replaces the earlier, except in the summed group.
            int attribcount = GetRoughnessAttributesCount();
            double lengthofrightstring = 0;
            double fourthfieldlength = 0;
            double threedigitstring = 0;
            double fifthfieldlength = 0;
            double lowersiderightstring = 0;
            for (int i = 0; i < attribcount; i++)
            {
                UnifiedInterop.PMIROUGHNESS_ATTRIBUTE roughnessattributetype = new UnifiedInterop.PMIROUGHNESS_ATTRIBUTE();
                UnifiedInterop.VALUE_TYPE roughnessvaluetytype = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                string termname = string.Empty;
                string displaytext = string.Empty;
                double[] coordinate = new double[3];
                GetRoughnessAttributesAt(i, out roughnessattributetype,
                                               out roughnessvaluetytype,
                                               out termname);
                switch (roughnessattributetype)
                {
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.LAY_SYMBOL_TYPE:
                        {
                            displaytext = termname;
                            fourthfieldlength = Getstringlength(displaytext);

                        }
                        break;
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_PEAK:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_VALLEY:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_MEAN:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_SPACING:
                        {
                            displaytext = termname;
                            fifthfieldlength = Getstringlength(displaytext);
                            
                        }
                        break;    
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_LIMIT:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_PROCESS:
                        {
                            displaytext = termname;
                            lowersiderightstring += Getstringlength(displaytext);
                        }
                        break;

                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_ROUGHNESSSTATUS:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_PRODUCT_VALUE:
                        {
                            displaytext = termname;
                            threedigitstring = Getstringlength(displaytext);
                        }
                        break;
                }
            }
            double Textsize = GetTextSize();

            lowersiderightstring += Textsize * 0.5;

            // Example with t 0.0035: VALUE 0.003 and LIMIT 0.002 sum with 0.00175 to 0.00675,
            // which beats a lay symbol 0.004 long.
            lengthofrightstring = fourthfieldlength > lowersiderightstring ? fourthfieldlength : lowersiderightstring;
            lengthofrightstring = lengthofrightstring > threedigitstring ? lengthofrightstring : threedigitstring;
            lengthofrightstring = lengthofrightstring > fifthfieldlength ? lengthofrightstring : fifthfieldlength;
            return lengthofrightstring;
        }

        /// <summary>
        /// Computes the right side symbol length for RS with 8 fields.
        /// </summary>
        /// <returns></returns>
        private double Get8FieldRightstringlength()
        {
            // Right-side width for the 8-field layout. It is VALUE's length plus the widest of
            // PROCESS, LIMIT, the product value and a style field, or the lay symbol length if
            // that is longer.
            int attribcount = GetRoughnessAttributesCount();
            double lengthofrightstring = 0;
            double fourthfieldlength = 0;
            double seventhfieldlength = 0;
            double fifthfieldlength = 0;
            double lowersiderightstring = 0;
            double threedigitstring = 0;
            double stylefieldlength = 0;
            for (int i = 0; i < attribcount; i++)
            {
                UnifiedInterop.PMIROUGHNESS_ATTRIBUTE roughnessattributetype = new UnifiedInterop.PMIROUGHNESS_ATTRIBUTE();
                UnifiedInterop.VALUE_TYPE roughnessvaluetytype = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                string termname = string.Empty;
                string displaytext = string.Empty;
                double[] coordinate = new double[3];
                GetRoughnessAttributesAt(i, out roughnessattributetype,
                                               out roughnessvaluetytype,
                                               out termname);
                switch (roughnessattributetype)
                {
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.LAY_SYMBOL_TYPE:
                        {
                            displaytext = termname;
                            fourthfieldlength = Getstringlength(displaytext);

                        }
                        break;
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_PROCESS:
                        {
                            displaytext = termname;
                            lowersiderightstring = Getstringlength(displaytext);
                        }
                        break;

                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_LIMIT:
                        {
                            displaytext = termname;
                            fifthfieldlength = Getstringlength(displaytext);

                        }
                        break;
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_PRODUCT_VALUE:
                        {
                            displaytext = termname;
                            threedigitstring = Getstringlength(displaytext);
                        }
                        break;
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_PEAK:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_VALLEY:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_MEAN:
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.PMIROUGHNESS_ATTRIBUTE_STYLE_SPACING:
                        {
                            displaytext = termname;
                            stylefieldlength = Getstringlength(displaytext);
                        }
                        break;         
                    case UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE:
                        {
                            displaytext = termname;
                            seventhfieldlength = Getstringlength(displaytext);
                        }
                        break;

                }
            }
            // Example: VALUE 0.003, LIMIT 0.002 and PROCESS 0.001 give 0.003 + 0.002 = 0.005,
            // unless the lay symbol text is longer.
            double leftsiderevisit = lowersiderightstring > fifthfieldlength ? lowersiderightstring : fifthfieldlength;
            leftsiderevisit = leftsiderevisit > threedigitstring ? leftsiderevisit : threedigitstring;
            leftsiderevisit = leftsiderevisit > stylefieldlength ? leftsiderevisit : stylefieldlength;
            seventhfieldlength += leftsiderevisit;
            lengthofrightstring = fourthfieldlength > seventhfieldlength ? fourthfieldlength : seventhfieldlength;
            return lengthofrightstring;
        }

        /// <summary>
        /// Get the plane matrix to set the  origin is ycase center
        /// </summary>
        /// <param name="planeMatrix"></param>
        private void GetPlaneMatrix(ref double[,] planeMatrix)
        {
            // Builds the plane-to-model matrix of the PMI plane. When an axis or the location is
            // missing, the identity is written instead.
            UnifiedInterop.PMIPlane plane = GetPMIPlane();
            double[] a = new double[16];
            if (plane.xAxis == null || plane.yAxis == null || plane.location == null)
            {
                for (int i = 0; i < 4; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (i == j)
                        {
                            planeMatrix[i, j] = 1.0;
                        }
                        else
                        {
                            planeMatrix[i, j] = 0.0;
                        }
                    }
                }
                return;
            }
            EsUnitVector xaxis = new EsUnitVector(plane.xAxis[0], plane.xAxis[1], plane.xAxis[2]);

            EsUnitVector yaxis = new EsUnitVector(plane.yAxis[0], plane.yAxis[1], plane.yAxis[2]);

            // z is the cross product of the plane's x and y axes as given, which makes the frame
            // right-handed.
            double[] zaxis = Vector.Cross(plane.xAxis, plane.yAxis);
            EsUnitVector zAxis = new EsUnitVector(zaxis[0], zaxis[1], zaxis[2]);

            // a is filled row by row with the x, y and z axes as its first three columns and the
            // plane location as its fourth. Multiplying it by the column (x, y, 0, 1) therefore
            // gives location + x times the x axis + y times the y axis.
            a[0] = xaxis.i;
            a[1] = yaxis.i;
            a[2] = zAxis.i;
            a[3] = plane.location[0];

            a[4] = xaxis.j;
            a[5] = yaxis.j;
            a[6] = zAxis.j;
            a[7] = plane.location[1];

            a[8] = xaxis.k;
            a[9] = yaxis.k;
            a[10] = zAxis.k;
            a[11] = plane.location[2];

            a[12] = 0.0;
            a[13] = 0.0;
            a[14] = 0.0;
            a[15] = 1.0;
            Matrix4X4.CreateTransformationMatrix(a, ref planeMatrix);
        }

        /// <summary>
        /// Returns the font handle used to display the texts.
        /// </summary>
        /// <returns></returns>
        public IEsFont GetDisplayFontHandle()
        {
            // Public access to the lazily created handle that texts are measured and drawn with.
            return DefineFontObjectInGLUtility();
        }

        /// <summary>
        /// Method to Define the Font object for PMI Notes.
        /// </summary>
        /// <returns></returns>
        private IEsFont DefineFontObjectInGLUtility()
        {
            // The handle is built once and cached, so later changes to the text style are not
            // reflected in it.
            if (m_cDispFontHandle == null)
            {
                UnifiedInterop.IPMITextStyle PMITextStyle = GetTextStyle();

                {
                    string fontname = PMITextStyle.GetFont();
                    UnifiedInterop.DRARINIXColor col = PMITextStyle.GetColor();
                    float[] r2 = new float[4];
                    r2[0] = (float)col.Red;
                    r2[1] = (float)col.Green;
                    r2[2] = (float)col.Blue;
                    r2[3] = 1;
                    // An empty font name falls back to a fixed default face.
                    if (string.IsNullOrEmpty(fontname))
                        fontname = "Courier New";
                    
                    UnifiedInterop.PMITextSize ptsdimTextSize = PMITextStyle.GetTextSize();
                    double valtextsize = ptsdimTextSize.TextSize;
                    UnifiedInterop.PMITEXTSIZE_UNIT textsizeunit = ptsdimTextSize.enumTextUnit;
                    FontStyle fontstyle = FontStyle.Regular;
                    UnifiedInterop.PMIBOOLTYPE Isbold = PMITextStyle.IsBold();
                    UnifiedInterop.PMIBOOLTYPE IsItalic = PMITextStyle.IsItalic();
                    UnifiedInterop.PMIBOOLTYPE IsOverline = PMITextStyle.IsOverLine();
                    UnifiedInterop.PMIBOOLTYPE IsStrikethrough = PMITextStyle.IsStrikeThrough();
                    UnifiedInterop.PMIBOOLTYPE IsUnderline = PMITextStyle.IsUnderLine();

                    // Bold, italic, strikeout and underline map to FontStyle flags; the overline
                    // flag is read, but FontStyle has no flag for it.
                    if (Isbold == UnifiedInterop.PMIBOOLTYPE.PMITRUE || Isbold == UnifiedInterop.PMIBOOLTYPE.YES)
                    {
                        fontstyle = fontstyle | System.Drawing.FontStyle.Bold;
                    }
                    if (IsItalic == UnifiedInterop.PMIBOOLTYPE.PMITRUE || IsItalic == UnifiedInterop.PMIBOOLTYPE.YES)
                    {
                        fontstyle = fontstyle | System.Drawing.FontStyle.Italic;
                    }
                    if (IsStrikethrough == UnifiedInterop.PMIBOOLTYPE.PMITRUE || IsStrikethrough == UnifiedInterop.PMIBOOLTYPE.YES)
                    {
                        fontstyle = fontstyle | System.Drawing.FontStyle.Strikeout;
                    }
                    if (IsUnderline == UnifiedInterop.PMIBOOLTYPE.PMITRUE || IsUnderline == UnifiedInterop.PMIBOOLTYPE.YES)
                    {
                        fontstyle = fontstyle | System.Drawing.FontStyle.Underline;
                    }

                    double conversionfactor = UnitConvert.GetUnitConversionFactor((this.Parent as FileItemNode).GetFileUnit());
                    DRARINIXFontHandler fonthandle = null;
                    // The handle takes its size in millimetres. Points are multiplied by 0.3528
                    // and other units by 1000, matching GetTextSize, which treats them as metres.
                    // Example: 10 points gives 3.528, the same height GetTextSize reports as
                    // 0.003528 metres.
                    if (textsizeunit == UnifiedInterop.PMITEXTSIZE_UNIT.POINT)
                    {
                        fonthandle = new DRARINIXFontHandler(fontname, valtextsize * 0.3528, fontstyle, true, false);
                    }
                    else
                    {
                        fonthandle = new DRARINIXFontHandler(fontname, valtextsize * 1000, fontstyle, true, false);
                    }
                    fonthandle.SetDisplayColor(r2);
                    m_cDispFontHandle = fonthandle;
                }
            }
            return m_cDispFontHandle;
        }

        /// <summary>
        /// create font lists .
        /// </summary>
        /// <param name="currentDC"></param>
        public void CreateFontCollections(int currentDC)
        {

            // Prepares font lists on the given device context for the strings the symbol may draw
            // through the handle. These are G for the JIS cutoff mark and each attribute's text.
            DRARINIXFontHandler fonthandle = GetDisplayFontHandle() as DRARINIXFontHandler;
            fonthandle.SetCurrentDC(currentDC, true);

            // G is prepared unconditionally because DrawJISRoughnesssymbols writes it without
            // reading it from an attribute.
            fonthandle.Create3DFontListBase("G");

            int Attributectount = GetRoughnessAttributesCount();

            for (int attribindex = 0; attribindex < Attributectount; attribindex++)
            {
                UnifiedInterop.PMIROUGHNESS_ATTRIBUTE attributetype = new UnifiedInterop.PMIROUGHNESS_ATTRIBUTE();
                string text = string.Empty;
                UnifiedInterop.VALUE_TYPE valuetype = new UnifiedInterop.VALUE_TYPE();

                GetRoughnessAttributesAt(attribindex, out attributetype, out valuetype, out text);
                // Manufacturing methods are mapped to the same single characters
                // DrawBasicRoughnesssymbol shows, so the list matches the drawn text; an unlisted
                // name yields an empty string.
                if (attributetype == UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MANUFACTURING_METHOD &&
                    !(string.IsNullOrEmpty(text)))
                {
                    string displaytext = string.Empty;
                    switch (text)
                    {
                        case "Circular":
                            displaytext = "C";
                            break;
                        case "Multi_Directional":
                            displaytext = "M";
                            break;
                        case "Crossed":
                            displaytext = "X";
                            break;
                        case "Parallel":
                        case "Parallel_Horizontal":
                            displaytext = "=";
                            break;
                        case "Perpendicular":
                            displaytext = "⊥";
                            break;
                        case "Radial":
                            displaytext = "R";
                            break;
                        case "Particulate":
                            displaytext = "P";
                            break;
                    }
                    fonthandle.Create3DFontListBase(displaytext);
                }
                else
                {
                    fonthandle.Create3DFontListBase(text);
                }
            }
        }

        /// <summary>
        /// Method get the leader cound for each PMI and get the placement details.
        /// </summary>
        private void GetLeaderPlacementDetails()
        {
            // Only the first leader's placement is kept. With no leaders the field keeps whatever
            // it held before, which is its default value on a new node.
            int nLeaders = GetLeadersCount();
            if (nLeaders > 0)
            {
                UnifiedInterop.IPMILeader Leader0 = GetLeaderAt(0);
                LeaderPlacement = Leader0.GetPlacement();
            }
        }

        /// <summary>
        /// Method to draw PMI leader attached to PMI.
        /// </summary>
        private void DrawPMINoteLeaders()
        {
            // Each top-level leader starts with an empty jog list; its sub-leaders then read the
            // jog points it adds.
            int noleaders = GetLeadersCount();
            for (int j = 0; j < noleaders; j++)
            {
                UnifiedInterop.IPMILeader Leader = GetLeaderAt(j);
                if (JogPointsList.Count > 0)
                {
                    JogPointsList.Clear();
                }
                DrawPMILeader(Leader, false, 0);
            }
        }

        /// <summary>
        /// Method to display the PMI Leaders.
        /// </summary>
        /// <param name="Leader"></param>
        /// <param name="bIssubLeader"></param>
        /// <param name="JogPntindex"></param>
        private void DrawPMILeader(UnifiedInterop.IPMILeader Leader, bool bIssubLeader, int JogPntindex)
        {
            // Draws one leader, then its sub-leaders recursively. Its own segments are drawn
            // first, so the jog points they add are in JogPointsList before any sub-leader looks
            // up its start point by index.
            UnifiedInterop.PMILINETYPE LeaderLineType = Leader.GetLineType();
            UnifiedInterop.PMIAPPLICATION_ZONE_SYMBOLTYPE ApplicationSymbol = Leader.GetApplicationZoneSymbolType();
            UnifiedInterop.DRARINIXColor col = Leader.GetColor();
            float[] LeaderColor = new float[4];
            LeaderColor[0] = (float)col.Red;
            LeaderColor[1] = (float)col.Green;
            LeaderColor[2] = (float)col.Blue;
            LeaderColor[3] = 1;
            UnifiedInterop.PMITAPER_SYMBOLTYPE LeaderLineCapType = Leader.GetTaperSymbolType();
            UnifiedInterop.PMILEADERTYPE LeaderType = Leader.GetType();
            string Value_out;
            UnifiedInterop.VALUE_TYPE ValueType_out;
            Leader.GetLineThickness(out Value_out, out ValueType_out);
            double leaderthickness = GetLineThicknessValue(Value_out, ValueType_out);

            //Draw lineSegment
            DrawLeaderLineSegments(Leader, leaderthickness, LeaderColor, bIssubLeader, JogPntindex);
            //Draw Sub-Leaders
            DrawSubLeaders(Leader);
            //Draw terminator if any.
            DrawPMITerminatorEntity(Leader);

        }

        /// <summary>
        /// Method to Get and Display Sub-Leaders
        /// </summary>
        /// <param name="Leader"></param>
        unsafe private void DrawSubLeaders(UnifiedInterop.IPMILeader Leader)
        {
            // Each sub-leader comes back with the index of the parent jog point it branches from.
            int subLeadersCount = 0;
            Leader.GetSubLeadersCount(&subLeadersCount);
            for (int j = 0; j < subLeadersCount; j++)
            {
                int JogPntindex = 0;
                UnifiedInterop.IPMILeader subLeader =
                                                    Leader.GetSubLeaderAt(j, ref JogPntindex);
                DrawPMILeader(subLeader, true, JogPntindex);
            }
        }

        /// <summary>
        /// Method to Display the PMI Terminator Entity.
        /// </summary>
        /// <param name="Leader"></param>
        unsafe private void DrawPMITerminatorEntity(UnifiedInterop.IPMILeader Leader)
        {
            // Reads the terminator's ids and instance path. The path buffer is released with
            // Marshal.FreeHGlobal, so GetInstancePath has to allocate it with the matching global
            // allocator.
            UnifiedInterop.IEntityReferencePath terminatorEntity = Leader.GetTerminatorEntity();
            if (terminatorEntity != null)
            {
                string entityID = terminatorEntity.GetParentId();
                string referenceID = terminatorEntity.GetReferenceId();
                int pathIDsCount = terminatorEntity.GetInstancePathIdsCount();
                uint* pathId;
                terminatorEntity.GetInstancePath(out pathId);
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pathId);
            }
        }

        /// <summary>
        /// Method to Draw Lines of Leader.
        /// </summary>
        /// <param name="Leader"></param>
        /// <param name="thickness"></param>
        /// <param name="LeaderColor"></param>
        /// <param name="bIssubLeader"></param>
        /// <param name="JogPntindex"></param>
        unsafe private void DrawLeaderLineSegments(UnifiedInterop.IPMILeader Leader,
                                            double thickness, float[] LeaderColor, bool bIssubLeader, int JogPntindex)
        {
            // Builds the leader polyline from the stub end, base point, jog points and terminator,
            // mapped into model space, then draws it and its terminator style. The stub end
            // depends on the attach position and on the points the symbol drawing left behind.
            UnifiedInterop.PMILeaderPlacement Leaderplmt = Leader.GetPlacement();
            int FrameAnchorPointNumber = Leaderplmt.FrameAnchorPointNumber;
            UnifiedInterop.PMILEADER_ATTACHPOSITION LeaderAttachPosition = Leaderplmt.enumAttachPosition;
            UnifiedInterop.IPMILeaderLineSegments LeaderLineSegments = Leader.GetLineSegments();
            List<double[]> coordlist = new List<double[]>();
            UnifiedInterop.PMIPoint lstStartPnt = LeaderLineSegments.GetStartPoint();
            UnifiedInterop.PMIPoint lstEndPnt = LeaderLineSegments.GetTerminatorPoint();


            // The parent must be a FileItemNode here as well, or this call dereferences null.
            double[,] Trans_Cumulative = ((this.Parent as FileItemNode).GetTransformation_Cum());
            double[,] Trans = new double[4, 4];

            // Only the terminator's point type decides whether the plane matrix is included; the
            // start point and jog points use the same transform.
            if (lstEndPnt.PointType == UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D)
            {

                double[,] planeMatrix = new double[4, 4];
                GetPlaneMatrix(ref planeMatrix);
                Matrix4X4.Product(Trans_Cumulative, planeMatrix, ref Trans);
            }
            else
            {
                Trans = Trans_Cumulative;
            }
            EsTransfMatrix trans_matrix = new EsTransfMatrix(Trans);
            UnifiedInterop.PMIPlane planeData = this.GetPMIPlane();

            double[] xaxis_ = new double[3];
            xaxis_[0] = HorizDir[0];
            xaxis_[1] = HorizDir[1];
            xaxis_[2] = HorizDir[2];
            Vector.Normalize(ref xaxis_);

            double[] yaxis_ = new double[3];
            yaxis_[0] = VertDir[0];
            yaxis_[1] = VertDir[1];
            yaxis_[2] = VertDir[2];
            Vector.Normalize(ref yaxis_);

            UnifiedInterop.PMIBOOLTYPE ISInverted = IsInverted(); //if inverted interchange the horizontal and vertical place
            if (ISInverted == UnifiedInterop.PMIBOOLTYPE.PMITRUE ||
                ISInverted == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                //Invert the Orientation
                xaxis_[0] = -xaxis_[0];
                xaxis_[1] = -xaxis_[1];
                xaxis_[2] = -xaxis_[2];

                yaxis_[0] = -yaxis_[0];
                yaxis_[1] = -yaxis_[1];
                yaxis_[2] = -yaxis_[2];
            }

            // Negating both axes leaves their cross product unchanged, so inversion does not
            // change the direction zShift moves points.
            double[] zAxis = Vector.Cross(xaxis_, yaxis_);
            double zshift = planeData.zShift;

            // View-plane start and end points are forced onto the plane (z = 0) before the
            // transform, in the same way GetLocation treats the base point.
            double[] nt_origin_ = lstStartPnt.Coordinates;
            double[] basePoint = new double[3];
            if (nt_origin_ != null)
            {
                if (lstStartPnt.PointType == UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    nt_origin_[2] = 0;
                }
                basePoint = trans_matrix.TransformPoint(nt_origin_);
                // zShift moves the point along the normal, matching what GetTransformedLocation
                // does for the symbol.
                if (zshift != 0.0)
                {
                    Vector.FindEndPoint(basePoint, zshift, zAxis, basePoint);
                }
                UpdatePMIBoundingBox(basePoint[0], basePoint[1], basePoint[2]);
            }
            double[] nt_terminatorPoint_ = lstEndPnt.Coordinates;
            double[] terminatorPoint = new double[3];
            if (nt_terminatorPoint_ != null)
            {
                if (lstEndPnt.PointType == UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    nt_terminatorPoint_[2] = 0;
                }
                terminatorPoint = trans_matrix.TransformPoint(nt_terminatorPoint_);
                if (zshift != 0.0)
                {
                    Vector.FindEndPoint(terminatorPoint, zshift, zAxis, terminatorPoint);
                }
                UpdatePMIBoundingBox(terminatorPoint[0], terminatorPoint[1], terminatorPoint[2]);
            }
            double[] tempstubendpoint = new double[3];
            // double.MinValue means no stub length and is replaced by 0, so the base point then
            // coincides with the stub end.
            double length1 = LeaderLineSegments.GetStubLine();
            if (length1 == double.MinValue)
            {
                length1 = 0;
            }

            // The root node must be a FileItemNode; its PLATFORM value later selects which stub
            // point is used.
            string applicationname = (Parent.RootNode as FileItemNode).GetValue(UnifiedInterop.PROPERTY.PLATFORM);
            // For a specified anchor point, FrameAnchorPointNumber is a 1-based index into
            // AnchorPointsList, with 0 meaning the stub lines choose. The published points are
            // also drawn as one baseline line strip.
            if (LeaderAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (FrameAnchorPointNumber)//jogpoint count
                {
                    case 0:
                        {
                            // With number 0 and at least one stub line, GetLeaderStartPoint picks
                            // the nearest published point. Without stub lines, the transformed
                            // start point stays as the base point and no stub end is added.
                            int nstublinecount = (LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount();
                            if (nstublinecount > 0)
                            {
                                basePoint = GetLeaderStartPoint(LeaderLineSegments, terminatorPoint, ref tempstubendpoint, xaxis_, yaxis_);
                                gl.Begin(gl._GL_LINE_STRIP);//LINE_STRIP
                                // The baseline joins the published points in list order, left,
                                // centre, right for the three-point lists.
                                for (int k = 0; k < AnchorPointsList.Count; k++)
                                {
                                    gl.Vertex3dv(AnchorPointsList[k]);
                                }
                                gl.End();
                                //Leader will be attached to stublinestart point
                                UpdatePMIBoundingBox(tempstubendpoint[0], tempstubendpoint[1], tempstubendpoint[2]);
                                UpdatePMIBoundingBox(basePoint[0], basePoint[1], basePoint[2]);
                                if (bIssubLeader == false)
                                {
                                    coordlist.Add(tempstubendpoint);
                                }
                            }
                        }
                        break;
                    default:
                        {

                            // The number must lie between 1 and the count of published points, or
                            // List indexing throws. Numbers 1 and 3 run the stub left and right
                            // along x, 2 runs it down along y, and any other number runs it left.
                            tempstubendpoint = AnchorPointsList[FrameAnchorPointNumber - 1];
                            switch (FrameAnchorPointNumber)//jogpoint count
                            {
                                case 1://leader end point first placement
                                    Vector.FindEndPoint(tempstubendpoint, -length1, xaxis_, basePoint);
                                    break;
                                case 2://leader end point second placement
                                    Vector.FindEndPoint(tempstubendpoint, -length1, yaxis_, basePoint);
                                    break;
                                case 3://leader end point third placement
                                    Vector.FindEndPoint(tempstubendpoint, length1, xaxis_, basePoint);
                                    break;
                                default:
                                    Vector.FindEndPoint(tempstubendpoint, -length1, xaxis_, basePoint);
                                    break;
                            }
                            gl.Begin(gl._GL_LINE_STRIP);//LINE_STRIP
                            for (int k = 0; k < AnchorPointsList.Count; k++)
                            {
                                gl.Vertex3dv(AnchorPointsList[k]);
                            }
                            gl.End();
                            //Leader will be Draw from  stublinestart point
                            UpdatePMIBoundingBox(tempstubendpoint[0], tempstubendpoint[1], tempstubendpoint[2]);
                            UpdatePMIBoundingBox(basePoint[0], basePoint[1], basePoint[2]);

                            if (bIssubLeader == false)
                            {
                                coordlist.Add(tempstubendpoint);
                            }
                        }
                        break;
                }
            }
            else
            {
                // Other positions start from the stub point chosen by the symbol drawing. For one
                // platform value, compared in lower case, the recorded symbol location is used
                // instead.
                tempstubendpoint = m_bStublineStartPnt;

                if (applicationname.ToLower() == "solidworks")
                {
                    tempstubendpoint = RoughnessSymbolLocation;
                }

                // Left positions extend the stub leftwards and right positions rightwards by the
                // stub length; TOP_CENTER goes up and BOTTOM_CENTER down.
                switch (LeaderAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        {
                            Vector.FindEndPoint(tempstubendpoint, -length1, xaxis_, basePoint);
                        }
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        {
                            Vector.FindEndPoint(tempstubendpoint, length1, xaxis_, basePoint);
                        }
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        {
                            Vector.FindEndPoint(tempstubendpoint, length1, yaxis_, basePoint);
                        }
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        {
                            Vector.FindEndPoint(tempstubendpoint, -length1, yaxis_, basePoint);
                        }
                        break;
                    // Closest-side positions scan the published points for the one nearest the
                    // terminator. The first point is taken unconditionally and a strictly nearer
                    // point replaces it. Its index sets the stub direction: 0, 3 and 6 left, 2, 5
                    // and 8 right, others along y, reversed for BELOW_BOTTOM_LINE_CLOSEST_SIDE.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                        {
                            double DistanceofstartingPoint = 0;
                            for (int k = 0; k < AnchorPointsList.Count; k++)
                            {

                                double[] point = AnchorPointsList[k];
                                double distancebetpnt = Vector.Distance(point, terminatorPoint);
                                if (k == 0)
                                {
                                    DistanceofstartingPoint = distancebetpnt;
                                    tempstubendpoint = point;
                                    Vector.FindEndPoint(point, -length1, xaxis_, basePoint);
                                }
                                if (distancebetpnt < DistanceofstartingPoint)
                                {
                                    DistanceofstartingPoint = distancebetpnt;
                                    tempstubendpoint = point;

                                    switch (k)
                                    {
                                        case 0:
                                        case 3:
                                        case 6:
                                            {
                                                Vector.FindEndPoint(point, -length1, xaxis_, basePoint);
                                            }
                                            break;
                                        case 2:
                                        case 5:
                                        case 8:
                                            {
                                                Vector.FindEndPoint(point, length1, xaxis_, basePoint);
                                            }
                                            break;
                                        default:
                                            {
                                                if (LeaderAttachPosition ==
                                                    UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE)
                                                {
                                                    length1 = -length1;
                                                }
                                                Vector.FindEndPoint(point, length1, yaxis_, basePoint);
                                            }
                                            break;
                                    }
                                }
                            }

                        }                       
                        break;

                    default:
                        {
                            Vector.FindEndPoint(tempstubendpoint, -length1, xaxis_, basePoint);
                        }
                        break;
                }
                // Both ends of the stub widen the bounding box whichever branch chose them.
                UpdatePMIBoundingBox(tempstubendpoint[0], tempstubendpoint[1], tempstubendpoint[2]);
                UpdatePMIBoundingBox(basePoint[0], basePoint[1], basePoint[2]);
                if (bIssubLeader == false)
                {
                    coordlist.Add(tempstubendpoint);
                }
            }
            // Sub-leaders skip the stub and start from the parent's jog point at their index, so
            // the jog list must already hold that many points.
            if (bIssubLeader == true)
            {
                basePoint = JogPointsList[JogPntindex];
            }
            // The base point follows the stub end, or comes first for sub-leaders, so the stub is
            // the first segment drawn.
            coordlist.Add(basePoint);

            //jog points coordinate
            int count = 0;
            // Each jog point is appended both to the polyline and to JogPointsList, where
            // sub-leaders of this leader look it up.
            LeaderLineSegments.GetJogPointsCount(&count);
            for (int k = 0; k < count; k++)
            {
                UnifiedInterop.PMIPoint LeaderLineJogPoints = (LeaderLineSegments as PMILeaderLineSegments).GetJogPointsAt(k);
                UnifiedInterop.PMIPOINTTYPE lstHyperJoggPnt_type = LeaderLineJogPoints.PointType;
                double[] nt_Point_ = LeaderLineJogPoints.Coordinates;
                if (lstHyperJoggPnt_type == UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    nt_Point_[2] = 0;
                }
                double[] nt_TransformedPoint_ = trans_matrix.TransformPoint(nt_Point_);
                UpdatePMIBoundingBox(nt_TransformedPoint_[0], nt_TransformedPoint_[1], nt_TransformedPoint_[2]);
                JogPointsList.Add(nt_TransformedPoint_);
                coordlist.Add(nt_TransformedPoint_);
            }

            // The terminator closes the polyline, so coordlist holds at least the base point and
            // the terminator.
            coordlist.Add(terminatorPoint);
            //draw leader lines..............
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Color4f(LeaderColor[0], LeaderColor[1], LeaderColor[2], LeaderColor[3]);
            for (int k = 0; k < coordlist.Count; k++)
            {
                gl.Vertex3dv(coordlist[k]);
            }
            // The point before the terminator sets the direction of the last segment, which the
            // terminator style uses.
            gl.End();
            //draw termiantor style at start and end point...


            PMIUtilities.DrawPMITermiantorStyle(Leader, coordlist[coordlist.Count - 2], terminatorPoint, planeData);

        }

        /// <summary>
        /// Returns Leader starting points..
        /// </summary>
        /// <param name="LeaderLineSegments"></param>
        /// <param name="LeaderEndPnt"></param>
        /// <param name="LeaderStubStartPoint"></param>
        /// <param name="HDir"></param>
        /// <param name="VDir"></param>
        /// <returns></returns>
        unsafe private double[] GetLeaderStartPoint(UnifiedInterop.IPMILeaderLineSegments LeaderLineSegments, double[] LeaderEndPnt,
                                        ref double[] LeaderStubStartPoint, double[] HDir, double[] VDir)
        {
            // Among the leader's stub lines, picks the one whose published anchor point is nearest
            // the leader end. That point is returned through LeaderStubStartPoint, and the stub's
            // outer end is the result. Each stub code is a 1-based index into AnchorPointsList.
            double[] basePoint = new double[]{0,0,0};
            int stublinecount = (LeaderLineSegments as PMILeaderLineSegments).GetStubLinesCount();
            double lefttepshift = 0;
            double processleaderdistance = 0;
            int cardinatlDir = 0;
            for (int k = 0; k < stublinecount; k++)
            {
                int stublinecode = 0;
                double stublinelength = LeaderLineSegments.GetStubLineAt(k, &stublinecode);
                // A length of double.MinValue means no length and is treated as 0.
                if (stublinelength == double.MinValue)
                {
                    stublinelength = 0;
                }
                double[] point = AnchorPointsList[stublinecode - 1];
                double distancebetpnt = Vector.Distance(point, LeaderEndPnt);
                // The first stub is taken unconditionally and a strictly nearer one replaces it,
                // so ties keep the earlier stub.
                if (k == 0)
                {
                    processleaderdistance = distancebetpnt;
                    LeaderStubStartPoint = point;
                    lefttepshift = stublinelength;
                    cardinatlDir = stublinecode;
                }
                if (distancebetpnt < processleaderdistance)
                {
                    processleaderdistance = distancebetpnt;
                    LeaderStubStartPoint = point;
                    lefttepshift = stublinelength;
                    cardinatlDir = stublinecode;
                }
            }
            // Code 1 runs the stub left along HDir, 2 down along VDir and 3 right; any other code
            // runs it left. With no stub lines the result is (0, 0, 0).
            if (cardinatlDir == 1)
            {
                Vector.FindEndPoint(LeaderStubStartPoint, -lefttepshift, HDir, basePoint);
            }
            else if (cardinatlDir == 2)
            {
                Vector.FindEndPoint(LeaderStubStartPoint, -lefttepshift, VDir, basePoint);
            }
            else if (cardinatlDir == 3)
            {
                Vector.FindEndPoint(LeaderStubStartPoint, lefttepshift, HDir, basePoint);
            }
            else
            {
                Vector.FindEndPoint(LeaderStubStartPoint, -lefttepshift, HDir, basePoint);
            }

            return basePoint;
        }

        #endregion --Others--

        /// <summary>
        /// The explicit interface implementations forward to the public stubs of the same names, so
        /// calls through the interface behave the same.
        /// </summary>
        unsafe void UnifiedInterop.IPMIRoughnessSymbol.AddRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE Attrib_in, UnifiedInterop.VALUE_TYPE RoughnessValueType, sbyte* Value_in)
        {
            AddRoughnessAttribute(Attrib_in, RoughnessValueType, Value_in);
        }

        unsafe void UnifiedInterop.IPMIRoughnessSymbol.SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in)
        {
            SetLineThickness(Value_in, ValueType_in);
        }
    }
}
