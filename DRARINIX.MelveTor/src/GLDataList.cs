using System;
using System.Collections.Generic;
using System.Linq;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.MathUtil;
using UnifiedInterop;
using OpenTK;
using System.Runtime.InteropServices;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// IDataObject interface
    /// Interface defining the common methods to interact with both EsData and GLData objects.
    /// </summary>
    public interface IDataObject
    {
        /// <summary>
        /// Implementations write their data under FolderPath and return whether the save worked. Id
        /// is passed by reference, so a save can move it on for the next object saved in the same
        /// pass.
        /// </summary>
        bool Save(string FolderPath, ref int Id);

        /// <summary>
        /// Builds the XML node for this object inside detailinfoDoc. The node must be created by
        /// that document so it can be appended to it, and nextvalue is the number given to this
        /// entry.
        /// </summary>
        System.Xml.XmlNode CreateESDataNode(System.Xml.XmlDocument detailinfoDoc, int nextvalue);

        /// <summary>
        /// Counterpart of CreateESDataNode, which hands the object a node read back from a detail
        /// document.
        /// </summary>
        void SetEsDataXMLNode(System.Xml.XmlNode esDataNode);
    
        /// <summary>
        /// The copy is attached under ParentFileNode, so a clone never shares its parent with the
        /// object it came from.
        /// </summary>
        DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode);

    }

    /// <summary>
    /// IEntityItem interface
    /// Interface defining the methods which must be implemented by EsData objects.
    /// </summary>
    public interface IEntityItem
    {
        /// <summary>
        /// Projects Point onto the given entity. ProjectedPoint holds a usable value only when true
        /// is returned.
        /// </summary>
        bool PickPositionOnEntity(EsPoint Point, int Entity, ref EsPoint ProjectedPoint);

        /// <summary>
        /// esPosition is filled only for a vertex id this object knows, and the return value says
        /// whether the lookup worked.
        /// </summary>
        bool GetVertexPosition(int l_iVertexID, ref EsPoint esPosition);

        /// <summary>
        /// Fills TessBodyItemNode by reference, so the caller may pass one in or get a new one
        /// back. Edge tessellation is built only when IsEdgeTessReqd_in is set.
        /// </summary>
        int ConvertToTesselationData(bool IsEdgeTessReqd_in, ref TesselationItemNode TessBodyItemNode);

        ESDATASUBTYPE GetEsDataSubtype();

        /// <summary>
        /// Visibility comes back as a short flag, not a bool, so callers compare it with values
        /// instead of testing it as true or false.
        /// </summary>
        short IsVisible();
    }

    /// <summary>
    /// IGLDataObject interface
    /// Interface defining the methods which must be implemented by CCEGLData objects.
    /// </summary>
    public interface IGLDataObject
    {
        // Function to create the node buffers of the GL Data Object
        // Vertex,Normal,Edge and Tri Data
        void CreateNodeBuffers(DRARINIXProgress progress);

        // Function to delete the node buffers of the GL Data Object
        // For delete Instance.
        void DestroyNodeBuffers();
        /// <summary>
        /// List of VAO Handles created
        /// </summary>
        List<CoreProfileUtility.VaoDetails> VAOHANDLE { get; }

        // For easy,maintain the GLDataID is set to the ObjectID to which it gets added.
        int GLOBJECTID
        {
            // Read only, because the id is set from the object the data is added to and must stay
            // equal to that ObjectID.
            get;
        }

        // Function to draw the specified entity with coloring based on data type.
        void DrawEntity(int entityId, SortedList<CoreProfileUtility.BufferDataType, bool> typesList);

        // Function to draw  all the entities of the given bufferType. This will be used during preview drawing.
        void DrawAllEntitiesOfBufferType(CoreProfileUtility.BufferDataType bufferType);

        /// <summary>
        ///  Function to draw  all the entities of the given bufferType. This will be used during preview drawing.
        /// </summary>
        /// <param name="typesList"></param>
        void DrawAllEntitiesOfBufferType(SortedList<CoreProfileUtility.BufferDataType, bool> typesList);

        // Function to recreate the data buffers
        // This would be called if the flag is to recreate.
        bool IsBufferCreated
        {
            // Callers check this before drawing. When it is false, ReCreateDataBuffers must run
            // before any VAO or buffer handle is used.
            get;
        }

        /// <summary>
        /// Rebuilds the GL buffers from itemObject. It is needed when vertex attributes that are
        /// not uniforms, such as colour or point size, change after the buffers exist.
        /// </summary>
        void ReCreateDataBuffers(DRARINIXItemObjects itemObject);

        /// <summary>
        /// VertexArray ObjectHandle
        /// </summary>
        void AddVAOToDataTable(ref ICCEGLDataTable glDataTable);

        /// <summary>
        /// List of buffer handles Vbo
        /// Holds all the buffer handle of the current GLData object
        /// eg: Before
        /// In previous design,It would create
        /// VertexBuffer:buffer Handle 
        /// NormalBuffer:buffer Handle
        /// EdgeBuffer:buffer Handle
        /// TriBuffer:Buffer Handle
        /// Now the buffer handles are in a dedicated location.
        /// </summary>
        CoreProfileUtility.DataBufferHandles GLDataVbo { get; }

        /// <summary>
        /// BufferHandles for Ebo drawing.
        /// The BufferHandle has the VBO and DataStart Index
        /// </summary>
        Dictionary<CoreProfileUtility.BufferDataType, CoreProfileUtility.IndexBufferHandle> IndexBufferHandles { get; }

        /// <summary>
        /// This list is used to draw the individual Items
        /// This contains only face ids
        /// eg: [0,4][7,10] means [entityId of the Face,ElementCount in BufferData type Face Triangle with the size 4]
        /// </summary>
        Dictionary<int, int> FaceList { get; }

        /// <summary>
        /// This list is required to draw the edges of the specified item.
        /// </summary>
        Dictionary<int, int> EdgeList { get; }

        /// <summary>
        /// This list is required to draw the vertex of the specified items.
        /// </summary>
        Dictionary<int, int> VertexList { get; }

        // This maintains the Start index and the count of the entity in the openGL buffer. This would help us to draw only the required entity via glDrawArrays call.
        Dictionary<int, CoreProfileUtility.BufferIndexDetail> EntityGLIndices { get; }

        /// <summary>
        /// Gives the start and count of one entity in the buffer, which is the same record
        /// EntityGLIndices keeps for a single draw call.
        /// </summary>
        CoreProfileUtility.BufferIndexDetail GetEntityBufferIndex(int iEntityId);

        // This dictionary holds the  Edge and Vertex Id vs StartIndex and Count in the Vbo. This is similar to EntityGLIndices but this only has edges and vertices to ease the pain.
        Dictionary<int, int> EntityIdPickBufferIndex { get; }

        // Holds the Color Properties of the selected object and other required properties.

        CoreProfileUtility.ObjectColorProp ColorProperties { get; set; }
    }

    /// <summary>
    /// INodeDataObject interface
    /// Interface defining the methods which must be implemented by DRARINIXNodeData objects.
    /// </summary>
    public interface INodeDataObject
    {
        /// <summary>
        /// The node type comes from the interop layer, so its values must stay in line with the
        /// native side.
        /// </summary>
        UnifiedInterop.NODETYPE GetNodeType();

        /// <summary>
        /// DataTag is the entity tag known to the native data. The pickable object returned reports
        /// its kind through DATAOBJTYPE.
        /// </summary>
        IPickDataObject GetEntityData(int DataTag);
    }

    /// <summary>
    /// ITreeNodeGLInterface interface
    /// Interface defining the methods which must be implemented by CCEGLNode objects.
    /// </summary>
    public interface ITreeNodeGLInterface
    {

        /// <summary>
        /// Method to create the GLData.This method will be called initially from CCEGLRender,through the PopulateGLTable method.
        /// </summary>
        /// <param name="progress">If the scene creation is taking time,this object will help us to inform the progress to the main UI</param>
        /// <param name="shaderList"></param>
        /// <param name="activeShader"></param>
        /// <param name="glDataTable"></param>
        /// <param name="InstanceColor"></param>
        /// <returns></returns>
        bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor);

        /// <summary>
        /// Similar to CreateGLData,This method would be available for tree nodes such as Assembly nodes which would be the data tree representation of a Standard Reference file.
        /// From this node the GLData of all the associated firle is created and populated to the Render tree.
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="shaderList"></param>
        /// <param name="activeShader"></param>
        /// <param name="glDataTable"></param>
        /// <param name="InstanceColor"></param>
        /// <returns></returns>
        bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor);

        // Recreate the VAO of the GLData. This would be called when the color,pointsize,etc are changed and the VAO is already available.
        // This is required because these are not the uniform variables.
        bool CreateDataBuffers(DRARINIXProgress progress);

        // Method to populate the GLData VaoAndBuffers to the CCEGLRenderData glDataTable.
        // The RenderData(glDataTable) may contain the data to draw multiple Tree nodes.So, it is required to iterate to each tree node TO populate all VAOS and BUFFERS information.
        // This method would be used, 
        // 1. While Populating GLData Table
        // 2. While ReCreating Data Buffers - for individual items.eg: During Material Setting
        bool AddVaosToRenderer(DRARINIXProgress progress, ref CCEGLRenderData glDataTable);

        // Method to draw the transparent elements.This method cannot be part of the Render method because,the transparent elements should be drawn after all the opaque items are drawn.
        // In Multiple Render Instance,It is required to draw only the transparent elements first.
        bool DrawTransparentElements(ENTITYTYPE nEntityType, Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, float[] InstanceColor);

        // Method to draw the highlighted entity on top of the picked elements.
        // During Pick in Faces as Faces,The Triangle Buffer can be highpassed to draw the highlighted Face.
        bool DrawHighlightedEntities(Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, int nEntityId);

        /// <summary>
        /// Method to draw the selected entity on top of the picked elements.
        /// During Pick in Faces as Faces,The Triangle Buffer can be highpassed to draw the selected Face.
        /// </summary>
        /// <param name="nEntityId"></param>
        /// <returns></returns>
        bool DrawSelectedEntities(Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, int nEntityId);

        /// <summary>
        /// Uniquely identifies the DRARINIXDataObjects in the Tree.
        /// Node Id would be same for parent and the child nodes,which is used to group the tree objects.
        /// Note: Tree don't have model matrix or Color Information.
        /// </summary>
        uint NodeID
        {
            // Parent and child share a NodeID, so it cannot be used as a one to one key for a
            // single tree node.
            get;
        }

        /// <summary>
        /// Method to Get the the original id of the selected entity from the selected triangle(of the corresponding selected GL Face ID).
        /// </summary>
        /// <param name="entUniqueId"></param>
        /// <returns></returns>
        int GetPickedEntityTag(uint entUniqueId);
    }

    /// <summary>
    /// ITreeNodeInterface interface
    /// Interface defining the methods which must be implemented by DRARINIXNodeData objects.
    /// </summary>
    public interface ITreeNodeInterface : ITreeNodeGLInterface
    {
        /// <summary>
        /// The item object this node was built from, which the node keeps so it can reach the
        /// source data again.
        /// </summary>
        DRARINIXItemObjects OriginalDataObject { get; set; }

        /// <summary>
        /// RenderNode and RenderTransparentEntities are split so that transparent parts can be
        /// drawn after every opaque item.
        /// </summary>
        bool HasTransparency { get; }

        void DeleteNodeData();

        void CreateDisplayItem();

        void DisplayBBoxComputationAlone();

        /// <summary>
        /// Maps a GL face id from picking back to the geometry id. It works in the same way as
        /// GetPickedEntityTag.
        /// </summary>
        int GetEquivalentGeomID(uint GlFaceID);

        /// <summary>
        /// Cumulative transform, meaning this node combined with its parents, given as a 2D array
        /// of doubles.
        /// </summary>
        double[,] GetTransformation_Cum();

        /// <summary>
        /// bRenderTranspEnt decides whether transparent entities are drawn in this pass or left for
        /// RenderTransparentEntities.
        /// </summary>
        bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt);

        bool RenderTransparentEntities(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID);

        void DrawNodePreview(EsTransfMatrix cumulativeMatrix, DISPLAYCONTROLPROFILE profileType, float[] previewColor);

        ENTITYTYPE GetEntityType(int nEntityID);

        /// <summary>
        /// Unlike GetNodeBoundingBox, this box leaves out wire geometry. The result is written into
        /// the box passed in by reference.
        /// </summary>
        void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire);

        NODETYPE GetNodeType();

        Box3D GetNodeBoundingBox();

        void ProcessExclude();

        void ProcessInclude();

        /// <summary>
        /// Adds the picked entity and its intersection point to Entiy_PointTable, which the caller
        /// owns. The table is a HybridDictionary, so entries are not typed.
        /// </summary>
        void AddPickedDataToList(int First, int pickFilter, ref System.Collections.Specialized.HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther);

        string TAG { get; }
    }

    /// <summary>
    /// A display tree node can draw in two ways, through a GL list or through core profile VAOs,
    /// and IsSupportedinCoreProfile tells callers which path to take.
    /// </summary>
    public interface IDisplayTreeNode
    {
        NODETYPE GetDisplayNodeType();

        void ReDraw();

        void Draw();

        bool IsPickable();
        // CoreProfile
        uint NODE_DRAW_GLLIST { get; }

        // Draws all the VAOs with the right shader to display the item node in core profile
        void DrawCoreProfile(DRAWCATEGORY drawType);

        // Could not use checking with the Class due to Dependency order.
        bool IsSupportedinCoreProfile();

        /// <summary>
        /// Must be called before DrawCoreProfile, so that the shader inputs and screen transforms
        /// match the current view.
        /// </summary>
        void UpdateGLParams(CoreProfileUtility.ShaderInputs shaderInputs, ScreenTransforms scrnTransf);
    }

    /// <summary>
    /// IPickDataObject interface
    /// Interface defining the methods which must be implemented by all pick-able data objects.
    /// </summary>
    public interface IPickDataObject
    {
        /// <summary>
        /// Lets the picking code tell data object kinds apart without checking their classes.
        /// </summary>
        PICKDATATYPE DATAOBJTYPE { get; }
    }

    #region For Global CSys UI

    /// <summary>
    /// Defines all the required methods for the Global CSys
    /// </summary>
    public interface IGlobalCSys
    {
        /// <summary>
        /// Sets the size of the global csys
        /// </summary>
        /// <param name="dSize"></param>
        void SetCSysSize(double dSize);

        // sets all the matrices (Model matrix is kept as an identity matrix at the world origin)
        void SetMatrices(Matrix4 mvpMatrix, Matrix4 normalMatrix, Vector4 viewPort);

        // Draw the csys
        void DrawCSys();

        // Dispose all the opened gl buffers
        void Dispose();
    }

    #endregion
}
