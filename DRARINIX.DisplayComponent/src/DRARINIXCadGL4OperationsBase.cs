/*
 * Builds and draws the OpenGL render table for one CAD document tree, working with a core-profile
 * display control that supplies the shaders and uniform blocks. A full build (ProcessBufferData,
 * which calls CreateBufferObjects) disposes any old table and creates a new one from the root
 * node. An incremental path (AppendGLData, then ReGenerateDataTable) clears and refills the
 * existing table after a node is inserted. The display, pick and point-cloud methods read
 * documentGLRenderTable and switch ActiveShader between programs, so a build must run first. Most
 * drawing passes end by calling RestoreToDefaultModelShader, leaving the instance model shader
 * active for the next pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;
using OpenTK.Graphics.OpenGL;
using UnifiedInterop;

namespace DRARINIX.DisplayComponent
{
    public class DRARINIXCadGL4OperationsBase
    {
        //a class to handle the common operations
        #region Member objects
        ITreeItem m_RootNode = null;
        #endregion

        /// <summary>
        /// Held as the base interface; the DisplayControl property casts it to
        /// OpenGlDisplayControl, which gives null for any other control type and then makes
        /// ShaderProgColl null too.
        /// </summary>
        ICADDisplayControlBase m_displayControl = null;
        CADDOCSUBTYPE m_CADDocumentSubType = CADDOCSUBTYPE.NONE;
        /// <summary>
        /// The program most recently chosen by these methods. Many DrawElements calls pass
        /// ActiveShader, so code that changes this field must also activate that program, as
        /// SetActiveDefaultLineShader and RestoreToDefaultModelShader do.
        /// </summary>
        ICCEShader m_ActiveShader = null;

        /// <summary>
        /// Null until the first build. CreateBufferObjects disposes it and replaces it with a new
        /// object, while ReGenerateDataTable clears and refills the same object.
        /// </summary>
        public CCEGLRenderData documentGLRenderTable = null;
        public ICCEGLDataTable DocumentGLRenderTable
        {
            get
            {
                return documentGLRenderTable;
            }
        }

        /// <summary>
        /// Sorted by GL id. Within this class it is only cleared, in Dispose.
        /// </summary>
        public SortedDictionary<uint, String> m_GLIdNodeIdMap = new SortedDictionary<uint, String>();
        /// <summary>
        /// Only stores the references and builds no GL data. The build paths later cast the root to
        /// FileItemNode and call into it without a null check.
        /// </summary>
        public DRARINIXCadGL4OperationsBase(ITreeItem rootNode, ICADDisplayControlBase displayControl, CADDOCSUBTYPE CadDocumentSubtype)
        {
            m_RootNode = rootNode;
            m_displayControl = displayControl;
            m_CADDocumentSubType = CadDocumentSubtype;
        }

        public OpenGlDisplayControl DisplayControl
        {
            get
            {
                return m_displayControl as OpenGlDisplayControl;
            }
            // A value that does not implement ICADDisplayControlBase is ignored, and the previous
            // control stays in place.
            protected set
            {
                if (value is ICADDisplayControlBase)
                    m_displayControl = value as ICADDisplayControlBase;
            }
        }

        /// <summary>
        /// True only when the root implements ITreeNodeInterface and reports transparency; a null
        /// root or any other root type gives false.
        /// </summary>
        public bool HasTransparentEntities
        {
            get
            {
                ITreeNodeInterface childnodeint = m_RootNode as ITreeNodeInterface;
                if ((childnodeint != null) && (childnodeint.HasTransparency))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Dictonary of shader programs.
        /// </summary>
        public Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl
        {
            // Returns null unless the control is an OpenGlDisplayControl that is also an
            // ICoreProfileDisplayControl. The build methods check for null, but the drawing
            // methods index the dictionary directly, so they need a core-profile control.
            get
            {
                if (DisplayControl == null)
                    return null;

                if (!(DisplayControl is ICoreProfileDisplayControl))
                    return null;

                return (DisplayControl as ICoreProfileDisplayControl).ShaderList;
            }
        }

        public ICCEShader ActiveShader
        {
            get
            {
                return m_ActiveShader;
            }
            set
            {
                m_ActiveShader = value;
            }
        }

        /// <summary>
        /// The first call builds the render table of the whole tree (AppendGLData with no table
        /// yet); later calls refill the table from the tree.
        /// </summary>
        public virtual void ReGenerateAllEntities()
        {
            // With no table yet, AppendGLData takes its full-build branch through
            // ProcessBufferData, so the null node argument is never used on that path.
            if (documentGLRenderTable == null)
                AppendGLData(null, m_RootNode);
            else
                ReGenerateDataTable(null);
        }

        public virtual void RegenerateDocument(ArrayList typeList)
        {
        }

        public void RegenerateGL(ENTITYTYPE renderType)
        {
        }

        /// <summary>
        /// The rendering context is made current before any GL call. Viewport data is updated
        /// before the buffers are built, and the instance UBO handles are set up only after
        /// CreateBufferObjects has assigned the new table, because they are given that table.
        /// currIndex is a by-value parameter here, so changes made by reference inside
        /// CreateBufferObjects stay in this method's copy.
        /// </summary>
        public void ProcessBufferData(ICCEProgress Progress, ICCEUniformIndex currIndex)
        {
            DisplayControl.MakeRenderingContextCurrent();
            if (Progress != null)
                Progress.CustomizeStatusMessage("Preparing for display", 0, 0);

            (DisplayControl as ICoreProfileDisplayControl).UpdateViewPortData();
            CreateBufferObjects(Progress, ref currIndex);
            (DisplayControl as ICoreProfileDisplayControl).SetUpInstanceUBOHandles(documentGLRenderTable);
            if (Progress != null)
                Progress.CustomizeStatusMessage("Processing completed", 1, 1);
        }

        /// <summary>
        /// Returns RGBA with alpha 1 only for an assembly root whose resolved color has all three
        /// components at 0 or above; -1 marks a component as unresolved. For example, a resolved
        /// (0.5, 0.2, 0) gives {0.5, 0.2, 0, 1}, while a Red of -1 or a non-assembly root gives
        /// null.
        /// </summary>
        private float[] GetRootColor()
        {
            FileItemNode rootFileNode = m_RootNode as FileItemNode;
            bool bStyled = false;
            float[] fColor = null;
            DRARINIXColor AssemblyColor = new DRARINIXColor { Red = -1, Green = -1, Blue = -1 };

            bool IsAssemblyNode = rootFileNode.IsAssembly;
            if (IsAssemblyNode)
            {
                AssemblyColor = rootFileNode.GetFileitemResolvedColor(ref bStyled);
                if (((AssemblyColor.Red > -1) && (AssemblyColor.Green > -1)) && (AssemblyColor.Blue > -1))
                {
                    fColor = new float[4];

                    fColor[0] = (float)AssemblyColor.Red;
                    fColor[1] = (float)AssemblyColor.Green;
                    fColor[2] = (float)AssemblyColor.Blue;
                    fColor[3] = 1.0f;
                }
            }
            return fColor;
        }

        /// <summary>
        /// An absent or empty table sends the call to a full build through ProcessBufferData,
        /// reached via the ICADGL4Operations interface on this object and using the control's
        /// current uniform index. Otherwise only the inserted node creates its data buffers, and
        /// the whole table is then refilled from the root.
        /// </summary>
        public void AppendGLData(ICCEProgress Progress, ITreeItem insertedNode)
        {
            if ((documentGLRenderTable == null) || (documentGLRenderTable.nodeGLDataCollection.Count < 1))
            {
                ICoreProfileDisplayControl glControl = DisplayControl as ICoreProfileDisplayControl;
                (this as ICADGL4Operations).ProcessBufferData(Progress, glControl.UniformIndex);
                return;
            }

            // Any progress object that is not a DRARINIXProgress becomes null here, so the tree
            // steps report nothing for it.
            DRARINIXProgress TreeProgress = Progress as DRARINIXProgress;
            (insertedNode as ITreeNodeGLInterface).CreateDataBuffers(TreeProgress);
            ReGenerateDataTable(Progress);
        }

        /// <summary>
        /// Returns without changes when no default instance model shader is available. Otherwise
        /// the steps run in this order: clear the table's collection, add the VAOs from the root,
        /// set the outline wire node's render state, set instance data with the root color,
        /// recreate the instance buffers, and finally hide the outline wire.
        /// </summary>
        private void ReGenerateDataTable(ICCEProgress Progress)
        {
            if (ShaderProgColl == null || ShaderProgColl.Count < 1 || ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] == null)
                return;

            ActiveShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL];

            if (documentGLRenderTable != null)
                documentGLRenderTable.ClearGLDataCollection();

            DRARINIXProgress TreeProgress = Progress as DRARINIXProgress;
            FileItemNode rootFileNode = m_RootNode as FileItemNode;
            // Passed by ref, so the root's call may assign the table reference itself.
            rootFileNode.AddVaosToRenderer(TreeProgress, ref documentGLRenderTable);

            if (DisplayControl.m_OutLineWireNode != null)
                DisplayControl.m_OutLineWireNode.SetRenderState(true);

            float[] fColor = GetRootColor();
            rootFileNode.SetInstanceGLData(TreeProgress, ShaderProgColl, ActiveShader, ref documentGLRenderTable, fColor);
            // Copied into a local because a property cannot be passed by ref.
            Dictionary<ShaderProgramCategory, ICCEShader> shaders = ShaderProgColl;
            documentGLRenderTable.ReCreateInstanceBuffers(ref shaders);

            // Runs last so it acts on the data info just rebuilt into the table.
            SetDrawCategoryForSectionOutline();
        }

        /// <summary>
        /// Only applies to 3D controls using the core profile. It moves the outline wire node's GL
        /// data into the invisible draw category. DisplaySectionOutline requests that category, so
        /// the outline is drawn there and not in passes that ask for other categories.
        /// </summary>
        private void SetDrawCategoryForSectionOutline()
        {
            if (!(DisplayControl is ICAD3DDisplayControl))
                return;

            if (DisplayControl.DisplayControlProfileType != DISPLAYCONTROLPROFILE.COREPROFILE)
                return;

            if (DisplayControl.m_OutLineWireNode != null && DisplayControl.m_OutLineWireNode.OriginalDataObject.GLDataObject != null)
            {
                int nId = DisplayControl.m_OutLineWireNode.OriginalDataObject.GLDataObject.GLOBJECTID;
                ItemObjectGLDataInfo outLineWireInfo = documentGLRenderTable.GetGLDataInfoObj(nId);
                if (outLineWireInfo != null)
                    outLineWireInfo.m_EntityDrawCategory = DRAWCATEGORY.DRAWCATEGORY_INVISIBLE;
            }
        }

        /// <summary>
        /// Function to create buffer objects
        /// </summary>
        private void CreateBufferObjects(ICCEProgress Progress, ref ICCEUniformIndex currIndex)
        {
            if (ShaderProgColl == null || ShaderProgColl.Count < 1 || ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] == null)
                return;

            ActiveShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL];

            DRARINIXProgress TreeProgress = Progress as DRARINIXProgress;
            FileItemNode rootFileNode = m_RootNode as FileItemNode;

            float[] fColor = GetRootColor();

            if (documentGLRenderTable != null)
            {
                documentGLRenderTable.Dispose();
                documentGLRenderTable = null;
            }

            documentGLRenderTable = new CCEGLRenderData();
            // In quick view mode, progress is dropped so CreateGLData reports nothing.
            if (DisplayControl.CADDOCUMENT != null && DisplayControl.CADDOCUMENT.QuickViewMode)
                TreeProgress = null;

            rootFileNode.CreateGLData(TreeProgress, ShaderProgColl, ActiveShader, ref documentGLRenderTable, fColor);
            if (documentGLRenderTable.nodeGLDataCollection == null || documentGLRenderTable.nodeGLDataCollection.Count < 1)
                return;

            // currIndex is handed on by ref, so the instance buffer setup can change the caller's
            // index.
            documentGLRenderTable.SetUpInstanceBuffers(ref currIndex);
            CCEUBOCollection uboColl = (DisplayControl as ICoreProfileDisplayControl).UBOCollection as CCEUBOCollection;
            documentGLRenderTable.ObjectColorPropUBO = uboColl.m_ObjectColorPropUBO;
            // Sets the data-type uniform: a DrawingItemNode root gives 2D object, an assembly
            // FileItemNode gives model, and any other FileItemNode gives part.
            if (m_RootNode is DrawingItemNode)
                uboColl.m_DataTypeUBO.UniformData = (int)BUFFERDATATYPE.BUFFERDATATYPE_2DOBJECT;
            else
                uboColl.m_DataTypeUBO.UniformData = (m_RootNode as FileItemNode).IsAssembly ? (int)BUFFERDATATYPE.BUFFERDATATYPE_MODEL : (int)BUFFERDATATYPE.BUFFERDATATYPE_PART;

        }

        /// <summary>
        /// Does nothing in quick view mode or when the table reports that nothing needs a
        /// transparent pass. Blend and depth state are switched only when fIsolateAlphaFactor is
        /// exactly 1. Any other value draws with the transparency shader under the current state.
        /// The method always ends with the default model shader active.
        /// </summary>
        private void DrawTransparentFaces(float fIsolateAlphaFactor)
        {
            if (DisplayControl.CADDOCUMENT.QuickViewMode || (!documentGLRenderTable.NeedDrawTransparent))
            {
                return;
            }
            else
            {
                ActiveShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFTRANSPARENCYDISPLAY];
                ActiveShader.ActivateProgram();
                
                if (fIsolateAlphaFactor == 1)
                    SetupTransparency(true);

                documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, DRAWCATEGORY.CC_REGULARRENDER, true);
                
                if (fIsolateAlphaFactor == 1)
                    SetupTransparency(false);

                RestoreToDefaultModelShader();
            }
        }

        /// <summary>
        /// Draws the outline data in the invisible category, which is where
        /// SetDrawCategoryForSectionOutline placed the outline wire. It uses the line program
        /// colored blue (0, 0, 1, 1) and restores the model shader afterwards.
        /// </summary>
        public void DisplaySectionOutline(ShadeMode displayType, float fIsolateAlphaFactor)
        {
            ICCEShader compShader = ShaderProgColl[ShaderProgramCategory.CC_DISPLAYLINE_SHADERPROGRAM];
            compShader.ActivateProgram();
            (compShader as ICCEGeometryShader).SetShaderColorUniform(0.0, 0.0, 1.0, 1.0);
            documentGLRenderTable.DrawElements(ENTITYTYPE.ENTITY_OUTLINEDATA, compShader, DRAWCATEGORY.DRAWCATEGORY_INVISIBLE, false);

            RestoreToDefaultModelShader();
        }

        /// <summary>
        /// Main display pass. Selection draws edges and then faces with the select program and
        /// returns early, without the outline-data pass. Every other category resets the table's
        /// transparency state, draws according to displayType, and finishes with an unlit line pass
        /// over the outline data.
        /// </summary>
        public void DisplayInstancedBufferData(ShadeMode displayType, float fIsolateAlphaFactor, DRAWCATEGORY drawCategory = DRAWCATEGORY.CC_REGULARRENDER)
        {
            if (documentGLRenderTable == null)
                return;

            ICCEShader shader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL];
            ICCEModelDisplayShader ModelShader = shader as ICCEModelDisplayShader;
            // Width shared by every line pass in this method.
            double dLineWidth = 1.4;

            if (drawCategory == DRAWCATEGORY.SELECTED)
            {
                // The selection lines are slightly wider than the 1.4 used elsewhere here, and the
                // width is set back to 1 before returning.
                GL.LineWidth(1.5f);
                ICCEShader transparencyShader = ShaderProgColl[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM];
                transparencyShader.ActivateProgram();
                documentGLRenderTable.DrawElements(ENTITYTYPE.EDGE, transparencyShader, drawCategory);
                documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, transparencyShader, drawCategory);
                GL.LineWidth(1.0f);
                RestoreToDefaultModelShader();
                return;
            }

            // Resets the table's transparency draw state before this frame's passes;
            // DrawTransparentFaces then reads NeedDrawTransparent from the table.
            documentGLRenderTable.ReSetDrawForTransparency();
            switch (displayType)
            {
                case ShadeMode.Shaded: //shaded
                    if (shader != null)
                        shader.ActivateProgram();

                    ActiveShader = shader;
                    documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, drawCategory);
                    DrawTransparentFaces(fIsolateAlphaFactor);

                    break;
                case ShadeMode.ShadedWithEdges: //shaded with wireframe
                    if (DisplayControl.TRANSPERENCY != 1.0f)
                    {
                        //edges need to be rendered first, because with transparency
                        // when edges are drawn last, some fragments are not properly discarded
                        // thus the outline of the component with a tinge of its own color is also rendered.
                        SetActiveLineShader(dLineWidth, 1, 0xFFFF);
                        documentGLRenderTable.DrawElements(ENTITYTYPE.EDGE, ActiveShader, drawCategory);
                        RestoreToDefaultModelShader();

                        // RestoreToDefaultModelShader has just made ActiveShader the model shader,
                        // so the faces are drawn with it rather than the line shader.
                        documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, drawCategory);
                        DrawTransparentFaces(fIsolateAlphaFactor);
                    }
                    else
                    {
                        RestoreToDefaultModelShader();
                        // The opaque case draws faces, then transparent faces, then the edges over
                        // them. The width is reset afterwards, but the line shader stays active
                        // until the final outline pass.
                        documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, drawCategory);
                        DrawTransparentFaces(fIsolateAlphaFactor);

                        SetActiveLineShader(dLineWidth, 1, 0xFFFF);
                        documentGLRenderTable.DrawElements(ENTITYTYPE.EDGE, ActiveShader, drawCategory);
                        GL.LineWidth(1.0f);
                    }
                    break;
                case ShadeMode.WireFrame: //wireframe
                    // Draws the edge buffer when there is one. For a control that is not 3D, it
                    // falls back to drawing faces as polygon outlines. A 3D control without edges
                    // draws nothing in this mode.
                    if (documentGLRenderTable.HasEdges)
                    {
                        SetActiveLineShader(dLineWidth, 1, 0xFFFF);
                        documentGLRenderTable.DrawElements(ENTITYTYPE.EDGE, ActiveShader, drawCategory);
                        RestoreToDefaultModelShader();
                    }
                    else if (!(DisplayControl is ICAD3DDisplayControl))
                    {
                        // A new float[3] is zero-filled, so RenderWireFrameMode sets the top-level
                        // color to (0, 0, 0, 1).
                        float[] WireFrameColor = new float[3];
                        RenderWireFrameMode(WireFrameColor);
                    }
                    break;
                case ShadeMode.HiddenLineInGray:
                    RestoreToDefaultModelShader();
                    RenderHiddenLineWithGrayMode(drawCategory);
                    break;
                case ShadeMode.HiddenLine:
                    RestoreToDefaultModelShader();
                    RenderHiddenLineRemoveMode(drawCategory);
                    break;
            }

            // Lighting is turned off for the outline-data lines and turned back on once the model
            // shader is restored.
            ModelShader.ConsiderLights = 0.0f;
            SetActiveLineShader(dLineWidth, 1, 0xFFFF);
            documentGLRenderTable.DrawElements(ENTITYTYPE.ENTITY_OUTLINEDATA, ActiveShader, drawCategory);
            RestoreToDefaultModelShader();
            ModelShader.ConsiderLights = 1.0f;
        }

        public void DisplayPointCloudData()
        {
            // Requires a built table; this call does not check for null.
            documentGLRenderTable.DrawPointCloud();
        }

        /// <summary>
        /// Function to draw all elements for picking
        /// </summary>
        /// <param name="Pickfilter"> the pick filter value.</param>
        public void DrawBufferForPick(int Pickfilter)
        {
            // Bit 1 adds the vertex kinds with a point size of 6, and bit 2 adds edges and outline
            // data. Faces are always added last, and the list order is the draw order. For
            // example, a filter of 3 gives VERTEX, CDT_INSTVERTEX, CDT_INTDATPOINT, EDGE,
            // ENTITY_OUTLINEDATA, FACE, while a filter of 0 gives FACE only.
            List<ENTITYTYPE> EntityTypes = new List<ENTITYTYPE>();
            if ((Pickfilter & 1) == 0x0001 || (Pickfilter & 1) == 0x0001)
            {
                EntityTypes.Add(ENTITYTYPE.VERTEX); EntityTypes.Add(ENTITYTYPE.CDT_INSTVERTEX); EntityTypes.Add(ENTITYTYPE.CDT_INTDATPOINT);
                GL.PointSize(6.0f);
            }

            if ((Pickfilter & 2) == 0x0002)
            {
                EntityTypes.Add(ENTITYTYPE.EDGE); EntityTypes.Add(ENTITYTYPE.ENTITY_OUTLINEDATA);
            }

            EntityTypes.Add(ENTITYTYPE.FACE);

            ICCEPickShader shader = ShaderProgColl[ShaderProgramCategory.CC_PICK_SHADERPROGRAM] as ICCEPickShader;
            shader.ActivateProgram();

            CoreProfileUtility.LineSmooth_ON();
            GL.LineWidth(1.5f);
            foreach (ENTITYTYPE entType in EntityTypes)
            {
                // Point smoothing is on only while CDT_INTDATPOINT is drawn, and the pick category
                // is set to GEOMETRY around that draw.
                if (entType == ENTITYTYPE.CDT_INTDATPOINT)
                {
                    shader.SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY.GEOMETRY);
                    CoreProfileUtility.PointSmooth_ON();
                }

                documentGLRenderTable.DrawPickElements(entType, shader);
                if (entType == ENTITYTYPE.CDT_INTDATPOINT)
                {
                    shader.SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY.GEOMETRY);
                    CoreProfileUtility.PointSmooth_OFF();
                }
            }

            // Restores the line width, point size and smoothing changed above, so later passes
            // start from 1.
            CoreProfileUtility.LineSmooth_OFF();
            GL.LineWidth(1.0f);
            GL.PointSize(1.0f);
        }

        public bool GetPickedInfo(Point pt, int pickFilter, ref List<PickEntityDetail> pickIds, bool isselOther)
        {
            // The pick program reads the entities at the point, using the table's instance id
            // details, and fills pickIds. A false result from it is passed straight back. A built
            // table is required.
            if ((ShaderProgColl[ShaderProgramCategory.CC_PICK_SHADERPROGRAM] as ICCEPickShader).GetPickedEntities(pt.X, pt.Y, pickFilter, documentGLRenderTable.mPickInstanceUniqueIdDetail, ref pickIds, 3) == false)
                return false;

            return true;
        }

        public bool IsEdgeBufferAvailable()
        {
            // False when no table has been built yet.
            if (documentGLRenderTable == null)
                return false;
            return documentGLRenderTable.HasEdges;
        }
        public void Dispose()
        {
            // Releases the table's GL data and empties the id map.
            if (documentGLRenderTable != null)
                documentGLRenderTable.Dispose();


            m_GLIdNodeIdMap.Clear();
        }

        /// <summary>
        /// For the transparent pass, culling is turned off so back-facing surfaces stay visible,
        /// and depth writes are turned off so transparent fragments do not hide one another.
        /// Blending is source alpha over one minus source alpha. Passing false turns depth writes
        /// and culling back on and blending off.
        /// </summary>
        private void SetupTransparency(bool bTransparent)
        {
            if (bTransparent)
            {
                GL.Disable(EnableCap.CullFace);
                GL.DepthMask(false);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                GL.Enable(EnableCap.Blend);
            }
            else
            {
                GL.DepthMask(true);
                GL.Enable(EnableCap.CullFace);
                GL.Disable(EnableCap.Blend);
            }
        }

        /// <summary>
        /// Sets the GL line width first, then picks the line program.
        /// </summary>
        private void SetActiveLineShader(double dLineWidth, uint stippleFactor, uint stipplePattern)
        {
            GL.LineWidth((float)dLineWidth);
            SetActiveDefaultLineShader(stippleFactor, stipplePattern);
        }

        /// <summary>
        /// Returns without changes when there is no plain line program. A pattern of exactly 0xFFFF
        /// selects the solid line program. Any other pattern selects the stippled program, which is
        /// given the factor and pattern before activation. ActiveShader changes only when the
        /// chosen program is not null.
        /// </summary>
        private void SetActiveDefaultLineShader(uint stippleFactor, uint stipplePattern)
        {
            if (!ShaderProgColl.ContainsKey(ShaderProgramCategory.SHADERCATEGORY_DEFLINE))
                return;

            if (stipplePattern == 0xFFFF)
            {
                ICCEShader lineShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFLINE];
                if (lineShader != null)
                {
                    lineShader.ActivateProgram();
                    ActiveShader = lineShader;
                }
            }
            else
            {
                ICCEShader lineShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFSTIPPLEDLINE];
                if (lineShader != null)
                {
                    (lineShader as DRARINIXLineStippleShader).LineStipple(stippleFactor, stipplePattern);
                    lineShader.ActivateProgram();
                    ActiveShader = lineShader;
                }
            }
        }

        /// <summary>
        /// Writes -1 to every component of both color uniforms. This replaces colors set by the
        /// line, hidden-line and wireframe passes, and lighting is turned back on. The line width
        /// is reset even when the model shader is missing.
        /// </summary>
        private void RestoreToDefaultModelShader()
        {
            ICCEShader modelShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL];
            ICCEModelDisplayShader ModelShader = modelShader as ICCEModelDisplayShader;
            if (ModelShader != null)
            {
                modelShader.ActivateProgram();
                (ModelShader as ICCEGeometryShader).SetShaderColorUniform(-1, -1, -1, -1);
                ModelShader.SetShaderTopLevelColor(-1, -1, -1, -1);
                ModelShader.ConsiderLights = 1.0f;
                ActiveShader = modelShader;
            }

            GL.LineWidth(1.0f);
        }

        /// <summary>
        /// Function to Render hidden line remove mode.
        /// </summary>
        private void RenderHiddenLineRemoveMode(DRAWCATEGORY drawcategory)
        {
            bool bContainsEdges = IsEdgeBufferAvailable();

            // Draw polygones to z-buffer.
            GL.ColorMask(false, false, false, false);

            // The first pass always uses the regular-render category and whatever shader is
            // active, which callers set to the model shader beforehand.
            documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, DRAWCATEGORY.CC_REGULARRENDER);

            GL.ColorMask(true, true, true, true);

            ICCEModelDisplayShader ModelShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] as ICCEModelDisplayShader;
            ModelShader.ConsiderLights = 0.0f;

            GL.CullFace(CullFaceMode.Back);

            if (!bContainsEdges)
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Line);

            // Depth is cleared to 0 and a larger depth means nearer, so Greater passes only fragments
            // nearer than the stored face depth. With the faces already in the depth buffer, this
            // draws only the geometry not hidden behind them. Greater is the control's usual test.
            GL.DepthFunc(DepthFunction.Greater);
            GL.LineWidth(1.4f);

            // A control that is not 3D and has no edges draws its face outlines with the model
            // shader, with a black top-level color. Otherwise the edge buffer is drawn with the
            // plain line program in black.
            if (!bContainsEdges && !(DisplayControl is ICAD3DDisplayControl))
            {
                ActiveShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL];
                ActiveShader.ActivateProgram();
                (ActiveShader as ICCEModelDisplayShader).SetShaderTopLevelColor(0, 0, 0, 1);

                documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, drawcategory);
            }
            else
            {
                //render the lines..
                ActiveShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFLINE];
                ActiveShader.ActivateProgram();
                (ActiveShader as ICCEGeometryShader).SetShaderColorUniform(0, 0, 0, 1);
                documentGLRenderTable.DrawElements(ENTITYTYPE.EDGE, ActiveShader, drawcategory);
            }

            if (!bContainsEdges)
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);

            //restore
            RestoreToDefaultModelShader();
            (ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] as ICCEModelDisplayShader).ConsiderLights = 1.0f;
        }

        /// <summary>
        /// Function to Render hidden line with gray mode.
        /// </summary>
        private void RenderHiddenLineWithGrayMode(DRAWCATEGORY drawcategory)
        {
            bool bContainsEdges = IsEdgeBufferAvailable();

            GL.Enable(EnableCap.PolygonOffsetLine);
            if (!bContainsEdges)
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Line);

            GL.PolygonOffset(-2, -2);

            SetActiveDefaultLineShader(1, 0x9249);
            GL.LineWidth(0.3f);

            // The stippled program is colored directly here, because SetActiveDefaultLineShader
            // only sets its pattern.
            ICCEShader lineShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFSTIPPLEDLINE];

            if (CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                if (lineShader != null)
                    (lineShader as ICCEGeometryShader).SetShaderColorUniform(0.2, 0.2, 0.2, 1.0);
            }
            else
            {
                if (lineShader != null)
                    (lineShader as ICCEGeometryShader).SetShaderColorUniform(0.7, 0.7, 0.7, 1.0);

            }

            // A control that is not 3D and has no edges turns faces into lines with the
            // LINESTOFRONTFACE program, using the same stipple and gray. Otherwise the edges are
            // drawn with ActiveShader, which is the stippled program chosen above.
            if (!bContainsEdges && !(DisplayControl is ICAD3DDisplayControl))
            {
                ActiveShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_LINESTOFRONTFACE];
                ActiveShader.ActivateProgram();

                (ActiveShader as DRARINIXFaceToLineShader).LineStipple(1, 0x9249);
                if (CADSettings.m_CADSettings.NeedCADBackGroundColor)
                {
                    (ActiveShader as ICCEGeometryShader).SetShaderColorUniform(0.2, 0.2, 0.2, 1.0);
                }
                else
                {
                    (ActiveShader as ICCEGeometryShader).SetShaderColorUniform(0.7, 0.7, 0.7, 1.0);
                }

                documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, drawcategory);
            }
            else
            {
                //render the lines..
                documentGLRenderTable.DrawElements(ENTITYTYPE.EDGE, ActiveShader, drawcategory);
            }

            if (!bContainsEdges)
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);

            //restore
            RestoreToDefaultModelShader();
            ((DisplayControl as ICoreProfileDisplayControl).UBOCollection as CCEUBOCollection).m_LinePropUBO.UniformData = new CoreProfileUtility.LineProperties(1.0);
            GL.Disable(EnableCap.PolygonOffsetLine);
            // Leaves the polygon offset at -1, -1 after turning the line offset off.
            GL.PolygonOffset(-1.0f, -1.0f);
            // Clearing depth stops the gray pass's lines from hiding the second pass, which
            // rebuilds depth from the faces.
            GL.Clear(ClearBufferMask.DepthBufferBit);

            RenderHiddenLineRemoveMode(drawcategory);
        }

        /// <summary>
        /// Function to Render wire frame shading mode.
        /// </summary>
        private void RenderWireFrameMode(float[] WireFrameColor)
        {
            RestoreToDefaultModelShader();
            ICCEModelDisplayShader ModelShader = ShaderProgColl[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] as ICCEModelDisplayShader;
            ModelShader.ConsiderLights = 0.0f;
            ModelShader.SetShaderTopLevelColor(WireFrameColor[0], WireFrameColor[1], WireFrameColor[2], 1);
            GL.Disable(EnableCap.CullFace);
            GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Line);
            GL.LineWidth(1.4f);

            documentGLRenderTable.DrawElements(ENTITYTYPE.FACE, ActiveShader, DRAWCATEGORY.CC_REGULARRENDER);

            GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.CullFace);

            //restore
            GL.LineWidth(1.0f);
            GL.CullFace(CullFaceMode.Back);
            ModelShader.ConsiderLights = 1.0f;
        }


        /// <summary>
        /// Groups a flat float list into triples, so Count is expected to be a multiple of 3; for
        /// example, 6 floats give 2 vectors. Because an array element is a variable, Normalize
        /// changes the stored vector in place.
        /// </summary>
        OpenTK.Vector3[] ToVector3(List<float> data, bool bNormalise)
        {
            OpenTK.Vector3[] vec = new OpenTK.Vector3[data.Count / 3];
            int counter = 0;
            for (int tri = 0; tri < data.Count; tri += 3)
            {
                vec[counter] = new OpenTK.Vector3(data[tri], data[tri + 1], data[tri + 2]);
                if (bNormalise)
                    vec[counter].Normalize();
                counter++;
            }
            return vec;
        }
    }
}
