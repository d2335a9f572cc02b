/*
 * Presents one kernel body as a tree node and handles its drawing, picking and tessellation,
 * keeping the geometry in an EntityItemObject that several nodes may share through its TreeNodes
 * list. Fixed-function drawing loads the cumulative transform, resolves a material colour per face
 * or edge and calls display lists under selection names. Transparent faces are drawn in a separate
 * pass with a changed depth test. Core-profile drawing first builds buffers, then registers one
 * instance per node and a pick colour per face, edge and vertex. Colours come from assembly
 * overrides, an instance colour, the kernel face colour, the body colour or the parent document
 * colour.
 */
using DRARINIX.MelveTor;
using DRARINIX.CybeLor.Properties;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web.UI;

namespace DRARINIX.CybeLor
{
    /// <summary>
    /// Most members forward to the shared body record, so they need it to be set; DeleteNodeData
    /// clears it, and the node must not be drawn or queried afterwards.
    /// </summary>
    public class EntityItemNode : DRARINIXTreeNode, UnifiedInterop.IEntityItemNode, IEntityItem, UnifiedInterop.ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface, UnifiedInterop.ITreeNode1
    {
        /// <summary>
        /// Body record shared with every other node that shows the same body. This node is listed
        /// in the record's TreeNodes; DeleteNodeData removes it and frees the record's data only
        /// when the list becomes empty.
        /// </summary>
        private EntityItemObject m_OrginalEntityItemObject;
        /// <summary>
        /// Pick colours, one per face, edge and vertex, ordered by each entity's index in the pick
        /// buffer. CreateColorUniqueIdsCollection fills the list, and it is cleared before each
        /// rebuild and on delete.
        /// </summary>
        public List<Vector4> mUniqueIdColorList = new List<Vector4>();

        /// <summary>
        /// Unique tag from UniqueIDGenerator, assigned in CreateDisplayItem. It becomes the
        /// instance id in SetInstanceGLData and is exposed as NodeID.
        /// </summary>
        public int m_NodeID;

        public EntityItemNode()
        {
            this.m_OrginalEntityItemObject = null;
        }
        /// <summary>
        /// Builds another node for the same body. The new node shares the source's record and joins
        /// its TreeNodes list, and it copies the source's first left image. Only children that are
        /// feature nodes are recreated, through the exchange XML factory; children of other types
        /// are not carried over. The source must have a record, because TreeNodes is used without a
        /// check.
        /// </summary>
        public EntityItemNode(EntityItemNode entityItemNode)
        {
            if (entityItemNode != null)
            {
                m_OrginalEntityItemObject = entityItemNode.m_OrginalEntityItemObject;
                m_OrginalEntityItemObject.TreeNodes.Add(this);
                // Only the first image of the source is carried over.
                if (entityItemNode.LeftImages != null)
                    LeftImages.Add(entityItemNode.LeftImages[0]);

                for (int i = 0; i < entityItemNode.Nodes.Count; i++)
                {
                    DRARINIXTreeNode oNode = entityItemNode.Nodes[i] as DRARINIXTreeNode;
                    // Each child of the source is expected to be a DRARINIXTreeNode, because its
                    // node type is read straight after the as cast.
                    UnifiedInterop.NODETYPE enNodeType = oNode.GetNodeType();
                    if (enNodeType == UnifiedInterop.NODETYPE.FEATURENODE)
                    {
                        ExchangeNodeTypeXML oNodeXML = ExchangeNodeTypeXML.GetNodeXMLObj();
                        object[] pParam = new object[] { oNode };
                        // The factory receives the source feature node in the parameter array and
                        // returns a new node built from it. A null result skips that child.
                        DRARINIXTreeNode FeatureNode = oNodeXML.GetExchangeNodeItem(enNodeType, pParam);
                        if (FeatureNode != null)
                        {
                            base.Nodes.Add(FeatureNode);
                        }
                        pParam = null;
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the record. SetNodeBoundingBox recomputes the value when kernel box
        /// computation is on, and the value is passed to the kernel for edge and facet
        /// tessellation.
        /// </summary>
        public double SPHERERADIUS { get { return this.m_OrginalEntityItemObject.SPHERERADIUS; } }

        /// <summary>
        /// Detaches this node from the shared record. The record's node data is deleted only when
        /// no other node still refers to it, so nodes that share a body can be deleted in any
        /// order. Afterwards the node has no record, and the pick colours are emptied.
        /// </summary>
        public void DeleteNodeData()
        {
            this.m_OrginalEntityItemObject.TreeNodes.Remove(this);
            if (this.m_OrginalEntityItemObject.TreeNodes.Count == 0)
            {
                this.m_OrginalEntityItemObject.DeleteNodeObjectData();
            }
            this.m_OrginalEntityItemObject = null;
            this.ClearIdLists();
        }

        /// <summary>
        /// Frees the record's GL objects directly, without checking how many nodes still share the
        /// record, unlike DeleteNodeData.
        /// </summary>
        public override void DeleteGLData()
        {
            // clear vaohandles, vaodatahandles
            m_OrginalEntityItemObject.DeleteGLObjectData();
        }

        /// <summary>
        /// Sets the front and back ambient material to the kernel colour of id, scaling each byte
        /// from 0–255 to 0–1 with an opaque alpha. For example, R 255, G 128, B 0 becomes 1, about
        /// 0.502 and 0, with alpha 1.
        /// </summary>
        public void ApplyFaceProperty(int id)
        {
            Color Col = new Color();
            PsUtility.GetEntityColor(id, ref Col);
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] 
                    { Col.R / 255F, Col.G / 255F, Col.B / 255F, 1 });
        }
        /// <summary>
        /// Kernel tag of the body that this node shows, taken from the record's m_PStag.
        /// </summary>
        public int GetOriginalBody()
        {
            return this.m_OrginalEntityItemObject.m_PStag;
        }

        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return m_OrginalEntityItemObject.GetNodeType();
        }

        public DRARINIXItemObjects OriginalDataObject
        {
            get { return m_OrginalEntityItemObject; }
            // A record of any other type becomes null through the as cast.
            set { this.m_OrginalEntityItemObject = value as EntityItemObject; }
        }

        /// <summary>
        /// Tessellates the body's vertices through the kernel utility, passing the record's vertex
        /// tag list by reference.
        /// </summary>
        void RenderAllBodyVertices()
        {
            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            PsUtility.TessellateAllBodyVertices(GetOriginalBody(), ref oEntityObject.m_PSVertexTag);
        }
        /// <summary>
        /// Passes the body tag and the sphere radius to the kernel utility, which tessellates every
        /// edge of the body.
        /// </summary>
        public void RenderAllBodyEdges()
        {
            uint uiPSTag = Convert.ToUInt32(this.Key);
            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            PsUtility.TessellateAllBodyEdges((int)oEntityObject.m_PStag, oEntityObject.SPHERERADIUS);
        }
        /// <summary>
        /// Function to draw the face of an entity
        /// </summary>
        void RenderAllFaces(float[] InstanceColor, bool bRenderTranspEnt)
        {
            // Nothing is drawn unless there are display lists and exactly one kernel face tag per
            // list, because the loop pairs FaceGlId[i] with FacePStag[i] for the selection name
            // and the colour. The opaque pass (bRenderTranspEnt false) draws only faces without a
            // face alpha. The transparent pass draws every face. A body-wide transparency
            // suppresses the opaque pass entirely.
            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            if (oEntityObject.m_GLFaceTag == null || oEntityObject.m_GLFaceTag.Count < 1)
                return;
            if (oEntityObject.m_PSFaceTag.Count != oEntityObject.m_GLFaceTag.Count)
                return;

            // The subtype decides below whether two-sided lighting is switched on, and whether it
            // is switched off again at the end.
            UnifiedInterop.ESDATASUBTYPE EsType = GetEsDataSubtype();
            bool bTranspEntity = false;

            //for inactive substructure node, resolvedVisren is not retrieved and hence default to false.
            if (RootNode is FileItemNode)
                bTranspEntity = (RootNode as ITreeNodeInterface).HasTransparency;

            // Sheets and transparent bodies get two-sided lighting and a white, shiny back
            // material so that their back faces are lit. At the end of the method, two-sided
            // lighting is turned off again only for sheets.
            if (EsType == UnifiedInterop.ESDATASUBTYPE.Sheets || bTranspEntity)
            {
                //We need to set two sided lighting in order to be able to adjust the normals on the back
                // of a sheet body. See the reflective properties on the back when they are filled. 
                // For solids this is not necessary. They are not hollow.
                gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, gl.TRUE);
                float[] ambVal = { 1.0f, 1.0f, 1.0f, 1.0f };
                gl.Materialfv(gl.BACK, gl.SPECULAR, ambVal);
                gl.Materiali(gl.BACK, gl.SHININESS, 100);
                ambVal = null;
            }

            // A value of -1 marks a channel with no colour yet. FaceColor holds the colour being
            // built for the current face, and fPrevFaceColor holds the last colour sent to GL, so
            // the material call is skipped while consecutive faces share a colour.
            float[] FaceColor = new float[4] { -1, -1, -1, 0 };
            float[] fPrevFaceColor = new float[4] { -1, -1, -1, 0 };
            double[] dDoubleColor;
            Color Col = new Color();
            bool bIsInstanceColorSet = false;
            bool bColorChanged = false;
            bool IsColorOverridden = false;
            bool bIsVarDoc = false;
            bool isDocColor = false;
            bool isParentColor = false;
            bool isFileItemColorResolved = false;


            // A sentinel of -1 in every channel means "no colour". A colour counts as set only
            // when all three channels are above -1.
            UnifiedInterop.DRARINIXColor workshareColor = new UnifiedInterop.DRARINIXColor { Red = -1, Green = -1, Blue = -1 };
            UnifiedInterop.DRARINIXColor documentColor = new UnifiedInterop.DRARINIXColor { Red = -1, Green = -1, Blue = -1 };
            // Without an instance colour, the body colour is looked up once before the loop. Only
            // when that colour is unset is the parent file's document or variant colour fetched.
            // isDocColor is raised only for a non-variant document colour.
            if (InstanceColor == null)
            {
                workshareColor = GetColor();
                if (workshareColor.Red > -1 && workshareColor.Green > -1 && workshareColor.Blue > -1)
                    IsColorOverridden = true;
                else if (Parent is FileItemNode)
                {
                    documentColor = (Parent as FileItemNode).GetDocumentOrVariantColor(ref bIsVarDoc);
                    if (documentColor.Red > -1 && documentColor.Green > -1 && documentColor.Blue > -1 && bIsVarDoc == false)
                    {
                        isDocColor = true;
                    }
                }
            }


            // Both lists are the record's own lists; the locals only alias them, and nulling them
            // at the end leaves the record untouched.
            List<uint> FaceGlId = oEntityObject.m_GLFaceTag;
            List<int> FacePStag = oEntityObject.m_PSFaceTag;
            bool resolveTrans = false;
            string transparency = string.Empty;
            // Transparency comes from an override on this node when the root is a file node,
            // otherwise from the ancestor walk. Any non-empty string makes the whole body
            // transparent for this pass.
            if (RootNode is FileItemNode)
                resolveTrans = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.TRANSPARENCY, ref transparency);
            if (!resolveTrans)
            {
                transparency = GetTransparencyFromParentNodes();
            }
            bool bSolidTransparency = false;
            if (!string.IsNullOrEmpty(transparency))
                bSolidTransparency = true;
            // Receives each face's alpha from GetFaceAlpha; only the returned flag decides whether
            // a face is drawn here.
            double transp = 1;
            // if solid transparency, draw only when bRenderTranspEnt is true
            if (((!bSolidTransparency || bRenderTranspEnt)))
            {
                for (int i = 0; i < FaceGlId.Count; i++)
                {
                    // if it is transparent and rendering other faces, return!
                    // if it is not transparent and rendering transparent faces, return!
                    if (bRenderTranspEnt || !oEntityObject.GetFaceAlpha(FacePStag[i], ref transp))
                    {
                        uint OrigaFaceGLId = FaceGlId[i];
                        // When the body colour is set, the colour block is skipped for every face
                        // and the material already in GL is kept. The block is also skipped once
                        // the instance colour has been applied or an assembly colour override has
                        // been found.
                        if (!IsColorOverridden && !bIsInstanceColorSet && !isParentColor)
                        {
                            bool bIsEntityColorSet = true;

                            // Do not change the color attribute.
                            string FileColor = string.Empty;

                            // The assembly colour override is looked up only once per call, on the
                            // first face that reaches this block. isFileItemColorResolved keeps
                            // later faces from repeating the lookup, and the lookup is made only
                            // when the root file is an assembly.
                            if (!isFileItemColorResolved)
                            {
                                if (RootNode is FileItemNode)
                                {
                                    if ((RootNode as FileItemNode).IsAssembly)
                                        isParentColor = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.COLOR, ref FileColor);
                                }
                                isFileItemColorResolved = true;
                            }

                            if (isFileItemColorResolved && isParentColor)
                            {
                                // The override colour string is parsed into doubles; the first
                                // three are used as RGB, and alpha is set to 0 below.
                                dDoubleColor = XMLUtil.GetDoublesForColorString(FileColor);
                                FaceColor[0] = (float)dDoubleColor[0];
                                FaceColor[1] = (float)dDoubleColor[1];
                                FaceColor[2] = (float)dDoubleColor[2];
                            }
                            else if (InstanceColor != null)
                            {
                                InstanceColor.CopyTo(FaceColor, 0);
                                bIsInstanceColorSet = true;
                            }
                            else
                            {
                                // Kernel face colour; the return value tells whether the face has
                                // its own colour. bColorChanged is raised only when the colour
                                // differs from the one built for the previous face. For example,
                                // for two adjacent red faces the second leaves bColorChanged
                                // false, and no material call follows.
                                bIsEntityColorSet = PsUtility.GetEntityColor(FacePStag[i], ref Col);

                                // Setting the Face Color
                                if (FaceColor[0] == Col.R / 255.0f && FaceColor[1] == Col.G / 255.0f
                                    && FaceColor[2] == Col.B / 255.0f)
                                {
                                    bColorChanged = false;
                                }
                                else
                                {
                                    FaceColor[0] = Col.R / 255.0f;
                                    FaceColor[1] = Col.G / 255.0f;
                                    FaceColor[2] = Col.B / 255.0f;
                                    bColorChanged = true;
                                }
                            }

                            // Alpha is 0 for every face in this pass, so comparisons with
                            // fPrevFaceColor come down to RGB.
                            FaceColor[3] = 0;
                            // A face without its own kernel colour falls back, in order, to the
                            // colours fetched before the loop. Those fallbacks are used only when
                            // the caller gave no instance colour.
                            if (bIsEntityColorSet == false && InstanceColor == null)
                            {
                                if (workshareColor.Equals(FaceColor)) //no need to resolve the color on treenode
                                {
                                    bColorChanged = false;
                                }
                                else if (IsColorOverridden)
                                {
                                    FaceColor[0] = (float)workshareColor.Red;
                                    FaceColor[1] = (float)workshareColor.Green;
                                    FaceColor[2] = (float)workshareColor.Blue;
                                    bColorChanged = true;
                                }
                                else if (bIsVarDoc || isDocColor)
                                {
                                    FaceColor[0] = (float)documentColor.Red;
                                    FaceColor[1] = (float)documentColor.Green;
                                    FaceColor[2] = (float)documentColor.Blue;
                                    bColorChanged = true;
                                }
                            }

                            // The material is sent only for a colour that was newly resolved and
                            // differs from the last colour sent. UpdatePrevFaceColor ignores
                            // colours that still have a -1 channel.
                            if ((bIsInstanceColorSet || bColorChanged || isParentColor) && !IsColorSame(fPrevFaceColor, FaceColor))
                            {
                                UpdatePrevFaceColor(FaceColor, ref fPrevFaceColor);
                                // The opaque pass of a transparent body sets ambient and diffuse.
                                // Every other case sets only ambient.
                                if (bRenderTranspEnt || !bTranspEntity)
                                {
                                    gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, FaceColor);
                                }
                                else
                                {
                                    gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT_AND_DIFFUSE, FaceColor);
                                }
                            }
                            bColorChanged = false;
                        }

                        // Set the Name on the stack before drawing the face.
                        gl.PushName(((uint)(FacePStag[i])));
                        // The kernel face tag pushed just before is the selection name, so a pick
                        // hit maps straight back to a kernel face inside the node's name.
                        gl.CallList(OrigaFaceGLId);

                        //pop face name before going ahead
                        gl.PopName();
                    }
                }
            }
            FaceGlId = null;
            FacePStag = null;
            fPrevFaceColor = null;
            FaceColor = null;
            //If we had modfied the two sides, we need to reset it.
            if (EsType == UnifiedInterop.ESDATASUBTYPE.Sheets)
                gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, gl.FALSE);
        }
        /// <summary>
        /// Draws every face display list with no colour, no name and no transparency handling; the
        /// caller sets the material first. Nothing is drawn when the record has no face lists.
        /// </summary>
        void RenderAllFaces()
        {
            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            List<uint> FaceGlId = oEntityObject.m_GLFaceTag;
            if (oEntityObject.m_GLFaceTag == null || oEntityObject.m_GLFaceTag.Count < 1)
                return;
            for (int i = 0; i < FaceGlId.Count; i++)
            {
                // Call the list to draw the Face.
                gl.CallList(FaceGlId[i]);
            }
            FaceGlId = null;
        }

        //Transparent SolidBody face highlight/preview

        public void DrawNodePreview(EsTransfMatrix cumulativeMatrix,
            DISPLAYCONTROLPROFILE profileType, float[] previewColor)
        {
            // Only the compatibility profile draws a preview; other profiles do nothing here.
            if (profileType == DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE)
            {
                DrawNodePreviewImmediateMode(cumulativeMatrix, previewColor);
            }
        }

        /// <summary>
        /// Loads the cumulative matrix and draws all faces in the preview colour as ambient and
        /// diffuse. It then draws the edges with the preview colour as instance colour, although an
        /// assembly colour override on the node still takes precedence for edges. Finally it
        /// restores the current matrix.
        /// </summary>
        private void DrawNodePreviewImmediateMode(EsTransfMatrix cumulativeMatrix,
            float[] previewColor)
        {
            GlUtility.SetGLTransformationMatrix(cumulativeMatrix.MATRIX1D);
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT_AND_DIFFUSE, previewColor);
            RenderAllFaces();
            RenderEdges(previewColor);
            GlUtility.SetGLCurrentMatrix();
        }

        /// <summary>
        /// Collects a transparency string from this node's ancestors and returns it only when it
        /// parses to a non-zero number. Both "0" and an empty result give an empty string. A node
        /// without a parent gives an empty string at once, without the loop.
        /// </summary>
        public string GetTransparencyFromParentNodes()
        {
            bool bIsOverridden = false;
            string transparency = string.Empty;
            string strTransp = m_OrginalEntityItemObject.GetTransparency();
            FileItemNode oStartingItem = null;
            if (RootNode != null)
            {
                oStartingItem = RootNode as FileItemNode;
            }
            DRARINIXTreeNode pCheckNode = null;
            if (Parent != null)
            {
                pCheckNode = (Parent as DRARINIXTreeNode);
            }
            // if null, this is substructure.
            if (pCheckNode != null)
            {
                // The walk expects the root to be a FileItemNode, because oStartingItem.IsAssembly
                // is read on each step. In an assembly, each ancestor below the root's direct
                // children is asked for a transparency override, and the first one found ends the
                // walk. In a part file, the first step reads the body's or the document's value
                // and stops.
                for (; pCheckNode != null; pCheckNode = (pCheckNode.Parent as DRARINIXTreeNode))
                {
                    // Check if it is assembly
                    if (oStartingItem.IsAssembly)
                    {
                        if (pCheckNode.Parent != null && !ReferenceEquals(pCheckNode.Parent as FileItemNode, oStartingItem))
                            bIsOverridden = pCheckNode.GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.TRANSPARENCY, ref transparency);
                        // Stop loop if transparency is overridden in a part file
                        if (bIsOverridden)
                            break;
                        // Fetch the resolved trans from the filenode
                        string resolvedTrans = string.Empty;
                        bool isParentTrans = false;
                        // Each visited assembly ancestor is expected to be a FileItemNode, because
                        // it is cast with as and used at once.
                        resolvedTrans = (pCheckNode as FileItemNode).GetFileItemResolvedTransparency(ref isParentTrans);

                        // if no resolved trans was found and transparency is overridden previously, use it
                        if (string.IsNullOrEmpty(resolvedTrans))
                        {
                            // When the ancestor has no resolved value and nothing has been
                            // collected yet, the body's own transparency is used.
                            if (string.IsNullOrEmpty(transparency) && !string.IsNullOrEmpty(strTransp))
                                resolvedTrans = strTransp;

                        }
                        // if resolved trans was found and if parent is assembly and if transparency is overridden, use overriden transparency
                        else
                        {
                            // For a part ancestor whose value is flagged by isParentTrans, the
                            // body's own transparency replaces it, if the body has one.
                            if (!(pCheckNode as FileItemNode).IsAssembly)
                            {
                                if (isParentTrans && !string.IsNullOrEmpty(strTransp))
                                    resolvedTrans = strTransp;
                            }
                        }
                        // A higher ancestor's non-empty value overwrites a lower one's, so the
                        // topmost resolved value wins unless an override stopped the walk first.
                        if (!string.IsNullOrEmpty(resolvedTrans))
                            transparency = resolvedTrans;
                    }
                    else
                    {
                        GetTransparencyValueForPartFile(ref transparency);
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(transparency))
                {
                    // For example, "0.4" is returned as it is, while "0" becomes empty, so callers
                    // treat the body as opaque.
                    if (Convert.ToDouble(transparency) != 0)
                        return transparency;
                    else
                    {
                        transparency = string.Empty;
                        return transparency;
                    }
                }
            }
            return transparency;

        }

        /// <summary>
        /// Fills strResolvedTrans from the body's own transparency. If that is empty and the value
        /// is still empty, it falls back to the root file's document or variant transparency. A
        /// non-empty value that is already present is kept when the body has none.
        /// </summary>
        private void GetTransparencyValueForPartFile(ref string strResolvedTrans)
        {
            // if overriden it will be there
            string strOriginalTrans = m_OrginalEntityItemObject.GetTransparency();
            if (!string.IsNullOrEmpty(strOriginalTrans))
            {
                strResolvedTrans = strOriginalTrans;
            }
            // try from fileitem
            if (string.IsNullOrEmpty(strResolvedTrans))
            {
                FileItemNode oFileItem = RootNode as FileItemNode;
                bool isVarDocPresent = false;
                string docTrans = oFileItem.GetDocumentOrVariantTransparency(ref isVarDocPresent);
                if (!string.IsNullOrEmpty(docTrans))
                {
                    strResolvedTrans = docTrans;
                }
            }
        }
        /// <summary>
        /// True when an assembly node has a transparency override of its own or one from its
        /// ancestors. Outside an assembly it always returns false, unlike HasTransparency, which
        /// also counts the body's transparent faces.
        /// </summary>
        bool HasOverriddenTransparency()
        {
            string transparency = string.Empty;
            if (RootNode is FileItemNode && (RootNode as FileItemNode).IsAssembly)
            {
                bool IsTransparencyOverriden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.TRANSPARENCY, ref transparency);
                if (!IsTransparencyOverriden)
                {
                    transparency = GetTransparencyFromParentNodes();
                }
            }
            bool bHasOverriddenTransparency = false;
            if (!string.IsNullOrEmpty(transparency))
                bHasOverriddenTransparency = true;
            return bHasOverriddenTransparency;
        }

        /// <summary>
        /// Transparent pass for fixed-function drawing. With an override on the node or its
        /// ancestors, every face is drawn at the overridden density. Without one, only faces with a
        /// face alpha are drawn. Each face is named by its kernel tag, and its ambient and diffuse
        /// colour carries alpha 1 minus density.
        /// </summary>
        public void RenderTransparentFaces(float[] InstanceColor)
        {
            // This node can have its own overridden transparency or another override transparency from its parent nodes
            //Hence, loop throu all nodes and if there is an overridden transparency, dont look for transparent faces
            string strLocalOrParentOverriddenTransparency = string.Empty;
            bool IsLocalTransOverriden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.TRANSPARENCY, ref strLocalOrParentOverriddenTransparency);
            if (!IsLocalTransOverriden)
            {
                strLocalOrParentOverriddenTransparency = GetTransparencyFromParentNodes();
            }

            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            // Returns early when the body has neither transparent faces nor an override, so opaque
            // bodies draw nothing in this pass.
            if (!oEntityObject.HasTransparentFaces && string.IsNullOrEmpty(strLocalOrParentOverriddenTransparency))
                return;
            if (oEntityObject.m_GLFaceTag == null || oEntityObject.m_GLFaceTag.Count < 1)
                return;

            // fCompareColor holds the last colour sent to GL across faces. SetColorToFace updates
            // it in place, so a repeated colour skips the material call.
            float[] fCompareColor = new float[4] { -1, -1, -1, -1 };
            float[] FaceColor = new float[4] { -1, -1, -1, -1 };
            bool bIsInstanceColorSet = false;
            List<uint> FaceGlId = oEntityObject.m_GLFaceTag;
            List<int> FacePStag = oEntityObject.m_PSFaceTag;
            bool isStrLocalOrParentTranspOverriden = false;
            if (!string.IsNullOrEmpty(strLocalOrParentOverriddenTransparency))
                isStrLocalOrParentTranspOverriden = true;
            for (int i = 0; i < FaceGlId.Count; i++)
            {
                uint OrigaFaceGLId = FaceGlId[i];
                double dDensity = 1.0;
                if (isStrLocalOrParentTranspOverriden)
                {
                    // Every face gets the same density from the override string, for example "0.3"
                    // for all faces.
                    dDensity = Convert.ToDouble(strLocalOrParentOverriddenTransparency);
                }
                else
                {
                    // Without an override, faces with no alpha are left to the opaque pass in
                    // RenderAllFaces.
                    if (!oEntityObject.GetFaceAlpha(FacePStag[i], ref dDensity))
                        continue;
                }
                // Returns true only when the face's colour differs from the last one sent.
                if (SetColorToFace(FacePStag[i], dDensity, fCompareColor, InstanceColor, OrigaFaceGLId, ref FaceColor, ref bIsInstanceColorSet))
                {
                    gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT_AND_DIFFUSE, FaceColor);
                }

                // Set the Name on the stack before drawing the face.
                gl.PushName(((uint)(FacePStag[i])));
                gl.CallList(OrigaFaceGLId);

                //pop face name before going ahead
                gl.PopName();
            }
            FaceGlId = null;
            FacePStag = null;
            fCompareColor = null;
            FaceColor = null;
        }

        /// <summary>
        /// Decides whether transparent handling is needed for this body. Under a file root, an
        /// assembly override on the node answers true at once. Otherwise a transparency from the
        /// ancestors answers true, and failing that the record's transparent-face flag decides.
        /// Without a file root, only that flag counts.
        /// </summary>
        public bool HasTransparency
        {
            get
            {
                // These checks are needed to find out if we can draw the transparent faces
                bool IsTransparencyOverriden = false;
                string OverridenTransparency = string.Empty;
                if (RootNode != null && RootNode is FileItemNode)
                {
                    // Check if it is node is part of an assembly
                    if ((RootNode as FileItemNode).IsAssembly)
                    {
                        IsTransparencyOverriden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.TRANSPARENCY, ref OverridenTransparency);
                    }
                    // if the overridden transparency in the node is not there
                    if (!IsTransparencyOverriden)
                    {
                        OverridenTransparency = GetTransparencyFromParentNodes();
                        // if we found a transparency from parent then draw the transparent faces
                        if (!string.IsNullOrEmpty(OverridenTransparency))
                            return true;
                        // otherwise check if the entity has transparent faces, used for parts section transparency
                        else
                        {
                            if (m_OrginalEntityItemObject != null)
                                return m_OrginalEntityItemObject.HasTransparentFaces;
                        }
                    }
                    // Reached with true after an override, or with false when the record is gone.
                    return IsTransparencyOverriden;
                }
                else
                {
                    if (m_OrginalEntityItemObject == null)
                        return false;
                    return m_OrginalEntityItemObject.HasTransparentFaces;
                }
            }
        }

        /// <summary>
        /// A face counts as transparent when its own alpha is above zero or when an override makes
        /// the node less than fully opaque. For example, an override of "0.25" gives 0.75 from
        /// GetOverriddenTransparency, which differs from 1, so the answer is true.
        /// </summary>
        public bool IsFaceTransparent(int id)
        {
            double tranVal = 0;
            bool bHasTransparency = m_OrginalEntityItemObject.GetFaceAlpha(id, ref tranVal);
            float overriddenTransparency = GetOverriddenTransparency();
            if ((bHasTransparency && tranVal > 0) || overriddenTransparency != 1.0f)
                return true;
            return false;
        }

        /// <summary>
        /// Drops the record's face alpha data and then returns the record's HasTransparentFaces,
        /// read after the reset.
        /// </summary>
        public bool RefreshTranspBit()
        {
            // reset the face alpha data
            m_OrginalEntityItemObject.m_FaceAlpha = null;

            return m_OrginalEntityItemObject.HasTransparentFaces;
        }

        #region Rendering LOD table with VBO Changes

        /// <summary>
        /// Core-profile draw of every face in the record's FaceList, each under its own depth test:
        /// faces with alpha above zero are drawn with Greater, and all other faces with Equal. The
        /// function set for the last face is left in place for the caller.
        /// </summary>
        public void ReDrawTranspBodyFacesCoreProfile()
        {
            EntityItemObject entityObj = m_OrginalEntityItemObject;
            // One set of draw types for faces is built once and reused for every face.
            SortedList<CoreProfileUtility.BufferDataType, bool> drawTypesList = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.FACE);

            IEnumerator<KeyValuePair<int, int>> iterFaceList = m_OrginalEntityItemObject.GLDataObject.FaceList.GetEnumerator();
            while (iterFaceList.MoveNext())
            {
                int key = iterFaceList.Current.Key;
                double dFaceDensity = 0;

                // For example, a face with density 0.5 is drawn with Greater, while a face without
                // alpha, or with density 0, is drawn with Equal.
                if (entityObj.GetFaceAlpha(key, ref dFaceDensity) && dFaceDensity > 0)
                    GL.DepthFunc(DepthFunction.Greater);
                else
                    GL.DepthFunc(DepthFunction.Equal);
                // Call the list to draw the Face.
                RenderCoreProfileEntity((uint)key, drawTypesList);
            }
        }

        /// <summary>
        /// Writes the kernel colour of a face into the first three channels, scaled from 0–255 to
        /// 0–1; alpha is left untouched.
        /// </summary>
        void GetFaceColor(int fcPSTags, ref float[] FaceColor)
        {
            Color Col = new Color();
            PsUtility.GetEntityColor(fcPSTags, ref Col);
            FaceColor[0] = Col.R / 255.0f;
            FaceColor[1] = Col.G / 255.0f;
            FaceColor[2] = Col.B / 255.0f;
        }

        /// <summary>
        /// Builds the colour for one transparent face into FaceColor and returns true when GL must
        /// be updated. The sources, in order, are an assembly colour override, the instance colour
        /// and the kernel face colour. A face without a kernel colour falls back to the body
        /// colour, then to the parent's document colour. Alpha is 1 minus density; for example,
        /// density 0.3 gives 0.7.
        /// </summary>
        bool SetColorToFace(int fcPSTags, double dFaceAlpha, float[] fPrevFaceColor, float[] InstanceColor, uint origaFaceGLId, ref float[] FaceColor, ref bool bIsInstanceColorSet)
        {
            bool bWillFaceSet = false;
            bool bColorChanged = false;
            bool isFileItemColorOverridden = false;
            double[] dDoubleColor;
            Color Col = new Color();
            // The last two flags are fresh locals, so the block runs unless the caller's
            // bIsInstanceColorSet is already true. After the instance colour has been applied
            // once, later faces return false and keep that material.
            if (!bIsInstanceColorSet && !bColorChanged && !isFileItemColorOverridden)
            {
                bool bIsEntityColorSet = true;
                // Do not change the color attribute.
                string FileColor = string.Empty;
                if (RootNode is FileItemNode && (RootNode as FileItemNode).IsAssembly)
                    isFileItemColorOverridden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.COLOR, ref FileColor);

                if (isFileItemColorOverridden)
                {
                    dDoubleColor = XMLUtil.GetDoublesForColorString(FileColor);
                    FaceColor[0] = (float)dDoubleColor[0];
                    FaceColor[1] = (float)dDoubleColor[1];
                    FaceColor[2] = (float)dDoubleColor[2];
                }
                else if (InstanceColor != null)
                {
                    InstanceColor.CopyTo(FaceColor, 0);
                    bIsInstanceColorSet = true;
                }
                else
                {
                    bIsEntityColorSet = PsUtility.GetEntityColor(fcPSTags, ref Col);
                    // Alpha is compared as well, against the last alpha sent, because faces with
                    // equal RGB can still differ in density.
                    if (FaceColor[0] == Col.R / 255.0f && FaceColor[1] == Col.G / 255.0f &&
                        FaceColor[2] == Col.B / 255.0f && FaceColor[3] == fPrevFaceColor[3])
                    {
                        bColorChanged = false;
                    }
                    else
                    {
                        FaceColor[0] = Col.R / 255.0f;
                        FaceColor[1] = Col.G / 255.0f;
                        FaceColor[2] = Col.B / 255.0f;
                        bColorChanged = true;
                    }
                }

                // Always set transparency
                FaceColor[3] = 0;
                // Density 1 leaves alpha at 0, which equals 1 minus 1 in any case.
                if (dFaceAlpha != 1)
                {
                    FaceColor[3] = 1.0F - (float)dFaceAlpha;
                }

                if (bIsEntityColorSet == false && InstanceColor == null && !isFileItemColorOverridden)
                {
                    UnifiedInterop.DRARINIXColor workshareColor = GetColor();
                    if (workshareColor.Equals(FaceColor)) //no need to resolve the color on treenode
                    {
                        bColorChanged = false;
                    }
                    else if (workshareColor.Red > -1 && workshareColor.Green > -1 && workshareColor.Blue > -1)
                    {
                        FaceColor[0] = (float)workshareColor.Red;
                        FaceColor[1] = (float)workshareColor.Green;
                        FaceColor[2] = (float)workshareColor.Blue;
                        bColorChanged = true;
                    }
                    else if (Parent is FileItemNode)
                    {
                        bool isVarDoc = false;
                        UnifiedInterop.DRARINIXColor documentColor = (Parent as FileItemNode).GetDocumentOrVariantColor(ref isVarDoc);
                        if (documentColor.Red > -1 && documentColor.Green > -1 && documentColor.Blue > -1)
                        {
                            FaceColor[0] = (float)documentColor.Red;
                            FaceColor[1] = (float)documentColor.Green;
                            FaceColor[2] = (float)documentColor.Blue;
                            bColorChanged = true;
                        }
                    }
                }

                // fPrevFaceColor is the caller's array, so the in-place update is visible to the
                // next call even without ref.
                if ((bIsInstanceColorSet || bColorChanged || isFileItemColorOverridden) && !IsColorSame(fPrevFaceColor, FaceColor))
                {
                    UpdatePrevFaceColor(FaceColor, ref fPrevFaceColor);
                    bWillFaceSet = true;
                }
                bColorChanged = false;
            }

            return bWillFaceSet;
        }

        #endregion Rendering LOD table with VBO Changes

        /// <summary>
        /// This function sets transparency based on the values received.
        /// </summary>
        public void SetTransparency(int psID, double dTransparencyValue)
        {
            //set or remove transparency using body or face id.
            if (dTransparencyValue > 0)
                PsUtility.SetFaceTransparency(psID, dTransparencyValue);
            else
                PsUtility.RemoveTransparency(psID);

            //enable or update transparency
            m_OrginalEntityItemObject.SetFaceAlpha(psID, dTransparencyValue);

            //reset the flag of the file item                         
            if (RootNode is FileItemNode)
                (RootNode as FileItemNode).ResetTransparencyStatusFlag();
        }

        /// <summary>
        /// This function returns transparent face ids.
        /// </summary>
        private bool GetTransparentFaces(ref List<int> transparentFaces)
        {
            // Returns true at once when the body itself has a kernel transparency, and leaves the
            // list untouched in that case. Otherwise it adds each face that has a kernel
            // transparency and returns whether any face was found.
            double lDensity = 0;
            // test if vertex and edge are transparent
            if (PsUtility.GetTransparencyValue(m_OrginalEntityItemObject.m_PStag, ref lDensity))
            {
                return true;
            }
            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            for (int i = 0; i < oEntityObject.m_PSFaceTag.Count; i++)
            {
                // if face transparency is set, store it to the list for re-drawing later.
                if (PsUtility.GetTransparencyValue(oEntityObject.m_PSFaceTag[i], ref lDensity))
                {
                    // Stores the face's position in m_PSFaceTag, not its tag; the position also
                    // indexes m_GLFaceTag when the two lists have equal length.
                    transparentFaces.Add(i);
                }
            }
            return transparentFaces.Count > 0;
        }

        /// <summary>
        /// Exact float comparison of all four channels. Both arrays are filled by the same
        /// conversions, so identical sources compare equal.
        /// </summary>
        bool IsColorSame(float[] currColor, float[] newColor)
        {
            if (currColor[0] == newColor[0] && currColor[1] == newColor[1] &&
                currColor[2] == newColor[2] && currColor[3] == newColor[3])
                return true;
            return false;

        }

        /// <summary>
        /// Copies newColor only when every channel is above -1, so a colour that still holds the
        /// unset mark never becomes the remembered colour. prevColor is filled in place.
        /// </summary>
        void UpdatePrevFaceColor(float[] newColor, ref float[] prevColor)
        {
            if (newColor[0] > -1 && newColor[1] > -1 && newColor[2] > -1 && newColor[3] > -1)
            {
                prevColor[0] = newColor[0];
                prevColor[1] = newColor[1];
                prevColor[2] = newColor[2];
                prevColor[3] = newColor[3];
            }
        }

        public void RenderEdges(float[] InstanceColor)
        {
            RenderAllEdges(InstanceColor, true);
        }

        /// <summary>
        /// Draws every edge display list under its kernel tag as the selection name. With
        /// bConsiderColor, a GL current colour is set per edge from, in order, an assembly colour
        /// override, the instance colour, the body colour and the document colour. With none of
        /// these the edge is black, because FaceColor starts as zeros. Without bConsiderColor the
        /// current colour is left as it is.
        /// </summary>
        void RenderAllEdges(float[] InstanceColor, bool bConsiderColor)
        {
            EntityItemObject oEntityObject = m_OrginalEntityItemObject;
            // Both lists must be present and of equal length, because edge i's selection name
            // comes from EdgePStag[i].
            if (oEntityObject == null || oEntityObject.m_GLEdgeTag == null) return;
            if (oEntityObject.m_PSEdgeTag.Count != oEntityObject.m_GLEdgeTag.Count)
                return;
            double[] dDoubleColor;

            UnifiedInterop.DRARINIXColor workshareColor = new UnifiedInterop.DRARINIXColor { Red = -1, Green = -1, Blue = -1 };
            UnifiedInterop.DRARINIXColor documentColor = new UnifiedInterop.DRARINIXColor { Red = -1, Green = -1, Blue = -1 };
            bool IsColorOverridden = false;
            bool isDocColor = false;
            bool assemblyLevelColor = false;
            bool isFileItemColorResolved = false;
            // The body and document colours are fetched once before the loop and only when the
            // caller gave no instance colour.
            if (InstanceColor == null)// Get Override Color of entity
            {
                workshareColor = GetColor();
                if (workshareColor.Red > -1 && workshareColor.Green > -1 && workshareColor.Blue > -1)
                    IsColorOverridden = true;
                else if (Parent is FileItemNode)
                {
                    bool isVarDoc = false;
                    documentColor = (Parent as FileItemNode).GetDocumentOrVariantColor(ref isVarDoc);
                    if (documentColor.Red > -1 && documentColor.Green > -1 && documentColor.Blue > -1)
                    {
                        isDocColor = true;
                    }
                }
            }

            List<uint> EdgeGlId = oEntityObject.m_GLEdgeTag;
            List<int> EdgePStag = oEntityObject.m_PSEdgeTag;

            for (int i = 0; i < EdgeGlId.Count; i++)
            {
                uint OrigaEdgeGLId = EdgeGlId[i];
                if (bConsiderColor == true)
                {
                    float[] FaceColor = new float[4];
                    bool isFileItemColorOverridden = false;
                    string FileColor = string.Empty;

                    if (!isFileItemColorResolved)
                    {
                        if (RootNode is FileItemNode)
                            if ((RootNode as FileItemNode).IsAssembly)
                                isFileItemColorOverridden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.COLOR, ref FileColor);
                        isFileItemColorResolved = true;
                    }

                    if (isFileItemColorResolved && isFileItemColorOverridden)
                    {
                        dDoubleColor = XMLUtil.GetDoublesForColorString(FileColor);
                        FaceColor[0] = (float)dDoubleColor[0];
                        FaceColor[1] = (float)dDoubleColor[1];
                        FaceColor[2] = (float)dDoubleColor[2];
                    }

                    if (RootNode is FileItemNode)
                    {
                        if ((RootNode as FileItemNode).IsAssembly)
                            isFileItemColorOverridden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.COLOR, ref FileColor);
                    }

                    // An assembly colour override takes precedence over the instance colour,
                    // including the preview colour.
                    if (isFileItemColorOverridden)
                    {
                        dDoubleColor = XMLUtil.GetDoublesForColorString(FileColor);
                        FaceColor[0] = (float)dDoubleColor[0];
                        FaceColor[1] = (float)dDoubleColor[1];
                        FaceColor[2] = (float)dDoubleColor[2];
                    }
                    else if (InstanceColor != null)
                    {
                        InstanceColor.CopyTo(FaceColor, 0);
                    }
                    else if (IsColorOverridden)
                    {
                        FaceColor[0] = (float)workshareColor.Red;
                        FaceColor[1] = (float)workshareColor.Green;
                        FaceColor[2] = (float)workshareColor.Blue;
                    }
                    else if (isDocColor == true || assemblyLevelColor)
                    {
                        FaceColor[0] = (float)documentColor.Red;
                        FaceColor[1] = (float)documentColor.Green;
                        FaceColor[2] = (float)documentColor.Blue;
                    }
                    FaceColor[3] = 1.0f;
                    // Edges use the current colour rather than a material, and only RGB is passed;
                    // the alpha of 1 stays in the array.
                    gl.Color3f(FaceColor[0], FaceColor[1], FaceColor[2]);
                }
                // Set the Name on the stack before drawing the Edge.
                gl.PushName(((uint)(EdgePStag[i])));
                gl.CallList(OrigaEdgeGLId);

                //pop face name before going ahead
                gl.PopName();
            }
            EdgeGlId = null;
            EdgePStag = null;
        }

        /// <summary>
        /// Maps a kernel id to itself, cast from uint to int.
        /// </summary>
        public int GetEquivalentGeomID(uint PsID)
        {
            return (int)PsID;
        }

        /// <summary>
        /// Redraws a single face at the node's cumulative transform. Transparent faces, and any
        /// face of an assembly node with an overridden transparency, are drawn with depth test
        /// Greater. The scene's depth function read beforehand is restored afterwards.
        /// </summary>
        public void RenderGeoFace(int FaceID)
        {

            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);

            EntityItemObject oEntityObject = m_OrginalEntityItemObject;

            double dDensity = 0.0;
            bool bTransparency = oEntityObject.GetFaceAlpha(FaceID, ref dDensity);
            bool resolvedTrans = HasOverriddenTransparency();
            // The current depth function is read before any change, so that exactly that function
            // can be put back.
            int sceneDepthFunc = gl.GetIntegerv(gl._GL_DEPTH_FUNC);
            // Enable depth test for transparent faces
            if ((bTransparency && dDensity > 0) || resolvedTrans)
            {
                gl.DepthFunc(gl.GREATER);
            }

            // GLface Id has to be taken only after all false conditions.
            uint GLFaceID = oEntityObject.GetFaceGLID(FaceID);

            // Set transformation to gl
            GlUtility.SetGLTransformationMatrix(trMatrix);

            // Call the list to draw the Face.
            gl.CallList(GLFaceID);

            // Restore the scene depth function
            if ((bTransparency && dDensity > 0) || resolvedTrans)
                gl.DepthFunc(sceneDepthFunc);

            // Reset transformation matrix
            GlUtility.SetGLCurrentMatrix();

            trMatrix = null;
        }

        /// <summary>
        /// This function draws the edge as wireframe or as geometry.
        /// </summary>
        /// <param name="iEdgeId">edge id</param>
        /// <param name="glTransformation">transformation matrix</param>
        public void RenderGeoEdge(int iEdgeId, double[] glTransformation)
        {
            // Ids below 1 are ignored. A null transformation is replaced by the node's cumulative
            // one; RenderFaceEdges computes the transformation once and passes it for all edges.
            if (iEdgeId < 1) return;
            // GLedge Id has to be taken only after all false conditions.
            uint GLEdgeID = m_OrginalEntityItemObject.GetEdgeGLID(iEdgeId);

            // Taking Transformation matrix from Product tag (Assuming if this Node has
            // no parents, it is the product Tag).
            if (glTransformation == null)
            {
                GetTransformationCum(ref glTransformation);
            }

            // Set transformation to gl
            GlUtility.SetGLTransformationMatrix(glTransformation);

            // Call the list to draw the Edge.
            gl.CallList(GLEdgeID);

            // Reset transformation matrix
            GlUtility.SetGLCurrentMatrix();
            // Assigns only the local parameter; the caller's array is unaffected.
            glTransformation = null;
        }

        /// <summary>
        /// Draws one vertex through the kernel utility at the node's transform. Unlike the face and
        /// edge redraws, the matrix is set and reset only when the node has one, and ids below 1
        /// are ignored.
        /// </summary>
        public void RenderGeoVertex(int iVertexTag)
        {
            if (iVertexTag < 1)
                return;
            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);

            // Set transformation to gl
            if (trMatrix != null)
                GlUtility.SetGLTransformationMatrix(trMatrix);

            PsUtility.TessellateVertex(iVertexTag);

            // Reset transformation matrix
            if (trMatrix != null)
                GlUtility.SetGLCurrentMatrix();
            trMatrix = null;
        }

        /// <summary>
        /// Asks the kernel for the edges of a face and redraws each one with the node's transform.
        /// A face with no edges draws nothing and skips the matrix lookup.
        /// </summary>
        public void RenderFaceEdges(int l_iFaceTag)
        {
            List<int> lv_Edges = new List<int>();
            PsUtility.GetEdgeList(l_iFaceTag, ref lv_Edges);

            // Get the number of edges
            if (lv_Edges.Count < 1)
                return;

            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);
            for (int i = 0; i < lv_Edges.Count; i++)
                RenderGeoEdge(lv_Edges[i], trMatrix);
            trMatrix = null;
            lv_Edges.Clear();
            lv_Edges = null;
        }

        /// <summary>
        /// Draws every edge display list of the body under one transform, without names or colours,
        /// so the caller's current colour applies.
        /// </summary>
        public void ReDrawBodyEdges()
        {
            // Return if there are no edges.
            if (m_OrginalEntityItemObject.m_GLEdgeTag == null || m_OrginalEntityItemObject.m_GLEdgeTag.Count < 1)
                return;

            // Get the transformation matrix for the entity
            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);


            // Set transformation to gl
            GlUtility.SetGLTransformationMatrix(trMatrix);

            List<uint> glEdgeIds = m_OrginalEntityItemObject.m_GLEdgeTag;
            if (glEdgeIds != null)
            {
                foreach (uint glEdgeId in glEdgeIds)
                {

                    // Call the list to draw the Edge.
                    GlUtility.CallList(glEdgeId);
                }
            }

            // Reset transformation matrix
            GlUtility.SetGLCurrentMatrix();

            trMatrix = null;
        }
        // Function added to call display list of solid body

        public void ReDrawBodyFaces()
        {
            // Return if there are no faces.
            if (m_OrginalEntityItemObject.m_GLFaceTag == null || m_OrginalEntityItemObject.m_GLFaceTag.Count < 1)
                return;

            // Separate out function to Redraw transparent faces
            if (HasTransparency)
            {
                // A body with any transparency goes through per-face depth handling instead, and
                // returns without the plain loop below.
                ReDrawTranspBodyFaces();
                return;
            }
            // Get the transformation matrix for the entity
            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);


            // Set transformation to gl
            GlUtility.SetGLTransformationMatrix(trMatrix);

            // Redraw all the Faces
            IList<uint> glFaceIds = m_OrginalEntityItemObject.m_GLFaceTag;
            if (glFaceIds != null)
            {
                foreach (uint glFaceId in glFaceIds)
                {

                    // Call the list to draw the Face.
                    GlUtility.CallList(glFaceId);
                }
            }

            // Reset transformation matrix
            GlUtility.SetGLCurrentMatrix();

            trMatrix = null;
        }

        /// <summary>
        /// Draws the faces in kernel-tag order. Each face with alpha above zero is drawn with
        /// Greater, and the function read just before that face is put back afterwards. For
        /// example, with a scene function of Less, an opaque face draws with Less and a transparent
        /// face switches to Greater and then back to Less.
        /// </summary>
        void ReDrawTranspBodyFaces()
        {
            double[] trMatrix = null;
            // Get the transformation matrix for the entity
            GetTransformationCum(ref trMatrix);

            // Set transformation to gl
            GlUtility.SetGLTransformationMatrix(trMatrix);

            double dFaceDensity = 0.0;

            EntityItemObject entityObj = m_OrginalEntityItemObject;
            // Tracks the last function that the loop left in GL. The starting value matters only
            // for the first comparison.
            int DepthFunc = gl.EQUAL;

            // Redraw all the faces based on the transparency bit.
            foreach (int psfaceTag in m_OrginalEntityItemObject.m_PSFaceTag)
            {
                bool HasTransparency = entityObj.GetFaceAlpha(psfaceTag, ref dFaceDensity);
                int sceneDepthFunc = gl.GetIntegerv(gl._GL_DEPTH_FUNC);

                // For efficient rendering
                if (HasTransparency && dFaceDensity > 0)
                {
                    DepthFunc = gl.GREATER;
                    gl.DepthFunc(DepthFunc);
                }

                // Call the list to draw the Face.
                gl.CallList(entityObj.GetFaceGLID(psfaceTag));

                //Set the Depth function only if the new function is different.
                if (sceneDepthFunc != DepthFunc)
                {
                    gl.DepthFunc(sceneDepthFunc);
                    DepthFunc = sceneDepthFunc;
                }
            }

            // Reset transformation matrix
            GlUtility.SetGLCurrentMatrix();
            trMatrix = null;
        }

        /// <summary>
        /// Core-profile draw of one entity from the record's GL data object, using the given buffer
        /// types. Nothing happens once the record is gone.
        /// </summary>
        public void RenderCoreProfileEntity(uint entityId,
             SortedList<CoreProfileUtility.BufferDataType,
             bool> drawTypesList)
        {
            if (m_OrginalEntityItemObject == null)
                return;

            m_OrginalEntityItemObject.GLDataObject.DrawEntity((int)entityId,
                    drawTypesList);
        }

        /// <summary>
        /// Core-profile counterpart of RenderFaceEdges. Each edge of the face is drawn from the GL
        /// data object with the edge buffer types, and a face with no edges draws nothing.
        /// </summary>
        public void RenderFaceEdgesCoreProfile(int l_iFaceTag)
        {
            List<int> lv_Edges = new List<int>();
            PsUtility.GetEdgeList(l_iFaceTag, ref lv_Edges);

            // Get the number of edges
            if (lv_Edges.Count < 1)
                return;

            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);

            SortedList<CoreProfileUtility.BufferDataType, bool> drawTypesList = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);
            for (int i = 0; i < lv_Edges.Count; i++)
            {
                RenderCoreProfileEntity((uint)lv_Edges[i], drawTypesList);
            }
            trMatrix = null;
            lv_Edges.Clear();
            lv_Edges = null;
        }

        /// <summary>
        /// Fixed-function draw of one entity category. When asked, it pushes the node key as the
        /// outer selection name, so a pick yields the node and then the face or edge tag. Faces are
        /// drawn for sheets and solids, edges for all but point and wire bodies, points for point
        /// and wire bodies, and vertices for solids, sheets and wires. Every path returns true, and
        /// hidden nodes draw nothing.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            if (!ConsiderForRender)
            {
                return true;
            }
            UnifiedInterop.ESDATASUBTYPE oEsDataType = GetEsDataSubtype();
            // Key must hold an unsigned number; it is converted even when no name is pushed.
            uint id = Convert.ToUInt32(Key);
            if (bPushNodeID)
                gl.PushName(id);

            // Get the transformation
            double[] trMatrix = null;
            // The cumulative transform is fetched once and loaded only by the branches that draw.
            GetTransformationCum(ref trMatrix);

            switch (nEntityType)
            {
                case ENTITYTYPE.FACE:
                    // Check for entity type
                    if (oEsDataType == UnifiedInterop.ESDATASUBTYPE.Sheets ||
                        oEsDataType == UnifiedInterop.ESDATASUBTYPE.Solids)
                    {
                        // Set transformation to gl
                        GlUtility.SetGLTransformationMatrix(trMatrix);
                        // Function for rendering all the faces
                        RenderAllFaces(InstanceColor, bRenderTranspEnt);

                        // Reset transformation matrix
                        GlUtility.SetGLCurrentMatrix();
                    }
                    break;
                case ENTITYTYPE.EDGE:
                    // Edges of point and wire bodies are skipped here; wire bodies draw their
                    // edges in the POINT pass, in their resolved colour.
                    if (oEsDataType == UnifiedInterop.ESDATASUBTYPE.Points ||
                        oEsDataType == UnifiedInterop.ESDATASUBTYPE.Curves)
                    {
                        break;
                    }

                    // Set transformation to gl
                    GlUtility.SetGLTransformationMatrix(trMatrix);
                    // Function for rendering all the Edges
                    RenderAllEdges(null, false);

                    // Reset transformation matrix
                    GlUtility.SetGLCurrentMatrix();
                    break;
                case ENTITYTYPE.POINT:
                    // Only point and wire bodies are drawn here
                    if (oEsDataType == UnifiedInterop.ESDATASUBTYPE.Points ||
                        oEsDataType == UnifiedInterop.ESDATASUBTYPE.Curves)
                    {
                        // Set transformation to gl
                        GlUtility.SetGLTransformationMatrix(trMatrix);

                        // Wire bodies are drawn as coloured edges through RenderAllEdges, and
                        // point bodies as kernel-tessellated vertices.
                        if (oEsDataType == UnifiedInterop.ESDATASUBTYPE.Curves)
                            RenderAllEdges(InstanceColor, true);
                        else
                            RenderAllBodyVertices();

                        // Reset transformation matrix
                        GlUtility.SetGLCurrentMatrix();
                    }
                    break;
                case ENTITYTYPE.VERTEX:
                    if (oEsDataType == UnifiedInterop.ESDATASUBTYPE.Solids ||
                        oEsDataType == UnifiedInterop.ESDATASUBTYPE.Sheets ||
                        oEsDataType == UnifiedInterop.ESDATASUBTYPE.Curves)
                    {
                        // Set transformation to gl
                        GlUtility.SetGLTransformationMatrix(trMatrix);

                        RenderAllBodyVertices();

                        // Reset transformation matrix
                        GlUtility.SetGLCurrentMatrix();
                    }
                    break;
            }

            if (bPushNodeID)
                gl.PopName();

            if (trMatrix != null)
                trMatrix = null;
            return true;
        }

        /// <summary>
        /// Second pass for transparent faces. Only the FACE category of sheets and solids is drawn,
        /// with the same name and transform handling as RenderNode. Other categories only push and
        /// pop the name, and every path returns true.
        /// </summary>
        public bool RenderTransparentEntities(ENTITYTYPE nEntityType,
                    float[] InstanceColor, bool bPushNodeID)
        {
            if (!ConsiderForRender)
            {
                return true;
            }
            UnifiedInterop.ESDATASUBTYPE oEsDataType = GetEsDataSubtype();
            uint id = Convert.ToUInt32(Key);
            if (bPushNodeID)
                gl.PushName(id);

            // Get the transformation
            double[] trMatrix = null;
            GetTransformationCum(ref trMatrix);

            if (nEntityType == ENTITYTYPE.FACE)
            {
                // Check for entity type
                if (oEsDataType == UnifiedInterop.ESDATASUBTYPE.Sheets ||
                    oEsDataType == UnifiedInterop.ESDATASUBTYPE.Solids)
                {
                    // Set transformation to gl
                    GlUtility.SetGLTransformationMatrix(trMatrix);

                    // Function for rendering all the faces
                    RenderTransparentFaces(InstanceColor);

                    // Reset transformation matrix
                    GlUtility.SetGLCurrentMatrix();
                }
            }

            if (bPushNodeID)
                gl.PopName();

            if (trMatrix != null)
                trMatrix = null;
            return true;
        }

        /// <summary>
        /// Classifies a kernel id through the kernel. The body's own tag is refused, so that
        /// picking a body yields its parts. Any type other than face, edge or vertex gives false
        /// with ET_UNKNOWN.
        /// </summary>
        public bool IsFaceEdgeVertex(int psID, ref ENTITYTYPE entType)
        {
            entType = ENTITYTYPE.ET_UNKNOWN;
            // We don't want to pick the wire body itself. We want the parts of it.
            if (psID == GetOriginalBody())
                return false;
            switch (PsUtility.GetEntityType(psID))
            {
                case ENTITYTYPE.FACE:
                    {
                        entType = ENTITYTYPE.FACE;
                    } break;
                case ENTITYTYPE.EDGE:
                    {
                        entType = ENTITYTYPE.EDGE;
                    } break;
                case ENTITYTYPE.VERTEX:
                    {
                        entType = ENTITYTYPE.VERTEX;
                    } break;
            }
            return (entType != ENTITYTYPE.ET_UNKNOWN);
        }

        /// <summary>
        /// Returns face, edge or vertex when the id is one of these. The body's own tag maps to
        /// MODELBODY for solids and to POINT for point bodies. Every other id, including the own
        /// tag of a sheet or wire body, gets the kernel's type.
        /// </summary>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            ENTITYTYPE entityType = ENTITYTYPE.ET_UNKNOWN;
            // Check if it is face, edge or vertex, return if it is.
            if (IsFaceEdgeVertex(nEntityID, ref entityType))
                return entityType;
            if (nEntityID == this.m_OrginalEntityItemObject.m_PStag)
            {
                switch (this.GetEsDataSubtype())
                {
                    case UnifiedInterop.ESDATASUBTYPE.Solids:
                        return ENTITYTYPE.MODELBODY;
                    case UnifiedInterop.ESDATASUBTYPE.Points:
                        return ENTITYTYPE.POINT;
                }
            }
            // Get the entity type.
            // This is the last call as the above is checked easily.
            entityType = PsUtility.GetEntityType(nEntityID);

            return entityType;
        }

        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
            // Visren == 4 when picking in display navigator, 
            // we should not consider the bbox of the wire body alone.
            // Otherwise the bbox center is calculated to the wrong position!
            if (this.GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.Solids ||
                this.GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.Sheets)
            {
                // Combines the node box with the accumulated one. Point and wire bodies leave
                // BBoxWithoutWire as it was.
                BBoxWithoutWire = Box3D.Add(GetNodeBoundingBox(), BBoxWithoutWire);
            }
        }

        /// <summary>
        /// Projects a world point onto a kernel entity. The point is moved into the body's local
        /// space with the inverse cumulative matrix, projected by the kernel, and the result is
        /// moved back with the forward matrix. The output point is written only on success, and ids
        /// below 1 fail at once.
        /// </summary>
        public bool PickPositionOnEntity(EsPoint Point, int Entity, ref EsPoint esProjectedPoint)
        {
            if (Entity < 1)
                return false;

            double[] pPoint = new double[3];
            double[,] matrix = null;

            int tempentity = Entity;
            // create a clone for local u.
            EsPoint tempPoint = new EsPoint(Point.coord);
            // A null matrix means that local and world space coincide, so both conversions are
            // skipped.
            matrix = GetTransformation_Cum();
            if (matrix != null)
            {
                //Convert the model space to model space.
                double[,] inverse = new double[4, 4];
                Matrix4X4.GetInverseMatrix(matrix, ref inverse);
                tempPoint.coord = VectorMath.Point3DTran(inverse, tempPoint.coord);
                inverse = null;
            }
            bool success = PsUtility.PickPositionOnEntity(tempPoint.coord, tempentity, ref pPoint);
            if (matrix != null) // Without this check the pick point for both 2d and matrix based 3d tree nodes lies beyond the box
            {
                pPoint = VectorMath.Point3DTran(matrix, pPoint); //14.0 minor drawing related changes

            }
            tempPoint = null;
            matrix = null;

            if (success)
                esProjectedPoint.coord = pPoint;
            pPoint = null;
            return success;
        }

        /// <summary>
        /// Only a vertex id succeeds. Its kernel position is moved to world space when the node has
        /// a cumulative matrix, and a face, edge or unknown id returns false.
        /// </summary>
        public bool GetVertexPosition(int l_iVertexID, ref EsPoint esPosition)
        {
            ENTITYTYPE ent = ENTITYTYPE.ET_UNKNOWN;
            if (IsFaceEdgeVertex(l_iVertexID, ref ent))
            {
                if (ent != ENTITYTYPE.VERTEX)
                    return false;
                esPosition.coord = PsUtility.GetVertexPosition(l_iVertexID);
                double[,] matrix = GetTransformation_Cum();
                if (matrix != null)
                    esPosition.coord = VectorMath.Point3DTran(matrix, esPosition.coord);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the tessellation node with the kernel's facets of this body: a triangle strip shape
        /// for each face, in the face's colour (the body's where the face has none), closed as one
        /// tessellated face; when asked, a line strip for each edge; and the body's box. 0 when the
        /// body was tessellated.
        /// </summary>
        public unsafe int ConvertToTesselationData(bool IsEdgeTessReqd_in, ref TesselationItemNode TessBodyItemNode)
        {
            // Every failure returns 1. Strips already handed to the node stay there when a later
            // shape cannot be created.
            if (TessBodyItemNode == null)
                return 1;
            int body = GetOriginalBody();
            List<float> vertices = new List<float>();
            List<float> normals = new List<float>();
            Dictionary<int, List<int>> nodesMap = null;
            Dictionary<int, List<int>> normalsMap = null;
            Dictionary<int, List<int>> faceToNodesMap = null;
            // The kernel fills one shared vertex list and one normal list, three floats per point.
            // For each facet group key it gives corner indices into both lists, and for each face
            // it gives the keys of its groups.
            if (PsUtility.TesselateTopologyCoreProfile(SPHERERADIUS, GraphicsSettings.displayQuality, body, ref vertices, ref normals,
                                                       ref nodesMap, ref normalsMap, ref faceToNodesMap, 1.0, false) != 0)
                return 1;

            // Edge points go after the facet corners in the one vertex list of the node; they have
            // no normals of their own.
            List<List<int>> edgeStrips = new List<List<int>>();
            Dictionary<int, List<float>> edgePointsMap = null;
            // The edge tessellation is used only when asked for, when the kernel reports success
            // and when the map is present.
            if (IsEdgeTessReqd_in && PsUtility.TesselateBodyEdges(body, GraphicsSettings.displayQuality, ref edgePointsMap) && edgePointsMap != null)
            {
                foreach (List<float> points in edgePointsMap.Values)
                {
                    List<int> strip = new List<int>();
                    // Each edge point is three floats and gets the next vertex index. For example,
                    // with 300 floats already present, the first edge point becomes index 100. A
                    // zero normal keeps the normals the same length as the vertices, and a
                    // trailing partial triple is dropped.
                    for (int i = 0; i + 2 < points.Count; i += 3)
                    {
                        strip.Add(vertices.Count / 3);
                        vertices.AddRange(points.GetRange(i, 3));
                        normals.AddRange(new float[3]);
                    }
                    edgeStrips.Add(strip);
                }
            }
            (TessBodyItemNode.OriginalDataObject as TesselationItemObject).SetStripData(vertices, normals);

            UnifiedInterop.DRARINIXColor bodyColor = GetColor();
            int stripCount = 0;
            foreach (KeyValuePair<int, List<int>> face in faceToNodesMap)
            {
                // A face with its own kernel colour gets it scaled to 0–1; every other face keeps
                // the body colour.
                UnifiedInterop.DRARINIXColor faceColor = bodyColor;
                Color color = default(Color);
                if (PsUtility.GetEntityColor(face.Key, ref color))
                    faceColor = new UnifiedInterop.DRARINIXColor { Red = color.R / 255.0, Green = color.G / 255.0, Blue = color.B / 255.0 };
                foreach (int key in face.Value)
                {
                    int[] vertexIndices = ToTriangleStrip(nodesMap[key]);
                    int[] normalIndices = ToTriangleStrip(normalsMap[key]);
                    UnifiedInterop.ITesselationShape shape = TessBodyItemNode.CreateNewShapeNode(UnifiedInterop.TESSELATIONSTRIPTYPE.TRISTRIP);
                    if (shape == null)
                        return 1;
                    // fixed pins both arrays for the duration of the call, because the shape
                    // receives raw pointers.
                    fixed (int* vi = vertexIndices, ni = normalIndices)
                        shape.SetStripIndices(vertexIndices.Length, vi, normalIndices.Length, ni);
                    shape.SetColor(faceColor);
                    stripCount++;
                }
                (TessBodyItemNode as UnifiedInterop.ITesselationFaceSet)?.SetFaceCumulativeStripCount(stripCount);
            }
            // Edge strips continue the same count. Each strip updates the line-set edge count or,
            // failing that, the face-set edge count.
            foreach (List<int> strip in edgeStrips)
            {
                int[] vertexIndices = strip.ToArray();
                UnifiedInterop.ITesselationShape shape = TessBodyItemNode.CreateNewShapeNode(UnifiedInterop.TESSELATIONSTRIPTYPE.LINESTRIP);
                if (shape == null)
                    return 1;
                // Line strips carry no normals, hence a zero count and a null pointer.
                fixed (int* vi = vertexIndices)
                    shape.SetStripIndices(vertexIndices.Length, vi, 0, null);
                shape.SetColor(bodyColor);
                stripCount++;
                if (TessBodyItemNode is UnifiedInterop.ITesselationLineSet lineSet)
                    lineSet.SetEdgeCumulativeStripCount(stripCount);
                else
                    (TessBodyItemNode as UnifiedInterop.ITesselationFaceSet)?.SetEdgeCumulativeStripCount(stripCount);
            }

            Box3D box = PsUtility.GetBoundingBox(body);
            // The box is measured on the untransformed body.
            TessBodyItemNode.SetBoundingBox(new UnifiedInterop.BoundingBox { XMin = box.xmin, YMin = box.ymin, ZMin = box.zmin, XMax = box.xmax, YMax = box.ymax, ZMax = box.zmax });
            TessBodyItemNode.SetColor(bodyColor);
            return 0;
        }

        /// <summary>
        /// The facets (three corners each) as one triangle strip, as the tree draws TRISTRIP shapes: joined by
        /// degenerate triangles, each facet starting at an even place so that it keeps its winding.
        /// </summary>
        private static int[] ToTriangleStrip(List<int> corners)
        {
            // Trace with two facets, a b c and d e f. The first facet gives a b c. The second adds
            // c and d (length 5, odd), another d (length 6), then d e f, giving a b c c d d d e f.
            // The repeated indices form zero-area triangles, and starting d at index 6 keeps its
            // winding. A trailing partial facet is ignored, and an empty list gives an empty
            // strip.
            List<int> strip = new List<int>(corners.Count * 2);
            for (int t = 0; t + 2 < corners.Count; t += 3)
            {
                if (t > 0)
                {
                    strip.Add(strip[strip.Count - 1]);
                    strip.Add(corners[t]);
                    if (strip.Count % 2 == 1)
                        strip.Add(corners[t]);
                }
                strip.Add(corners[t]);
                strip.Add(corners[t + 1]);
                strip.Add(corners[t + 2]);
            }
            return strip.ToArray();
        }

        /// <summary>
        /// With kernel box computation, the sphere radius is also recomputed from the body; later
        /// edge and facet tessellation receive that radius.
        /// </summary>
        public override void SetNodeBoundingBox(Box3D box)
        {
            if (LoadSettings.m_PSBoxComputation)
            {
                base.SetNodeBoundingBox(box);
                this.m_OrginalEntityItemObject.SPHERERADIUS = PsUtility.FindSphereRadius(GetOriginalBody());
            }
            else
            {
                base.SetNodeBoundingBox(box);

            }
        }
        #region GLX

        private void ClearIdLists()
        {
            if (mUniqueIdColorList != null) mUniqueIdColorList.Clear();
        }

        /// <summary>
        /// Builds vertex buffers only when the record has none, so nodes that share a record build
        /// them once. After building, the GL object gets this node's colour parameters. Returns
        /// false when the record is gone or when building produced no VAOs.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress)
        {
            if (m_OrginalEntityItemObject == null)
                return false;
            // Pick colours are cleared even when buffers already exist.
            ClearIdLists();
            List<CoreProfileUtility.VaoDetails> VaoHandles =
                            OriginalDataObject.GLDataObject != null ?
                            OriginalDataObject.GLDataObject.VAOHANDLE : null;
            if ((VaoHandles == null ? 0 : VaoHandles.Count) == 0)
            {
                m_OrginalEntityItemObject.CreateNodeBuffers(progress);
                if (OriginalDataObject.GLDataObject == null)
                    return false;
                VaoHandles = OriginalDataObject.GLDataObject.VAOHANDLE;
                if (VaoHandles == null || VaoHandles.Count == 0)
                    return false;
                OriginalDataObject.GLDataObject.ColorProperties = GetColorParams();
            }

            return true;
        }

        /// <summary>
        /// The steps run in order: buffers, then VAOs handed to the renderer, then this node's
        /// instance data. Each failure stops the chain and is returned.
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress,
               Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            bool bSuccess = CreateDataBuffers(progress);

            if (!bSuccess)
                return bSuccess;

            bSuccess = AddVaosToRenderer(progress, ref glDataTable);

            if (!bSuccess)
                return bSuccess;

            return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
        }

        /// <summary>
        /// Registers one draw instance of the shared GL object for this node: node id, instance
        /// type, resolved colour and the parent's cumulative transform, followed by pick ids.
        /// Hidden nodes, nodes under an excluded file and records without VAOs return true without
        /// adding anything.
        /// </summary>
        public bool SetInstanceGLData(DRARINIXProgress progress,
                Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            if (!ConsiderForRender)
                return true;

            if (m_OrginalEntityItemObject == null)
                return false;
            ClearIdLists();
            // A non-null parent is expected to be a FileItemNode, because ExcludedState is read
            // after the as cast.
            if(Parent!=null && (Parent as FileItemNode).ExcludedState) return true;
            List<CoreProfileUtility.VaoDetails> VaoHandles =
                            OriginalDataObject.GLDataObject != null ?
                            OriginalDataObject.GLDataObject.VAOHANDLE : null;

            if ((VaoHandles == null ? 0 : VaoHandles.Count) == 0)
                return true;

            ItemObjectInstanceData itemObjectData = new ItemObjectInstanceData();
            itemObjectData.bRenderState = ConsiderForRender;
            itemObjectData.iNodeId = (uint)m_NodeID;
            itemObjectData.mInstanceType = GetInstanceType(); 
            // Channels that neither the instance colour nor an override filled stay at -1.
            float[] resolvedColor = ResolveOverrideInstanceColor(InstanceColor);
            Vector4 instanceColor = new Vector4(resolvedColor[0], resolvedColor[1], resolvedColor[2], resolvedColor[3]);
            itemObjectData.mInstanceColor = new CoreProfileUtility.GLVector4(instanceColor);
            EsTransfMatrix instanceTransform = new EsTransfMatrix();

            // The instance transform is the parent file's cumulative matrix; with no parent it
            // stays a newly constructed EsTransfMatrix.
            if (Parent != null)
                instanceTransform.MATRIX = (Parent as FileItemNode).GetTransformation_Cum();

            itemObjectData.mTransformationMatrix = new CoreProfileUtility.ShaderMatrix(true) { mMatrix = CoreProfileUtility.ToMatrix4(instanceTransform) };
            glDataTable.AddItemObjectInstanceData(m_OrginalEntityItemObject.GLDataObject.GLOBJECTID, itemObjectData);

            // Pick ids are created before the pick buffer is set up, because the buffer reads
            // mUniqueIdColorList.
            CreateColorUniqueIdsCollection(ref glDataTable.mPickInstanceUniqueIdDetail);
            SetUpColorPickBuffer(ref glDataTable);
            return true;
        }

        /// <summary>
        /// Adds this node's pick colours only for a non-negative GL object id that the table
        /// already holds.
        /// </summary>
        private void SetUpColorPickBuffer(ref CCEGLRenderData glDataTable)
        {
            if (m_OrginalEntityItemObject.GLDataObject == null || ((int)m_OrginalEntityItemObject.GLDataObject.GLOBJECTID) < 0)
                return;
            if (!glDataTable.IsObjectDataAvailable(m_OrginalEntityItemObject.GLDataObject.GLOBJECTID))
                return;
            glDataTable.AddPickIdsToCollection(mUniqueIdColorList, m_OrginalEntityItemObject.GLDataObject.GLOBJECTID, this.NodeID);
        }

        /// <summary>
        /// Gives every face, edge and vertex a fresh unique tag and records in the shared detail
        /// map what each tag stands for. It then orders the tags by each entity's pick-buffer
        /// index, so that mUniqueIdColorList lines up with the buffer.
        /// </summary>
        private void CreateColorUniqueIdsCollection(ref Dictionary<uint, DRARINIX.EnSuiteUIUtility.PickEntityDetail> instanceUniqueIdDetail)
        {
            int itemObjectExchangeId = Convert.ToInt32(Key);
            Dictionary<int, int> faceList = m_OrginalEntityItemObject.GLDataObject.FaceList;
            Dictionary<int, int> edgeList = m_OrginalEntityItemObject.GLDataObject.EdgeList;
            Dictionary<int, int> vertexList = m_OrginalEntityItemObject.GLDataObject.VertexList;
            // Pick-buffer indices must be distinct across faces, edges and vertices, because
            // SortedList.Add rejects duplicates.
            SortedList<int, uint> entityUniqueIdList = new SortedList<int, uint>(faceList.Count + edgeList.Count + vertexList.Count);
            foreach (KeyValuePair<int, int> faceItem in faceList)
            {
                uint faceId = (uint)UniqueIDGenerator.GetUniqueTag();
                AddIdToPickLists(faceItem.Key, faceId, itemObjectExchangeId, DRARINIX.EnSuiteUIUtility.ENTITYTYPE.FACE,
                                ref instanceUniqueIdDetail, ref entityUniqueIdList);
            }
            foreach (KeyValuePair<int, int> edgeItem in edgeList)
            {
                uint edgeId = (uint)UniqueIDGenerator.GetUniqueTag();
                AddIdToPickLists(edgeItem.Key, edgeId, itemObjectExchangeId, DRARINIX.EnSuiteUIUtility.ENTITYTYPE.EDGE,
                                ref instanceUniqueIdDetail, ref entityUniqueIdList);
            }
            foreach (KeyValuePair<int, int> vertexItem in vertexList)
            {
                uint vertexId = (uint)UniqueIDGenerator.GetUniqueTag();
                AddIdToPickLists(vertexItem.Key, vertexId, itemObjectExchangeId, DRARINIX.EnSuiteUIUtility.ENTITYTYPE.VERTEX,
                                ref instanceUniqueIdDetail, ref entityUniqueIdList);
            }
            foreach (var entityDetail in entityUniqueIdList)
            {
                // The tag's four bytes from BitConverter become the pick colour's channels, as
                // Byte4 exposes them.
                Byte4 pickColor = new Byte4(BitConverter.GetBytes(entityDetail.Value));
                Vector4 uniqueColor = new Vector4
                {
                    W = pickColor.A,
                    X = pickColor.R,
                    Y = pickColor.G,
                    Z = pickColor.B
                };
                mUniqueIdColorList.Add(uniqueColor);
            }
        }

        private void AddIdToPickLists(int entityId, uint uniqueId, int nodeId,
                                ENTITYTYPE EntityType, ref Dictionary<uint, DRARINIX.EnSuiteUIUtility.PickEntityDetail> instanceUniqueIdDetail,
                    ref SortedList<int, uint> entityUniqueIdList)
        {
            PickEntityDetail itemInfo = new PickEntityDetail(entityId, nodeId, m_OrginalEntityItemObject.GLDataObject.GLOBJECTID, EntityType);
            // Each tag must be new to the shared map, because Dictionary.Add rejects a key that is
            // already present.
            instanceUniqueIdDetail.Add(uniqueId, itemInfo);
            // Every entity id in the face, edge and vertex lists must have a pick-buffer index.
            int itemIndex = m_OrginalEntityItemObject.GLDataObject.EntityIdPickBufferIndex[entityId];
            entityUniqueIdList.Add(itemIndex, uniqueId);
        }

        /// <summary>
        /// Wire bodies are handed to GetEdgeResolvedColor. Other bodies start from the instance
        /// colour, or from all -1, and then an assembly colour override replaces RGB and an
        /// overridden transparency replaces alpha.
        /// </summary>
        private float[] ResolveOverrideInstanceColor(float[] InstanceColor)
        {
            if (GetEsDataSubtype() == UnifiedInterop.ESDATASUBTYPE.Curves)
                return GetEdgeResolvedColor(InstanceColor, true);
            float[] resolvedColor = new float[4] { -1, -1, -1, -1 };
            if (InstanceColor != null)
                InstanceColor.CopyTo(resolvedColor, 0);
            GetColorOverride(ref resolvedColor);
            return resolvedColor;
        }
        /// <summary>
        /// When user sets transparency density on assembly tree node, en designer override it to all components in the tree.
        /// This function will return it.
        /// </summary>
        /// <returns></returns>
        public float GetOverriddenTransparency()
        {
            // Converts a transparency string into an opacity; for example, "0.3" gives 0.7. No
            // file root, or no transparency, gives 1, fully opaque.
            string transparency = string.Empty;
            if (!(RootNode is FileItemNode))
                return 1.0f;

            bool isTransparencyOverriden = GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.TRANSPARENCY, ref transparency);
            if (!isTransparencyOverriden)
                transparency = GetTransparencyFromParentNodes();

            if (string.IsNullOrEmpty(transparency))
                return 1.0f;

            return (float)(1 - Convert.ToDouble(transparency));
        }
        /// <summary>
        /// Writes the override colour into RGB when the node has one. Alpha is replaced only when
        /// the opacity differs from 1, so an instance alpha survives for opaque nodes.
        /// </summary>
        private void GetColorOverride(ref float[] resolvedColor)
        {
            string strColor = string.Empty;
            if (GetOverridenPropertyValue(UnifiedInterop.OVERRIDE_PROPERTY.COLOR, ref strColor))
            {
                double[] dCol = XMLUtil.GetDoublesForColorString(strColor);
                for (int j = 0; j < 3; j++)
                {
                    resolvedColor[j] = (float)dCol[j];
                }
            }
            
            float resolvedTransparency = GetOverriddenTransparency();
            if (resolvedTransparency != 1)
            {
                resolvedColor[3] = resolvedTransparency;
            }
        }
        #endregion

        /// <summary>
        /// Points the record at a new kernel body and registers the body id with the parent file's
        /// data object. It then resets the left image to match the subtype, and an unknown subtype
        /// leaves no image. Nothing happens once the record is gone.
        /// </summary>
        public void AddEntity(uint BodyId)
        {
            if (m_OrginalEntityItemObject != null)
            {
                m_OrginalEntityItemObject.m_PStag = (int)BodyId;
                if (Parent != null)
                {
                    // A non-null parent is expected to be a FileItemNode.
                    DRARINIX.MelveTor.EsDataObject oEsParentObj = (Parent as FileItemNode).GetEsDataObject();
                    if (oEsParentObj != null)
                    {
                        oEsParentObj.AddBodyId(m_OrginalEntityItemObject.GetDataRefID(), (int)BodyId);
                    }
                }
                UnifiedInterop.ESDATASUBTYPE subDataType = this.GetEsDataSubtype();
                this.LeftImages.Clear();
                switch (subDataType)
                {
                    case UnifiedInterop.ESDATASUBTYPE.Points: this.LeftImages.Add(Resources.Point);
                        break;

                    case UnifiedInterop.ESDATASUBTYPE.Curves: this.LeftImages.Add(Resources.WireBody);
                        break;

                    case UnifiedInterop.ESDATASUBTYPE.Sheets: this.LeftImages.Add(Resources.SheetBody);
                        break;

                    case UnifiedInterop.ESDATASUBTYPE.Solids: this.LeftImages.Add(Resources.SolidBody);
                        break;

                    default: break;
                }
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the public method.
        /// </summary>
        unsafe void UnifiedInterop.IEntityItemNode.GetOriginalPSTag(int* OriginalPSTag_out)
        {
            this.GetOriginalPSTag(OriginalPSTag_out);
        }

        /// <summary>
        /// Writes the body tag through the caller's pointer, which must point to writable memory.
        /// </summary>
        public unsafe void GetOriginalPSTag(int* originalPSTag)
        {
            *originalPSTag = m_OrginalEntityItemObject.m_PStag;
        }

        public UnifiedInterop.DRARINIXColor GetColor()
        {
            return m_OrginalEntityItemObject.GetColor();
        }

        public void SetColor(UnifiedInterop.DRARINIXColor color)
        {
            m_OrginalEntityItemObject.SetColor(color);
        }

        public UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return m_OrginalEntityItemObject.GetEsDataType();
        }

        public void SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE subDataType)
        {
            m_OrginalEntityItemObject.DataSubType = subDataType;
        }

        public UnifiedInterop.ESDATASUBTYPE GetEsDataSubtype()
        {
            return m_OrginalEntityItemObject.DataSubType;
        }

        /// <summary>
        /// Returns the first string of the property's values, or null when the record gives none.
        /// </summary>
        public string GetValue(UnifiedInterop.PROPERTY name)
        {
            string Value = null;
            UnifiedInterop.VALUE_TYPE Type = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            StringCollection StringCollection = null;

            m_OrginalEntityItemObject.GetPropertyData(name,
                                    ref StringCollection, ref Type);

            if (StringCollection != null && StringCollection.Count > 0)
            {
                Value = StringCollection[0];
            }
            return Value;
        }

        public string GetName()
        {
            return m_OrginalEntityItemObject.NODENAME;
        }

        /// <summary>
        /// Returns the original tag, with the flag false, when there is no parent file or no
        /// cumulative matrix. Otherwise the kernel builds a transformed body. The flag becomes true
        /// unless the kernel reported -1, and the kernel's tag is returned either way. The caller
        /// must delete a transformed body, as DisplayBBoxComputationAlone does.
        /// </summary>
        public int GetTransformedBodyTag(ref bool bIsbodyTransformed)
        {
            bIsbodyTransformed = false;
            int originalBodyTag = GetOriginalBody();
            FileItemNode oParent = Parent as FileItemNode;
            // For a standalone part file this will be null
            if (oParent == null)
                return originalBodyTag;

            double[,] cumulativeTransformMatrix = oParent.GetTransformation_Cum();
            if (cumulativeTransformMatrix != null)
            {
                int l_lTransformedBodyTag = 0;
                PsUtility.TransformBody(cumulativeTransformMatrix, originalBodyTag,
                                        0.01, ref l_lTransformedBodyTag);

                if (l_lTransformedBodyTag != -1)
                {
                    bIsbodyTransformed = true;
                }
                return l_lTransformedBodyTag;
            }
            return originalBodyTag;
        }

        /// <summary>
        /// This function adds the picked 3D entity to the Entity_Point hashtable.
        /// </summary>
        /// <param name="First">Id of the entity.</param>
        /// <param name="Entiy_PointTable">Pick Table</param>
        /// <param name="EntityInterSecPoint">Point on the entity.</param>
        public void AddPickedDataToList(int First, int pickFilter,
                        ref HybridDictionary Entiy_PointTable,
                        EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
            // Adds picked entities to the table according to the filter bits. For a face, the
            // face, then the body, then the parent files may each be added, and without
            // IsSelectOther the first match ends the call. Edges and vertices are added only when
            // their bit is set, and ids of other types add nothing.
            ENTITYTYPE psEntityType = ENTITYTYPE.ET_UNKNOWN;

            if (IsFaceEdgeVertex(First, ref psEntityType))
            {
                bool bAddParentRootItem = false;
                switch (psEntityType)
                {
                    case ENTITYTYPE.FACE:
                        if ((pickFilter & (int)PICKFILTER.PICK_FACE) == (int)PICKFILTER.PICK_FACE)
                        {
                            Entiy_PointTable.Add(new Pair(First, this), EntityInterSecPoint);

                            if (!IsSelectOther)
                                return;
                        }
                        if ((pickFilter & (int)PICKFILTER.PICK_BODY) == (int)PICKFILTER.PICK_BODY)
                        {
                            Entiy_PointTable.Add(new Pair(GetOriginalBody(), this), EntityInterSecPoint);

                            if (!IsSelectOther)
                                return;
                        }
                        // Document picking hands the hit to AddFileItemNodes with this node and
                        // always ends the call.
                        bool AddParentData = ((pickFilter & (int)PICKFILTER.PICK_DOCUMENT) == (int)PICKFILTER.PICK_DOCUMENT);
                        if (AddParentData || (AddParentData && IsSelectOther == false))
                        {
                            AddFileItemNodes(ref Entiy_PointTable, this, EntityInterSecPoint);
                            return;
                        }
                        break;
                    case ENTITYTYPE.EDGE:
                        if ((pickFilter & (int)PICKFILTER.PICK_EDGE) == (int)PICKFILTER.PICK_EDGE)
                        {
                            bAddParentRootItem = true;
                        }
                        break;
                    case ENTITYTYPE.VERTEX:
                        if ((pickFilter & (int)PICKFILTER.PICK_VERTEX) == (int)PICKFILTER.PICK_VERTEX)
                        {
                            bAddParentRootItem = true;
                        }
                        break;
                }

                if (bAddParentRootItem)
                {
                    Entiy_PointTable.Add(new Pair(First, this), EntityInterSecPoint);
                }
            }
        }

        /// <summary>
        /// Gives the node a fresh id and sets its text and box. It then does the same for child
        /// nodes that are feature nodes only.
        /// </summary>
        public void CreateDisplayItem()
        {
            //Generate ID value for the tree node
            m_NodeID = UniqueIDGenerator.GetUniqueTag();
            DisplayBBoxComputationAlone();

            //Create display item for the displayed node's child nodes
            for (int i = 0; i < Nodes.Count; i++)
            {
                if (Nodes[i] is FeatureItemNode)
                    (Nodes[i] as ITreeNodeInterface).CreateDisplayItem();
            }
        }

        public uint NodeID { get { return (uint)m_NodeID; } }

        /// <summary>
        /// Sets the label to the native CAD name when that is enabled and available, otherwise to
        /// the record's name, and then sets the node box. With kernel box computation, the box is
        /// measured on a transformed body that is deleted straight after. Otherwise, the record's
        /// stored box is transformed by the cumulative matrix, or used as it is for the identity.
        /// </summary>
        public void DisplayBBoxComputationAlone()
        {
            string strCadName = string.Empty;
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
                strCadName = GetNativeCADName(this);
            if (string.IsNullOrEmpty(strCadName))
                strCadName = m_OrginalEntityItemObject.NODENAME;

            this.Text = strCadName;
            SetNodeTextColor();
            if (LoadSettings.m_PSBoxComputation)
            {
                bool bTransformedBodyTag = false;
                int tempBodyTag = GetTransformedBodyTag(ref bTransformedBodyTag);
                // The box is read before the temporary body is deleted.
                Box3D oBody = PsUtility.GetBoundingBox(tempBodyTag);
                //clear the body
                if (bTransformedBodyTag == true)
                    PsUtility.DeleteEntity(tempBodyTag);

                SetNodeBoundingBox(oBody);
                (this as DRARINIXTreeNode).UpdateBoundingBox(oBody);
            }
            else
            {
                EsTransfMatrix oLocalCum = new EsTransfMatrix(GetTransformation_Cum());
                Box3D BBOX = m_OrginalEntityItemObject.BoundingBox;
                Box3D oBody = null;
                if (oLocalCum.ISIDENTITY)
                    oBody = BBOX;
                else
                    oBody = oLocalCum.Transform(BBOX);

                SetNodeBoundingBox(oBody);
                (this as DRARINIXTreeNode).UpdateBoundingBox(oBody);
            }
        }
        /// <summary>
        /// Hides the node and gives it an initialized empty box in place of its real one. The
        /// record's map is cleared only when every node that shares the record is excluded.
        /// </summary>
        public void ProcessExclude()
        {
            ClearEntityObjGlMap();
            Visible = false;
            Box3D dummyBox = new Box3D();
            dummyBox.Initialize();
            SetNodeBoundingBox(dummyBox);
            (this as DRARINIXTreeNode).UpdateBoundingBox(dummyBox);
        }

        /// <summary>
        /// Counts sharing nodes whose parent file is excluded. The map is cleared only when that
        /// count equals the number of sharing nodes; for example, 2 excluded out of 3 keeps the
        /// map. A node without a parent never counts as excluded.
        /// </summary>
        private void ClearEntityObjGlMap()
        {
            EntityItemObject etityObj = OriginalDataObject as EntityItemObject;
            int nExcludedNodes = 0;
            for (int i = 0; i < etityObj.TreeNodes.Count; i++)
            {
                var treeNode = etityObj.TreeNodes[i] as DRARINIXTreeNode;
                if (treeNode.Parent != null && (treeNode.Parent as FileItemNode).ExcludedState)
                    nExcludedNodes++;
            }
            if (nExcludedNodes == etityObj.TreeNodes.Count)
            {
                etityObj.ClearGLPSTagMap();
            }
        }

        /// <summary>
        /// Shows the node again and recomputes its label and box. GL data cleared by exclusion is
        /// not rebuilt here.
        /// </summary>
        public void ProcessInclude()
        {
            Visible = true;
            DisplayBBoxComputationAlone();
        }
    }
}
