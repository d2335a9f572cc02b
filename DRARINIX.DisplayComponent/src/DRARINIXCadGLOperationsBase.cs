/*
 * Builds OpenGL display lists for a CAD model tree, one compiled list per entity type (face, edge,
 * point, vertex), by walking the tree from the root node through RenderNodeData. Each list ID is
 * stored on the display control, seen here as an ImmediateModeGLControl. An ID of zero means no
 * list yet; a nonzero ID is reused after its old compiled list is deleted. If rendering reports
 * failure, the list is deleted and its ID reset to zero. Faces get separate opaque, translucent
 * and combined lists when the root reports transparency; otherwise the combined ID simply aliases
 * the opaque one. A model-compare subclass adds a second render table for the compared document.
 */
using System;
using System.Collections;
using DRARINIX.MelveTor;
using DRARINIX.DisplayUtility;
using DRARINIX.CoreProfileDisplayUtility;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.OpenGL;

namespace DRARINIX.DisplayComponent
{
    public class DRARINIXCadGLOperationsBase
    {
        #region Private/Protected Members

        /// <summary>
        /// Root of the model tree; it is cast to DRARINIXTreeNode, FileItemNode and
        /// ITreeNodeInterface in different places, so it is expected to be all three.
        /// </summary>
        private ITreeItem m_RootNode;
        /// <summary>
        /// Held as the base interface and reached only through the DisplayControl and GLControl
        /// casts below.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.ICADDisplayControlBase m_displayControl = null;

        /// <summary>
        /// When this is SUBTYPE_OPTRECORD, face lists are compiled with culling off and two-sided
        /// lighting on, and the gray/hidden list ID is left untouched.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE m_CADDocumentSubType;
        #endregion

        #region Constructor
        public DRARINIXCadGLOperationsBase(ITreeItem rootNode, ICADDisplayControlBase displayControl, DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE CadDocumentSubtype)
        {
            m_RootNode = rootNode;


            m_displayControl = displayControl;
            m_CADDocumentSubType = CadDocumentSubtype;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Yields null when the control passed to the constructor is not an OpenGlDisplayControl.
        /// </summary>
        public OpenGlDisplayControl DisplayControl { get { return m_displayControl as OpenGlDisplayControl; } }
        /// <summary>
        /// Every list ID read or written here lives on this control; if the control is not an
        /// ImmediateModeGLControl this is null and any regeneration call throws on first access.
        /// </summary>
        private ImmediateModeGLControl GLControl { get { return m_displayControl as ImmediateModeGLControl; } }
        public DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE CADDOCUMENTSUBTYPE
        {
            get { return m_CADDocumentSubType; }
            set { m_CADDocumentSubType = value; }
        }
        #endregion


        #region Public Methods (required for ICADGLOperations)

        #region GENERATION AND REGENERATION OF CAD DOCUMENT RELATED DATA TABLES


        /// <summary>
        /// Rebuilds every entity type in the fixed order face, edge, point, vertex, then runs the
        /// gray/hidden step in RegenerateDocument.
        /// </summary>
        public virtual void ReGenerateAllEntities()
        {
            ArrayList typeList = new ArrayList {ENTITYTYPE.FACE , ENTITYTYPE.EDGE ,
                ENTITYTYPE.POINT,  ENTITYTYPE.VERTEX};

            RegenerateDocument(typeList);
            typeList = null;
        }
        /// <summary>
        /// Each element must be a boxed ENTITYTYPE, or the unboxing cast throws; a type that
        /// appears twice is rebuilt twice, and a type the switch in RegenerateGL does not handle
        /// does nothing.
        /// </summary>
        public virtual void RegenerateDocument(ArrayList typeList)
        {
            for (int iEntityTypeCounter = 0; iEntityTypeCounter < typeList.Count; iEntityTypeCounter++)
            {
                RegenerateGL((ENTITYTYPE)typeList[iEntityTypeCounter]);
            }

            // The gray/hidden list only gets an ID on the first pass; later passes keep the ID and
            // drop the compiled list it names.
            if (CADDOCUMENTSUBTYPE != CADDOCSUBTYPE.SUBTYPE_OPTRECORD)
            {
                if (GLControl.COMBINEDGRAYORHIDDENOPTID == 0)
                {
                    GLControl.COMBINEDGRAYORHIDDENOPTID = (uint)UniqueIDGenerator.GetUniqueTag();
                }
                else
                {
                    if (gl.IsList(GLControl.COMBINEDGRAYORHIDDENOPTID))
                        gl.DeleteLists(GLControl.COMBINEDGRAYORHIDDENOPTID, 1);
                }
            }
        }
        #endregion

        #region Actual Generation of DRARINIX Generic GL Render Data
        /* For each CAD entity type generate a GL List */
        public void RegenerateGL(ENTITYTYPE renderType)
        {
            DRARINIXTreeNode node = m_RootNode as DRARINIXTreeNode;            
            bool dummy = false;
            DRARINIXColor compositeColor;
            // -1 in every channel marks "no resolved colour"; it is overwritten only for
            // assemblies.
            compositeColor.Red = compositeColor.Green = compositeColor.Blue = -1;

            // The root must be a FileItemNode; if it is not, the cast gives null and reading
            // IsAssembly throws.
            bool isAssembly = (node as FileItemNode).IsAssembly;

            float[] AssemblyColor = null;

            if (isAssembly)
            {
                // The ref flag is filled by the call but not read afterwards.
                compositeColor = (node as FileItemNode).GetFileitemResolvedColor(ref dummy);
                // The colour is only used if all three channels were resolved; for example, Red
                // 0.2, Green 0.5, Blue 1 gives {0.2, 0.5, 1, 1}, while any channel still at -1
                // leaves AssemblyColor null for the render calls.
                if (compositeColor.Red > -1 && compositeColor.Green > -1 && compositeColor.Blue > -1)
                {
                    AssemblyColor = new float[4];
                    AssemblyColor[0] = (float)compositeColor.Red;
                    AssemblyColor[1] = (float)compositeColor.Green;
                    AssemblyColor[2] = (float)compositeColor.Blue;
                    AssemblyColor[3] = 1;
                }                    
            }            

         

            // Any entity type without a case here leaves every list unchanged.
            switch (renderType)
            {
                case ENTITYTYPE.FACE:
                    // Zero means this face list was never allocated (or was reset after a failed
                    // render), so it gets a fresh ID; otherwise the same ID is reused and its old
                    // compiled list is deleted first, guarded by IsList.
                    if (GLControl.COMBINED_FACELIST_Opaque == 0)
                        GLControl.COMBINED_FACELIST_Opaque = (uint)UniqueIDGenerator.GetUniqueTag();
                    else
                    {
                        if(gl.IsList(GLControl.COMBINED_FACELIST_Opaque))
                            gl.DeleteLists(GLControl.COMBINED_FACELIST_Opaque, 1);
                    }                        

                    // In COMPILE mode the GL state changes below are recorded into the list, not
                    // applied now, so they take effect each time the list is executed.
                    gl.NewList(GLControl.COMBINED_FACELIST_Opaque, (uint)gl.COMPILE);
                    if (CADDOCUMENTSUBTYPE == CADDOCSUBTYPE.SUBTYPE_OPTRECORD)
                    {
                        // Back faces stay visible and lit on both sides for this subtype; the
                        // matching re-enable is recorded before EndList so the state does not
                        // outlast the list.
                        gl.Disable(gl.GL_CULL_FACE);
                        gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 1);
                    }

                   

                    /*generate opaque faces*/
                    bool result = RenderNodeData(node, renderType, AssemblyColor, false, false);
                    if (CADDOCUMENTSUBTYPE == CADDOCSUBTYPE.SUBTYPE_OPTRECORD)
                    {
                        gl.Enable(gl.GL_CULL_FACE);
                        gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 0);
                    }

                    gl.EndList();

                    

                    // On failure the list is deleted and its ID zeroed, so the next regeneration
                    // allocates a new ID instead of reusing this one.
                    if (!result)
                    {
                        gl.DeleteLists(GLControl.COMBINED_FACELIST_Opaque, 1);
                        GLControl.COMBINED_FACELIST_Opaque = 0;
                    }

                    // With transparency, separate translucent and combined lists are built;
                    // without it the combined ID is the opaque ID itself, which
                    // RegenerateIsolateList checks so it never deletes the opaque list by mistake.
                    if (HasTransparentEntities)
                    {

                        

                        /* generate transparent faces*/
                        CreateTransparentFaceList(node, renderType, AssemblyColor, false);

                        
                        // Builds the combined list with bRenderTranspEnt set, after the opaque and
                        // translucent lists are already compiled.
                        RegenerateIsolateList();
                    }
                    else
                        GLControl.COMBINED_FACELIST_All = GLControl.COMBINED_FACELIST_Opaque;

                    break;
                case ENTITYTYPE.EDGE:

                    // Same allocate-or-reuse rule as the face list, applied to the edge list ID.
                    if (GLControl.COMBINEDEDGELIST == 0)
                        GLControl.COMBINEDEDGELIST = (uint)UniqueIDGenerator.GetUniqueTag();
                    else
                    {
                        if(gl.IsList(GLControl.COMBINEDEDGELIST))
                            gl.DeleteLists(GLControl.COMBINEDEDGELIST, 1);
                    }
                       

                    gl.NewList(GLControl.COMBINEDEDGELIST, (uint)gl.COMPILE);
                    // Lighting is switched off and back on inside the recorded list, so edges are
                    // drawn unlit.
                    GlUtility.LightsOFF();
                    bool result2 = RenderNodeData(node, ENTITYTYPE.EDGE, AssemblyColor, false, false);
                    GlUtility.LightsON();
                    gl.EndList();

                    if (!result2)
                    {
                        gl.DeleteLists(GLControl.COMBINEDEDGELIST, 1); 
                        GLControl.COMBINEDEDGELIST = 0;
                    }


                    break;

                case ENTITYTYPE.POINT:
                    if (GLControl.COMBINEDPOINTLIST == 0)
                        GLControl.COMBINEDPOINTLIST = (uint)UniqueIDGenerator.GetUniqueTag();
                    else
                    {
                        if(gl.IsList(GLControl.COMBINEDPOINTLIST))
                            gl.DeleteLists(GLControl.COMBINEDPOINTLIST, 1);
                    }
                        

                    gl.NewList(GLControl.COMBINEDPOINTLIST, (uint)gl.COMPILE);
                    // Points are recorded unlit with opaque black as the current colour, so black
                    // applies unless a node sets its own colour.
                    gl.Disable(gl.LIGHTING);
                    gl.Color4f(0f, 0f, 0f, 1);

                    bool result3 = RenderNodeData(node, ENTITYTYPE.POINT, AssemblyColor, false, false);

                    gl.Enable(gl.LIGHTING);
                    gl.EndList();

                    if (!result3)
                    {
                        gl.DeleteLists(GLControl.COMBINEDPOINTLIST, 1);
                        GLControl.COMBINEDPOINTLIST = 0;
                    }

                    break;

                // Same allocate-or-reuse rule as the other lists, for the vertex list.
                case ENTITYTYPE.VERTEX:
                    if (GLControl.COMBINEVERTEXTLIST == 0)
                        GLControl.COMBINEVERTEXTLIST = (uint)UniqueIDGenerator.GetUniqueTag();
                    else
                    {
                        if(gl.IsList(GLControl.COMBINEVERTEXTLIST))
                            gl.DeleteLists(GLControl.COMBINEVERTEXTLIST, 1);
                       
                    }
                        

                    gl.NewList(GLControl.COMBINEVERTEXTLIST, (uint)gl.COMPILE);

                    RenderNodeData(node, ENTITYTYPE.VERTEX, AssemblyColor, false, false);

                    gl.EndList();

                    break;
            }
        }

        /// <summary>
        /// Compiles the combined face list by rendering the whole tree again with bRenderTranspEnt
        /// true, working out the assembly colour the same way RegenerateGL does.
        /// </summary>
        private void RegenerateIsolateList()
        {
            bool dummy = false;
            DRARINIXColor compositeColor;
            compositeColor.Red = compositeColor.Green = compositeColor.Blue = -1;

            bool isAssembly = (m_RootNode as FileItemNode).IsAssembly;

            float[] AssemblyColor = null;

            if (isAssembly)
            {
                compositeColor = (m_RootNode as FileItemNode).GetFileitemResolvedColor(ref dummy);
                if (compositeColor.Red > -1 && compositeColor.Green > -1 && compositeColor.Blue > -1)
                {
                    AssemblyColor = new float[4];
                    AssemblyColor[0] = (float)compositeColor.Red;
                    AssemblyColor[1] = (float)compositeColor.Green;
                    AssemblyColor[2] = (float)compositeColor.Blue;
                    AssemblyColor[3] = 1;
                }
            }

            // A new ID is needed when none exists or when the combined ID still aliases the opaque
            // list; deleting in that aliased case would destroy the opaque list.
            if (GLControl.COMBINED_FACELIST_All == 0 || GLControl.COMBINED_FACELIST_All == GLControl.COMBINED_FACELIST_Opaque)
                GLControl.COMBINED_FACELIST_All = (uint)UniqueIDGenerator.GetUniqueTag();
            else
            {
                if (GlUtility.IsGLList(GLControl.COMBINED_FACELIST_All))
                    GlUtility.DeleteGLList(GLControl.COMBINED_FACELIST_All);
            }

            GlUtility.CreateNewList(GLControl.COMBINED_FACELIST_All);
            // Uses the same OPTRECORD culling and two-sided lighting bracket as the opaque face
            // list.
            if (CADDOCUMENTSUBTYPE == CADDOCSUBTYPE.SUBTYPE_OPTRECORD)
            {
                gl.Disable(gl.GL_CULL_FACE);
                gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 1);
            }

            bool result = RenderNodeData(m_RootNode as DRARINIXTreeNode, ENTITYTYPE.FACE, AssemblyColor, false, true);
            if (CADDOCUMENTSUBTYPE == CADDOCSUBTYPE.SUBTYPE_OPTRECORD)
            {
                gl.Enable(gl.GL_CULL_FACE);
                gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 0);
            }
            GlUtility.EndList();

            // A failed render drops the combined list and zeroes its ID.
            if (!result)
            {
                gl.DeleteLists(GLControl.COMBINED_FACELIST_All, 1);
                GLControl.COMBINED_FACELIST_All = 0;
            }
        }

        /// <summary>
        /// Compiles the translucent face list from RenderTransparentEntities; when the root has no
        /// transparency it only deletes any existing translucent list, keeping its ID.
        /// </summary>
        private void CreateTransparentFaceList(DRARINIXTreeNode node, ENTITYTYPE type, float[] InstanceColor, bool bPushNodeID)
        {
            if (!HasTransparentEntities)
            {
                if (GlUtility.IsGLList(GLControl.COMBINED_FACELIST_Translucent))
                    GlUtility.DeleteGLList(GLControl.COMBINED_FACELIST_Translucent);
                return;
            }

            // Zero means no translucent list yet; otherwise the old list under the same ID is
            // deleted before recompiling.
            if (GLControl.COMBINED_FACELIST_Translucent == 0)
                GLControl.COMBINED_FACELIST_Translucent = (uint)UniqueIDGenerator.GetUniqueTag();
            else
            {
                if(gl.IsList(GLControl.COMBINED_FACELIST_Translucent))
                    gl.DeleteLists(GLControl.COMBINED_FACELIST_Translucent, 1);
            }

            gl.NewList(GLControl.COMBINED_FACELIST_Translucent, (uint)gl.COMPILE);
            /*generate transparent faces*/
            bool result = RenderTransparentEntities(node, type, InstanceColor, bPushNodeID);
            gl.EndList();

            // On failure the translucent ID is zeroed so the next build allocates a fresh one.
            if (!result)
            {
                gl.DeleteLists(GLControl.COMBINED_FACELIST_Translucent, 1);
                GLControl.COMBINED_FACELIST_Translucent = 0;
            }
        }

        #region Static Generator Method

        /// <summary>
        /// Renders one tree node into whatever list is being compiled and returns false only if the
        /// node's own RenderNode reports failure; invisible nodes and node types outside the case
        /// list add nothing and return true. node.Key is converted to uint even when no name is
        /// pushed, so a key Convert.ToUInt32 cannot convert throws either way.
        /// </summary>
        public static bool RenderNodeData(DRARINIXTreeNode node, ENTITYTYPE type, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            /*Check if this tree node is visible*/
            if (node.ISVISIBILE == 0)
                return true;

            bool result = true;
            uint ID = Convert.ToUInt32(node.Key);
            NODETYPE nodeType = node.GetNodeType();

            // The node ID goes onto the GL name stack so selection-mode picking can report which
            // node was hit; the PopName below keeps the stack balanced for every pushed name.
            if (bPushNodeID)
                gl.PushName(ID);
            // Only these node types delegate to ITreeNodeInterface.RenderNode; a node that does
            // not implement that interface leaves result true.
            switch (nodeType)
            {
                case NODETYPE.NODETYPE_CCEAPPLICATION:
                case NODETYPE.FILENODE:
                case NODETYPE.NODETYPE_ASSEMBLY:
                case NODETYPE.NODETYPE_TRACK:
                case NODETYPE.PARTNODE:
                case NODETYPE.NODETYPE_CURVE:
                case NODETYPE.NODETYPE_INFO:
                case NODETYPE.LAYER:
                    {
                        ITreeNodeInterface node_ti = node as ITreeNodeInterface;
                        if (node_ti != null)
                            result = node_ti.RenderNode(type, InstanceColor, bPushNodeID, bRenderTranspEnt);
                    }
                    break;
            }

            if (bPushNodeID)
                gl.PopName();

            return result;
        }

        /// <summary>
        /// Mirrors RenderNodeData for the translucent pass, calling RenderTransparentEntities
        /// instead; LAYER is not in this case list, so layer nodes add nothing here.
        /// </summary>
        public static bool RenderTransparentEntities(DRARINIXTreeNode node, ENTITYTYPE type, float[] InstanceColor, bool bPushNodeID)
        {
            /*Check if this tree node is visible*/
            if (node.ISVISIBILE == 0)
                return true;

            bool result = true;
            uint ID = Convert.ToUInt32(node.Key);
            NODETYPE nodeType = node.GetNodeType();

            if (bPushNodeID)
                gl.PushName(ID);
            switch (nodeType)
            {
                case NODETYPE.NODETYPE_CCEAPPLICATION:
                case NODETYPE.FILENODE:
                case NODETYPE.NODETYPE_ASSEMBLY:
                case NODETYPE.NODETYPE_TRACK:
                case NODETYPE.PARTNODE:
                case NODETYPE.NODETYPE_CURVE:
                case NODETYPE.NODETYPE_INFO:
                    {
                        ITreeNodeInterface node_ti = node as ITreeNodeInterface;
                        if (node_ti != null)
                            result = node_ti.RenderTransparentEntities(type, InstanceColor, bPushNodeID);
                    }
                    break;
            }

            if (bPushNodeID)
                gl.PopName();

            return result;
        }

        /// <summary>
        /// False when the root does not implement ITreeNodeInterface; otherwise reports the root's
        /// HasTransparency.
        /// </summary>
        public bool HasTransparentEntities
        {
            get
            {
                ITreeNodeInterface frnode = m_RootNode as ITreeNodeInterface;

                return frnode != null && frnode.HasTransparency;
            }
        }
        #endregion

        #endregion
        #endregion

        public void Dispose()
        {
           
        }
    }

    /// <summary>
    /// Model-compare variant that holds a second render table for the compared document alongside
    /// what DRARINIXCadGL4OperationsBase provides.
    /// </summary>
    public class DRARINIXModelCompareGL4Operations : DRARINIXCadGL4OperationsBase, ICADGLOperations, ICADGL4Operations, ICADModelCompareGL4Operations
    {
        /// <summary>
        /// Public field; the property and SetModelCompareDocumentGLRenderTable below write the same
        /// value.
        /// </summary>
        public CCEGLRenderData comparedocGLRenderTable;
        public DRARINIXModelCompareGL4Operations(ITreeItem rootNode, ICADDisplayControlBase displayControl, DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE CadDocumentSubtype)
            : base(rootNode, displayControl, CadDocumentSubtype)
        {
        }



        public ICCEGLDataTable CompareDocumentGLRenderTable
        {
            get
            {
               
                return comparedocGLRenderTable;
            }
            set
            {
                // A table that is not a CCEGLRenderData is stored as null because of the as-cast.
                comparedocGLRenderTable = value as CCEGLRenderData;
            }
        }

        /// <summary>
        /// Same effect as the property setter, including storing null for any other table type.
        /// </summary>
        public void SetModelCompareDocumentGLRenderTable(ICCEGLDataTable renderTable)
        {
            comparedocGLRenderTable = renderTable as CCEGLRenderData;
        }
    }
}
