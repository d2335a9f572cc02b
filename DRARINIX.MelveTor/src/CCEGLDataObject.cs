/*
 * Builds the GPU buffers for one renderable object and draws from them. A subclass fills the
 * per-primitive index lists through AddToIndexList and calls the steps in order: CreateDataVBO for
 * the vertex attributes, CreatePickVBO for pick ids, CreateIndexBuffers, then CreateVAO. CreateVAO
 * makes one VAO per uploaded index buffer and empties the matching CPU lists. AddVAOToDataTable
 * registers those VAOs with the render table under this object's unique GL id. Draws then cover
 * whole buffer types or the per-entity ranges in m_EntityIndexDetails, and DestroyNodeBuffers
 * releases the buffers, the VAOs and the id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARINIX.CoreProfileDisplayUtility;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{

	public class CCEGLDataObject
	{
		protected Dictionary<int, VertexData> m_SortedVertices;
		/// <summary>
		/// Maps an entity id to its pick buffer index; this class only exposes it, and a subclass
		/// can replace the whole dictionary through the protected setter.
		/// </summary>
		protected Dictionary<int, int> m_EntityIdPickBufferIndex = new Dictionary<int, int>();
		/// <summary>
		/// Copied into the render table entry as bIsFaceTransparent when SetUpGLDataInfo registers
		/// this object.
		/// </summary>
		public bool m_bHasFaceTransparency;
		protected int m_iTotalEntityCount;
		/// <summary>
		/// Holds at most one index buffer per primitive type, because Dictionary.Add throws if the
		/// same type is uploaded twice.
		/// </summary>
		public Dictionary<BufferDataType, IndexBufferHandle> m_IndexBuffersList = new Dictionary<BufferDataType, IndexBufferHandle>();
		protected DataBufferHandles m_DataVbo;
		public List<VaoDetails> m_VaoCollection = new List<VaoDetails>();
		/// <summary>
		/// Per-entity index ranges, grouped by primitive type through AddToIndexDetailList, that
		/// DrawEntity uses to draw one entity alone.
		/// </summary>
		public Dictionary<int, BufferIndexDetail> m_EntityIndexDetails = new Dictionary<int, BufferIndexDetail>();
		public Dictionary<int, int> m_FaceOriginalIds = new Dictionary<int, int>();
		public Dictionary<int, int> m_EdgeOriginalIds = new Dictionary<int, int>();
		public Dictionary<int, int> m_VertexOriginalIds = new Dictionary<int, int>();

		/// <summary>
		/// These CPU-side index lists are emptied by CreateVAO once their counts have been read, so
		/// their contents are only valid before the VAOs are built.
		/// </summary>
		protected List<int> m_TrianglesIndicesList = new List<int>();
		protected List<int> m_TriStripIndicesList = new List<int>();
		protected List<int> m_FanStripIndicesList = new List<int>();
		protected List<int> m_LineStripIndicesList = new List<int>();
		protected List<int> m_WireLineStripIndicesList = new List<int>();
		protected List<int> m_VertexIndicesList = new List<int>();
		protected List<int> m_PointCloudIndicesList = new List<int>();
		protected int mGLObjectId;
		protected bool m_bIsBufferCreated = false;
		private ObjectColorProp mColorProp = new ObjectColorProp (true);

		public ObjectColorProp ColorProperties {
			get { return mColorProp; }
			set { mColorProp = value; }
		}

		public Dictionary<int, int> EntityIdPickBufferIndex {
			get { return m_EntityIdPickBufferIndex; }
			protected set { m_EntityIdPickBufferIndex = value; }
		}
		public DataBufferHandles GLDataVbo { get { return m_DataVbo; } }

		public CCEGLDataObject ()
		{
			// The id keys this object's entry in the render table and is handed back to the
			// generator in DestroyNodeBuffers.
			mGLObjectId = UniqueIDGenerator.GetUniqueTag ();
		}

		public bool IsBufferCreated { get { return m_bIsBufferCreated; } }

		public void GetEntityIndices()
		{
		}

		#region GL_NodeData_Initialization

		/// <summary>
		/// Routes one index to the list for its primitive type. Point and Vertex share a single
		/// list, and PolyStrip or any other unlisted type is silently dropped.
		/// </summary>
		protected void AddToIndexList (BufferDataType entType, int bufferIndex)
		{
			switch (entType) {
			case BufferDataType.Triangles:
				m_TrianglesIndicesList.Add (bufferIndex);
				return;
			case BufferDataType.TriStrip:
				m_TriStripIndicesList.Add (bufferIndex);
				return;

			case BufferDataType.FanStrip:
				m_FanStripIndicesList.Add (bufferIndex);
				return;

			case BufferDataType.EdgeLineStrip:
				m_LineStripIndicesList.Add (bufferIndex);
				return;

			case BufferDataType.WireLineStrip:
				m_WireLineStripIndicesList.Add (bufferIndex);
				return;

			case BufferDataType.Vertex:
			case BufferDataType.Point:
				m_VertexIndicesList.Add (bufferIndex);
				return;
				
			case BufferDataType.Point_Cloud:
				m_PointCloudIndicesList.Add(bufferIndex);
				return;

			default:
				return;
			}
		}


		/// <summary>
		/// Bulk version of the single-index overload with the same routing, so PolyStrip indices
		/// are dropped here as well.
		/// </summary>
		protected void AddToIndexList (BufferDataType entType, List<int> bufferIndex)
		{
			switch (entType) {
			case BufferDataType.Triangles:
				m_TrianglesIndicesList.AddRange (bufferIndex);
				return;

			case BufferDataType.TriStrip:
				m_TriStripIndicesList.AddRange (bufferIndex);
				return;

			case BufferDataType.FanStrip:
				m_FanStripIndicesList.AddRange (bufferIndex);
				return;

			case BufferDataType.EdgeLineStrip:
				m_LineStripIndicesList.AddRange (bufferIndex);
				return;

			case BufferDataType.WireLineStrip:
				m_WireLineStripIndicesList.AddRange (bufferIndex);
				return;

			case BufferDataType.Vertex:
			case BufferDataType.Point:
				m_VertexIndicesList.AddRange (bufferIndex);
				return;
				
			case BufferDataType.Point_Cloud:
				m_PointCloudIndicesList.AddRange(bufferIndex);
			   return;

			default:
				break;
			}
		}

		/// <summary>
		/// Maps a tessellation strip type to a buffer type. Line strips are split by node type: a
		/// lineset becomes WireLineStrip, while a faceset or pointset becomes EdgeLineStrip. For
		/// example, LINESTRIP on an unlisted node type, or any unlisted strip type, keeps the
		/// TriStrip default.
		/// </summary>
		protected BufferDataType GetGeomType(UnifiedInterop.TESSELATIONSTRIPTYPE stripType, UnifiedInterop.NODETYPE nodeType)
		{
			BufferDataType geomtype = BufferDataType.TriStrip;
			switch (stripType)
			{
				case UnifiedInterop.TESSELATIONSTRIPTYPE.TRISTRIP:
					geomtype = BufferDataType.TriStrip;
					break;

				case UnifiedInterop.TESSELATIONSTRIPTYPE.FANSTRIP:
					geomtype = BufferDataType.FanStrip;
					break;

				case UnifiedInterop.TESSELATIONSTRIPTYPE.POLYSTRIP:
					geomtype = BufferDataType.PolyStrip;
					break;

				case UnifiedInterop.TESSELATIONSTRIPTYPE.LINESTRIP:
					switch (nodeType)
					{
						case UnifiedInterop.NODETYPE.TESSELATION_FACESET:
							geomtype = geomtype = BufferDataType.EdgeLineStrip;
							break;
						case UnifiedInterop.NODETYPE.TESSELATION_LINESET:
							geomtype = BufferDataType.WireLineStrip;
							break;

						case UnifiedInterop.NODETYPE.TESSELATION_POINTSET:
							geomtype = BufferDataType.EdgeLineStrip;
							break;
						default:
							break;
					}
					break;
			}
			return geomtype;
		}

		/// <summary>
		/// Appends one index range under its primitive type, creating that type's list on first use
		/// so an entity can own several ranges per type.
		/// </summary>
		protected void AddToIndexDetailList (ref BufferIndexDetail buffIndexDetail, BufferDataType buffDataType, IndexParams indexDetails)
		{
			Dictionary<BufferDataType, List<IndexParams>> buffDetail = buffIndexDetail.m_IndexCollection;
			if (buffDetail.ContainsKey (buffDataType)) {
				buffDetail [buffDataType].Add (indexDetails);
			} else {
				List<IndexParams> buffDetailList = new List<IndexParams>(1);
				buffDetailList.Add (indexDetails);
				buffDetail.Add (buffDataType, buffDetailList);
			}
		}

		protected void FillIndexBuffers (List<int> indicesList, BufferDataType buftype)
		{
			// An empty list produces no buffer and no dictionary entry, so CreateVAO later makes
			// no VAO for that type.
			if (indicesList.Count <= 0) {
				return;
			}
			IndexBufferHandle trisBuffers;
			trisBuffers.bufferElementType = buftype;

			trisBuffers.m_iIndexHandle = CoreProfileUtility.GenerateIndexBuffer (indicesList);
			trisBuffers.m_iIndicesCount = indicesList.Count;

			List<int> iList = new List<int>();
			iList.AddRange(indicesList);

			m_IndexBuffersList.Add (buftype, trisBuffers);
		}

		/// <summary>
		/// Uploads each non-empty list. Point indices live in the Vertex list, so they are uploaded
		/// under the Vertex key.
		/// </summary>
		protected void CreateIndexBuffers ()
		{
			FillIndexBuffers (m_TrianglesIndicesList, BufferDataType.Triangles);
			FillIndexBuffers (m_TriStripIndicesList, BufferDataType.TriStrip);
			FillIndexBuffers (m_FanStripIndicesList, BufferDataType.FanStrip);
			FillIndexBuffers (m_LineStripIndicesList, BufferDataType.EdgeLineStrip);
			FillIndexBuffers (m_WireLineStripIndicesList, BufferDataType.WireLineStrip);
			FillIndexBuffers (m_VertexIndicesList, BufferDataType.Vertex);
			FillIndexBuffers(m_PointCloudIndicesList, BufferDataType.Point_Cloud);
		}

		/// <summary>
		/// Must run after CreateIndexBuffers and after CreateDataVBO and CreatePickVBO, because it
		/// copies the position, normal, color, entity id and pick handles from m_DataVbo into every
		/// VAO.
		/// </summary>
		protected void CreateVAO ()
		{
			Dictionary<BufferDataType, IndexBufferHandle>.Enumerator Enumerator = m_IndexBuffersList.GetEnumerator ();
			VboDetails vboDet = new VboDetails();
			vboDet.m_iPositionVboHandle = m_DataVbo.m_iPositionVboHandle;
			vboDet.m_iNormalVboHandle = m_DataVbo.m_iNormalVboHandle;
			vboDet.m_iColorBufferID = m_DataVbo.m_iColorBufferID;
			vboDet.m_iEntityIDBufferHandle = m_DataVbo.m_iEntityIDBufferHandle;
			vboDet.m_iPickEntityIndexHandle = m_DataVbo.m_iPickEntityIndexHandle;
			while (Enumerator.MoveNext ()) {
				// The same VboDetails object is reused, and only the index handle, type and count
				// change on each pass.
				vboDet.m_iIndexHandle = Enumerator.Current.Value.m_iIndexHandle;
				vboDet.bufferElementType = Enumerator.Current.Key;
				// The count is read from the CPU list before ClearIndexIndicesList empties it on
				// the next line. Reversing the two calls would give every VAO a count of zero.
				vboDet.m_iIndicesCount = GetIndicesCount (Enumerator.Current.Key);
				m_VaoCollection.Add (CoreProfileUtility.CreateVAO (vboDet));
				ClearIndexIndicesList (Enumerator.Current.Key);
			}
			vboDet = null;
		}

		protected int GetIndicesCount(BufferDataType buffType)
		{
			int iCount = 0;
			switch (buffType) {
			case BufferDataType.Triangles :
				iCount = m_TrianglesIndicesList.Count;
				break;
			case BufferDataType.TriStrip:
				iCount = m_TriStripIndicesList.Count;
				break;
			case BufferDataType.FanStrip:
				iCount = m_FanStripIndicesList.Count;
				break;
			case BufferDataType.EdgeLineStrip:
				iCount = m_LineStripIndicesList.Count;
				break;
			case BufferDataType.WireLineStrip:
				iCount = m_WireLineStripIndicesList.Count;
				break;
			case BufferDataType.Point:
			case BufferDataType.Vertex:
				iCount = m_VertexIndicesList.Count;
				break;
			case BufferDataType.Point_Cloud:
				iCount = m_PointCloudIndicesList.Count;
				break;
			}
			return iCount;
		}

		/// <summary>
		/// Same routing as GetIndicesCount, so clearing Point also clears Vertex because they share
		/// one list.
		/// </summary>
		private void ClearIndexIndicesList(BufferDataType buffType)
		{
			switch (buffType) {
			case BufferDataType.Triangles :
				m_TrianglesIndicesList.Clear();
				break;
			case BufferDataType.TriStrip:
				m_TriStripIndicesList.Clear();
				break; 
			case BufferDataType.FanStrip:
				m_FanStripIndicesList.Clear();
				break; 
			case BufferDataType.EdgeLineStrip:
				m_LineStripIndicesList.Clear();
				break; 
			case BufferDataType.WireLineStrip:
				m_WireLineStripIndicesList.Clear();
				break;
			case BufferDataType.Point:
			case BufferDataType.Vertex:
				m_VertexIndicesList.Clear();
				break;
			case BufferDataType.Point_Cloud:
				m_PointCloudIndicesList.Clear();
				break;
			}
		}
		protected void DeleteIndexBuffers ()
		{
			// Only handles that GL still reports as buffers are deleted. The map is then cleared,
			// so FillIndexBuffers can add the same types again.
			Dictionary<BufferDataType, IndexBufferHandle>.Enumerator Enumerator = m_IndexBuffersList.GetEnumerator ();
			while (Enumerator.MoveNext ()) {
				if (OpenTK.Graphics.OpenGL.GL.IsBuffer(Enumerator.Current.Value.m_iIndexHandle))
				{
					OpenTK.Graphics.OpenGL.GL.DeleteBuffer(Enumerator.Current.Value.m_iIndexHandle);
				}
			}
			m_IndexBuffersList.Clear ();
		}

		/// <summary>
		/// Slot i of each attribute buffer holds the i-th value in the dictionary's enumeration
		/// order. CreatePickVBO walks the same dictionary, so both must see it unmodified for their
		/// slots to match.
		/// </summary>
		protected void CreateDataVBO (Dictionary<int, VertexData> sortedVertices)
		{
			Dictionary<int, VertexData>.ValueCollection sortedVertexList = sortedVertices.Values;

			List<OpenTK.Vector3> vPositionList = new List<OpenTK.Vector3> (sortedVertexList.Count);
			List<OpenTK.Vector3> vNormalList = new List<OpenTK.Vector3> (sortedVertexList.Count);
			List<OpenTK.Vector4> vColorList = new List<OpenTK.Vector4> (sortedVertexList.Count);
			List<OpenTK.Vector2> vTextureCoord = new List<OpenTK.Vector2> (sortedVertexList.Count);
			foreach (VertexData vertData in sortedVertexList) {
				vPositionList.Add (vertData.Position);
				vNormalList.Add (vertData.Normal);
				vColorList.Add (vertData.Color);

				vTextureCoord.Add(vertData.TextureCoord);
			}
			// A fresh handle set replaces any earlier one, so CreatePickVBO must be called after
			// this method or its pick handle is lost.
			m_DataVbo = new DataBufferHandles ();

			m_DataVbo.m_iPositionVboHandle = CoreProfileUtility.GenerateBuffer (vPositionList);
			m_DataVbo.m_iNormalVboHandle = CoreProfileUtility.GenerateBuffer (vNormalList);
			m_DataVbo.m_iColorBufferID = CoreProfileUtility.GenerateColorBuffer (vColorList);
			// One texture coordinate is added per vertex, so this holds whenever the dictionary
			// has at least one entry, and it is false only when the dictionary is empty.
			if (vTextureCoord.Count > 0)
			{
				m_DataVbo.m_iTextureCoordBufferID = CoreProfileUtility.GenerateTextureCoordBuffer(vTextureCoord);
			}
		}

		protected void CreatePickVBO (Dictionary<int, VertexData> sortedVertices, bool bIsIndexBased = false)
		{
			Dictionary<int, VertexData>.ValueCollection sortedVertexList = sortedVertices.Values;

			List<OpenTK.Vector4> entityIDList = new List<OpenTK.Vector4> (sortedVertexList.Count);
			foreach (VertexData vertData in sortedVertexList) {
				// In index-based mode the 32-bit pick index is split into its four bytes, in
				// BitConverter's machine byte order, and one byte goes into each float component
				// through Byte4.
				if (bIsIndexBased)
				{
					Byte4 tempByte = new Byte4(BitConverter.GetBytes(vertData.pickBufferIndex));
					OpenTK.Vector4 phyID = new OpenTK.Vector4();
					phyID.W = tempByte.A;
					phyID.X = tempByte.R;
					phyID.Y = tempByte.G;
					phyID.Z = tempByte.B;
					entityIDList.Add(phyID);
				}
				else
				{
					// Otherwise the index is stored as a float in X alone, and floats hold
					// integers exactly only up to 16,777,216.
					OpenTK.Vector4 phyID = new OpenTK.Vector4(vertData.pickBufferIndex, 0, 0, 0);
					entityIDList.Add(phyID);
				}
			}
			m_DataVbo.m_iPickEntityIndexHandle = CoreProfileUtility.GenerateBuffer (entityIDList);
		}

		public void CreateNodeBuffers (DRARINIXProgress progress)
		{

		}

		/// <summary>
		/// Deletes the data buffers, index buffers and VAOs and gives back the unique id.
		/// Afterwards m_EntityIndexDetails is null, so DrawEntity and GetEntityBufferIndex throw if
		/// called on this object.
		/// </summary>
		public void DestroyNodeBuffers ()
		{
			CoreProfileUtility.DeleteBuffer (m_DataVbo);
			DeleteIndexBuffers ();
			CoreProfileUtility.DeleteVertexArray (m_VaoCollection);
			m_EntityIndexDetails.Clear ();
			m_EntityIndexDetails = null;
			UniqueIDGenerator.DeleteUniqueId (mGLObjectId);
		}

		public List<VaoDetails> VAOHANDLE
		{
			get { return m_VaoCollection; }
			set { m_VaoCollection = value; }
		}

		public int GLOBJECTID { get { return this.mGLObjectId; } }

		/// <summary>
		/// Adds an entry only when the table has none for this GL id, so repeat calls change
		/// nothing. The table must be a CCEGLRenderData, or the cast throws.
		/// </summary>
		protected virtual void SetUpGLDataInfo (ref ICCEGLDataTable glDataTable, bool bIsSheetBody=false, bool bIsTessNode=false)
		{
			if (!(((CCEGLRenderData)glDataTable).nodeGLDataCollection.ContainsKey (mGLObjectId)))
			{
				ItemObjectGLDataInfo nodeGLDataInfo = new ItemObjectGLDataInfo ();
				nodeGLDataInfo.bRenderBothSides = bIsSheetBody;
				nodeGLDataInfo.bIsTessNode = bIsTessNode;
				nodeGLDataInfo.iItemObjectGLId = this.mGLObjectId;
				nodeGLDataInfo.bIsFaceTransparent = m_bHasFaceTransparency;
				nodeGLDataInfo.objColorOverrides = ColorProperties;
				List<VaoDetails> vaoHandleList = this.VAOHANDLE;
				for (int iIndex = 0; iIndex < vaoHandleList.Count; iIndex++)
				{
					VaoDetails vaoHandle = vaoHandleList[iIndex];
					// Sorts each VAO into an entity category: all surface strip types count as
					// FACE, edge lines as EDGE, wire lines as FACE_TRIM, Vertex as VERTEX and
					// Point_Cloud as POINT. Any other type is not registered.
					switch (vaoHandle.bufferElementType)
					{
						case BufferDataType.Triangles:
						case BufferDataType.TriStrip:
						case BufferDataType.FanStrip:
						case BufferDataType.PolyStrip:
							nodeGLDataInfo.AddVaoDetails (ENTITYTYPE.FACE, vaoHandle);
							break;
						case BufferDataType.EdgeLineStrip:
							nodeGLDataInfo.AddVaoDetails (ENTITYTYPE.EDGE, vaoHandle);
							break;
						case BufferDataType.WireLineStrip:
							nodeGLDataInfo.AddVaoDetails (ENTITYTYPE.FACE_TRIM, vaoHandle);
							break;
						case BufferDataType.Vertex:
							nodeGLDataInfo.AddVaoDetails (ENTITYTYPE.VERTEX, vaoHandle);
							break;
						case BufferDataType.Point_Cloud:
							nodeGLDataInfo.AddVaoDetails (ENTITYTYPE.POINT, vaoHandle);
							break;
						default:
							break;
					}
				}
				((CCEGLRenderData)glDataTable).AddItemObjectGLData (nodeGLDataInfo);
			}
		}

		/// <summary>
		/// IsBufferCreated becomes true only when at least one VAO exists. Registration then uses
		/// the defaults, so the object is not drawn double-sided and is not marked as a
		/// tessellation node.
		/// </summary>
		public void AddVAOToDataTable (ref ICCEGLDataTable glDataTable)
		{
			if (this.m_VaoCollection.Count > 0)
			{
				m_bIsBufferCreated = true;
				SetUpGLDataInfo (ref glDataTable);
			}
		}

		#endregion

		#region GL_Entity_Drawing		
		/// <summary>
		/// Face culling is turned off so both sides of the entity's faces draw, and it is turned
		/// back on afterwards whatever its earlier state. An unknown entity id draws nothing.
		/// </summary>
		public void DrawEntity (int entityId, SortedList<BufferDataType, bool> drawTypesList)
		{
			if (m_EntityIndexDetails.ContainsKey (entityId)) {
				OpenTK.Graphics.OpenGL.GL.Disable (OpenTK.Graphics.OpenGL.EnableCap.CullFace);
				CoreProfileUtility.DrawRangeElements (m_EntityIndexDetails [entityId], drawTypesList, m_VaoCollection);
				OpenTK.Graphics.OpenGL.GL.Enable (OpenTK.Graphics.OpenGL.EnableCap.CullFace);
			}
		}

		public void DrawEntity (int entityId)
		{
			if (m_EntityIndexDetails.ContainsKey (entityId)) {
				OpenTK.Graphics.OpenGL.GL.Disable (OpenTK.Graphics.OpenGL.EnableCap.CullFace);
				CoreProfileUtility.DrawRangeElements (m_EntityIndexDetails [entityId], m_VaoCollection);
				OpenTK.Graphics.OpenGL.GL.Enable (OpenTK.Graphics.OpenGL.EnableCap.CullFace);
			}
		}

		/// <summary>
		/// Draws only the first VAO whose type matches and stops there. CreateVAO makes at most one
		/// VAO per type.
		/// </summary>
		public void DrawAllEntitiesOfBufferType(BufferDataType bufferType)
		{
			List<VaoDetails>.Enumerator Enumarator = m_VaoCollection.GetEnumerator();
			while (Enumarator.MoveNext())
			{
				if (Enumarator.Current.bufferElementType == bufferType)
				{
					CoreProfileUtility.DrawElements(Enumarator.Current);
					break;
				}
			}
		}
		/// <summary>
		/// Only the keys of the sorted list are used to pick VAOs, and the bool values are ignored.
		/// </summary>
		public void DrawAllEntitiesOfBufferType(SortedList<BufferDataType, bool> bufferType)
		{
			List<VaoDetails>.Enumerator Enumarator = (m_VaoCollection.GetEnumerator());
			while (Enumarator.MoveNext()) {
				if (bufferType.ContainsKey (Enumarator.Current.bufferElementType)) {
					CoreProfileUtility.DrawElements (Enumarator.Current);
				}
			}
		}

		#endregion

		public Dictionary<BufferDataType, IndexBufferHandle> IndexBufferHandles { get { return m_IndexBuffersList; } }
		public Dictionary<int, int> FaceList { get { return m_FaceOriginalIds; } }
		public Dictionary<int, int> EdgeList { get { return m_EdgeOriginalIds; } }
		public Dictionary<int, int> VertexList { get { return m_VertexOriginalIds; } }

		public Dictionary<int, BufferIndexDetail> EntityGLIndices { get { return m_EntityIndexDetails; } }

		#region Framework Functions

		/// <summary>
		/// Returns null for an entity with no recorded index ranges instead of throwing.
		/// </summary>
		public BufferIndexDetail GetEntityBufferIndex(int iEntityId)
		{
			if (!m_EntityIndexDetails.ContainsKey(iEntityId)) {
				return null;
			}

			return m_EntityIndexDetails[iEntityId];
		}
		#endregion // Framework Functions

	}
}
