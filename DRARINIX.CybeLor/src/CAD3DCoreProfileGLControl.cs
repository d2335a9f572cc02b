using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.LorlaLio;
using OpenTK;
using DRARINIX.Drivers;
using OpenTK.Graphics.OpenGL;
using DRARINIX.DisplayUtility;
using UnifiedInterop;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.DisplayComponent;

namespace DRARINIX.CybeLor
{
    public class Cad3DCoreProfileGLControl : CoreProfileGLControl, ICAD3DDisplayControl
    {
        private bool recomputeSilhouetteForSelection;
        private bool m_bRegenerateSilhouetteforWireframe;
        public bool DrawEdgesOnlyForHighLight;
        public bool DrawEdgesOnlyForSelection;
        CCEPSSilhouetteEdge m_silhouetteEdge;
        private System.ComponentModel.IContainer components;

        public bool RECOMPUTESILHOUETTEFORSELECTION { get { return this.recomputeSilhouetteForSelection; } set { this.recomputeSilhouetteForSelection = value; } }
        public bool REGENERATESILHOUETTEFORWIREFRAME { get { return this.m_bRegenerateSilhouetteforWireframe; } set { this.m_bRegenerateSilhouetteforWireframe = value; } }

        #region Constructor
        public Cad3DCoreProfileGLControl()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.recomputeSilhouetteForSelection = true;

            m_bRegenerateSilhouetteforWireframe = true;
        }
        #endregion


        #region ICADDisplayControl Members Implementation
        public int DISPLAYQUALITY { get { return GraphicsSettings.displayQuality; } }

        protected override void ProcessNormalToViews()
        {
            // The view is only changed for exactly one selected item. The toolbar is reset for any
            // non-null list, even if no view change happened.
            if (SelectedList == null)
            {
                return;
            }
            if (SelectedList.Count == 1)
            {
                Pair selectedEntity = SelectedList[0];
                double[] ViewVector = new double[3];
                if (CAD3DDisplayUtilities.ProcessNormalToViews(selectedEntity, ref ViewVector))
                {
                    this.SetView(ViewVector);
                    // The screen axes transform is recomputed after SetView, so that later picking
                    // and drawing use the new view.
                    this.ComputeScreenXYZAxesTransform();
                    this.RefreshDisplay();
                }
            }
            ResetToolbarEvent();
        }

        public override bool CreateShaders()
        {
            bool ret= base.CreateShaders();
            // The base shaders are created first. The silhouette shader then reuses the program
            // handle, uniform index and UBO collection that the base filled in.
            CreateSilhouetteEdgeShader();

            // This must run after CreateSilhouetteEdgeShader, because the indexer looks up the
            // SilhouetteEdge entry that the call has just added to ShaderList.
            m_silhouetteEdge = new CCEPSSilhouetteEdge(ShaderList[ShaderProgramCategory.SilhouetteEdge]);
            return ret;
        }

        public override void OnDisplayMouseUp(Point pt, MouseButtons mousebutton)
        {
            // A rotation only regenerates display edges once, when the mouse is released, because
            // silhouettes depend on the final view direction. This runs before the base handler,
            // so the refreshed view is in place before any base mouse-up logic.
            if (this.MouseEventInterface is Rotate)
            {
                this.RegenerateDisplayEdgesForthisView();
                this.RefreshDisplay();
            }

            base.OnDisplayMouseUp(pt, mousebutton);
        }

        public override void RegenerateDisplayEdgesForthisView()
        {
            if (!REGENERATESILHOUETTEFORWIREFRAME)
                return;
            // Wireframe and shaded modes never rebuild silhouettes here; only the other shade
            // modes do. REGENERATESILHOUETTEFORWIREFRAME can disable this path entirely.
            if (this.DisplayType != ShadeMode.ShadedWithEdges && this.DisplayType != ShadeMode.Shaded)
            {
                eventRerenderWireframeEntities(this.DisplayType);
            }
        }

        public override void SetUIProperties()
        {
            base.SetUIProperties();

            // Multi-select is off, which the single-item checks for the "Normal To" tool rely on.
            this.AllowMultiSelect = false;

            this.BACKGROUND_COLOR_BOTTOM = Color.FromArgb(255, 255, 255);
            this.BACKGROUND_COLOR_TOP = Color.FromArgb(160, 160, 180);
            this.DisplayType = ShadeMode.Shaded;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "m_displayCtrl";
            this.ShowCameraToolbar = true;
            this.Size = new System.Drawing.Size(814, 600);
            this.TabIndex = 0;
            // A transparency of 1.0 means opaque. Many paths here test for exactly 1 or for less
            // than 1.
            this.TRANSPERENCY = 1.0f;
        }

        public override void Rotate(Point startPt, Point endPt)
        {
            // Silhouette recomputation for selected entities is switched off only while the base
            // rotation runs, so dragging does not rebuild selection silhouettes on every step. The
            // flag is set back to true as soon as the base call returns.
            RECOMPUTESILHOUETTEFORSELECTION = false;
            base.Rotate(startPt, endPt);
            // The mouse-up handler relies on this flag being true again, so that the final view
            // gets a full regeneration.
            RECOMPUTESILHOUETTEFORSELECTION = true;
        }

        private void eventRerenderWireframeEntities(ShadeMode shademode)
        {
            RenderAllSilhoutteEdges(shademode);
        }

        private void CreateSilhouetteEdgeShader()
        {
            var Shader = new DRARINIXSilhouetteEdgeShader(this.m_iShaderProgramHandle);
            Shader.CreateShaderProgram(ref this.m_UniformIndex, ref this.m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.SilhouetteEdge, Shader);
        }

        private bool RenderAllSilhoutteEdges(ShadeMode shademode)
        {
            // In transparency mode with transparency below 1, silhouettes are skipped and false is
            // returned; nothing is rendered or uploaded.
            if (TRANSPERENCY < 1 && shademode == ShadeMode.ESSMT_AS_IS)
                return false;

            FileItemNode RootItemNode = (CADDOCUMENT.GetDocumentTree() as DRARINIXTree).Nodes[0] as FileItemNode;

            // The MVP is built as translate(-centre) * ModelView * Projection. With OpenTK's
            // row-vector order, the model is first shifted so the viewport centre sits at the
            // origin. For example, a centre of (5, 0, 0) moves a point at (5, 0, 0) to the origin
            // before the view is applied.
            OpenTK.Matrix4 Transformationmatrix = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY,
                (float)-m_ViewportData.centZ) * ModelViewMatrix * ProjectionMatrix;

            // The silhouette shader reads the MVP from this shared uniform buffer, so it must be
            // written before RenderAllSilhouetteEdges is called.
            this.m_UBOCollection.m_MVPTransMatUBO.UniformData = new CoreProfileUtility.ShaderMatrix(Transformationmatrix);

            // Sheet bodies are only considered when the graphics-window selection state bit is set
            // on the document.
            m_silhouetteEdge.ConsiderSheets = CADDOCUMENT.GetEntitySelState(EntityBit.Sheets);

            return m_silhouetteEdge.RenderAllSilhouetteEdges(shademode, this.ModelViewMatrix, RootItemNode,
                this.RECOMPUTESILHOUETTEFORSELECTION,ref m_UBOCollection);
        }
        #endregion

        #region Selection and Highlight
        public override void CreateGLOperationsObject(ITreeItem RootFileItemNode, CADDOCSUBTYPE CadDocumentSubtype)
        {
            base.CADRenderer = new DRARINIXPsGL4Operations(RootFileItemNode, this, CadDocumentSubtype);
        }

        public override void CreateOutLine(ClipPlane m_ClipInfo)
        {
            try
            {
                ClearOutlineGlList(m_ClipInfo);

                // Each outline is given a fresh unique tag, so an older list id is never reused
                // after ClearOutlineGlList.
                m_ClipInfo.m_GlSecOutLineList = (uint)UniqueIDGenerator.GetUniqueTag();
                int SecPlane = 0;
                // SecPlane stays 0 when plane creation fails. The validity check below then
                // decides whether there is anything to delete.
                if (CAD3DDisplayUtilities.CreatePlaneForSectioning(ref SecPlane, m_ClipInfo))
                {
                    CreateSectionViewOutline(SecPlane, ref m_OutLineWireNode);
                }
                // The temporary section plane is deleted whether or not an outline was built, so
                // it never outlives this call.
                if (PsUtility.IsValidEnty(SecPlane))
                {
                    PsUtility.DeleteEntity(SecPlane);
                }
            }
            catch
            {
                (this.m_CADRenderer as DRARINIXPsGL4Operations).documentGLRenderTable.DisposeSectionEntities();
            }
        }

        /// <summary>
        /// Builds a hidden wire body from the section of the plane with each qualifying body, and
        /// registers it as the current outline. Any previous outline passed in outLineNode is
        /// replaced and released.
        /// </summary>
        private void CreateSectionViewOutline(int SecPlane, ref DRARINIXTreeNode outLineNode)
        {
            FileItemNode rootItemNode = (CADDOCUMENT.GetDocumentTree() as DRARINIXTree).Nodes[0] as FileItemNode;

            if (rootItemNode != null)
            {
                List<NODETYPE> searchNodes = new List<NODETYPE>(1);
                searchNodes.Add(NODETYPE.ENTITYNODE);

                Dictionary<DRARINIXTreeNode, NODETYPE> sectionNodes = new Dictionary<DRARINIXTreeNode, NODETYPE>();

                rootItemNode.GetNodesOfTypes(searchNodes, true, ref sectionNodes);
                searchNodes.Clear();

                ArrayList psbodiestoPickPos = new ArrayList(sectionNodes.Count);
                Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator itr = sectionNodes.GetEnumerator();
                DRARINIXTransBodyList transbodies = new DRARINIXTransBodyList();
                while (itr.MoveNext())
                {
                    EntityItemNode eNode = itr.Current.Key as EntityItemNode;
                    // Only entity nodes whose ISVISIBILE value is exactly -1 take part in
                    // sectioning; every other value is skipped.
                    if (eNode.ISVISIBILE != -1)
                        continue;
                    var subtype = eNode.GetEsDataSubtype();
                    // Only solid and sheet bodies can be sectioned; wire bodies and unknown
                    // subtypes are ignored.
                    if (subtype != ESDATASUBTYPE.Solids && subtype != ESDATASUBTYPE.Sheets)
                        continue;
                    var bIsTransformed = false;
                    // For transformed bodies, the tag returned is a transformed copy. It is
                    // recorded in transbodies so it can be deleted at the end of the method.
                    var psBodyTag =  eNode.GetTransformedBodyTag(ref bIsTransformed);
                    psbodiestoPickPos.Add(psBodyTag);
                    if (bIsTransformed)
                    {
                        transbodies.AddBody(psBodyTag);
                    }
                }
                sectionNodes.Clear();

                ArrayList PSedges = new ArrayList();
                ArrayList facesToVertex = new ArrayList();

                // With no qualifying bodies, no section geometry is queried and outLineNode keeps
                // its previous value.
                if (psbodiestoPickPos.Count > 0)
                {
                    PsUtility.GetSectionBodyEdgesAndVertices(SecPlane, ref facesToVertex, psbodiestoPickPos, ref PSedges);
                    int wireBody = 0;
                    if (PsUtility.CreateWireBodyFromEdges(facesToVertex, ref wireBody))
                    {
                        EntityItemNode wireBodyNode = new EntityItemNode();
                        EntityItemObject wireBodyDataObj = new EntityItemObject();

                        wireBodyDataObj.TreeNodes.Add(wireBodyNode);
                        wireBodyNode.OriginalDataObject = wireBodyDataObj;
                        wireBodyNode.AddEntity((uint)wireBody);

                        wireBodyNode.CreateDisplayItem();
                        // The wire body node is hidden from normal tree drawing and is drawn only
                        // through the SPECIAL draw category set below.
                        wireBodyNode.Visible = false;

                        if (rootItemNode != null)
                            rootItemNode.Nodes.Add(wireBodyNode);

                        DRARINIXPsGL4Operations oper = m_CADRenderer as DRARINIXPsGL4Operations;

                        // The outline is drawn with the wireframe shader in opaque blue (RGBA 0,
                        // 0, 1, 1).
                        wireBodyNode.CreateGLData(null, m_ShaderList, m_ShaderList[ShaderProgramCategory.SHADERCATEGORY_DEFLINE], ref oper.documentGLRenderTable, new float[] { 0.0f, 0.0f, 1.0f, 1.0f });

                        int GLnodeID = wireBodyNode.OriginalDataObject.GLDataObject.GLOBJECTID;
                        oper.documentGLRenderTable.SetObjectDrawCategory(GLnodeID, DRAWCATEGORY.SPECIAL);
                        
                        // Remove and overwrite previously used outline node
                        if (outLineNode != null)
                        {
                            GLnodeID = (outLineNode as EntityItemNode).OriginalDataObject.GLDataObject.GLOBJECTID;
                            oper.documentGLRenderTable.RemoveItemObjectGLData(GLnodeID);

                            (outLineNode as EntityItemNode).DeleteNodeData();
                            outLineNode.Dispose();
                            outLineNode = null;
                        }

                        // Instance buffers are rebuilt once, after both the new object is added
                        // and the old one is removed, so they match the final table contents.
                        oper.documentGLRenderTable.ReCreateInstanceBuffers(ref m_ShaderList);

                        outLineNode = wireBodyNode;
                    }

                    // The section entities in facesToVertex are temporary. They are deleted
                    // whether or not the wire body was created, because the wire body does not
                    // depend on them once it is built.
                    for (int i = 0; i < facesToVertex.Count; i++)
                    {
                        PsUtility.DeleteEntity((int)facesToVertex[i]);
                    }
                }
                psbodiestoPickPos.Clear();
                psbodiestoPickPos = null;

                PSedges.Clear();
                PSedges = null;

                facesToVertex.Clear();
                facesToVertex = null;

                // The transformed body copies collected above are deleted here. This runs after
                // all section queries, which still needed those copies.
                transbodies.DeleteAllBodies();
                transbodies = null;
            }
        }

            public void ClearAssemblyInterferenceData(EntityItemNode eNode)
            {
                FileItemNode RootItemNode = (CADDOCUMENT.GetDocumentTree() as DRARINIXTree).Nodes[0] as FileItemNode;

                if (RootItemNode != null)
                {
                    RootItemNode.Nodes.Remove(eNode);
                }
            }

            /// <summary>
            /// Filters eligible bodies and returns the list of same
            /// </summary>
            /// <param name="PSBodyList"></param>
            private bool CollectBodies(ref List<int> PSBodyList, ref DRARINIXTransBodyList TransBodyList)
            {
                // Collects the body tags of every entity node under the root and records
                // transformed copies in TransBodyList. It returns false only when there is no
                // document tree; it assumes the tree has at least one root node.
                List<NODETYPE> searchNodes = new List<NODETYPE>(1);
                searchNodes.Add(NODETYPE.ENTITYNODE);
                DRARINIXTree CADTree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
                if (CADTree == null)
                {
                    return false;
                }
                FileItemNode RootItemNode = (CADTree).Nodes[0] as FileItemNode;
                Dictionary<DRARINIXTreeNode, NODETYPE> Nodes = new Dictionary<DRARINIXTreeNode, NODETYPE>();
                RootItemNode.GetNodesOfTypes(searchNodes, true, ref Nodes);
                searchNodes.Clear();

                Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator itr = Nodes.GetEnumerator();

                while (itr.MoveNext())
                {
                    DRARINIXTreeNode eNode = itr.Current.Key;
                    if (eNode.GetNodeType() != NODETYPE.ENTITYNODE)
                        continue;

                    var bIsTransformed = false;
                    var psBodyTag = ((EntityItemNode)eNode).GetTransformedBodyTag(ref bIsTransformed);
                    PSBodyList.Add(psBodyTag);
                    if (bIsTransformed)
                    {
                        TransBodyList.AddBody(psBodyTag);
                    }
                }
                return true;
            }
            #endregion

            #region Section Outline
            /// <summary>
            /// Section entities are disposed first, even when no outline node exists. The node's
            /// data is then deleted, and the node is detached from the root, but only if it is
            /// actually attached.
            /// </summary>
            public override void ClearOutlineGlList(ClipPlane m_ClipInfo)
            {
                (this.m_CADRenderer as DRARINIXPsGL4Operations).documentGLRenderTable.DisposeSectionEntities();

                // With no current outline there is nothing more to release, and the selection and
                // highlight lists are left untouched.
                if (m_OutLineWireNode == null)
                {
                    return;
                }
                var OutlineNode = m_OutLineWireNode as EntityItemNode;
                OutlineNode.DeleteNodeData();

                DRARINIXTree CADTree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
                if (CADTree != null)
                {
                    var rootItemNode = CADTree.Nodes[0] as ITreeNodeInterface;
                    DRARINIXTreeNode rootNode = rootItemNode as DRARINIXTreeNode;
                    if (rootNode.Nodes.Contains(m_OutLineWireNode))
                        rootNode.Nodes.Remove(m_OutLineWireNode);
                }

                // Remove the nodes from selectedlist if section pick position is removed.
                // Node need to be removed if present in selection list
                RemoveSectionEdgesFromSelectedList();

                // Clear the highight list when the section outline list is cleared
                // This is mainly required when the previous section edge is removed and new section edge
                // is provided.
                ClearHighLightedEntities();
                // Nulled last, so that RemoveSectionEdgesFromSelectedList can still see the
                // outline being removed.
                m_OutLineWireNode = null;
            }
            #endregion

            #region Entity Pick and Position on Entity

            /// <summary>
            /// Copies only the entity id, parent node id and depth; other pick details are not
            /// carried over.
            /// </summary>
            protected override PickEntInfo FetchEntityInfo(PickEntityDetail PickEntyInfoCol)
            {
                var entInfo = new PickEntInfo();
                entInfo.DataTagID = PickEntyInfoCol.EntityId;
                entInfo.ParentID = PickEntyInfoCol.NodeId;
                entInfo.EntityDepth = PickEntyInfoCol.EntityDepth;
                return entInfo;
            }
            protected override bool GetEnityBoxforZoom(Pair SelEntPair, ref Box3D TempBox)
            {
                // The base box takes priority; the driver box and the node box are only fallbacks.
                // This method always reports success.
                if (base.GetEnityBoxforZoom(SelEntPair, ref TempBox))
                {
                    return true;
                }
                int EntityID = (int)SelEntPair.First;
                if (Drivers.PsUtility.IsValidEnty(EntityID))
                {
                    Box3D entbox = Drivers.PsUtility.GetBoundingBox(EntityID);
                    // The driver returns a box in body-local space, so it is moved into model
                    // space with the node's cumulative transform.
                    EsTransfMatrix trans = new EsTransfMatrix((SelEntPair.Second as DRARINIXTreeNode).GetTransformation_Cum());
                    TempBox = trans.Transform(entbox);
                    trans = null;
                }
                else  //If BoundingBox could not be found using Driver, find the node bounding box 
                {
                    TempBox = (SelEntPair.Second as ITreeNodeInterface).GetNodeBoundingBox();
                }
                return true;
            }

            public override void PickPositionOnEntity(PickingRay PickRay, int Entity, DRARINIXTreeNode node, float depth, ref double[] ProjectedPoint)
            {
                // Ids below 1 are not pickable entities, and ProjectedPoint is returned unchanged.
                if (Entity < 1)
                {
                    return;
                }
                // In FIRST_INTERSECTION mode ProjectedPoint is left as the caller supplied it; no
                // projection is done.
                if (PICK_TYPE == GlUtility.PICK_POSITION.NONE)
                {
                    return;
                }
                NODETYPE nodeType = node.GetNodeType();
                switch (nodeType)
                {
                    case NODETYPE.ENTITYNODE:
                        {
                            // FIRST_HIT_SINGLE_ENTITY mode uses the base projection even for
                            // entity nodes.
                            if (PICK_TYPE == GlUtility.PICK_POSITION.APPROX)
                            {
                                base.PickPositionOnEntity(PickRay, Entity, node, depth, ref ProjectedPoint);
                                return;
                            }
                            double[,] trans = null;
                            int EntityId = Entity;
                            trans = (node as EntityItemNode).GetTransformation_Cum();

                            EsPoint TempPickPoint = new EsPoint(PickRay.ptX, PickRay.ptY, PickRay.ptZ);
                            EsUnitVector TempPickDir = new EsUnitVector(PickRay.dirX, PickRay.dirY, PickRay.dirZ);
                            // The pick ray is moved into the body's local space by the inverse
                            // cumulative transform, because the driver works in local coordinates.
                            // The projected point is moved back to model space afterwards. For
                            // example, with a translation of (10, 0, 0), a ray point at (15, 0, 0)
                            // becomes (5, 0, 0), and a local hit at (5, 1, 0) is returned as (15,
                            // 1, 0).
                            if (trans != null)
                            {
                                double[,] invTrans = new double[4, 4];
                                Matrix4X4.GetInverseMatrix(trans, ref invTrans);
                                TempPickPoint.coord = VectorMath.Point3DTran(invTrans, TempPickPoint.coord);
                                // Only the direction is transformed as a vector, so the
                                // translation part does not shift it.
                                TempPickDir.coord = VectorMath.Vector3DTran(invTrans, TempPickDir.coord);

                                invTrans = null;

                                // The caller's PickRay is overwritten with the local-space ray.
                                PickRay.ptX = TempPickPoint.X;
                                PickRay.ptY = TempPickPoint.Y;
                                PickRay.ptZ = TempPickPoint.Z;

                                PickRay.dirX = TempPickDir.i;
                                PickRay.dirY = TempPickDir.j;
                                PickRay.dirZ = TempPickDir.k;
                            }

                            Drivers.PsUtility.PickPositionOnEntity(PickRay, EntityId,
                                                                                    ref ProjectedPoint);

                            if (trans != null)
                            {
                                ProjectedPoint = VectorMath.Point3DTran(trans, ProjectedPoint);
                            }
                        }
                        break;
                    case NODETYPE.FILENODE:
                    case NODETYPE.PartModel:
                    case NODETYPE.SubassemblyModel:
                    case NODETYPE.FOLDERNODE:
                    default:
                        base.PickPositionOnEntity(PickRay, Entity, node, depth, ref ProjectedPoint);
                        break;
                }
            }
            #endregion

            #region Highlight and Selection
            public override void ProcessSelectionChange()
            {
                SetToolStatesInSelChange();

                #region Camera Toolbar
                // This is the toolbar key of the camera "Normal To" tool. The tool is unchecked
                // and disabled first, so every path that does not enable it below leaves it
                // disabled.
                const string cliparameters = "Normal To";
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, cliparameters, false);
                ToolbarUtility.SetToolEnableState(cameraToolbarsManager, cliparameters, false);
                if (this.SelectedList != null)
                {
                    // The tool is only enabled for a single selection. Multiple or empty
                    // selections keep it disabled.
                    if (this.SelectedList.Count == 1)
                    {
                        bool NormalToVisibility = false;
                        Pair SelEntityPair = this.SelectedList[0];
                        switch ((SelEntityPair.Second as DRARINIXTreeNode).GetNodeType())
                        {
                            case NODETYPE.ENTITYNODE:
                                int Entity = Convert.ToInt32(SelEntityPair.First);
                                ENTITYTYPE PickEntityType = ENTITYTYPE.MODELBODY;
                                // For an entity node, only edges and faces that the driver
                                // supports for a direction enable the tool. Vertices and whole
                                // bodies do not.
                                if ((SelEntityPair.Second as EntityItemNode).IsFaceEdgeVertex(Entity, ref PickEntityType))
                                {
                                    if (PickEntityType == ENTITYTYPE.EDGE)
                                    {
                                        if (PsUtility.IsEdgeSupportedForDirection(Entity))
                                        {
                                            NormalToVisibility = true;
                                        }
                                    }
                                    else if (PickEntityType == ENTITYTYPE.FACE)
                                    {
                                        if (PsUtility.IsFaceSupportedForDirection(Entity))
                                        {
                                            NormalToVisibility = true;
                                        }
                                    }
                                }
                                break;
                            // Datum planes and coordinate systems always define a direction, so
                            // they always enable the tool.
                            case NODETYPE.REFERENCEENTITY_PLANE:
                            case NODETYPE.REFERENCEENTITY_COORDSYS:
                                NormalToVisibility = true;
                                break;
                        }
                        if (NormalToVisibility == true)
                        {
                            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, cliparameters, true);
                        }
                        else
                        {
                            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, cliparameters, false);
                        }
                    }
                }
                #endregion Camera Toolbar
            }

            public override void DisplayHighlightEntity(List<Pair> highLightList)
            {
                foreach (Pair selectedEntityPair in highLightList)
                {
                    ITreeNodeInterface SelectedNode = (selectedEntityPair.Second as ITreeNodeInterface);
                    NODETYPE nodeType = SelectedNode.GetNodeType();
                    int Entity = 0;

                    switch (nodeType)
                    {
                        case NODETYPE.FILENODE:
                            {
                                FileItemNode RootNode = SelectedNode as FileItemNode;
                                // Excluded files are not highlighted.
                                if (RootNode.ExcludedState == false)
                                {
                                    // An id of -1 fails the Entity > 0 test in the entity branch,
                                    // so each child is highlighted as a whole body.
                                    Entity = -1;
                                    for (int child = 0; child < RootNode.Nodes.Count; child++)
                                    {
                                        List<Pair> entityPairList = new List<Pair>(1);
                                        entityPairList.Add(new Pair(Entity, RootNode.Nodes[child]));
                                        DisplayHighlightEntity(entityPairList);

                                    }
                                }
                                break;
                            }
                        case NODETYPE.FOLDERNODE:
                            {
                                DRARINIXTreeNode ModelNode = SelectedNode as DRARINIXTreeNode;
                                Entity = -1;
                                for (int child = 0; child < ModelNode.Nodes.Count; child++)
                                {
                                    List<Pair> entityPairList = new List<Pair>(1);
                                    entityPairList.Add(new Pair(Entity, ModelNode.Nodes[child]));
                                    DisplayHighlightEntity(entityPairList);
                                }
                                break;
                            }
                        case NODETYPE.ENTITYNODE:
                            {
                                Entity = Convert.ToInt32(selectedEntityPair.First);
                                EntityItemNode entityNode = SelectedNode as EntityItemNode;
                                // The highlight shader needs the entity's cumulative transform, so
                                // the transform is set before any face, edge or vertex of the
                                // entity is drawn.
                                Matrix4 TransformMat = DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ToMatrix4(new EsTransfMatrix(SelectedNode.GetTransformation_Cum()));
                                this.SetHighlightTransformationMatrix(TransformMat);

                                ENTITYTYPE PickEntityType = ENTITYTYPE.MODELBODY;
                                // Ids of 0 or below, or ids that are not a face, edge or vertex of
                                // this node, fall back to highlighting the whole body.
                                if (Entity > 0 && entityNode.IsFaceEdgeVertex(Entity, ref PickEntityType))
                                {
                                    switch (PickEntityType)
                                    {
                                        case ENTITYTYPE.FACE:
                                            {
                                                DisplayHighLightedFaces(Entity, entityNode);
                                                DisplayHighlightFaceEdges(Entity, entityNode);

                                                DisplayPSSilhouetteEdge(Entity, entityNode, new float[] { 1.0f, 0f, 0f, 1.0f });
                                            }
                                            break;
                                        case ENTITYTYPE.EDGE:
                                            DisplayHighlightedEdges(Entity, entityNode);                                            
                                            break;
                                        case ENTITYTYPE.VERTEX:
                                            DisplayHighlightedVertices(Entity, entityNode);
                                            break;
                                    }
                                }
                                else
                                {
                                    //Highlight the entity
                                    ESDATASUBTYPE solidbit = entityNode.GetEsDataSubtype();

                                    // Wire bodies have no faces, so only their edges are
                                    // highlighted.
                                    if (solidbit == ESDATASUBTYPE.Curves)
                                    {
                                        DisplayHighLightedBodyEdges(entityNode);
                                    }
                                    else if (solidbit == ESDATASUBTYPE.Sheets || solidbit == ESDATASUBTYPE.Solids)
                                    {
                                        DisplayHighlightBodyFaces(entityNode);
                                        DisplayHighLightedBodyEdges(entityNode);
                                        DisplayPSSilhouetteEdge(Entity, entityNode, new float[] { 1.0f, 0f, 0f, 1.0f });
                                    }
                                }
                            }
                            break;
                        case NODETYPE.PartModel:
                        case NODETYPE.SubassemblyModel:
                        case NODETYPE.Level:
                        case NODETYPE.LAYER:
                            {
                                //Highlight all its child enities
                                base.DisplayHighlightEntity(selectedEntityPair);
                            }
                            break;

                    }
                }
            }

            private void DisplayHighlightBodyFaces(EntityItemNode entityNode)
            {
            // Skips face fill when only edges should be highlighted. Edges and silhouettes are
            // still drawn by the callers.
            if (this.DrawEdgesOnlyForHighLight)
                return;

                if (this.DisplayType == ShadeMode.Shaded || this.DisplayType == ShadeMode.ShadedWithEdges)
                {
                    var backfaceShader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                    backfaceShader.SetShaderColorUniform(1, 1, 0, 1);
                    backfaceShader.ActivateProgram();
                    if ((entityNode.OriginalDataObject as EntityItemObject).HasTransparentFaces)
                    {
                        entityNode.ReDrawTranspBodyFacesCoreProfile();
                    }
                    else
                    {
                        int GLnodeID = entityNode.OriginalDataObject.GLDataObject.GLOBJECTID;
                        uint nodeId = entityNode.NodeID;
                        var sbGL = RenderOperationObj.DocumentGLRenderTable as CCEGLRenderData;
                        if (sbGL.NodeHasTransparencyOverride(GLnodeID, nodeId))
                        {
                            // Greater lets the highlight show through a transparency override.
                            // Equal restricts the fill to pixels whose depth matches the already
                            // drawn surface, so hidden faces are not painted.
                            OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Greater);
                        }
                        else
                        {
                            OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Equal);
                        }
                        SortedList<CoreProfileUtility.BufferDataType, bool> triangleStripType = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.FACE);

                        entityNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(triangleStripType);
                    }
                }
            }

            private void DisplayHighLightedBodyEdges(EntityItemNode entityNode)
            {
                var lineShader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                // Highlight edges are drawn red (RGBA 1, 0, 0, 1) at a line width of 1.4.
                lineShader.SetShaderColorUniform(1, 0, 0, 1);
                lineShader.ActivateProgram();
                CoreProfileUtility.ApplyEdgeBeginProperty();
                OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs;
                // Wire body edges live in the WIRE_EDGE buffers rather than the EDGE buffers.
                if (entityNode.GetEsDataSubtype() == ESDATASUBTYPE.Curves)
                {
                    primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.ENT_WIRE_EDGE);
                }
                else
                {
                    primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);
                }
                entityNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(primarilyBufs);

                CoreProfileUtility.ApplyEdgeEndProperty(lineShader);
            }

            private void DisplayHighlightedVertices(int id, EntityItemNode entityNode)
            {
                CoreProfileUtility.ApplyVertexBeginProperty();
                SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.VERTEX);
                entityNode.RenderCoreProfileEntity((uint)id, primarilyBufs);
                CoreProfileUtility.ApplyVertexEndProperty();
            }

            private void DisplayHighlightedEdges(int id, EntityItemNode entityNode)
            {
                var lineShader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                lineShader.ActivateProgram();
                lineShader.SetShaderColorUniform(1, 0, 0, 1);
                CoreProfileUtility.ApplyEdgeBeginProperty();
                OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);
                if (entityNode.GetEsDataSubtype() == ESDATASUBTYPE.Curves)
                {
                    // Wire body edges also need this buffer to be drawn. It is added on top of the
                    // EDGE buffer set.
                    primarilyBufs.Add(CoreProfileUtility.BufferDataType.WireLineStrip, true);
                    lineShader.SetShaderColorUniform(1, 0, 0, 1);
                }

                entityNode.RenderCoreProfileEntity((uint)id, primarilyBufs);
                CoreProfileUtility.ApplyEdgeEndProperty(lineShader);
            }

            private void DisplayPSSilhouetteEdge(int id, EntityItemNode entityNode, float[] fEntityColor)
            {
                // Silhouettes are not drawn in wireframe mode or when transparency is below 1.
                if (DisplayType == ShadeMode.ShadedWithEdges)
                    return;
                if (this.TRANSPERENCY < 1)
                    return;

                // The silhouette call switches shaders, so the active program is remembered and
                // re-activated afterwards. If none was active, nothing is restored.
                var oldShader = RenderOperationObj.ActiveShader;

                OpenTK.Matrix4 Transformationmatrix = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY,
                (float)-m_ViewportData.centZ) * ModelViewMatrix * ProjectionMatrix;

                // Set the MVP Global Uniform Buffer Data, which is used by silhouette shader
                this.m_UBOCollection.m_MVPTransMatUBO.UniformData = new CoreProfileUtility.ShaderMatrix(Transformationmatrix);

                m_silhouetteEdge.DisplayPSSilhouetteEdge(id, entityNode, fEntityColor, ModelViewMatrix, this.RECOMPUTESILHOUETTEFORSELECTION);

                if (oldShader != null)
                    oldShader.ActivateProgram();
            }

            private void DisplayHighlightFaceEdges(int id, EntityItemNode entityNode)
            {
                if (DisplayType != ShadeMode.ShadedWithEdges)
                {
                    // Equal depth draws face edges only where they match the drawn surface depth.
                    OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Equal);
                    var lineShader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                    lineShader.ActivateProgram();
                    CoreProfileUtility.ApplyEdgeBeginProperty();
                    lineShader.SetShaderColorUniform(1, (float)0, (float)0, 1);
                    OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                    entityNode.RenderFaceEdgesCoreProfile(id);
                    CoreProfileUtility.ApplyEdgeEndProperty(lineShader);
                }
            }

            private void DisplayHighLightedFaces(int id, EntityItemNode entityNode)
            {
            if (this.DrawEdgesOnlyForHighLight)
                return;

                if (this.DisplayType == ShadeMode.Shaded || this.DisplayType == ShadeMode.ShadedWithEdges)
                {
                    // Transparent faces use Greater depth so the highlight shows through; opaque
                    // faces use Equal depth.
                    if (entityNode.IsFaceTransparent(id))
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Greater);
                    else
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Equal);
                    SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.FACE);
                    entityNode.RenderCoreProfileEntity((uint)id, primarilyBufs);
                }
            }
            #endregion
            #region Selection

            public override void DisplaySelectedEntity(List<Pair> selectedList)
            {
                foreach (Pair selectedEntityPair in selectedList)
                {
                    ITreeNodeInterface selectedNode = (selectedEntityPair.Second as ITreeNodeInterface);
                    if (selectedNode.OriginalDataObject == null)
                    {
                        // A node without data ends the whole method, so the remaining pairs in the
                        // list are not drawn.
                        return;
                    }

                    NODETYPE nodeType = selectedNode.GetNodeType();
                    switch (nodeType)
                    {
                        case NODETYPE.FILENODE:
                            {
                                FileItemNode RootNode = selectedNode as FileItemNode;
                                if (RootNode.ExcludedState == false)
                                {
                                    for (int child = 0; child < RootNode.Nodes.Count; child++)
                                    {
                                        List<Pair> entityPairList = new List<Pair>();
                                        // The parent's id is passed on to each child. A positive
                                        // id is then tested against each child's faces, edges and
                                        // vertices.
                                        entityPairList.Add(new Pair(((int)selectedEntityPair.First), RootNode.Nodes[child]));
                                        DisplaySelectedEntity(entityPairList);

                                    }
                                }
                                break;
                            }

                        case NODETYPE.FOLDERNODE:
                            {
                                FolderItemNode FolderModel = selectedNode as FolderItemNode;
                                for (int child = 0; child < FolderModel.Nodes.Count; child++)
                                {
                                    List<Pair> entityPairList = new List<Pair>();
                                    entityPairList.Add(new Pair(((int)selectedEntityPair.First), FolderModel.Nodes[child]));
                                    DisplaySelectedEntity(entityPairList);
                                }
                                break;
                            }
                        case NODETYPE.ENTITYNODE:
                            {

                                int Entity = Convert.ToInt32(selectedEntityPair.First);
                                EntityItemNode entityNode = selectedNode as EntityItemNode;
                                EsTransfMatrix transMatrix = new EsTransfMatrix(selectedNode.GetTransformation_Cum());
                                Matrix4 TransformMat = DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ToMatrix4(transMatrix);
                                this.SetHighlightTransformationMatrix(TransformMat);

                                ENTITYTYPE PickEntityType = ENTITYTYPE.MODELBODY;
                                if (Entity > 0 && entityNode.IsFaceEdgeVertex(Entity, ref PickEntityType))
                                {
                                    switch (PickEntityType)
                                    {
                                        case ENTITYTYPE.FACE:
                                            {
                                                // For opaque display, the face fill is drawn before
                                                // its edges so the edges stay on top. For
                                                // transparent display, the edges go first and the
                                                // fill is drawn over them.
                                                if (TRANSPERENCY == 1)
                                                {
                                                    DisplaySelectedFaces(Entity, entityNode);
                                                }

                                                DisplaySelectedFaceEdges(Entity, entityNode);
                                                if (TRANSPERENCY < 1)
                                                {
                                                    DisplaySelectedFaces(Entity, entityNode);
                                                }
                                                // Selection silhouettes are orange (RGBA 1, 0.7, 0,
                                                // 1), while highlight silhouettes are red.
                                                DisplayPSSilhouetteEdge(Entity, entityNode, new float[] { 1.0f, 0.7f, 0f, 1.0f });
                                                break;
                                            }
                                        case ENTITYTYPE.EDGE:
                                            DisplaySelectedEdge(Entity, entityNode);
                                            break;
                                        case ENTITYTYPE.VERTEX:
                                            DisplaySelectedVertices(Entity, entityNode);
                                            break;
                                    }//End Switch
                                }
                                else
                                {
                                    ESDATASUBTYPE solidbit = entityNode.GetEsDataSubtype();
                                    switch (solidbit)
                                    {
                                        // Unknown subtypes draw nothing when selected.
                                        case ESDATASUBTYPE.Not_Defined:
                                            break;
                                        case ESDATASUBTYPE.Solids:
                                        case ESDATASUBTYPE.Sheets:
                                            {
                                                DisplaySelectedSolid_SheetBody(entityNode);
                                                if (this.DisplayType != ShadeMode.ShadedWithEdges)
                                                {
                                                    DisplayPSSilhouetteEdge(Entity, entityNode, new float[] { 1, 0.7f, 0f, 1.0f });
                                                }
                                                break;
                                            }
                                        case ESDATASUBTYPE.Curves:
                                            {
                                                DisplaySelectedWireBody(entityNode);
                                                break;
                                            }
                                    }//end switch
                                }
                                break;
                            }
                        case NODETYPE.PartModel:
                        case NODETYPE.SubassemblyModel:
                        case NODETYPE.Level:
                        case NODETYPE.LAYER:
                            base.DisplaySelectedEntity(selectedEntityPair);
                            break;
                    }
                }
            }

            private void DisplaySelectedWireBody(EntityItemNode eNode)
            {
                var lineShader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                // Selected wire bodies are drawn orange. The colour is set back to red at the end,
                // because the other drawing paths expect red as the default selection-shader
                // colour.
                lineShader.SetShaderColorUniform(1, 0.7, 0, 1);
                lineShader.ActivateProgram();
                CoreProfileUtility.ApplyEdgeBeginProperty();
                OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs;

                if (eNode.GetEsDataSubtype() == ESDATASUBTYPE.Curves)
                {
                    primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.ENT_WIRE_EDGE);
                }
                else
                {
                    primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);
                }
                eNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(primarilyBufs);

                CoreProfileUtility.ApplyEdgeEndProperty(lineShader);
                lineShader.SetShaderColorUniform(1, 0, 0, 1);
            }

            private void DisplaySelectedSolid_SheetBody(EntityItemNode eNode)
            {
                var Shader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                Shader.ActivateProgram();

                if (eNode.GetEsDataSubtype() == ESDATASUBTYPE.Sheets ||
                    eNode.GetEsDataSubtype() == ESDATASUBTYPE.Solids)
                {
                    // With transparency below 1, the fill is drawn in any shade mode, not only
                    // shaded or wireframe.
                    if (this.DisplayType == ShadeMode.Shaded || this.DisplayType == ShadeMode.ShadedWithEdges || this.TRANSPERENCY < 1)
                    {
                        if ((eNode.OriginalDataObject as EntityItemObject).HasTransparentFaces)
                        {
                            eNode.ReDrawTranspBodyFacesCoreProfile();
                        }
                        else
                        {
                            int GLnodeID = eNode.OriginalDataObject.GLDataObject.GLOBJECTID;
                            uint nodeId = eNode.NodeID;
                            var sbGL = RenderOperationObj.DocumentGLRenderTable as CCEGLRenderData;
                            // A transparency override or global transparency uses Greater depth so
                            // the fill shows through. The opaque path uses Equal depth and sets
                            // the colour to red.
                            if (sbGL.NodeHasTransparencyOverride(GLnodeID, nodeId) || this.TRANSPERENCY != 1)
                            {
                                OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Greater);
                            }
                            else
                            {
                                OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Equal);
                                Shader.SetShaderColorUniform(1, 0, 0, 1);
                            }
                            // The current cull-face state is read so it can be restored. Solids
                            // are drawn with culling off so that back faces are filled too, and
                            // culling is switched back on only if it was on before.
                            bool isTwoSidedEnable = OpenTK.Graphics.OpenGL.GL.GetBoolean(GetPName.CullFace);
                            if ((eNode.GetEsDataSubtype() == ESDATASUBTYPE.Solids)  && isTwoSidedEnable)
                            {
                                OpenTK.Graphics.OpenGL.GL.Disable(EnableCap.CullFace);
                            }
                            SortedList<CoreProfileUtility.BufferDataType, bool> triangleStripType = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.FACE);
                            eNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(triangleStripType);

                            if ((eNode.GetEsDataSubtype() == ESDATASUBTYPE.Solids) && isTwoSidedEnable)
                            {
                                OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.CullFace);
                            }
                        }
                    }
                    // Body edges use the adjacency line buffer in orange. The edge begin and end
                    // properties are applied only when transparency is 1.
                    if (this.DisplayType != ShadeMode.ShadedWithEdges)
                    {
                        // Draw edges of selected body
                        if (TRANSPERENCY == 1)
                        {
                            CoreProfileUtility.ApplyEdgeBeginProperty();
                        }
                        Shader.SetShaderColorUniform(1, 0.7, 0, 1);
                        OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                        eNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(CoreProfileUtility.BufferDataType.EdgeLineStrip);
                        if (TRANSPERENCY == 1)
                        {
                            CoreProfileUtility.ApplyEdgeEndProperty(Shader);

                            // Red is restored as the default shader colour for later drawing.
                            Shader.SetShaderColorUniform(1, 0, 0, 1);
                        }
                    }
                }
            }

            private void DisplaySelectedVertices(int id, EntityItemNode eNode)
            {
                CoreProfileUtility.ApplyVertexBeginProperty();
                 CoreProfileUtility.ApplyVertexSelectedColor();
                SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs =
                    CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.VERTEX);

                eNode.RenderCoreProfileEntity((uint)id, primarilyBufs);
                CoreProfileUtility.ApplyVertexEndProperty();
            }

            private void DisplaySelectedEdge(int id, EntityItemNode eNode)
            {
                CoreProfileUtility.ApplyEdgeBeginProperty();
                OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                var Shader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                Shader.ActivateProgram();
                // Selected edges are drawn black, then the colour is reset to red after drawing.
                Shader.SetShaderColorUniform(0, 0, 0, 1);
                SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs =
                    CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);
                if (eNode.GetEsDataSubtype() == ESDATASUBTYPE.Curves)
                {
                    // Wire body edges need the extra buffer here, as they do in the highlight
                    // path.
                    primarilyBufs.Add(CoreProfileUtility.BufferDataType.WireLineStrip, true);
                    Shader.SetShaderColorUniform(0, 0, 0, 1);
                }
                eNode.RenderCoreProfileEntity((uint)id, primarilyBufs);
                CoreProfileUtility.ApplyEdgeEndProperty(Shader);
                Shader.SetShaderColorUniform(1, 0, 0, 1);
            }

            private void DisplaySelectedFaceEdges(int id, EntityItemNode eNode)
            {
                if (DisplayType != ShadeMode.ShadedWithEdges)
                {
                    var lineShader = (m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader);
                    // The edge begin and end state is only applied when transparency is 1,
                    // matching the body path.
                    if (TRANSPERENCY == 1)
                    {
                        CoreProfileUtility.ApplyEdgeBeginProperty();
                    }
                    lineShader.ActivateProgram();
                    lineShader.SetShaderColorUniform(1, 0.7, 0, 1);
                    OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                    eNode.RenderFaceEdgesCoreProfile(id);
                    if (TRANSPERENCY == 1)
                    {
                        CoreProfileUtility.ApplyEdgeEndProperty(lineShader);
                    }
                    lineShader.SetShaderColorUniform(1, 0, 0, 1);
                }
            }

            private void DisplaySelectedFaces(int id, EntityItemNode eNode)
            {
            if (this.DrawEdgesOnlyForSelection)
                return;

                if (this.DisplayType == ShadeMode.Shaded || this.DisplayType == ShadeMode.ShadedWithEdges || TRANSPERENCY < 1)
                {
                    // Global transparency or a transparent face uses Greater depth so the fill
                    // shows through.
                    if (TRANSPERENCY < 1 || eNode.IsFaceTransparent(id))
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Greater);
                    else
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Equal);
                    SortedList<CoreProfileUtility.BufferDataType, bool> primarilyBufs = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.FACE);
                    eNode.RenderCoreProfileEntity((uint)id, primarilyBufs);
                    // After a transparent fill, the depth function is set back to Equal, which the
                    // following selection drawing relies on.
                    if (TRANSPERENCY < 1)
                    {
                        // Reset depth buffer test function
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(DepthFunction.Equal);
                    }
                }
            }
            #endregion

            public void ClearSilhoutteList(int visibleState)
            {
                // A state of 0 disables silhouette regeneration for the later edge regeneration;
                // any other value enables it. No lists are cleared here.
                if (visibleState == 0)
                {
                    REGENERATESILHOUETTEFORWIREFRAME = false;
                    return;
                }
                else
                {
                    REGENERATESILHOUETTEFORWIREFRAME = true;
                    return;
                }
            }
            #region SectionView
            protected override void DrawSectionEntities(bool bNeedRedrawSecArrow)
            {
                // Outlines are drawn before the base section entities.
                DrawSectionOutlines();
                base.DrawSectionEntities(bNeedRedrawSecArrow);
            }

            void DrawSectionOutlines()
            {
                if (m_ClipInfoFromTool.Count < 1)
                {
                    return;
                }
                // Only the first clip plane's show-outline flag decides whether outlines are
                // drawn.
                if (!((ClipPlane)m_ClipInfoFromTool[0]).m_isShowOutLine)
                {
                    return;
                }
                CoreProfileUtility.LineSmooth_ON();
                OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
                // The line colour uniform is saved because outline drawing changes it, and it is
                // restored afterwards so later lines keep their colour.
                CoreProfileUtility.GLVector4 CurrLineAttrib = m_UBOCollection.m_LineColorUBO.UniformData;
                RenderOperationObj.DisplaySectionOutline(this.m_displayType, this.TRANSPERENCY);
                m_UBOCollection.m_LineColorUBO.UniformData = CurrLineAttrib;
                // Line width and smoothing are reset to their defaults of 1 and off after drawing
                // outlines.
                OpenTK.Graphics.OpenGL.GL.LineWidth(1);
                CoreProfileUtility.LineSmooth_OFF();
            }
            #endregion
            #region Windows Form Designer generated code
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The silhouette edge object is disposed on both the disposing and the finalizer
                // paths, not only when disposing is true.
                if (m_silhouetteEdge != null)
                {
                    m_silhouetteEdge.Dispose();
                }
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            /// <summary> 
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            }
            #endregion
        }
    }
