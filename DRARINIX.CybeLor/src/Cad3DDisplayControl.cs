/*
 * Draws a 3D CAD model in an OpenGL view and handles picking, highlighting, selection display,
 * silhouette edges and section outlines for it. Picks arrive as pairs of an entity id (First) and
 * a tree node (Second); the node type, and for entity nodes the face, edge or vertex type, decides
 * which drawing helper runs, and tessellated or plain selectable data goes to the base class.
 * Silhouette edges for wireframe and hidden-line modes are compiled into the display list named by
 * COMBINEDGRAYORHIDDENOPTID, which is rebuilt after a rotation ends. A section outline is built by
 * cutting visible solids with a temporary plane, wrapping the cut edges in a hidden wire-body node
 * in the document tree, and compiling that node into the clip plane's outline list.
 * ClearOutlineGlList releases that node and list before a new outline is made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Web.UI;
using Infragistics.Win;
using DRARINIX.OpenGL;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.DisplayUtility;
using DRARINIX.DisplayComponent;
using DRARINIX.MathUtil;
using DRARINIX.Drivers;
using BasicDataType = UnifiedInterop.BasicDataType;

namespace DRARINIX.CybeLor
{
    /// <summary>
    /// A control that specializes the immediate-mode OpenGL base for 3D CAD documents, overriding
    /// its picking, zoom-box, normal-to-view and section-outline hooks and adding the drawing for
    /// highlighted and selected entities.
    /// </summary>
    public sealed class Cad3DDisplayControl : ImmediateModeGLControl , IDisplayControlBase, ICADDisplayControlBase, ICAD3DDisplayControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructors/Destructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public Cad3DDisplayControl() : base()
        {
            InitializeComponent();
            // Sets the pick radius once at construction, after the designer layout is in place.
            PickRadius = 3;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only view of the display quality held in the shared graphics settings, so every
        /// control reads the same value.
        /// </summary>
        public int DISPLAYQUALITY
        {
            get { return GraphicsSettings.displayQuality; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This will be called on recieving DisplayMouseUp event
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="mousebutton"></param>
        public void OnDisplayMouseUp(Point pt, MouseButtons mousebutton)
        {
            // Only a finished rotation changes the view direction, so only then are the
            // view-dependent silhouette edges rebuilt before the base handles the mouse-up.
            if (MouseEventInterface is Rotate)
            {
                this?.RegenerateDisplayEdgesForthisView();
            }
            base.OnDisplayMouseUp(pt, mousebutton);
        }

        /// <summary>
        /// This will be called after creating documents for 3D displays. This will direct the picking engine to process entities 
        /// </summary>
        public void ProcessEntities()
        {
            // With geometry shown, the full geometry pass runs; with it hidden, only shared GL
            // lists and section entities are drawn, the argument true being passed to the section
            // drawing.
            if (HIDEGEOMENTITY == false)
            {
                ProcessGeometry();
            }
            else
            {
                ShareGLLists();
                DrawSectionEntities(true);
            }   
        }

        /// <summary>
        /// Computes the box to zoom to for one picked pair; the base gets the first chance, and any
        /// pair it does not handle still yields a box, so the result is true whenever this override
        /// runs past the base.
        /// </summary>
        protected override bool GetEnityBoxforZoom(Pair SelEntPair, ref Box3D TempBox)
        {
            if (base.GetEnityBoxforZoom(SelEntPair, ref TempBox) == true)
            {
                return true;
            }
            // First holds the entity id; a valid id gets its own bounding box, and anything else
            // falls back to the tree node's stored box.
            int firstID = (int)SelEntPair.First;
            if (PsUtility.IsValidEnty(firstID) == true)
            {
                Box3D bBox = PsUtility.GetBoundingBox(firstID);
                // The entity box is in object space, so it is moved through the node's cumulative
                // transformation to land in world space before it is returned.
                EsTransfMatrix transform = new EsTransfMatrix((SelEntPair.Second as DRARINIXTreeNode).GetTransformation_Cum());
                TempBox = transform.Transform(bBox);
                transform = null;
            }
            else
            {
                TempBox = (SelEntPair.Second as ITreeNodeInterface).GetNodeBoundingBox();
            }
            return true;
        }

        /// <summary>
        /// Wraps a raw picked entity id in a fresh entity node and data object so it can be stored
        /// as a picked pair; the node and object point at each other, as the tree code expects.
        /// </summary>
        protected override void AddOtherPickedData(int First, int pickFilter, ref HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
            EntityItemNode entityItemNode = new EntityItemNode();
            EntityItemObject entityItem = new EntityItemObject();
            entityItem.TreeNodes.Add(entityItemNode);
            entityItemNode.OriginalDataObject = entityItem;
            Pair pickedPair = new Pair(First, entityItemNode);
            entityItemNode.AddEntity((uint)First);
            // A default colour is set on the temporary node so later drawing of the pick has a
            // colour to use.
            entityItemNode.SetColor(new DRARINIXColor());
            ENTITYTYPE entType = PsUtility.GetTopolType(First);
            // The bit test keeps a pick only when its filter bit is set and the entity really has
            // that type, for example a filter with only the vertex bit set keeps vertices and
            // drops edges and faces. Since the entity has one type, at most one of the two Add
            // calls runs.
            if ((pickFilter & ((int)(PICKFILTER.PICK_VERTEX))) == ((int)(PICKFILTER.PICK_VERTEX)) && entType == ENTITYTYPE.VERTEX)
            {
                // The key is a new Pair object each call, so repeated picks of one id add separate
                // entries rather than colliding.
                Entiy_PointTable.Add(pickedPair, EntityInterSecPoint);
            }
            if ((pickFilter & ((int)(PICKFILTER.PICK_EDGE))) == ((int)(PICKFILTER.PICK_EDGE)) && entType == ENTITYTYPE.EDGE)
            {
                Entiy_PointTable.Add(pickedPair, EntityInterSecPoint);
            }
        }

        /// <summary>
        /// This method changes the tool states of the toolbars according to the selected entities.
        /// </summary>
        public void ProcessSelectionChange()
        {
            base.SetToolStatesInSelChange();
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolBarsManager = cameraToolbarsManager;
            // The tool is looked up by this exact caption, so it must match the name used when the
            // camera toolbar was built.
            string tooName = "Normal To";
            // The tool starts unchecked and disabled, so any selection other than exactly one item
            // leaves it disabled.
            ToolbarUtility.SetToolCheckState(toolBarsManager, tooName, false);
            ToolbarUtility.SetToolEnableState(toolBarsManager, tooName, false);
            bool canEnable = false;
            if (SelectedList != null && SelectedList.Count == 1)
            {
                Pair pair = SelectedList[0];
                NODETYPE nType = (pair.Second as DRARINIXTreeNode).GetNodeType();
                switch (nType)
                {
                    case NODETYPE.ENTITYNODE:
                        {
						    int entId = Convert.ToInt32(pair.First);
							ENTITYTYPE eType = ENTITYTYPE.ET_UNKNOWN;
                            EntityItemNode eNode = pair.Second as EntityItemNode;
                            // Only a face, edge or vertex of the entity node can give a direction;
                            // whole bodies leave canEnable false.
                            if (eNode.IsFaceEdgeVertex(entId, ref eType) == true)
                            {
                                if (eType == ENTITYTYPE.EDGE)
                                {
                                    // Even an edge or face must pass the modelling library's
                                    // direction check, for example an edge it rejects keeps the
                                    // tool disabled.
                                    if (PsUtility.IsEdgeSupportedForDirection(entId) == true)
                                    {
                                        canEnable = true;
                                    }
                                }
                                else
                                    if (eType == ENTITYTYPE.FACE)
                                    {
                                        if(PsUtility.IsFaceSupportedForDirection(entId) == true)
                                        {
                                            canEnable = true;
                                        }
                                    }
                            }
                            break;
                        }
                    // Both Siteh node types always enable the tool without further checks.
                    case NODETYPE.Siteh:
                    case NODETYPE.Siteh_REF:
                        {
                            canEnable = true;
                            break;
                        }
                    
                }
                if (canEnable == true)
                {
                    ToolbarUtility.SetToolEnableState(toolBarsManager, tooName, true);
                }
                else
                {
                    ToolbarUtility.SetToolEnableState(toolBarsManager, tooName, false);
                }
            }
        }

        /// <summary>
        /// Finds the 3D point under the pick ray on one entity and writes it to ProjectedPoint; ids
        /// below 1 or a pick mode of NONE return at once and leave ProjectedPoint as it was.
        /// </summary>
        public override void PickPositionOnEntity(PickingRay PickRay, int Entity, DRARINIXTreeNode node, float depth, ref double[] ProjectedPoint)
        {
            if (Entity < 1 || PICK_TYPE == GlUtility.PICK_POSITION.NONE)
            {
                return;
            }
            NODETYPE nType = node.GetNodeType();
            switch (nType)
            {
                // Node types not listed produce no position.
                default:
                    {
                        return;
                    }
                // Tessellated sets have no exact geometry here, so the base's depth-based position
                // is used.
                case NODETYPE.TESSELATION_FACESET:
                case NODETYPE.TESSELATION_POINTSET:
                case NODETYPE.TESSELATION_LINESET:
                    {
                        base.PickPositionOnEntity(PickRay, Entity, node, depth, ref ProjectedPoint);
                        return;
                    }
                case NODETYPE.ENTITYNODE:
                    {
                        // Approximate mode also uses the base's depth-based result, so the exact
                        // geometric pick below runs only for the remaining pick modes on entity
                        // nodes.
                        if (PICK_TYPE == GlUtility.PICK_POSITION.APPROX)
                        {
                            base.PickPositionOnEntity(PickRay, Entity, node, depth, ref ProjectedPoint);
                            return;
                        }

                        #region Pick on Entity

                        // The cumulative transformation may be null, meaning the entity already
                        // sits in world coordinates and no conversion is needed either way.
                        double[,] transform = null;
                        int pickEntityID = Entity;
                        EntityItemNode tNode = node as EntityItemNode;
                        transform = tNode.GetTransformation_Cum();
                        EsPoint pNew = new EsPoint(PickRay.ptX, PickRay.ptY, PickRay.ptZ);
                        EsUnitVector dNew = new EsUnitVector(PickRay.dirX, PickRay.dirY, PickRay.dirZ);
                        // If transformation exists, inverse transform pick ray to entities' object space.
                        if (transform != null)
                        {
                            double[,] inverseTrans = new double[4, 4];
                            // The inverse moves the ray into the entity's own coordinates; the
                            // point and direction are transformed separately so the direction is
                            // not shifted by the translation part.
                            Matrix4X4.GetInverseMatrix(transform, ref inverseTrans);
                            pNew.coord = VectorMath.Point3DTran(inverseTrans, pNew.coord);
                            dNew.coord = VectorMath.Vector3DTran(inverseTrans, dNew.coord);
                            inverseTrans = null;
                            // The ray's fields are overwritten with the object-space values before
                            // the library pick, so after this call PickRay no longer holds the
                            // world-space ray.
                            PickRay.ptX = pNew.X;
                            PickRay.ptY = pNew.Y;
                            PickRay.ptZ = pNew.Z;
                            PickRay.dirX = dNew.i;
                            PickRay.dirY = dNew.j;
                            PickRay.dirZ = dNew.k;
                        }
                        PsUtility.PickPositionOnEntity(PickRay, pickEntityID, ref ProjectedPoint);
                        // Transform projected point back to WCS
                        if (transform != null)
                        {
                            // The library returns the point in object space, and the forward
                            // transformation brings it back to world space, the reverse of the
                            // step above.
                            ProjectedPoint = VectorMath.Point3DTran(transform, ProjectedPoint);    
                        }
                        #endregion

                        return;
                    }
            }
        }

        /// <summary>
        /// Chooses which of the nearest and farthest hits along a pick ray to report, by the
        /// topological type of each; if the nearest hit has no original id (-1) its tag is returned
        /// without any type check.
        /// </summary>
        public override int SelectEntityAlongRay(PickEntInfo MinDepthObject, PickEntInfo MaxDepthObject, int pickFilter)
        {
            int finalID;
            DRARINIXTreeNode minDepthNode = null;
            DRARINIXTreeNode maxDepthNode = null;
            int minTypeId = GetOriginalPickedId(MinDepthObject, ref minDepthNode);
            if (minTypeId == -1)
            {
                return MinDepthObject.DataTagID;
            }
            int maxTypeId = GetOriginalPickedId(MaxDepthObject, ref maxDepthNode);
            // Types are looked up on the original ids found through the tree nodes, while the
            // value returned is still the hit's DataTagID.
            ENTITYTYPE minType = PsUtility.GetTopolType(minTypeId);
            ENTITYTYPE maxType = PsUtility.GetTopolType(maxTypeId);
            // A vertex hit wins first; otherwise the edge rule and then the nearest hit decide the
            // returned tag.
            if(minType == ENTITYTYPE.VERTEX)
            {
                finalID = MinDepthObject.DataTagID;
            }
            else if (maxType == ENTITYTYPE.VERTEX)
            {
                finalID = MaxDepthObject.DataTagID;
            }
			
            else if (minType == ENTITYTYPE.EDGE && ((pickFilter & ((int)PICKFILTER.PICK_FACE)) != ((int)PICKFILTER.PICK_FACE)))
            {
                finalID = MinDepthObject.DataTagID;
            }
            else if (maxType == ENTITYTYPE.EDGE && ((pickFilter & ((int)PICKFILTER.PICK_FACE)) != ((int)PICKFILTER.PICK_FACE)))
            {
                finalID = MaxDepthObject.DataTagID;
            }
            else
            {
                // With no vertex and no preferred edge, the nearest hit wins.
                finalID = MinDepthObject.DataTagID;
            }
            return finalID;
        }

        /// <summary>
        /// Draws one face in the highlight style, but only in the two shaded modes, since the other
        /// modes show no filled faces.
        /// </summary>
        private void DisplayHighLightedFaces(int id, EntityItemNode treeNode)
        {
            if (DisplayType == ShadeMode.ShadedWithEdges || DisplayType == ShadeMode.Shaded)
            {
                // An EQUAL depth test lets the redraw pass only where the face was already drawn
                // at the same depth, so the highlight lies exactly over the shaded surface.
                gl.DepthFunc(gl.EQUAL);
                GlUtility.ApplyFaceHighLightProperty();
                treeNode.RenderGeoFace(id);
            }
        }

        /// <summary>
        /// Highlights entities which are in preselected state in the tree 
        /// </summary>
        /// <param name="highLightList"></param>
        public void DisplayHighlightEntity(List<Pair> highLightList)
        {
            foreach (Pair pair in highLightList)
            {
                ITreeNodeInterface treeNode = pair.Second as ITreeNodeInterface;
                NODETYPE nType = treeNode.GetNodeType();
                int First = 0;
                switch (nType)
                {
                    case NODETYPE.FILENODE:
                        {
                            FileItemNode fileTree = treeNode as FileItemNode;
                            // An excluded file contributes nothing to the highlight.
                            if (fileTree.ExcludedState == false)
                            {
                                // Children get -1 as their id, so entity nodes reached through a
                                // file or folder fail the First > 0 test below and are highlighted
                                // as whole bodies.
                                First = -1;
                                for (int iIndex = 0; iIndex < fileTree.Nodes.Count; iIndex++)
                                {
                                    List<Pair> dataNodes = new List<Pair>(1);
                                    dataNodes.Add(new Pair(First, fileTree.Nodes[iIndex]));
                                    DisplayHighlightEntity(dataNodes);
                                }
                            }
                            break;
                        }
                    case NODETYPE.FOLDERNODE:
                        {
                            FolderItemNode folderTree = treeNode as FolderItemNode;
                            First = -1;
                            for (int iIndex = 0; iIndex < folderTree.Nodes.Count; iIndex++)
                            {
                                List<Pair> dataNodes = new List<Pair>(1);
                                dataNodes.Add(new Pair(First, folderTree.Nodes[iIndex]));
                                DisplayHighlightEntity(dataNodes);
                            }
                            break;
                        }
                    case NODETYPE.ENTITYNODE:
                        {
                            First = Convert.ToInt32(pair.First);
                            EntityItemNode eNode = treeNode as EntityItemNode;
                            ENTITYTYPE eType = ENTITYTYPE.ET_UNKNOWN;
                            // The positive-id check comes first, so -1 from the recursion never
                            // reaches the face, edge or vertex lookup.
                            if (First > 0 && eNode.IsFaceEdgeVertex(First, ref eType) == true)
                            {
                                switch (eType)
                                {
                                    case ENTITYTYPE.FACE:
                                        {
                                            DisplayHighLightedFaces(First, eNode);
                                            DisplayHighlightFaceEdges(First, eNode);
                                            // A highlighted face gets its fill, its boundary edges
                                            // and a red silhouette of the face, in that order, so
                                            // the edges draw on top of the fill.
                                            DisplayPSSilhouetteEdge(First, eNode, new float[4] { 1.0f, 0.0f, 0.0f, 1.0f });
                                            break;
                                        }
                                    case ENTITYTYPE.EDGE:
                                        {
                                            DisplayHighlightedEdges(First, eNode);
                                            break;
                                        }
                                    case ENTITYTYPE.VERTEX:
                                        {
                                            DisplayHighlightedVertices(First, eNode);
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Whole-body highlights depend on subtype: curves get only edges,
                                // while solids get faces, a silhouette and edges; other subtypes
                                // draw nothing.
                                ESDATASUBTYPE tempType = eNode.GetEsDataSubtype();
                                switch (tempType)
                                {
                                    case ESDATASUBTYPE.Curves:
                                        {
                                            DisplayHighLightedBodyEdges(eNode);
                                            break;
                                        }
                                    case ESDATASUBTYPE.SOLIDWVOID:
                                    case ESDATASUBTYPE.Solids:
                                        {
                                            DisplayHighlightBodyFaces(eNode);
                                            DisplayPSSilhouetteEdge(First, eNode, new float[4] { 1.0f, 0.0f, 0.0f, 1.0f });
                                            DisplayHighLightedBodyEdges(eNode);
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case NODETYPE.TESSELATION_FACESET:
                    case NODETYPE.TESSELATION_POINTSET:
                    case NODETYPE.TESSELATION_LINESET:
                    // Tessellated and plain selectable data are left to the base highlight, one
                    // pair at a time.
                    case NODETYPE.SELECTABLE_DATA:
                        {
                            base.DisplayHighlightEntity(pair);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Whole-body counterpart of the face highlight: only in shaded modes, redrawing every face
        /// of the body with an EQUAL depth test so it lies over the existing surface.
        /// </summary>
        private void DisplayHighlightBodyFaces(EntityItemNode entityNode)
        {
            if (DisplayType == ShadeMode.ShadedWithEdges || DisplayType == ShadeMode.Shaded)
            {
                gl.DepthFunc(gl.EQUAL);
                GlUtility.ApplyFaceHighLightProperty();
                entityNode.ReDrawBodyFaces();
            }
        }

        /// <summary>
        /// Highlights the edges of the entities which are in preselected state
        /// </summary>
        /// <param name="id"></param>
        /// <param name="entityItem"></param>
        private void DisplayHighlightedEdges(int id, EntityItemNode entityItem)
        {


            GlUtility.ApplyEdgeBeginProperty();
            GlUtility.ApplyEdgeHighlightColor();
            gl.LineWidth(1.4f);
            entityItem.RenderGeoEdge(id, null);
            GlUtility.ApplyEdgeEndProperty();
            // The edge colour is reset to normal afterwards so later edges are not drawn in the
            // highlight colour.
            GlUtility.ApplyEdgeNormalColor();
        }

        /// <summary>
        /// Draws one vertex in the highlight colour inside the shared vertex begin and end
        /// settings.
        /// </summary>
        private void DisplayHighlightedVertices(int id, EntityItemNode entityItem)
        {
            GlUtility.ApplyVertexBeginProperty();
            GlUtility.ApplyVertexHighlightColor();
            entityItem.RenderGeoVertex(id);
            GlUtility.ApplyVertexEndProperty();
        }

        /// <summary>
        /// Draws all edges of a body in the highlight colour at width 1.4; unlike the single-edge
        /// case, the normal edge colour is not set again here.
        /// </summary>
        private void DisplayHighLightedBodyEdges(EntityItemNode entityItem)
        {
            GlUtility.ApplyEdgeBeginProperty();
            GlUtility.ApplyEdgeHighlightColor();
            gl.LineWidth(1.4f);
            entityItem.ReDrawBodyEdges();
            GlUtility.ApplyEdgeEndProperty();
        }

        /// <summary>
        /// Draws the silhouette edges of a face or body in the given RGBA colour by building edges
        /// through the modelling library in hidden-line mode; pure Shaded mode draws none.
        /// </summary>
        private void DisplayPSSilhouetteEdge(int id, EntityItemNode entityNode, float[] Color)
        {
            if (DisplayType != ShadeMode.Shaded)
            {
                int pickedBody = id;
                double[,] transform = entityNode.GetTransformation_Cum();
                double radius;
                if (transform == null)
                {
                    transform = new double[4, 4];
                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (i == j)
                            {
                                transform[i, j] = 1;
                            }
                        }
                    }
                }
                radius = entityNode.SPHERERADIUS;
                if (entityNode.GetEntityType(id) == ENTITYTYPE.FACE)
                {
                    pickedBody = id;
                }
                else
                {
                    // For an id that is not a face, such as the -1 passed in from recursion, the
                    // node's original body is used instead.
                    pickedBody = entityNode.GetOriginalBody();
                }
                // A zero body tag means there is nothing to outline, so nothing is drawn.
                if (pickedBody == 0)
                {
                    return;
                }
                List<Pair> dataList = new List<Pair>(1);
                // The library gets the body paired with the node's cumulative transformation, so
                // the silhouette is built where the body is displayed.
                Pair data = new Pair(pickedBody, entityNode.GetTransformation_Cum());
                dataList.Add(data);
                GlUtility.ApplyEdgeBeginProperty();
                gl.LineWidth(1.4f);
                // The sphere radius from the node is passed along with the colour; the list is
                // cleared after the call, as it was only needed to hand one body over.
                PsUtility.CreateEdgeDisplayList(dataList, ShadeMode.HiddenLine, radius, Color);
                GlUtility.ApplyEdgeEndProperty();
                dataList.Clear();
            }
        }

        /// <summary>
        /// Outlines a face's boundary in red; skipped in pure Shaded mode, where edges are not
        /// shown.
        /// </summary>
        private void DisplayHighlightFaceEdges(int id, EntityItemNode entityItem)
        {
            if (DisplayType != ShadeMode.Shaded)
            {
                GlUtility.ApplyEdgeBeginProperty();
                gl.Color4f(1.0f, 0.0f, 0.0f, 1.0f);
                entityItem.RenderFaceEdges(id);
                GlUtility.ApplyEdgeEndProperty();
            }
        }

        /// <summary>
        /// Displays the selected entities in the tree in the highlighted color.
        /// </summary>
        /// <param name="selectedList"></param>
        public void DisplaySelectedEntity(List<Pair> selectedList)
        {
            foreach (Pair pair in selectedList)
            {
                ITreeNodeInterface treeNode = pair.Second as ITreeNodeInterface;
                // A node without a data object ends the whole loop at once, so the pairs after it
                // in the list are not drawn.
                if (treeNode.OriginalDataObject == null)
                {
                    return;
                }
                NODETYPE nType = treeNode.GetNodeType();
                switch (nType)
                {
                    case NODETYPE.FILENODE:
                        {
                            FileItemNode fileTree = treeNode as FileItemNode;
                            if (fileTree.ExcludedState == false)
                            {
                                for (int iIndex = 0; iIndex < fileTree.Nodes.Count; iIndex++)
                                {
                                    List<Pair> dataNodes = new List<Pair>(1);
                                    dataNodes.Add(new Pair(Convert.ToInt32(pair.First), fileTree.Nodes[iIndex]));
                                    DisplaySelectedEntity(dataNodes);
                                }
                            }
                            break;
                        }
                    case NODETYPE.FOLDERNODE:
                        {
                            FolderItemNode folderTree = treeNode as FolderItemNode;
                            for (int iIndex = 0; iIndex < folderTree.Nodes.Count; iIndex++)
                            {
                                List<Pair> dataNodes = new List<Pair>(1);
                                dataNodes.Add(new Pair(Convert.ToInt32(pair.First), folderTree.Nodes[iIndex]));
                                DisplaySelectedEntity(dataNodes);
                            }
                            break;
                        }
                    case NODETYPE.ENTITYNODE:
                        {
                            int First = Convert.ToInt32(pair.First);
                            EntityItemNode eNode = treeNode as EntityItemNode;
							ENTITYTYPE eType = ENTITYTYPE.ET_UNKNOWN;
                            if (First > 0 && eNode.IsFaceEdgeVertex(First, ref eType) == true)
                            {
                                switch (eType)
                                {
                                    case ENTITYTYPE.FACE:
                                        {
                                            // The face fill is redrawn only when TRANSPERENCY is
                                            // exactly 1.0; at any other value only the face edges
                                            // and silhouette are drawn.
                                            if (base.TRANSPERENCY == 1.0)
                                            {
                                                DisplaySelectedFaces(First, eNode);
                                            }
                                            DisplaySelectedFaceEdges(First, eNode);
                                            DisplayPSSilhouetteEdge(First, eNode, new float[4] { 1.0f, 0.7f, 0.0f, 1.0f });
                                            break;
                                        }
                                    case ENTITYTYPE.EDGE:
                                        {
                                            DisplaySelectedEdge(First, eNode);
                                            break;
                                        }
                                    case ENTITYTYPE.VERTEX:
                                        {
                                            DisplaySelectedVertices(First, eNode);
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Whole-body selection depends on subtype: solids get faces and
                                // edges plus a silhouette outside pure Shaded mode, curves get
                                // edges, and point bodies get their vertex.
                                ESDATASUBTYPE tempType = eNode.GetEsDataSubtype();
                                switch (tempType)
                                {
                                    case ESDATASUBTYPE.SOLIDWVOID:
                                    case ESDATASUBTYPE.Solids:
                                        {
                                            DisplaySelectedSolid_SheetBody(eNode);
                                            if (DisplayType != ShadeMode.Shaded)
                                            {
                                                DisplayPSSilhouetteEdge(First, eNode, new float[4] { 1.0f, 0.7f, 0.0f, 1.0f }); 
                                            }
                                            break;
                                        }
                                    case ESDATASUBTYPE.Curves:
                                        {
                                            DisplaySelectedWireBody(eNode);
                                            break;
                                        }
                                    case ESDATASUBTYPE.Points:
                                        {
                                            // Point bodies are looked up by id alone, so the node
                                            // itself is not used for this case.
                                            DisplaySelectedPointBody(First);
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case NODETYPE.TESSELATION_FACESET:
                    case NODETYPE.TESSELATION_POINTSET:
                    case NODETYPE.TESSELATION_LINESET:
                    // Tessellated and plain selectable data are drawn by the base selection code.
                    case NODETYPE.SELECTABLE_DATA:
                        {
                            base.DisplaySelectedEntity(pair);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Draws a selected solid: red ambient faces in shaded modes when TRANSPERENCY is exactly
        /// 1.0, then orange edges at width 1.4 in every mode but pure Shaded; other subtypes draw
        /// nothing.
        /// </summary>
        private void DisplaySelectedSolid_SheetBody(EntityItemNode eNode)
        {
            ESDATASUBTYPE bodytype = eNode.GetEsDataSubtype();
            if (bodytype == ESDATASUBTYPE.Solids || bodytype == ESDATASUBTYPE.SOLIDWVOID)
            {
                if (DisplayType == ShadeMode.ShadedWithEdges || DisplayType == ShadeMode.Shaded)
                {
                    if (base.TRANSPERENCY == 1.0)
                    {
                        gl.DepthFunc(gl.EQUAL);
                        // Setting the ambient material for both front and back faces colours the
                        // fill whichever side faces the camera.
                        gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                        eNode.ReDrawBodyFaces();
                    }
                }
                if (DisplayType != ShadeMode.Shaded)
                {
                    GlUtility.ApplyEdgeBeginProperty();
                    gl.Color4f(1.0f, 0.7f, 0.0f, 1.0f);
                    gl.LineWidth(1.4f);
                    eNode.ReDrawBodyEdges();
                    GlUtility.ApplyEdgeEndProperty();
                }
            }
        }

        private void DisplaySelectedPointBody(int id)
        {
            // The id is checked first, so a non-point body draws nothing.
            bool isPointBody = PsUtility.IsPointBody(id);
            if (isPointBody == true)
            {
                GlUtility.ApplyVertexBeginProperty();
                gl.Color4f(1.0f, 0.7f, 0.0f, 1.0f);
                int vert = 0;
                // The body's single vertex is fetched into vert and then tessellated inside the
                // vertex begin and end settings, drawing it in orange.
                PsUtility.GetPointBodyVertex(id, ref vert);
                PsUtility.TessellateVertex(vert);
                GlUtility.ApplyVertexEndProperty();
            }
        }

        /// <summary>
        /// Draws all edges of a wire body in orange at width 1.4 between the edge begin and end
        /// settings.
        /// </summary>
        private void DisplaySelectedWireBody(EntityItemNode entityItem)
        {

            GlUtility.ApplyEdgeBeginProperty();
            gl.Color4d(1.0f, 0.7f, 0.0f, 1.0f);
            gl.LineWidth(1.4f);
            entityItem.ReDrawBodyEdges();
            GlUtility.ApplyEdgeEndProperty();

        }

        /// <summary>
        /// Draws one selected edge in the selected-edge colour at width 1.4.
        /// </summary>
        private void DisplaySelectedEdge(int id, EntityItemNode entityItem)
        {
            GlUtility.ApplyEdgeBeginProperty();
            GlUtility.ApplyEdgeSelectedColor();
            gl.LineWidth(1.4f);
            entityItem.RenderGeoEdge(id, null);
            GlUtility.ApplyEdgeEndProperty();
        }

        /// <summary>
        /// Draws one selected vertex in the selected-vertex colour.
        /// </summary>
        private void DisplaySelectedVertices(int id, EntityItemNode entityItem)
        {
            GlUtility.ApplyVertexBeginProperty();
            GlUtility.ApplyVertexSelectedColor();
            entityItem.RenderGeoVertex(id);
            GlUtility.ApplyVertexEndProperty();
        }

        /// <summary>
        /// Draws one selected face with a red ambient material, only in shaded modes, using an
        /// EQUAL depth test so it covers the existing surface.
        /// </summary>
        private void DisplaySelectedFaces(int id, EntityItemNode entityItem)
        {
            if (DisplayType == ShadeMode.ShadedWithEdges || DisplayType == ShadeMode.Shaded)
            {
                gl.DepthFunc(gl.EQUAL);
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                entityItem.RenderGeoFace(id);
            }
        }

        

        /// <summary>
        /// Outlines a selected face's boundary in orange, except in pure Shaded mode.
        /// </summary>
        private void DisplaySelectedFaceEdges(int id, EntityItemNode entityItem)
        {
            if (DisplayType != ShadeMode.Shaded)
            {
                GlUtility.ApplyEdgeBeginProperty();
                gl.Color4d(1.0f, 0.7f, 0.0f, 1.0f);
                entityItem.RenderFaceEdges(id);
                GlUtility.ApplyEdgeEndProperty();
            }
        }

        /// <summary>
        /// Rebuilds the view-dependent silhouette list after the view changes; an id of 0 means
        /// there is no list, so the call does nothing.
        /// </summary>
        public override void RegenerateDisplayEdgesForthisView()
        {
            if (COMBINEDGRAYORHIDDENOPTID == 0)
            {
                return;
            }
            if (gl.IsList(COMBINEDGRAYORHIDDENOPTID) == true)
            {
                // The old list is always deleted first; in the shaded modes the method then stops,
                // leaving the id set but with no list behind it.
                gl.DeleteLists(COMBINEDGRAYORHIDDENOPTID, 1);
            }
            if (DisplayType == ShadeMode.Shaded || DisplayType == ShadeMode.ShadedWithEdges)
            {
                return;
            }
            // The list is recompiled for the current mode and the view redrawn so the new edges
            // appear at once.
            eventRerenderWireframeEntities(DisplayType);
            RefreshDisplay();
        }

        /// <summary>
        /// Compiles all silhouette edges for the given mode into the combined list with lighting
        /// off, so the lines keep their flat colour.
        /// </summary>
        private void eventRerenderWireframeEntities(ShadeMode shademode)
        {
            if (gl.IsList(COMBINEDGRAYORHIDDENOPTID) == true)
            {
                gl.DeleteLists(COMBINEDGRAYORHIDDENOPTID, 1);
            }
            gl.NewList(COMBINEDGRAYORHIDDENOPTID, gl.COMPILE);
            GlUtility.LightsOFF();
            bool isEdges = RenderAllSilhoutteEdges(shademode);
            GlUtility.LightsON();
            gl.EndList();
            // When there are no edges the empty list is deleted and the id set to 0, which makes
            // later regeneration calls return early.
            if (isEdges == false)
            {
                gl.DeleteLists(COMBINEDGRAYORHIDDENOPTID, 1);  
                COMBINEDGRAYORHIDDENOPTID = 0;
            }
        }

        /// <summary>
        /// Gathers every body and its transformation from the first node of the document tree and
        /// has the modelling library draw their edges for the given mode; false means no bodies or
        /// no edges.
        /// </summary>
        private bool RenderAllSilhoutteEdges(ShadeMode shademode)
        {
            DRARINIXTree docTree = CADDOCUMENT.GetDocumentTree() as DRARINIXTree;
            FileItemNode fileTree = docTree.Nodes[0] as FileItemNode;
            List<Pair> transformations = null;
            double radius = 1.0;

            // The helper also returns a radius, which replaces the default of 1.0 and is passed on
            // to edge creation.
            bool edgesExist = CAD3DDisplayUtilities.GetBodyTransformations(fileTree, out transformations, out radius, true);
            if (edgesExist == false)
            {
                return edgesExist;
            }
            edgesExist = PsUtility.CreateEdgeDisplayList(transformations, shademode, radius);
            transformations.Clear();
            transformations = null;

            return edgesExist;
        }

        /// <summary>
        /// Builds the outline of where the model meets a clip plane: the old outline is cleared, a
        /// new list id is taken, and a temporary plane is created, used and deleted.
        /// </summary>
        public override void CreateOutLine(ClipPlane m_ClipInfo)
        {
            // Any exception ends the method without a message, leaving whatever list or node had
            // been made up to that point.
            try
            {
                ClearOutlineGlList(m_ClipInfo);
                m_ClipInfo.m_GlSecOutLineList = (uint)UniqueIDGenerator.GetUniqueTag();
                int TempPlane = 0;
                bool ret = CreatePlaneForSectioning(ref TempPlane, m_ClipInfo);
                if (ret == true)
                {
                    CreateSectionViewOutline(TempPlane, ref m_OutLineWireNode);
                }
                // The temporary plane is deleted whether or not the outline was built, as long as
                // its tag is still a valid entity.
                if (PsUtility.IsValidEnty(TempPlane) == true)
                {
                    PsUtility.DeleteEntity(TempPlane);
                }
                if (m_OutLineWireNode != null)
                {
                    EntityItemNode eNode = m_OutLineWireNode as EntityItemNode;
                    if (eNode != null)
                    {
                        // The outline node's edges and vertices are compiled in blue with lighting
                        // off and line smoothing on only while the list is being recorded.
                        gl.NewList(m_ClipInfo.m_GlSecOutLineList, gl.COMPILE);
                        GlUtility.LightsOFF();
                        gl.Enable(gl._GL_LINE_SMOOTH);
                        eNode.RenderNode(ENTITYTYPE.EDGE, new float[4] { 0.0f, 0.0f, 1.0f, 1.0f }, true, false);
                        eNode.RenderNode(ENTITYTYPE.VERTEX, new float[4] { 0.0f, 0.0f, 1.0f, 1.0f }, true, false);
                        GlUtility.LightsON();
                        gl.Disable(gl._GL_LINE_SMOOTH);
                        gl.EndList();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cuts every visible solid with the plane and turns the resulting edges into a hidden
        /// wire-body node added under the file node; outLineNode receives that node when the wire
        /// body is created.
        /// </summary>
        private void CreateSectionViewOutline(int SecPlane, ref DRARINIXTreeNode outLineNode)
        {
            DRARINIXTree docTree = CADDOCUMENT.GetDocumentTree() as DRARINIXTree;
            FileItemNode fileTree = docTree.Nodes[0] as FileItemNode;
            if (fileTree != null)
            {
                List<NODETYPE> Types = new List<NODETYPE>(1);
                Types.Add(NODETYPE.ENTITYNODE);
                Dictionary<DRARINIXTreeNode, NODETYPE> nodesWithTypes = new Dictionary<DRARINIXTreeNode, NODETYPE>();
                fileTree.GetNodesOfTypes(Types, true, ref nodesWithTypes);
                Types.Clear();
                ArrayList workingBodyList = new ArrayList(nodesWithTypes.Count);
                Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator enumerator = nodesWithTypes.GetEnumerator();
                DRARINIXTransBodyList transList = new DRARINIXTransBodyList();
                while (enumerator.MoveNext())
                {
                    EntityItemNode pNode = enumerator.Current.Key as EntityItemNode;
                    // Only visible solid nodes are cut, so hidden parts and non-solid bodies add
                    // nothing to the outline.
                    if (pNode.ISVISIBILE == (int)REPSTATES.VISIBLE)
                    {
                        ESDATASUBTYPE type = pNode.GetEsDataSubtype();
                        if (type == ESDATASUBTYPE.Solids || type == ESDATASUBTYPE.SOLIDWVOID)
                        {
                            bool isTrans = false;
                            // The tag may be a transformed copy of the body; copies flagged as
                            // transformed go into transList so DeleteAllBodies removes them at the
                            // end, while other tags are left alone.
                            int transformed = pNode.GetTransformedBodyTag(ref isTrans);
                            workingBodyList.Add(transformed);
                            if (isTrans == true)
                            {
                                transList.AddBody(transformed);
                            }
                        }
                    }
                }
                nodesWithTypes.Clear();
                ArrayList onPlane = new ArrayList();
                ArrayList removedEdges = new ArrayList();
                if (workingBodyList.Count > 0)
                {
                    // The section call fills removedEdges with the cut edges, which become the
                    // wire body and are then deleted one by one below.
                    PsUtility.GetSectionBodyEdgesAndVertices(SecPlane, ref removedEdges, workingBodyList, ref onPlane);
                    int wireBodyTag = 0;
                    bool ret = PsUtility.CreateWireBodyFromEdges(removedEdges, ref wireBodyTag);
                    if (ret == true)
                    {
                        EntityItemNode eNode = new EntityItemNode();
                        EntityItemObject eObject = new EntityItemObject();
                        eObject.TreeNodes.Add(eNode);
                        eNode.OriginalDataObject = eObject;
                        eNode.AddEntity((uint)wireBodyTag);
                        eNode.CreateDisplayItem();
                        // The node is kept in the tree but hidden, so the outline shows only
                        // through the display list and not as an ordinary tree entity.
                        eNode.Visible = false;
                        if (fileTree != null)
                        {
                            fileTree.Nodes.Add(eNode);
                        }
                        if (eObject.m_GLEdgeTag == null)
                        {
                            // While the node's edges are rendered once, the frustum's edge-tag
                            // event is routed to the data object so its edge tags get set; the
                            // handler is unhooked right after.
                            Frustrum.m_GlPSEdgeTag += new DelegateGLPSTag(eObject.EdgeGOEvent);
                            gl.LineWidth(1.4f);
                            eNode.RenderAllBodyEdges();
                            Frustrum.m_GlPSEdgeTag -= new DelegateGLPSTag(eObject.EdgeGOEvent);
                        }
                        if (outLineNode != null)
                        {
                            outLineNode = null;
                        }
                        outLineNode = eNode;
                    }
                    for (int bIndex = 0; bIndex < removedEdges.Count; bIndex++)
                    {
                        PsUtility.DeleteEntity((Int32)removedEdges[bIndex]);
                    }
                }
                workingBodyList.Clear();
                onPlane.Clear();
                onPlane = null;
                removedEdges.Clear();
                removedEdges = null;
                transList.DeleteAllBodies();
                transList = null;
            }
        }

        /// <summary>
        /// Builds a plane through the clip plane's point, using the direction from its top-left to
        /// top-right corner as the in-plane axis.
        /// </summary>
        private bool CreatePlaneForSectioning(ref int Plane, ClipPlane m_ClipInfo)
        {
            double[] direction = new double[3];
            Vector.FindUnitVector(m_ClipInfo.m_ClipPlanTopLeft, m_ClipInfo.m_ClipPlanTopRight, direction);
            // The clip plane's normal is normalized in place, so the caller's ClipPlane holds a
            // unit normal afterwards.
            Vector.Normalize(ref m_ClipInfo.m_PlaneNormal);

            bool ret = PsUtility.CreatePlane(m_ClipInfo.m_PointOnPlane, direction, m_ClipInfo.m_PlaneNormal, ref Plane);
            direction = null;
            return ret;
        }

        /// <summary>
        /// Deletes the clip plane's outline list and, if an outline node exists, its data, its
        /// place under the first tree node, any of its edges in the selection, and the highlights,
        /// then forgets the node.
        /// </summary>
        public override void ClearOutlineGlList(ClipPlane m_ClipInfo)
        {
            if (gl.IsList(m_ClipInfo.m_GlSecOutLineList) == true)
            {
                gl.DeleteLists(m_ClipInfo.m_GlSecOutLineList, 1);
            }

            if (m_OutLineWireNode == null)
            {
                return;
            }
            (m_OutLineWireNode as EntityItemNode).DeleteNodeData();
            DRARINIXTree docTree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
            if (docTree != null)
            {
                ITreeNodeInterface treeNode = docTree.Nodes[0] as ITreeNodeInterface;
                if ((treeNode as DRARINIXTreeNode).Nodes.Contains(m_OutLineWireNode) == true)
                {
                    (treeNode as DRARINIXTreeNode).Nodes.Remove(m_OutLineWireNode);
                }
            }
            // Section edges are taken out of the selection while the node is still known, before
            // the field is set to null.
            RemoveSectionEdgesFromSelectedList();
            ClearHighLightedEntities();
            m_OutLineWireNode = null;
        }

        /// <summary>
        /// Appends every entity node's body tag to PSBodyList and the transformed copies to
        /// TransBodyList; the lists are added to, not cleared, and false is returned only when
        /// there is no document tree.
        /// </summary>
        private bool CollectBodies(ref List<int> PSBodyList, ref DRARINIXTransBodyList TransBodyList)
        {
            List<NODETYPE> Types = new List<NODETYPE>(1);
            Types.Add(NODETYPE.ENTITYNODE);
            DRARINIXTree docTree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
            if (docTree == null)
            {
                return false;
            }
            FileItemNode fileTree = docTree.Nodes[0] as FileItemNode;
            Dictionary<DRARINIXTreeNode, NODETYPE> nodesWithTypes = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            fileTree.GetNodesOfTypes(Types, true, ref nodesWithTypes);
            Types.Clear();

            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator enumerator = nodesWithTypes.GetEnumerator();
            
            while (enumerator.MoveNext())
            {
                DRARINIXTreeNode node = enumerator.Current.Key;
                if (node.GetNodeType() == NODETYPE.ENTITYNODE)
                {
                    bool isTrans = false;
                    int transformedBody = (node as EntityItemNode).GetTransformedBodyTag(ref isTrans);
                    PSBodyList.Add(transformedBody);
                    if (isTrans == true)
                    {
                        TransBodyList.AddBody(transformedBody);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Closes the section view in the base first and then deletes the outline node's data; the
        /// field still refers to the node afterwards.
        /// </summary>
        public override void CloseSectionView()
        {
            base.CloseSectionView();
        
            if (m_OutLineWireNode != null)
            {
                (m_OutLineWireNode as EntityItemNode).DeleteNodeData();
            }
        }
        /// <summary>
        /// Turns the view to look along the normal of a single selected face, edge or node; with
        /// any other count the view is not changed, but the toolbar is still reset.
        /// </summary>
        protected override void ProcessNormalToViews()
        {
            if (SelectedList == null)
            {
                return;
            }

            if (SelectedList.Count == 1)
            {
                Pair pair = SelectedList[0];
                double[] direction = new double[3];
                // The direction is filled only when the helper returns true, so the view, screen
                // axes and redraw are updated only for a supported pick.
                if (CAD3DDisplayUtilities.ProcessNormalToViews(pair, ref direction))
                {
                    SetView(direction);
                    ComputeScreenXYZAxesTransform();
                    RefreshDisplay();
                }
            }
            ResetToolbarEvent();
        }
        private void Cad3DDisplayControl_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region IDisposable
        /// <summary>
	/// Clean up any resources being used.
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose; the base is always
			// disposed after them.
			if(disposing && components != null)
			{
				components.Dispose();
				components = null;
			}
            base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.cameraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Location = new System.Drawing.Point(34, 3);
            this.panelContainer.Size = new System.Drawing.Size(476, 112);
            // 
            // Cad3DDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "Cad3DDisplayControl";
            this.Size = new System.Drawing.Size(650, 384);
            ((System.ComponentModel.ISupportInitialize)(this.cameraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
