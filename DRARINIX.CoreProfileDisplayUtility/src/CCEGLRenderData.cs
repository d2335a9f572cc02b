/*
 * Keeps the GL render data of each item object, keyed by its GL object id, and turns the per-node
 * instance data into two texture storage buffers of Vector4. One buffer holds six vectors per
 * visible instance (four matrix rows, a color and a type). The other holds each object's pick id
 * vectors. Callers register objects with AddItemObjectGLData and fill them with instance and pick
 * data, then call SetUpInstanceBuffers once; later changes go through the ReCreate and Update
 * methods, which rebuild the buffers in their old binding slots and hand them to the shaders. Each
 * rebuild writes iInstanceDataOffset and iPickDataBaseOffset back into the objects. DrawElements
 * and DrawPickEntities pass those offsets to the shader before each instanced draw, changing face
 * culling and depth state around each object and restoring it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK.Graphics.OpenGL;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;
using Vector4 = OpenTK.Vector4;

namespace DRARINIX.CoreProfileDisplayUtility
{
  /// <summary>
  /// Per-object offsets are written only when the buffers are rebuilt, so adding, removing or
  /// hiding objects or nodes leaves the offsets and buffers stale until a rebuild runs.
  /// </summary>
  public class CCEGLRenderData : ICCEGLDataTable 
  {
    /// <summary>
    /// Keyed by iItemObjectGLId. The enumeration order of this dictionary sets the order in which
    /// objects' instances are packed into the instance buffer.
    /// </summary>
    public Dictionary<int, ItemObjectGLDataInfo> nodeGLDataCollection =
      new Dictionary<int, ItemObjectGLDataInfo>();
    /// <summary>
    /// Null until SetUpInstanceBuffers runs, and null again after a rebuild that found no visible
    /// instance; DrawElements and DrawPickEntities return early while it is null.
    /// </summary>
    public DRARINIXTextureStorageBuffer<Vector4> mInstancePropertiesBuffer = null;

    // int is the gl Object Id, list of pairs of node id - vector colors
    private Dictionary<int, List<PickIdsOfInstances>> pickColorUniuqeIdCollection =
      new Dictionary<int, List<PickIdsOfInstances>>();
    /// <summary>
    /// Holds every object's pick vectors end to end, in the enumeration order of
    /// pickColorUniuqeIdCollection; iPickDataBaseOffset records where each object starts.
    /// </summary>
    public DRARINIXTextureStorageBuffer<Vector4> mPickColorUniqueIdBuffer = null;
    /// <summary>
    /// This class only clears this map, in ClearGLDataCollection.
    /// </summary>
    public Dictionary<uint, PickEntityDetail> mPickInstanceUniqueIdDetail =
      new Dictionary<uint, PickEntityDetail>();
    /// <summary>
    /// Only ever set to true here: once an object with edge line strips is added, it stays true
    /// after removals and clears.
    /// </summary>
    private bool m_bHasEdges = false;
    /// <summary>
    /// Set by the first SetUpInstanceBuffers call and never reset here, so later changes must go
    /// through the ReCreate methods.
    /// </summary>
    private bool m_bUniformBufferCreated = false;
    private bool m_bSectionCapEnabled = false;

    #region INSTANCE_DATA

    /// <summary>
    /// Binding index captured when the instance buffer is first created; rebuilds pass it back so
    /// shaders keep reading the same slot.
    /// </summary>
    private int mInstancePropBufferIndex = -1;
    /// <summary>
    /// Maps a node id to its instance number in the instance buffer; its first Vector4 is at six
    /// times that number. Dictionary.Add is used, so a node id visible in two objects throws
    /// ArgumentException.
    /// </summary>
    private Dictionary<int, int> m_NodeIdInstPropBufferIndex = new Dictionary<int, int>();

    // Each Instance data contains - matrix(4), Color & Instance type 
    private const int INSTANCEPROPERTIESCOUNT = 6; 

    /// <summary>
    /// DrawElements writes each object's colour overrides into this before drawing it, so it must
    /// be assigned before DrawElements runs.
    /// </summary>
    private CCEUBO<ObjectColorProp> mObjectColorPropUBO = null;
    public CCEUBO<ObjectColorProp> ObjectColorPropUBO
    {
      get => mObjectColorPropUBO;
      set => mObjectColorPropUBO = value;
    }
    #endregion INSTANCE_DATA

    //----------------------------------------------------------------------------   
		public bool IsSectionCapDraw
		{
			// When true, DrawElements leaves face culling alone and skips double-sided objects
			// that are not tessellation nodes.
			get
			{
				return m_bSectionCapEnabled;
			}
			set
			{
				m_bSectionCapEnabled = value;
			}
		}
		/// <summary>
		/// Counts only EDGE VAOs whose element type is EdgeLineStrip; EDGE entries of any other
		/// type leave the result false.
		/// </summary>
		private bool CheckForEdges(ItemObjectGLDataInfo glData)
    {
      if (glData.NodeVao.ContainsKey(ENTITYTYPE.EDGE))
      {
        foreach (VaoDetails vaoDetail in glData.NodeVao[ENTITYTYPE.EDGE])
        {
          if (vaoDetail.bufferElementType == BufferDataType.EdgeLineStrip)
            return true;
        }
      }

      return false;
    }

    public bool HasEdges
    {
      get
      {
        return m_bHasEdges;
      }
    }

    // check if objId is already part of glData , i.e first call is made from smm
    public bool IsObjectDataAvailable(int objectID)
    {
      if (nodeGLDataCollection.ContainsKey(objectID))
      {
        return true;
      }

      return false;
    }
    /// <summary>
    /// Returns null for an unknown id. FillPickColorIdList uses the result without a null check, so
    /// every pick key needs a matching GL data entry.
    /// </summary>
    public ItemObjectGLDataInfo GetGLDataInfoObj(int objectID)
    {
      if (nodeGLDataCollection.ContainsKey(objectID))
      {
        return nodeGLDataCollection[objectID];
      }

      return null;
    }
    /// <summary>
    /// A duplicate id is ignored and the first object stays. The edge scan runs only while no added
    /// object has shown edges.
    /// </summary>
    public void AddItemObjectGLData(ItemObjectGLDataInfo objGLInfo)
    {

      if (nodeGLDataCollection.ContainsKey(objGLInfo.iItemObjectGLId))
        return;
      nodeGLDataCollection.Add(objGLInfo.iItemObjectGLId, objGLInfo);
      if (!HasEdges)
        m_bHasEdges = CheckForEdges(objGLInfo);
    }

    /// <summary>
    /// Removes the object from both maps but leaves the GPU buffers as they are; a
    /// ReCreateInstanceBuffers call is needed before the offsets match again.
    /// </summary>
    public void RemoveItemObjectGLData(int iItemObjectGLId)
    {
      if (nodeGLDataCollection.ContainsKey(iItemObjectGLId))
      {
        nodeGLDataCollection.Remove(iItemObjectGLId);
      }

      if (pickColorUniuqeIdCollection.ContainsKey(iItemObjectGLId))
      {
        pickColorUniuqeIdCollection.Remove(iItemObjectGLId);
      }
    }
    /// <summary>
    /// Rebuilds only the instance properties buffer; the pick id buffer keeps its old contents.
    /// </summary>
    public void UpdateInstanceTextureBuffer(
      ref Dictionary<ShaderProgramCategory, ICCEShader> shaderList)
    {
      ReCreateInstancePropertiesBuffer();
      UpdateInstanceUBOHandles(ref shaderList);
    }
    #region INSTANCE_DATA_PROCESSING

    /// <summary>
    /// Unknown ids and null entries are ignored. The buffers are not rebuilt here.
    /// </summary>
    public void AddItemObjectInstanceData(int objectId, ItemObjectInstanceData objInstInfo)
    {
      if (!nodeGLDataCollection.ContainsKey(objectId))
        return;
      ItemObjectGLDataInfo glInfo = nodeGLDataCollection[objectId];
      if (glInfo == null)
        return;
      glInfo.AddItemObjectInstanceData(objInstInfo);
    }
    /// <summary>
    /// Runs only once. The instance buffer is created before the pick buffer, and both receive the
    /// shared index by reference.
    /// </summary>
    public void SetUpInstanceBuffers(ref ICCEUniformIndex currIndex)
    {
      if (m_bUniformBufferCreated)
        return;

      SetUpInstanceData(ref currIndex);
      SetUpPickColorIdBuffer(ref currIndex);
      m_bUniformBufferCreated = true;

    }
    /// <summary>
    /// Does nothing while the collection is empty, so after the last object is removed the old
    /// buffers stay bound.
    /// </summary>
    public void ReCreateInstanceBuffers(
      ref Dictionary<ShaderProgramCategory, ICCEShader> shaderList)
    {
      if (nodeGLDataCollection == null)
      {
        return;
      }
      if (nodeGLDataCollection.Count < 1)
      {
        return;
      }
		  // Instance data first, then pick ids, then both are handed to the shaders.
		  ReCreateInstancePropertiesBuffer();
      ReCreatePickColorIdBuffer();
      UpdateInstanceUBOHandles(ref shaderList);
    }
    #region SETUP_PICKCOLORIDS

    private void SetUpPickColorIdBuffer(ref ICCEUniformIndex currIndex)
    {
      List<Vector4> pickUniqueIdList =
        FillPickColorIdList();
      mPickColorUniqueIdBuffer =
        new DRARINIXTextureStorageBuffer<Vector4>(pickUniqueIdList, ref currIndex);
    }
    /// <summary>
    /// Rebuilds only when a pick buffer already exists. The old buffer is disposed and the new one
    /// reuses its BufferIndex, so shader bindings stay valid.
    /// </summary>
    private void ReCreatePickColorIdBuffer()
    {
      List<Vector4> pickUniqueIdList =
        FillPickColorIdList();

      int oldBufferIndex = -1;

      if (mPickColorUniqueIdBuffer != null)
      {
        oldBufferIndex = mPickColorUniqueIdBuffer.BufferIndex;
        mPickColorUniqueIdBuffer.Dispose();
        mPickColorUniqueIdBuffer = null;

        mPickColorUniqueIdBuffer =
							new DRARINIXTextureStorageBuffer<Vector4>(pickUniqueIdList, oldBufferIndex);
      }
    }

    /// <summary>
    /// Example: object A has two drawable nodes with 3 pick vectors each, so A gets offset 0 and
    /// fills slots 0 to 5; object B then starts at 6. Nodes absent from InstanceDetails are kept,
    /// and hidden ones (bRenderState false) are left out.
    /// </summary>
    private List<Vector4> FillPickColorIdList()
    {
      List<Vector4> instPickIdList = new List<Vector4>();

      foreach (KeyValuePair<int, List<PickIdsOfInstances>> kVPair in pickColorUniuqeIdCollection)
      {
        ItemObjectGLDataInfo glData = GetGLDataInfoObj(kVPair.Key);
        int offset = instPickIdList.Count;
        glData.iPickDataBaseOffset = offset;
        foreach (PickIdsOfInstances pickIdsOfInstance in kVPair.Value)
        {
          uint nodeId = pickIdsOfInstance.mNodeId;
          if (!glData.InstanceDetails.ContainsKey(nodeId) ||
              glData.InstanceDetails[nodeId].bRenderState)
          {
            instPickIdList.AddRange(pickIdsOfInstance.mInstancePickColorUniqueIdColl);

            // A negative iEntityCount is filled from the first included node's vector count; later
            // nodes are not checked against it.
            if (glData.iEntityCount < 0)
              glData.iEntityCount =
                pickIdsOfInstance.mInstancePickColorUniqueIdColl.Count;
          }
        }
      }

      return instPickIdList;
    }
    /// <summary>
    /// Appends without checking for duplicates, so a node added twice gets two entries. The
    /// caller's list is stored by reference, and the result is always true.
    /// </summary>
    public bool AddPickIdsToCollection(List<Vector4> pickIdList,
      int glObjectId, uint nodeId)
    {
      if (!pickColorUniuqeIdCollection.ContainsKey(glObjectId))
      {
        pickColorUniuqeIdCollection.
          Add(glObjectId, new List<PickIdsOfInstances>());
      }

      PickIdsOfInstances pickId = new PickIdsOfInstances(nodeId, pickIdList);
      pickColorUniuqeIdCollection[glObjectId].Add(pickId);

      return true;
    }
    #endregion SETUP_PICKCOLORIDS
    /// <summary>
    /// DrawElements draws an object only when its category matches the requested one, and
    /// DisposeSectionEntities removes the section cap category.
    /// </summary>
    public void SetObjectDrawCategory(int objectID, DRAWCATEGORY drawCategory)
    {
      if (!IsObjectDataAvailable(objectID))
        return;
      if (nodeGLDataCollection.ContainsKey(objectID))
      {
        ItemObjectGLDataInfo glInfo = nodeGLDataCollection[objectID];
        if (glInfo != null)
        {
          glInfo.m_EntityDrawCategory = drawCategory;
        }
      }
    }

    #region SETUP_INSTANCE_DATA
    /// <summary>
    /// Packs six vectors per instance: matrix rows 0 to 3, colour, then type. Example: 3 visible
    /// instances give 18 vectors, and instance k starts at vector 6k. Unlike the rebuild, this
    /// creates the buffer even when the list is empty.
    /// </summary>
    private void SetUpInstanceData(ref ICCEUniformIndex currIndex)
    {
      List<ShaderMatrix> transfMatrixList = new List<ShaderMatrix>();
      List<GLVector4> colorList = new List<GLVector4>();
      List<GLVector4> instTypeList = new List<GLVector4>();
      AppendInstanceDetailsofNodes(ref transfMatrixList, ref colorList, ref instTypeList);
      List<Vector4> instBufferList =
        new List<Vector4>(transfMatrixList.Count * INSTANCEPROPERTIESCOUNT);

      for (int i = 0; i < transfMatrixList.Count; i++)
      {
        ShaderMatrix transfMatrix = transfMatrixList[i];
        instBufferList.Add(transfMatrix.mMatrix.Row0);
        instBufferList.Add(transfMatrix.mMatrix.Row1);
        instBufferList.Add(transfMatrix.mMatrix.Row2);
        instBufferList.Add(transfMatrix.mMatrix.Row3);
        instBufferList.Add(colorList[i].mVector);
        instBufferList.Add(instTypeList[i].mVector);
      }
      mInstancePropertiesBuffer = new DRARINIXTextureStorageBuffer<Vector4>(instBufferList, ref currIndex);
      mInstancePropBufferIndex = mInstancePropertiesBuffer.BufferIndex;
    }

    /// <summary>
    /// The node map is cleared first because AppendInstanceDetailsofNodes adds to it with Add.
    /// </summary>
    private void ReCreateInstancePropertiesBuffer()
    {
      m_NodeIdInstPropBufferIndex.Clear();
      if (mInstancePropertiesBuffer != null)
      {
        mInstancePropertiesBuffer.Dispose();
        mInstancePropertiesBuffer = null;
      }
      List<ShaderMatrix> transfMatrixList = new List<ShaderMatrix>();
      List<GLVector4> colorList = new List<GLVector4>();
      List<GLVector4> instTypeList = new List<GLVector4>();
      AppendInstanceDetailsofNodes(ref transfMatrixList, ref colorList, ref instTypeList);
      List<Vector4> instBufferList =
        new List<Vector4>(transfMatrixList.Count * INSTANCEPROPERTIESCOUNT);

      for (int i = 0; i < transfMatrixList.Count; i++)
      {
        ShaderMatrix transfMatrix = transfMatrixList[i];
        instBufferList.Add(transfMatrix.mMatrix.Row0);
        instBufferList.Add(transfMatrix.mMatrix.Row1);
        instBufferList.Add(transfMatrix.mMatrix.Row2);
        instBufferList.Add(transfMatrix.mMatrix.Row3);
        instBufferList.Add(colorList[i].mVector);
        instBufferList.Add(instTypeList[i].mVector);
      }

      // With no visible instance the buffer stays null, so draws are skipped until visible
      // instances exist and a rebuild runs.
      if (instBufferList.Count > 0)
        mInstancePropertiesBuffer = new DRARINIXTextureStorageBuffer<Vector4>(instBufferList, mInstancePropBufferIndex);
    }

    /// <summary>
    /// Returns before the pick handle too while the instance buffer is null. A shader that is both
    /// a model shader and a picking shader receives both handles.
    /// </summary>
    private void UpdateInstanceUBOHandles(
      ref Dictionary<ShaderProgramCategory, ICCEShader> ShaderList)
    {
      if (mInstancePropertiesBuffer == null)
        return;

      foreach (KeyValuePair<ShaderProgramCategory, ICCEShader> keyvaluepair in ShaderList)
      {
        if (keyvaluepair.Value as ICCEModelShaderBase != null)
        {
          ICCEModelShaderBase activeShader = keyvaluepair.Value as ICCEModelShaderBase;
          ICCEBufferObject<Vector4> instPropTex = mInstancePropertiesBuffer;
          activeShader.UpdateInstancePropertiesTextureHandle(
            ref instPropTex);
        }

        // Color Picking texture

        if (keyvaluepair.Value as DRARINIXColorPickingShader != null)
        {
          DRARINIXColorPickingShader activeShader = keyvaluepair.Value as DRARINIXColorPickingShader;
          ICCEBufferObject<Vector4> vec4Tex =
            mPickColorUniqueIdBuffer;
          activeShader.UpdatePickUniqueIdTextureHandle(ref vec4Tex);
        }
      }
    }
		
    /// <summary>
    /// Only visible instances are packed. Example: object A with 3 instances, one of them hidden,
    /// takes slots 0 and 1, so object B gets iInstanceDataOffset 2.
    /// </summary>
    private void AppendInstanceDetailsofNodes(
      ref List<ShaderMatrix> transfMatrixList,
      ref List<GLVector4> colorList,
      ref List<GLVector4> instTypeList)
    {
      foreach (KeyValuePair<int, ItemObjectGLDataInfo> mapKeyValue in nodeGLDataCollection)
      {
        ItemObjectGLDataInfo glData = mapKeyValue.Value;
        glData.iInstanceDataOffset = transfMatrixList.Count;
        foreach (KeyValuePair<uint, ItemObjectInstanceData> valkeyValue in
          glData.InstanceDetails)
        {
          if (!valkeyValue.Value.bRenderState)
            continue;

          transfMatrixList.Add(valkeyValue.Value.mTransformationMatrix);
          colorList.Add(valkeyValue.Value.mInstanceColor);
          instTypeList.Add(valkeyValue.Value.mInstanceType);
          m_NodeIdInstPropBufferIndex.Add((int)valkeyValue.Value.iNodeId, transfMatrixList.Count - 1);
        }
      }
    }


    #endregion SETUP_INSTANCE_DATA
    /// <summary>
    /// The instance buffer is rebuilt and rebound even when itemObjId is unknown; the pick buffer
    /// is left alone.
    /// </summary>
    public void UpdateInstanceTransformation(uint nodeId, int itemObjId, EsTransfMatrix transfMatrix,
      ref Dictionary<ShaderProgramCategory, ICCEShader> shaderList)
    {
      if (nodeGLDataCollection.ContainsKey(itemObjId))
        nodeGLDataCollection[itemObjId].ModifyInstanceProperties(nodeId, transfMatrix);
      ReCreateInstancePropertiesBuffer();
      UpdateInstanceUBOHandles(ref shaderList);


    }

    #endregion INSTANCE_DATA_PROCESSING

    /// <summary>
    /// Draws point cloud VAOs without instancing, for every object and regardless of its draw
    /// category.
    /// </summary>
    public void DrawPointCloud()
    {
      if (nodeGLDataCollection == null)
      {
        return;
      }
      if (nodeGLDataCollection.Count < 1)
      {
        return;
      }
      foreach (KeyValuePair<int, ItemObjectGLDataInfo> kV in nodeGLDataCollection)
      {
        ItemObjectGLDataInfo glData = kV.Value;

        // Objects without point cloud data (the file node's) have no entry.
        List<VaoDetails> cloudVaos;
        if (!glData.NodeVao.TryGetValue(ENTITYTYPE.ENT_POINT_CLOUD, out cloudVaos))
          continue;
        foreach (VaoDetails vaoHandle in cloudVaos)
        {
          if (vaoHandle.bufferElementType != BufferDataType.Point_Cloud)
            continue;
          CoreProfileUtility.DrawElements(vaoHandle);

        }
      }
    }
    /// <summary>
    /// Sticky: once set, it stays true until ReSetDrawForTransparency.
    /// </summary>
    private void SetDrawForTransparency(bool bHasTransp)
    {
      if (m_bDrawForTransparency)
        return;

      if (bHasTransp)
      {
        m_bDrawForTransparency = true;
      }
    }
    public void ReSetDrawForTransparency()
    {
      m_bDrawForTransparency = false;
    }
    private bool m_bDrawForTransparency = false;
    /// <summary>
    /// Set during DrawElements by any object that has VAOs of the drawn type and a transparent
    /// element, even if a later check skips that object.
    /// </summary>
    public bool NeedDrawTransparent
    {
      get
      {
        return m_bDrawForTransparency;
      }
    }
    /// <summary>
    /// The transparency flag is updated before the instance-count, category and section-cap checks,
    /// so skipped objects can still request a transparent pass.
    /// </summary>
    public void DrawElements(ENTITYTYPE entType, ICCEShader activeShader,
      DRAWCATEGORY EntityDrawCategory = 0, bool bIsTransparencyDraw = false)
    {
      if (nodeGLDataCollection == null || nodeGLDataCollection.Count < 1 ||
          mInstancePropertiesBuffer == null)
      {
        return;
      }

      // On a transparency pass culling is off for the whole pass and is switched on at the end,
      // whatever its state was before.
      if (bIsTransparencyDraw && !IsSectionCapDraw)
      {
        GL.Disable(EnableCap.CullFace);
      }
      foreach (KeyValuePair<int, ItemObjectGLDataInfo> mapKeyValue in nodeGLDataCollection)
      {
        ItemObjectGLDataInfo glData = mapKeyValue.Value;

        if (glData.NodeVao.Count < 1 || !glData.NodeVao.ContainsKey(entType))
					continue;

				bool bHasTrans = glData.HasTransparentElement;
				SetDrawForTransparency(bHasTrans);
				if (bIsTransparencyDraw && !glData.HasTransparentElement)
					continue;

				if (glData.iInstanceCount < 1)
          continue; // No data instances to work with
        if (glData.m_EntityDrawCategory != EntityDrawCategory)
          continue;

        // Read for each object, so during a transparency pass it is already false and the
        // per-object culling toggle does nothing.
        bool bBackFaceCulling = GL.GetBoolean(GetPName.CullFace);
        if (IsSectionCapDraw && glData.bRenderBothSides && !glData.bIsTessNode)
          continue;

        if (!IsSectionCapDraw && (glData.bRenderBothSides || glData.HasTransparentElement)
                              && bBackFaceCulling)
          GL.Disable(EnableCap.CullFace);
        // Throws NullReferenceException if ObjectColorPropUBO has not been assigned.
        ObjectColorPropUBO.UniformData = glData.objColorOverrides;

        // Render each instance for each element
        if (activeShader as ICCEModelShaderBase != null)
          (activeShader as ICCEModelShaderBase).SetInstanceArrayOffsetUniform(
            glData.iInstanceDataOffset);

        // Saved because wire edges are drawn with Gequal depth and the previous function must be
        // restored afterwards.
        int iDepthFn = GL.GetInteger(GetPName.DepthFunc);
        if (entType == ENTITYTYPE.ENT_WIRE_EDGE)
          GL.DepthFunc(DepthFunction.Gequal);

        // The flags returned here decide whether the colour and entity type are reverted after the
        // draw.
        bool bColChange = SetWireframeColor(entType, glData.objColorOverrides, activeShader,
          EntityDrawCategory);
        bool bWireEntityType = SetWireEntityType(entType, activeShader,
          EntityDrawCategory);

        DrawGLData(glData, entType);

        if (bColChange)
          RevertWireframeColorSetting(activeShader);

        if (bWireEntityType)
          RevertWireEntityType(activeShader);

        if (entType == ENTITYTYPE.ENT_WIRE_EDGE)
          GL.DepthFunc((DepthFunction)iDepthFn);

				// Culling is switched back on only for objects that turned it off above.
				if (!IsSectionCapDraw && (glData.bRenderBothSides || glData.HasTransparentElement)
																&& bBackFaceCulling)
					GL.Enable(EnableCap.CullFace);
      } // Object Data
      if (bIsTransparencyDraw)
      {
        GL.Enable(EnableCap.CullFace);
      }

    }
    /// <summary>
    /// Resets to opaque black. It is called only after SetWireframeColor returned true, which
    /// requires an ICCEGeometryShader.
    /// </summary>
    private void RevertWireframeColorSetting(ICCEShader activeShader)
    {
      ((activeShader as ICCEGeometryShader)).SetShaderColorUniform(0, 0, 0, 1);
    }
    private void RevertWireEntityType(ICCEShader activeShader)
    {
      DRARINIXLineShaderBase activeLineShader = activeShader as DRARINIXLineShaderBase;
      if (activeLineShader != null)
      {
        activeLineShader.SetEntityType(false);
      }
    }
    /// <summary>
    /// A colour with X equal to -1 means no override. If only the document colour is set, the
    /// shader receives -1 in all four components.
    /// </summary>
    private bool SetWireframeColor(ENTITYTYPE entType, ObjectColorProp objColorOverrides,
      ICCEShader activeShader,
      DRAWCATEGORY entityDrawCategory = 0)
    {
      if (activeShader as ICCEGeometryShader == null || entType != ENTITYTYPE.ENT_WIRE_EDGE)
        return false;
      if (entityDrawCategory == DRAWCATEGORY.eSMMDRAWCAT_SECTIONCAP)
        return false;

      if (objColorOverrides.mBodyColor.X == -1f
          && objColorOverrides.mDocumentColor.X == -1f)
      {
        return false;
      }

      double[] originalColor = { -1, -1, -1, -1 };
      if (objColorOverrides.mBodyColor.X != -1.0f)
      {
        originalColor[0] = objColorOverrides.mBodyColor.X;
        originalColor[1] = objColorOverrides.mBodyColor.Y;
        originalColor[2] = objColorOverrides.mBodyColor.Z;
        originalColor[3] = objColorOverrides.mBodyColor.W;
      }

      (activeShader as ICCEGeometryShader).SetShaderColorUniform(originalColor[0],
        originalColor[1], originalColor[2], originalColor[3]);
      return true;

    }

    /// <summary>
    /// Returns false early only for a geometry shader drawing something other than wire edges; any
    /// other shader goes on to the line shader check.
    /// </summary>
    private bool SetWireEntityType(ENTITYTYPE entType, ICCEShader activeShader,
      DRAWCATEGORY entityDrawCategory = 0)
    {
      if (activeShader as ICCEGeometryShader != null && entType != ENTITYTYPE.ENT_WIRE_EDGE)
        return false;
      if (entityDrawCategory == DRAWCATEGORY.eSMMDRAWCAT_SECTIONCAP)
        return false;
      DRARINIXLineShaderBase activeLineShader = activeShader as DRARINIXLineShaderBase;
      if (activeLineShader == null)
        return false;
      activeLineShader.SetEntityType(true);
      return true;

    }
    /// <summary>
    /// Each entity type draws only its matching buffer types with instancing, using iInstanceCount.
    /// Point cloud VAOs are drawn once, without instancing.
    /// </summary>
    private void DrawGLData(ItemObjectGLDataInfo glData, ENTITYTYPE entType)
    {
      if (!glData.NodeVao.ContainsKey(entType))
        return;
      foreach (VaoDetails vaoHandle in glData.NodeVao[entType])
      {
        switch (entType)
        {
          case ENTITYTYPE.FACE:
            BufferDataType bufTypeST = vaoHandle.bufferElementType;
            if (bufTypeST == BufferDataType.Triangles ||
              bufTypeST == BufferDataType.PolyStrip ||
              bufTypeST == BufferDataType.TriStrip ||
              bufTypeST == BufferDataType.FanStrip)
            {
              CoreProfileUtility.DrawElementsInstanced(vaoHandle,
                glData.iInstanceCount);

            }
            break;

          case ENTITYTYPE.EDGE:
            if (vaoHandle.bufferElementType == BufferDataType.EdgeLineStrip)
            {
              CoreProfileUtility.DrawElementsInstanced(vaoHandle,
                glData.iInstanceCount);

            }
            break;

          case ENTITYTYPE.ENT_WIRE_EDGE:
            if (vaoHandle.bufferElementType == BufferDataType.WireLineStrip)
            {
              CoreProfileUtility.DrawElementsInstanced(vaoHandle,
                glData.iInstanceCount);

            }
            break;

          case ENTITYTYPE.VERTEX:
            if (vaoHandle.bufferElementType == BufferDataType.Point)
            {
              CoreProfileUtility.DrawElementsInstanced(vaoHandle,
                glData.iInstanceCount);

            }
            break;

          case ENTITYTYPE.ENT_POINT_CLOUD:
            if (vaoHandle.bufferElementType == BufferDataType.Point_Cloud)
            {
              CoreProfileUtility.DrawElements(vaoHandle);

            }
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Draws each listed node on its own, without instancing, by first loading its matrix into the
    /// uniform. Example: 2 VAOs and 3 present nodes give 6 draws. Hidden nodes are still drawn.
    /// </summary>
    private void DrawGLData(ItemObjectGLDataInfo glData, ENTITYTYPE entType,
      List<int> nodeIds, DRARINIXUniformStructBuffer<ShaderMatrix> componentCumTransfMatrix)
    {
      if (!glData.NodeVao.ContainsKey(entType))
        return;
      foreach (VaoDetails vaoHandle in glData.NodeVao[entType])
      {
        foreach (int nodeId in nodeIds)
        {
          if (!glData.InstanceDetails.ContainsKey((uint)nodeId))
            continue;
          ItemObjectInstanceData nodeData = glData.InstanceDetails[(uint)nodeId];
          componentCumTransfMatrix.UniformData = nodeData.mTransformationMatrix;
          DrawVaoElements(entType, vaoHandle);
        }
      }
    }
    private void DrawVaoElements(ENTITYTYPE entType, VaoDetails vaoHandle)
    {
      switch (entType)
      {
        case ENTITYTYPE.FACE:
          BufferDataType bufType = vaoHandle.bufferElementType;
          if (bufType == BufferDataType.Triangles ||
              bufType == BufferDataType.PolyStrip ||
              bufType == BufferDataType.TriStrip ||
              bufType == BufferDataType.FanStrip)
          {
            CoreProfileUtility.DrawElements(vaoHandle);
          }

          break;
        case ENTITYTYPE.EDGE:
          if (vaoHandle.bufferElementType == BufferDataType.EdgeLineStrip)
          {
            CoreProfileUtility.DrawElements(vaoHandle);
          }

          break;
        case ENTITYTYPE.ENT_WIRE_EDGE:
          if (vaoHandle.bufferElementType == BufferDataType.WireLineStrip)
          {
            CoreProfileUtility.DrawElements(vaoHandle);
          }

          break;
        case ENTITYTYPE.VERTEX:
          if (vaoHandle.bufferElementType == BufferDataType.Point)
          {
            CoreProfileUtility.DrawElements(vaoHandle);

          }

          break;
        case ENTITYTYPE.ENT_POINT_CLOUD:
          {
            if (vaoHandle.bufferElementType == BufferDataType.Point_Cloud)
            {
              CoreProfileUtility.DrawElements(vaoHandle);

            }
          }
          break;
        default:
          break;
      }
    }
    /// <summary>
    /// Unknown object ids are skipped, and node ids are cast to uint for the lookup.
    /// </summary>
    public void DrawNodes(ENTITYTYPE entType,
      Dictionary<int, List<int>> ItemObjIdNodeIdList,
      DRARINIXUniformStructBuffer<ShaderMatrix> componentCumTransfMatrix)
    {
      foreach (KeyValuePair<int, List<int>> kV in ItemObjIdNodeIdList)
      {
        if (!nodeGLDataCollection.ContainsKey(kV.Key))
          continue;
        ItemObjectGLDataInfo glData = nodeGLDataCollection[kV.Key];
        List<int> nodeIds = kV.Value;
        DrawGLData(glData, entType, nodeIds, componentCumTransfMatrix);
      }

    }
    /// <summary>
    /// Draws a single node without instancing; it does nothing if the object, the entity type or
    /// the node is missing.
    /// </summary>
    public void DrawNode(ENTITYTYPE entType, int ObjectId, int nodeId,
      DRARINIXUniformStructBuffer<ShaderMatrix> componentCumTransfMatrix)
    {

      if (!nodeGLDataCollection.ContainsKey(ObjectId))
        return;
      ItemObjectGLDataInfo glData = nodeGLDataCollection[ObjectId];
      if (!glData.NodeVao.ContainsKey(entType))
        return;
      foreach (VaoDetails vaoHandle in glData.NodeVao[entType])
      {
        if (glData.InstanceDetails.ContainsKey((uint)nodeId))
        {
          componentCumTransfMatrix.UniformData = glData.InstanceDetails[(uint)nodeId].mTransformationMatrix;
          DrawVaoElements(entType, vaoHandle);

        }
      }


    }
    /// <summary>
    /// Pick buffers are cleared first so that results from an earlier pass do not mix in.
    /// </summary>
    public void DrawPickElements(ENTITYTYPE entType, ICCEPickShader pickShader)
    {
      pickShader.ClearPickBuffers();
      DrawPickEntities(entType, pickShader);

    }
    /// <summary>
    /// Unlike DrawElements, this ignores draw category and section cap state. The pick shader must
    /// also be an ICCEModelShaderBase, or the offset call throws.
    /// </summary>
    private void DrawPickEntities(ENTITYTYPE entType, ICCEPickShader pickShader)
    {
      if (nodeGLDataCollection == null || nodeGLDataCollection.Count < 1 ||
          mInstancePropertiesBuffer == null)
      {
        return;
      }
      foreach (KeyValuePair<int, ItemObjectGLDataInfo> mapKeyValue in nodeGLDataCollection)
      {
        ItemObjectGLDataInfo glData = mapKeyValue.Value;
        if (glData.iInstanceCount < 1)
          continue; // No data instances to work with

        bool bBackFaceCulling = GL.GetBoolean(GetPName.CullFace);
        if ((glData.bRenderBothSides || glData.HasTransparentElement)
            && bBackFaceCulling)
          GL.Disable(EnableCap.CullFace);
        pickShader.SetObjectData(glData);

        // Render each instance for each element
        (pickShader as ICCEModelShaderBase).SetInstanceArrayOffsetUniform(
          glData.iInstanceDataOffset);
        DrawGLData(glData, entType);
        if ((glData.bRenderBothSides || glData.HasTransparentElement)
            && bBackFaceCulling)
          GL.Enable(EnableCap.CullFace);
      } // Object Data
    }
    /// <summary>
    /// Keys are collected first because removing entries while enumerating a Dictionary throws. The
    /// buffers are not rebuilt here.
    /// </summary>
    public void DisposeSectionEntities()
    {
      Dictionary<int, ItemObjectGLDataInfo>.Enumerator mapEnObj =
        nodeGLDataCollection.GetEnumerator();
      List<int> keys = new List<int>(nodeGLDataCollection.Count);
      while (mapEnObj.MoveNext())
      {
        if (mapEnObj.Current.Value.m_EntityDrawCategory == DRAWCATEGORY.eSMMDRAWCAT_SECTIONCAP)
        {
          keys.Add(mapEnObj.Current.Key);
        }
      }

      foreach (int keyToRemove in keys)
      {
        nodeGLDataCollection[keyToRemove].Dispose();
        nodeGLDataCollection.Remove(keyToRemove);
        pickColorUniuqeIdCollection.Remove(keyToRemove);
      }

      keys.Clear();
    }
    /// <summary>
    /// Disposes and drops every object's data, but the instance and pick buffers stay allocated.
    /// </summary>
    public void ClearGLDataCollection()
    {
      if (nodeGLDataCollection != null && nodeGLDataCollection.Count > 0)
      {
        foreach (KeyValuePair<int, ItemObjectGLDataInfo> mapKeyValue in nodeGLDataCollection)
        {
          mapKeyValue.Value.Dispose();
        }
        nodeGLDataCollection.Clear();
      }

      if (pickColorUniuqeIdCollection != null && pickColorUniuqeIdCollection.Count > 0)
      {
        pickColorUniuqeIdCollection.Clear();
      }


      if (mPickInstanceUniqueIdDetail != null && mPickInstanceUniqueIdDetail.Count > 0)
      {
        mPickInstanceUniqueIdDetail.Clear();
      }
    }


    /// <summary>
    /// Clears all collections, then disposes the instance properties buffer.
    /// </summary>
    public void Dispose()
    {
      ClearGLDataCollection();

      if (mInstancePropertiesBuffer != null)
      {
        mInstancePropertiesBuffer.Dispose();
      }
    }
    /// <summary>
    /// Returns -1 when the object id is unknown.
    /// </summary>
    public int GetPickedNodeId(uint objectId, uint glInstanceId)
    {
      if (nodeGLDataCollection.ContainsKey((int)objectId))
      {
        return nodeGLDataCollection[(int)objectId].GetInstanceNodeID(glInstanceId);
      }
      return -1;
    }

    public bool NodeHasTransparencyOverride(int objectId, uint nodeId)
    {
      if (!nodeGLDataCollection.ContainsKey(objectId))
        return false;
      return nodeGLDataCollection[objectId].NodeHasTransparencyOverride(nodeId);
    }
    /// <summary>
    /// Pairs a node id with the caller's pick vector list, held by reference.
    /// </summary>
    private class PickIdsOfInstances
    {
      public uint mNodeId;
      public List<Vector4> mInstancePickColorUniqueIdColl = new List<Vector4>();

      public PickIdsOfInstances(uint nodeId, List<Vector4> colorIds)
      {
        mNodeId = nodeId;
        mInstancePickColorUniqueIdColl = colorIds;

      }

    }
  }
}
