/*
 * Wraps a tessellated mesh as a tree node. It gives the mesh display ids, bounding boxes, picking,
 * and both immediate-mode and core-profile rendering, and forwards geometry calls to a shared
 * TesselationItemObject. The node keeps its own lists of unique ids for faces and edges, matched
 * by position to the data object's face array and edge list. CreateDisplayItem or ProcessInclude
 * fills these lists, and every id lookup, pick and render method below then depends on them;
 * DeleteGlList gives them back. Several nodes can register on one data object, which
 * DeleteNodeData frees only when the last node detaches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web.UI;

using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;

using UnifiedInterop;

using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.OpenGL;
using OpenTK;

namespace DRARINIX.MelveTor
{
  public class TesselationItemNode : DRARINIXTreeNode, ITesselationItemNode, ITreeNode, ITreeNodeInterface
  {
    #region Member Definitions
    /// <summary>
    /// Shared geometry source that nearly every method dereferences, so it must be set through the
    /// copy constructor or OriginalDataObject before those calls; DeleteNodeData sets it back to
    /// null.
    /// </summary>
    private TesselationItemObject m_OrginalTesselationObj;
    /// <summary>
    /// Body-level tag from UniqueIDGenerator, assigned in CreateDisplayItem or ProcessInclude,
    /// compared by isBody and GetEntityType, and released in DeleteGlList.
    /// </summary>
    public int m_NodeID;
    /// <summary>
    /// Set only by the copy constructor here; it decides entity classification in GetEntityType,
    /// the colour path in ResolveOverrideInstanceColor, and whether GetNodeBoundingBoxWithoutWire
    /// contributes.
    /// </summary>
    protected NODETYPE TessNodeType;
    /// <summary>
    /// The default constructor sets every channel to -1, the same value the render code treats as
    /// "no colour".
    /// </summary>
    protected DRARINIXColor m_Color;
    /// <summary>
    /// Display id per face: entry i belongs to GetFaceArray()[i], so position, not value, links an
    /// id to geometry.
    /// </summary>
    private List<uint> m_TesselationFaceGLList;
    /// <summary>
    /// Display id per edge: entry i pairs with NODE_EDGELIST[i] of the data object, which holds the
    /// source edge ids.
    /// </summary>
    private List<uint> m_TesselationedgegList;
    #endregion Member Definitions

    /// <summary>
    /// Pick colours, one per face or edge id, in mesh-buffer position order; rebuilt on each
    /// SetInstanceGLData call.
    /// </summary>
    public List<Vector4> mUniqueIdColorList = new List<Vector4>();

    #region Constructor/Destructor
    /// <summary>
    /// Leaves the data object null and TessNodeType at its default, so OriginalDataObject must be
    /// assigned before use.
    /// </summary>
    public TesselationItemNode()
    {
      m_OrginalTesselationObj = null;
      m_Color.Red = -1.0f;
      m_Color.Green = -1.0f;
      m_Color.Blue = -1.0f;
      m_TesselationFaceGLList = new List<uint>();
      m_TesselationedgegList = new List<uint>();
    }
    /// <summary>
    /// Creates a node over the same data object as the given node, with the same label, box and
    /// type. Its id lists start empty until CreateDisplayItem runs. With a null argument every
    /// field keeps its default, including null id lists.
    /// </summary>
    public TesselationItemNode(TesselationItemNode testItemNode)
    {
      if (testItemNode != null)
      {
        Text = testItemNode.Text;
        m_OrginalTesselationObj = testItemNode.m_OrginalTesselationObj;
        // This registration is what DeleteNodeData reverses; the shared object is freed only when
        // this list becomes empty.
        m_OrginalTesselationObj.TreeNodes.Add(this);

        Box3D BBox = new Box3D();
        m_OrginalTesselationObj.GetBoundingBox(ref BBox);
        SetNodeBoundingBox(BBox);

        m_TesselationFaceGLList = new List<uint>();
        TessNodeType = testItemNode.TessNodeType;
        m_TesselationedgegList = new List<uint>();
      }
    }

    #endregion Constructor/Destructor

    #region Properties

    /// <summary>
    /// Replacing a list through either setter does not release the ids held by the old list.
    /// </summary>
    public List<uint> TESSELATED_FACELIST
    {
      get { return m_TesselationFaceGLList; }
      set { m_TesselationFaceGLList = value; }
    }

    public List<uint> TESSELATED_EDGELIST
    {
      get { return m_TesselationedgegList; }
      set { m_TesselationedgegList = value; }
    }

    #endregion Properties

    #region Functions
    /// <summary>
    /// The methods from here to the pointer SetStripData forward unchanged to the shared object, so
    /// a change made through one node is seen by every node sharing it.
    /// </summary>
    public ITesselationShape CreateNewShapeNode(TESSELATIONSTRIPTYPE StripType)
    {
      return m_OrginalTesselationObj.CreateNewShapeNode(StripType);
    }

    public void SetEsDataSubtype(ESDATASUBTYPE esDataSubType)
    {
      m_OrginalTesselationObj.SetEsDataSubtype(esDataSubType);
    }

    public int GetShapeCount()
    {
      return m_OrginalTesselationObj.GetShapeCount();
    }

    public ITesselationShape GetShapeAtIndex(int ShapeIndex)
    {
      return m_OrginalTesselationObj.GetShapeAtIndex(ShapeIndex);
    }

    public void SetStripData(List<float> VerticesArray, List<float> NormalArray)
    {
      m_OrginalTesselationObj.SetStripData(VerticesArray, NormalArray);
    }

    /// <summary>
    /// Counts and pointers pass straight through; the caller must keep the buffers valid for the
    /// duration of the call.
    /// </summary>
    public unsafe void SetStripData(Int32 noVerteices, Single* Vertices, Int32 noNormal, Single* Normals)
    {
      m_OrginalTesselationObj.SetStripData(noVerteices, Vertices, noNormal, Normals);
    }

    /// <summary>
    /// Resolves a display id to geometry. For an edge, its position in the edge list selects the
    /// source id at the same position in NODE_EDGELIST, which is fetched as a line strip. For a
    /// face, the position indexes the face array. Example: edge list [501,502] and NODE_EDGELIST
    /// [7,9]; id 502 is at index 1, so source edge 9 is read. Ids in neither list give null.
    /// </summary>
    public ITessGeometry GetShapeData(int ShapeID)
    {
      uint ShapeId = (uint)ShapeID;
      if (TESSELATED_EDGELIST.Contains(ShapeId))
      {
        int input = TESSELATED_EDGELIST.IndexOf(ShapeId);
        int faceIdToRead = (int)m_OrginalTesselationObj.NODE_EDGELIST[input];
        return m_OrginalTesselationObj.GetShapeWithGLID(faceIdToRead,
                                                        TESSELATIONSTRIPTYPE.LINESTRIP);
      }
      else if (m_TesselationFaceGLList.Contains(ShapeId))
      {
        int input = m_TesselationFaceGLList.IndexOf(ShapeId);
        if (input >= 0)
        {
          return (ITessGeometry)(this.m_OrginalTesselationObj.GetFaceArray())[input];
        }
      }

      return null;
    }

    public NODETYPE GetNodeType()
    {
      return TessNodeType;
    }

    /// <summary>
    /// Turns the flat xyz float list into one double[3] per vertex and appends each to the caller's
    /// list, which must not be null. Integer division drops a trailing partial triple; 7 floats
    /// give 2 vertices.
    /// </summary>
    public void GetTesselatedVertices(ref ArrayList tesselatedVertices)
    {
      List<float> vertices = null;
      List<float> normals = null;
      m_OrginalTesselationObj.GetTesselatedVertexAndNormal(ref vertices, ref normals);
      for (int i = 0; i < vertices.Count / 3; i++)
      {
        double[] Vertex = new double[3];
        Vertex[0] = (float)((List<float>)vertices)[i * 3];
        Vertex[1] = ((List<float>)vertices)[i * 3 + 1];
        Vertex[2] = ((List<float>)vertices)[i * 3 + 2];
        tesselatedVertices.Add(Vertex);
        Vertex = null;
      }
    }

    /// <summary>
    /// Prepares the node for display: it sets the label, creates body, edge and face ids, sets the
    /// image and computes the box. The Parent must be a FileItemNode, because the cast below throws
    /// otherwise.
    /// </summary>
    public void CreateDisplayItem()
    {
      string nodeName = string.Empty;

      // The native CAD name wins when the setting is on; an empty or null result falls back to
      // NODENAME.
      if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
      {
        nodeName = GetNativeCADName(this);
      }
      if (string.IsNullOrEmpty(nodeName))
      {
        nodeName = m_OrginalTesselationObj.NODENAME;
      }

      Text = nodeName;
      SetNodeTextColor();

      // The cumulative transform is used here only to decide whether edge ids are regenerated; the
      // box code reads it again itself.
      double[,] fullTransformation = ((FileItemNode)Parent).GetTransformation_Cum();
      List<ESTesselationFace> faces = m_OrginalTesselationObj.GetFaceArray();

      if (m_OrginalTesselationObj.IsEdgeDataAvailable)
      {
        // Starts from the source edge ids. The loop below swaps them for display ids only when a
        // cumulative transform exists.
        m_TesselationedgegList = m_OrginalTesselationObj.NODE_EDGELIST;
      }

      //Generate node ID and GL Id's for edges
      m_NodeID = UniqueIDGenerator.GetUniqueTag();
      if (fullTransformation != null)
      {
        if (m_OrginalTesselationObj.IsEdgeDataAvailable)
        {
          // Each edge id taken from the source object is replaced in place by a fresh unique tag,
          // so after this loop the list holds display ids, not source edge ids. NODE_EDGELIST
          // gives each node a new list, so the source object's ids are left as they are.
          for (int i = 0; i < m_TesselationedgegList.Count; i++)
          {
            uint id = (uint)(UniqueIDGenerator.GetUniqueTag());
            m_TesselationedgegList.RemoveAt(i);
            m_TesselationedgegList.Insert(i, id);
          }
        }
      }

      // One fresh id per face, inserted at index i so each id sits at the same position as its
      // face in the face array.
      for (int i = 0; i < faces.Count; i++)
      {
        uint id = (uint)(UniqueIDGenerator.GetUniqueTag());
        m_TesselationFaceGLList.Insert(i, id);
      }

      // Set tesselation node image
      SetTesselationNodeImage();

      // Runs last because the box code may walk the faces and strips, and the label and ids are
      // already in place.
      DisplayBBoxComputationAlone();
    }

    /// <summary>
    /// Returns without an image when LeftImages is null. Subtypes other than faces, sheets, points
    /// and curves end up with the list cleared and no image.
    /// </summary>
    private void SetTesselationNodeImage()
    {
      if (LeftImages != null)
        LeftImages.Clear();
      else return;

      switch (m_OrginalTesselationObj.GetEsDataSubtype())
      {
        case ESDATASUBTYPE.Faces:
        case ESDATASUBTYPE.Sheets:
          LeftImages.Add(Properties.Resources.FaceSet);
          break;

        case ESDATASUBTYPE.Points:
          LeftImages.Add(Properties.Resources.Point);
          break;

        case ESDATASUBTYPE.Curves:
          LeftImages.Add(Properties.Resources.WireBody);
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Replaces the node box with its box under glTransformation. With no rotation, transforming
    /// the eight corners gives the exact result. With rotation, rotated corners would give a loose
    /// box, so the code grows the box over the actual face strips and line strips instead. It reads
    /// and overwrites the node box, so a second call transforms an already transformed box;
    /// DisplayBBoxComputationAlone reloads the data object's box first.
    /// </summary>
    public void TransformBoundingBox(double[,] glTransformation)
    {
      double[,] rotationMatrix = new double[4, 4];
      // The rotation part is extracted only to test it against identity.
      MathUtility.GetRotationMatrixFromTransMatrix(glTransformation, ref rotationMatrix);
      Box3D transformedBBox = new Box3D();
      transformedBBox.Initialize();




      Box3D originalBBox = GetNodeBoundingBox();

      if (Matrix4X4.IsIdentityMatrix(rotationMatrix))
      {
        //Optimization for transformation without rotation
        int noBoxVertices = 8;
        // Corners 0 to 3 are the zmin face and 4 to 7 the zmax face, traced around the same x/y
        // rectangle.
        double[,] vertexArray = new double[noBoxVertices, 3];
        vertexArray[0, 0] = originalBBox.xmin; vertexArray[0, 1] = originalBBox.ymin; vertexArray[0, 2] = originalBBox.zmin;
        vertexArray[1, 0] = originalBBox.xmin; vertexArray[1, 1] = originalBBox.ymax; vertexArray[1, 2] = originalBBox.zmin;
        vertexArray[2, 0] = originalBBox.xmax; vertexArray[2, 1] = originalBBox.ymax; vertexArray[2, 2] = originalBBox.zmin;
        vertexArray[3, 0] = originalBBox.xmax; vertexArray[3, 1] = originalBBox.ymin; vertexArray[3, 2] = originalBBox.zmin;
        vertexArray[4, 0] = originalBBox.xmin; vertexArray[4, 1] = originalBBox.ymin; vertexArray[4, 2] = originalBBox.zmax;
        vertexArray[5, 0] = originalBBox.xmin; vertexArray[5, 1] = originalBBox.ymax; vertexArray[5, 2] = originalBBox.zmax;
        vertexArray[6, 0] = originalBBox.xmax; vertexArray[6, 1] = originalBBox.ymax; vertexArray[6, 2] = originalBBox.zmax;
        vertexArray[7, 0] = originalBBox.xmax; vertexArray[7, 1] = originalBBox.ymin; vertexArray[7, 2] = originalBBox.zmax;

        for (int i = 0; i < noBoxVertices; i++)
        {
          EsPoint boxVertex = new EsPoint(vertexArray[i, 0], vertexArray[i, 1], vertexArray[i, 2]);
          boxVertex.coord = Matrix4X4.TransformPoint(glTransformation, boxVertex.coord);
          MathUtility.UpdateBoundingBox(boxVertex, ref transformedBBox);
          boxVertex = null;
        }
        vertexArray = null;
      }
      else
      {
        // Each face owns strips from StripStartIndex inclusive to StripEndIndex exclusive; start 4
        // and end 7 visit strips 4, 5 and 6.
        List<ITesselationShape> tesselationShapes = m_OrginalTesselationObj.GetShapeArray();
        List<ESTesselationFace> faces = m_OrginalTesselationObj.GetFaceArray();
        for (int faceIndex = 0; faceIndex < faces.Count; faceIndex++)
        {
          ESTesselationFace currentFace = faces[faceIndex];
          for (Int32 stripIndex = currentFace.StripStartIndex;
                    stripIndex < currentFace.StripEndIndex;
                    stripIndex++)
          {
            // Every strip a face refers to must be a TesselationStrip; the as-cast otherwise
            // yields null and the call throws.
            TesselationStrip tesselationShapeGeomInfo = tesselationShapes[stripIndex] as TesselationStrip;
            tesselationShapeGeomInfo.GetUpdatedBoundingBox(glTransformation, ref transformedBBox);
          }
        }
        // A second pass adds every LineStrip among all shapes, whether or not a face range already
        // covered it.
        for (int edgeIndex = 0; edgeIndex < tesselationShapes.Count; edgeIndex++)
        {
          if ((tesselationShapes[edgeIndex] as TesselationStrip) is LineStrip)
          {
            TesselationStrip tesselationShapeGeomInfo = tesselationShapes[edgeIndex] as TesselationStrip;
            tesselationShapeGeomInfo.GetUpdatedBoundingBox(glTransformation, ref transformedBBox);
          }
        }
      }

      // Only the six extents are copied, onto the box read from the node, before it is stored
      // back.
      originalBBox.xmin = transformedBBox.xmin;
      originalBBox.ymin = transformedBBox.ymin;
      originalBBox.zmin = transformedBBox.zmin;
      originalBBox.xmax = transformedBBox.xmax;
      originalBBox.ymax = transformedBBox.ymax;
      originalBBox.zmax = transformedBBox.zmax;
      SetNodeBoundingBox(originalBBox);
    }

    /// <summary>
    /// Pushes the box into the shared object, then reads it back so the node box matches whatever
    /// the data object stored.
    /// </summary>
    public void SetBoundingBox(BoundingBox BoundingBox)
    {
      m_OrginalTesselationObj.SetBoundingBox(BoundingBox, true);
      Box3D Bbox = new Box3D();
      m_OrginalTesselationObj.GetBoundingBox(ref Bbox);
      SetNodeBoundingBox(Bbox);
    }

    public BoundingBox GetBoundingBox()
    {
      return m_OrginalTesselationObj.GetBoundingBox();
    }

    /// <summary>
    /// Export Node ID
    /// </summary>
    public uint NodeID
    {
      get
      {
        return (uint)m_NodeID;
      }
    }

    /// <summary>
    /// Returns the live list, so callers that change it change the node's face ids.
    /// </summary>
    public List<uint> GetFacesIDs()
    {
      return m_TesselationFaceGLList;
    }

    /// <summary>
    /// Returns the body, edge and face ids to the generator and empties both lists. m_NodeID is not
    /// reset, so a repeat call deletes the same body id again.
    /// </summary>
    public void DeleteGlList()
    {
      UniqueIDGenerator.DeleteUniqueId(m_NodeID);

      for (int index = 0; index < m_TesselationedgegList.Count; index++)
      {
        UniqueIDGenerator.DeleteUniqueId((int)(m_TesselationedgegList[index]));
      }
      m_TesselationedgegList.Clear();

      for (int index = 0; index < m_TesselationFaceGLList.Count; index++)
      {
        UniqueIDGenerator.DeleteUniqueId((int)(m_TesselationFaceGLList[index]));
      }
      m_TesselationFaceGLList.Clear();
    }

    /// <summary>
    /// Pick colours are cleared and ids released before the base disposal runs.
    /// </summary>
    protected override void OnDispose()
    {
      ClearIdLists();
      DeleteGlList();
      base.OnDispose();
    }

    /// <summary>
    /// Releases the ids and detaches from the shared object. The last node to detach deletes the
    /// object's data. Afterwards the field is null, so methods that dereference it throw.
    /// </summary>
    public void DeleteNodeData()
    {
      DeleteGlList();

      if (m_OrginalTesselationObj != null)
      {
        m_OrginalTesselationObj.TreeNodes.Remove(this);

        if (m_OrginalTesselationObj.TreeNodes.Count == 0)
        {
          m_OrginalTesselationObj.DeleteNodeObjectData();
        }
        m_OrginalTesselationObj = null;
      }
    }

    /// <summary>
    /// The setter uses an as-cast, so an object of another type stores null.
    /// </summary>
    public DRARINIXItemObjects OriginalDataObject
    {
      get { return m_OrginalTesselationObj; }
      set { m_OrginalTesselationObj = value as TesselationItemObject; }
    }

    /// <summary>
    /// Recomputes the node box from the data object's own box, so repeated calls do not compound.
    /// When m_PSBoxComputation is set, it uses the per-strip path in TransformBoundingBox, skipped
    /// when there is no transform. Otherwise it applies EsTransfMatrix.Transform to the box as a
    /// whole. Both paths end by passing the node box to UpdateBoundingBox.
    /// </summary>
    public void DisplayBBoxComputationAlone()
    {
      if (LoadSettings.m_PSBoxComputation)
      {
        double[,] fullTransformation = ((FileItemNode)Parent).GetTransformation_Cum();

        Box3D nodeBBox = new Box3D();
        m_OrginalTesselationObj.GetBoundingBox(ref nodeBBox);
        SetNodeBoundingBox(nodeBBox);
        if (fullTransformation != null)
        {
          TransformBoundingBox(fullTransformation);
        }

        UpdateBoundingBox(GetNodeBoundingBox());
      }
      else
      {
        double[,] fullTransformation = ((FileItemNode)Parent).GetTransformation_Cum();
        Box3D originalBBox = new Box3D();
        m_OrginalTesselationObj.GetBoundingBox(ref originalBBox);
        EsTransfMatrix transMatrix = new EsTransfMatrix(fullTransformation);
        Box3D transformedBBox = transMatrix.Transform(originalBBox);
        SetNodeBoundingBox(transformedBBox);

        UpdateBoundingBox(GetNodeBoundingBox());
      }
    }

    /// <summary>
    /// Records a pick hit per entity level allowed by the pickFilter bitmask. An edge hit returns
    /// at once, so it is never also recorded as face, body or document. Otherwise a face, body and
    /// document entry can each be added; FACE|BODY with face id 12 adds keys (12,this) and
    /// (m_NodeID,this). HybridDictionary.Add throws if a key is already present.
    /// </summary>
    public void AddPickedDataToList(int First, int pickFilter, ref HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther)
    {
      if ((((pickFilter & (int)PICKFILTER.PICK_EDGE) == (int)PICKFILTER.PICK_EDGE)) && (this.isEdge(First)))
      {
        Entiy_PointTable.Add(new Pair(First, this), EntityInterSecPoint);
        return;
      }
      if ((((pickFilter & (int)PICKFILTER.PICK_FACE) == (int)PICKFILTER.PICK_FACE)) && (this.isFace(First)))
      {
        Entiy_PointTable.Add(new Pair(First, this), EntityInterSecPoint);
      }
      if (((pickFilter & (int)PICKFILTER.PICK_BODY) == (int)PICKFILTER.PICK_BODY))
      {
        Entiy_PointTable.Add(new Pair(m_NodeID, this), EntityInterSecPoint);
      }
      if (((pickFilter & (int)PICKFILTER.PICK_DOCUMENT) == (int)PICKFILTER.PICK_DOCUMENT) ||
          (((pickFilter & (int)PICKFILTER.PICK_DOCUMENT) == (int)PICKFILTER.PICK_DOCUMENT) && (IsSelectOther != false)))
      {
        AddFileItemNodes(ref Entiy_PointTable, this, EntityInterSecPoint);
      }
    }

    /// <summary>
    /// These three forward the native count and pointer calls to the shared object.
    /// </summary>
    public unsafe void GetNormalCount(Int32* NoNormal_out)
    {
      m_OrginalTesselationObj.GetNormalCount(NoNormal_out);
    }
    public unsafe void GetStripData(ref Single* Vertices_out, ref Single* Normals_out)
    {
      m_OrginalTesselationObj.GetStripData(ref Vertices_out, ref Normals_out);
    }

    public unsafe void GetVerticesCount(Int32* NoVerteices_out)
    {
      m_OrginalTesselationObj.GetVerticesCount(NoVerteices_out);
    }



    /// <summary>
    /// Sums each shape's strip surface area; every shape must implement ITesselationShapeGeomInfo
    /// or the as-cast yields null and the call throws. No shapes gives 0.
    /// </summary>
    public double GetTotalSurfaceArea()
    {
      double surfaceArea = 0;
      for (int shapeIndex = 0, shapeCount = this.GetShapeCount();
                shapeIndex < shapeCount; shapeIndex++)
      {
        ITesselationShapeGeomInfo geomInfo = this.GetShapeAtIndex(shapeIndex) as ITesselationShapeGeomInfo;
        surfaceArea += geomInfo.GetStripSurfaceArea();
      }
      return surfaceArea;
    }

    /// <summary>
    /// Adds up each shape's VolumeSubtendedAtOrigin under the same ITesselationShapeGeomInfo
    /// requirement; no shapes gives 0.
    /// </summary>
    public double GetTotalEnclosedVolume()
    {
      double enclosedVolume = 0;
      for (int shapeIndex = 0, shapeCount = this.GetShapeCount();
                shapeIndex < shapeCount; shapeIndex++)
      {
        ITesselationShapeGeomInfo tesselationInfo = this.GetShapeAtIndex(shapeIndex) as ITesselationShapeGeomInfo;
        enclosedVolume += tesselationInfo.VolumeSubtendedAtOrigin();
      }
      return enclosedVolume;
    }

    /// <summary>
    /// Each shape returns its centroid already weighted by its volume, so the sums are divided by
    /// the total volume. Example: volume 2 with weighted (2,0,0) and volume 1 with weighted (0,3,0)
    /// give (2,3,0)/3 = (0.667,1,0). A total volume of zero makes the double divisions yield NaN or
    /// infinity.
    /// </summary>
    public double[] GetCenterOfGravity()
    {
      double[] submergedVolumeCentroid = new double[3];
      double submergedVolume = 0;
      for (int shapeIndex = 0, shapeCount = this.GetShapeCount();
                shapeIndex < shapeCount; shapeIndex++)
      {
        ITesselationShapeGeomInfo tesselationInfo = this.GetShapeAtIndex(shapeIndex) as ITesselationShapeGeomInfo;
        double submergedShapeVolume = 0;
        double[] submergedShapeVolCentroid =
          tesselationInfo.WeightedCenterOfGravity(ref submergedShapeVolume);
        submergedVolumeCentroid[0] += submergedShapeVolCentroid[0];
        submergedVolumeCentroid[1] += submergedShapeVolCentroid[1];
        submergedVolumeCentroid[2] += submergedShapeVolCentroid[2];
        submergedVolume += submergedShapeVolume;
      }
      submergedVolumeCentroid[0] /= submergedVolume;
      submergedVolumeCentroid[1] /= submergedVolume;
      submergedVolumeCentroid[2] /= submergedVolume;

      return submergedVolumeCentroid;
    }

    /// <summary>
    /// Tests membership among the edge display ids; a null or empty list gives false.
    /// </summary>
    public bool isEdge(int EdgeId)
    {
      if (m_TesselationedgegList != null && m_TesselationedgegList.Count > 0)
      {
        if (m_TesselationedgegList.Contains((uint)EdgeId))
          return true;
      }

      return false;
    }

    public bool isBody(int BodyId)
    {
      if (m_NodeID == BodyId)
        return true;
      return false;
    }

    /// <summary>
    /// Tests membership among the face display ids; a null list gives false.
    /// </summary>
    public bool isFace(int FaceID)
    {
      if ((m_TesselationFaceGLList != null) && (m_TesselationFaceGLList.Contains((uint)FaceID)))
        return true;

      return false;
    }

    /// <summary>
    /// Maps a face display id to its strip range by its position in the face list. On false the ref
    /// arguments are left unchanged.
    /// </summary>
    public bool GetStartAndEndStripIndicesOfFace(UInt32 uiSelectedEntyId,
                                                 ref int iStripIdStart, ref int iStripIdEnd)
    {
      int iIndex = m_TesselationFaceGLList.IndexOf(uiSelectedEntyId);
      if (iIndex >= 0)
      {
        ESTesselationFace face = m_OrginalTesselationObj.GetFaceArray()[iIndex];
        iStripIdStart = face.StripStartIndex;
        iStripIdEnd = face.StripEndIndex;

        return true;
      }

      return false;
    }



    /// <summary>
    /// Draws one edge under the node's cumulative transform, then restores the current matrix.
    /// EdgeToRender must be in the edge list, because index -1 makes wireIds[index] throw.
    /// </summary>
    public void RenderTesselationEdge(UInt32 EdgeToRender)
    {
      if (m_TesselationedgegList != null)
      {
        double[] transfMatrix = new double[16];
        GetTransformationCum(ref transfMatrix);
        TesselationItemObject originalObj = m_OrginalTesselationObj;
        List<uint> wireIds = originalObj.NODE_EDGELIST;
        int index = m_TesselationedgegList.IndexOf(EdgeToRender);

        GlUtility.SetGLTransformationMatrix(transfMatrix);


        (originalObj.GetLineShapeAt(wireIds[index]) as LineStrip).CreateDisplayItem(null, false);

        GlUtility.SetGLCurrentMatrix();
      }
    }

    /// <summary>
    /// Draws every edge line strip. A NodeId of 0 suppresses GL names, as in the preview. The loop
    /// runs over NODE_EDGELIST but reads the display list at the same index, so both lists must be
    /// the same length. It returns false when there are no edge ids, so callers know nothing was
    /// drawn.
    /// </summary>
    public bool RenderAllTesselationEdge(uint NodeId)
    {
      if (m_TesselationedgegList != null)
      {
        bool Edgepush = true;
        if (NodeId == 0)
          Edgepush = false;

        if (m_TesselationedgegList.Count == 0)
          return false;

        TesselationItemObject originalObj = m_OrginalTesselationObj;
        List<uint> wireIds = originalObj.NODE_EDGELIST;

        for (int index = 0; index < wireIds.Count; index++)
        {
          // Wrapping each strip in its display id on the name stack makes a selection hit report
          // that edge id.
          if (Edgepush)
            gl.PushName(m_TesselationedgegList[index]);
          (originalObj.GetLineShapeAt(wireIds[index]) as LineStrip).CreateDisplayItem(null, false);
          if (Edgepush)
            gl.PopName();
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Draws each face's strips and, when NodeId is non-zero, sets colours and pushes each face id
    /// as a GL name. With an InstanceColor, that colour is set once for all faces. Without one,
    /// each face uses its own colour when all channels are above -1, then the parent's document or
    /// variant colour, then blue. A NodeId of 0 sets no colour at all.
    /// </summary>
    public void RenderAllTesselationFace(uint NodeId, float[] InstanceColor)
    {
      bool Facepush = true;

      if (NodeId == 0)
        Facepush = false;

      if (m_TesselationFaceGLList == null || m_OrginalTesselationObj == null)
        return;

      // Retrieve tesselation faces and shapes
      List<ESTesselationFace> faces = m_OrginalTesselationObj.GetFaceArray();
      List<ITesselationShape> tesselationShapes = m_OrginalTesselationObj.GetShapeArray();

      List<float> vertices = null;
      List<float> normals = null;
      m_OrginalTesselationObj.GetTesselatedVertexAndNormal(ref vertices, ref normals);
      bool greenState = false;
      DRARINIXColor FaceColor;
      FaceColor.Red = -1.0f;
      FaceColor.Blue = -1.0f;
      FaceColor.Green = -1.0f;
      bool bIS_COLORINSTANCE_SINGLE = false;
      bool bOtherColorAvailable = false;
      DRARINIXColor color;
      color.Blue = -1.0f;
      color.Red = -1.0f;
      color.Green = -1.0f;
      float[] resolvedCOLOR1 = new float[4];
      // The parent colour counts as valid only when all three channels are above -1;
      // bOtherColorAvailable marks a valid colour that is not a single-instance colour.
      if (InstanceColor == null)
      {
        color = (Parent as FileItemNode).GetDocumentOrVariantColor(ref bIS_COLORINSTANCE_SINGLE);

        if ((color.Red > -1.0f) && (color.Green > -1.0f) && (color.Blue > -1.0f))
        {
          if (!bIS_COLORINSTANCE_SINGLE)
            bOtherColorAvailable = true;
        }
      }
      // Faces are indexed by the same i as the id list, so the id list must not be longer than the
      // face array.
      for (int faceIndex = 0; faceIndex < m_TesselationFaceGLList.Count; faceIndex++)
      {
        ESTesselationFace currentFace = faces[faceIndex];
        if (Facepush && !greenState)
        {
          if (InstanceColor == null)
          {
            //Only if the face color is valid else the default color gets
            //assigned before entering this loop.
            if (currentFace.FaceColor.Red > -1.0f && currentFace.FaceColor.Blue > -1.0f &&
                 currentFace.FaceColor.Green > -1.0f)
            {
              // FaceColor holds the last colour sent, so a run of faces sharing one colour issues
              // a single SetStripColor.
              if (!FaceColor.Equals(currentFace.FaceColor))
              {
                GlUtility.SetStripColor(currentFace.FaceColor.Red, currentFace.FaceColor.Green,
                                        currentFace.FaceColor.Blue);
                FaceColor = currentFace.FaceColor;
              }
            }
            else
            {
              if (bIS_COLORINSTANCE_SINGLE | bOtherColorAvailable)
              {
                resolvedCOLOR1[0] = (float)color.Red;
                resolvedCOLOR1[1] = (float)color.Green;
                resolvedCOLOR1[2] = (float)color.Blue;
                resolvedCOLOR1[3] = 1.0f;
                GlUtility.SetStripColor(resolvedCOLOR1[0], resolvedCOLOR1[1], resolvedCOLOR1[2],
                                        resolvedCOLOR1[3]);
                FaceColor = color;
              }
              else
              {
                // Fallback when neither the face nor the parent supplies a colour: opaque blue,
                // also cached in FaceColor.
                GlUtility.SetStripColor(0.0f, 0.0f, 1.0f, 1.0f);
                FaceColor.Red = 0;
                FaceColor.Green = 0.0;
                FaceColor.Blue = 1.0;
              }
            }
          }
          else
          {
            GlUtility.SetStripColor((float)InstanceColor[0], (float)InstanceColor[1],
                                    (float)InstanceColor[2], 1.0f);
            // greenState stops the block above from running again, so the instance colour is
            // issued only once.
            greenState = true;
          }
        }
        if (Facepush)
          gl.PushName(m_TesselationFaceGLList[faceIndex]);

        ESTesselationFace face = faces[faceIndex];

        // All strips of the face share one vertex and normal list; each shape must implement
        // ITesselationShapeDisplay.
        for (Int32 stripIndex = face.StripStartIndex; stripIndex < face.StripEndIndex; stripIndex++)
        {
          ITesselationShapeDisplay displayShape = tesselationShapes[stripIndex] as ITesselationShapeDisplay;
          displayShape.CreateDisplayItem(vertices, normals, null, false);
        }

        if (Facepush)
          gl.PopName();
      }
    }

    /// <summary>
    /// Draws all faces in one colour for the preview: no names and no per-face colours. facesColor
    /// must hold four entries, the last being alpha.
    /// </summary>
    private void RenderAllFaces(float[] facesColor)
    {
      if (m_TesselationFaceGLList == null || m_OrginalTesselationObj == null)
        return;

      // Retrieve tesselation faces and shapes
      List<ESTesselationFace> faces = m_OrginalTesselationObj.GetFaceArray();
      List<ITesselationShape> tesselationShapes = m_OrginalTesselationObj.GetShapeArray();

      List<float> vertices = null;
      List<float> normals = null;
      m_OrginalTesselationObj.GetTesselatedVertexAndNormal(ref vertices, ref normals);

      GlUtility.SetStripColor((float)facesColor[0], (float)facesColor[1],
                              (float)facesColor[2], (float)facesColor[3]);

      for (int faceIndex = 0; faceIndex < m_TesselationFaceGLList.Count; faceIndex++)
      {
        ESTesselationFace face = faces[faceIndex];

        for (Int32 stripIndex = face.StripStartIndex; stripIndex < face.StripEndIndex; stripIndex++)
        {
          ITesselationShapeDisplay displayShape = tesselationShapes[stripIndex] as ITesselationShapeDisplay;
          displayShape.CreateDisplayItem(vertices, normals, null, false);
        }
      }
    }

    /// <summary>
    /// NodeId 0 means no names are pushed and no colour is set, so faces draw in whatever colour is
    /// current.
    /// </summary>
    public void RenderAllTesselationFace()
    {
      RenderAllTesselationFace(0, null);
    }

    /// <summary>
    /// Draws one face under the node's cumulative transform. FaceToRender must be one of the face
    /// ids, because index -1 makes faces[index] throw.
    /// </summary>
    public void RenderTesselationFace(UInt32 FaceToRender)
    {
      if (m_TesselationFaceGLList != null)
      {
        double[] transfMatrix = new double[16];
        GetTransformationCum(ref transfMatrix);

        // Retrieve tesselation faces and shapes
        TesselationItemObject originalObj = m_OrginalTesselationObj;
        List<ESTesselationFace> faces = originalObj.GetFaceArray();
        List<ITesselationShape> tesselationShapes = originalObj.GetShapeArray();

        List<float> vertices = null;
        List<float> normals = null;
        originalObj.GetTesselatedVertexAndNormal(ref vertices, ref normals);


        int index = m_TesselationFaceGLList.IndexOf(FaceToRender);

        GlUtility.SetGLTransformationMatrix(transfMatrix);
        ESTesselationFace face = faces[index];

        for (Int32 stripIndex = face.StripStartIndex; stripIndex < face.StripEndIndex; stripIndex++)
        {
          ITesselationShapeDisplay displayShape = tesselationShapes[stripIndex] as ITesselationShapeDisplay;
          displayShape.CreateDisplayItem(vertices, normals, null, false);
        }
        GlUtility.SetGLCurrentMatrix();
        transfMatrix = null;
      }
    }

    /// <summary>
    /// Render a entity for a specified type using core profile 
    /// </summary>
    /// <param name="entityId"></param>
    /// <param name="drawTypesList"></param>
    public void RenderCoreProfileEntity(uint entityId, SortedList<CoreProfileUtility.BufferDataType, bool> drawTypesList)
    {
      // Core-profile draw of one entity: the position of the id in the face or edge list is
      // matched against the values of FaceList or EdgeList, and the first matching key is drawn.
      // Ids in neither list draw nothing.
      if (m_TesselationFaceGLList.Contains(entityId))
      {
        int faceIndex = m_TesselationFaceGLList.IndexOf(entityId);
        foreach (var decomposedData in m_OrginalTesselationObj.GLDataObject.FaceList)
        {
          if (decomposedData.Value == faceIndex)
          {
            m_OrginalTesselationObj.GLDataObject.DrawEntity(decomposedData.Key, drawTypesList);
            break;
          }

        }
      }
      else if (m_TesselationedgegList.Contains(entityId))
      {
        int edgeIndex = m_TesselationedgegList.IndexOf(entityId);
        foreach (var decomposedData in m_OrginalTesselationObj.GLDataObject.EdgeList)
        {
          if (decomposedData.Value == edgeIndex)
          {
            m_OrginalTesselationObj.GLDataObject.DrawEntity(decomposedData.Key, drawTypesList);
            break;
          }
        }
      }
    }

    /// <summary>
    ///     Draws preview for this Node.
    /// </summary>
    /// <param name="cumulativeMatrix"></param>
    /// <param name="profileType">The current profile type.</param>
    /// <param name="previewColor">The color of the preview to be drawn.</param>
    public void DrawNodePreview(EsTransfMatrix cumulativeMatrix, DISPLAYCONTROLPROFILE profileType, float[] previewColor)
    {
      // Only the compatibility profile draws a preview; any other profile leaves this call without
      // effect.
      if (profileType == DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE)
      {
        DrawNodePreviewImmediateMode(cumulativeMatrix, previewColor);
      }
    }

    /// <summary>
    /// Culling is switched off and two-sided lighting on so the back faces of open meshes are drawn
    /// and lit. Afterwards both are set to fixed values (culling on, two-sided off), not to their
    /// earlier state.
    /// </summary>
    private void DrawNodePreviewImmediateMode(EsTransfMatrix cumulativeMatrix, float[] previewColor)
    {
      gl.Disable(gl.GL_CULL_FACE);
      gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 1);

      GlUtility.SetGLTransformationMatrix(cumulativeMatrix.MATRIX1D);

      RenderAllFaces(previewColor);
      // A NodeId of 0 draws the edges without pushing names.
      RenderAllTesselationEdge(0);

      GlUtility.SetGLCurrentMatrix();

      gl.Enable(gl.GL_CULL_FACE);
      gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 0);
    }

    /// <summary>
    /// Face and edge display ids share one id space, so a known id is returned as it is; anything
    /// else gives -1.
    /// </summary>
    public int GetEquivalentGeomID(uint GlFaceID)
    {
      if (m_TesselationFaceGLList != null && m_TesselationFaceGLList.Contains(GlFaceID))
        return (int)GlFaceID;

      if (m_TesselationedgegList != null && m_TesselationedgegList.Contains(GlFaceID))
        return (int)GlFaceID;

      return -1;
    }

    /// <summary>
    /// A node excluded from rendering reports success without drawing. Otherwise it draws under its
    /// own cumulative transform.
    /// </summary>
    public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
    {
      if (!ConsiderForRender)
        return true;

      double[] fullTransformation = null;
      GetTransformationCum(ref fullTransformation);

      bool bRetValue = RenderNodeWithTransf(nEntityType, InstanceColor, bPushNodeID, fullTransformation);

      if (fullTransformation != null)
        fullTransformation = null;

      return bRetValue;
    }

    /// <summary>
    /// Same as RenderNode, but the caller supplies the matrix.
    /// </summary>
    public bool RenderNodeNew(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, double[] transfMatrix)
    {
      if (!ConsiderForRender)
        return true;

      return RenderNodeWithTransf(nEntityType, InstanceColor, bPushNodeID, transfMatrix);
    }

    /// <summary>
    /// Wraps the draw in the node's GL name when asked and sets and restores the transform. The
    /// name comes from Key, which must convert to a uint. FACE always returns true, EDGE returns
    /// the edge result, POINT returns false, and other types draw nothing and return true. The same
    /// Key value is the NodeId for faces and edges, so a Key of "0" suppresses their names and
    /// colours.
    /// </summary>
    public bool RenderNodeWithTransf(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, double[] transfMatrix)
    {
      bool retVal = true;
      uint nodeGLId = Convert.ToUInt32(this.Key);
      if (bPushNodeID)
        gl.PushName(nodeGLId);

      GlUtility.SetGLTransformationMatrix(transfMatrix);
      switch (nEntityType)
      {
        case ENTITYTYPE.FACE:
          RenderAllTesselationFace(nodeGLId, InstanceColor); break;
        case ENTITYTYPE.EDGE:
          retVal = RenderAllTesselationEdge(nodeGLId); break;
        case ENTITYTYPE.POINT:
          retVal = false; break;

      }

      GlUtility.SetGLCurrentMatrix();

      if (bPushNodeID)
        gl.PopName();

      return retVal;
    }


    /// <summary>
    /// For face sets, the body id gives MODELBODY, an edge id gives EDGE, and any other id is taken
    /// as FACE, even one not in the face list. Line sets give ET_UNKNOWN for ids that are neither
    /// body nor edge. Point sets give POINT for any id, and other node types give ET_UNKNOWN.
    /// </summary>
    public ENTITYTYPE GetEntityType(int nEntityID)
    {
      ENTITYTYPE entityType = ENTITYTYPE.ET_UNKNOWN;
      switch (this.GetNodeType())
      {
        case NODETYPE.TESSELATION_FACESET:
          if (NodeID == nEntityID)
          {
            entityType = ENTITYTYPE.MODELBODY;
          }
          else if (isEdge(nEntityID))
          {
            entityType = ENTITYTYPE.EDGE;
          }
          else
          {
            entityType = ENTITYTYPE.FACE;
          }
          break;

        case NODETYPE.TESSELATION_LINESET:
          if (NodeID == nEntityID)
          {
            entityType = ENTITYTYPE.MODELBODY;
          }
          else if (isEdge(nEntityID))
          {
            entityType = ENTITYTYPE.EDGE;
          }
          break;

        case NODETYPE.TESSELATION_POINTSET:
          entityType = ENTITYTYPE.POINT;
          break;
      }

      return entityType;
    }

    /// <summary>
    /// Only face sets add their box to the accumulator; line and point sets leave it unchanged.
    /// </summary>
    public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
    {
      if (GetNodeType() == NODETYPE.TESSELATION_FACESET)
        BBoxWithoutWire = Box3D.Add(GetNodeBoundingBox(), BBoxWithoutWire);
    }
    /// <summary>
    /// Hides the node and resets its box to a fresh Box3D. Ids are released only for nodes drawn
    /// without a GL data object; core-profile nodes keep theirs.
    /// </summary>
    public void ProcessExclude()
    {
      Visible = false;
      // ProcessExclude - Delete GL Objects
      if (OriginalDataObject.GLDataObject == null)
        DeleteGlList();

      SetNodeBoundingBox(new Box3D());
    }
    /// <summary>
    /// Reverses ProcessExclude. Without a GL data object it rebuilds body, edge and face ids the
    /// same way CreateDisplayItem does, then recomputes the box. The Parent must be a FileItemNode,
    /// because the as-cast otherwise gives null and the call throws.
    /// </summary>
    public void ProcessInclude()
    {
      Visible = true;
      // ProcessInclude - Recreate ID's
      double[,] fullTransformation = (this.Parent as FileItemNode).GetTransformation_Cum();

      if (OriginalDataObject.GLDataObject == null)
      {
        //Generate node ID and GL Id's for edges
        DeleteGlList();

        //Generate GL Id's for Faces and Strips
        List<ESTesselationFace> faces = m_OrginalTesselationObj.GetFaceArray();

        if (m_OrginalTesselationObj.IsEdgeDataAvailable)
        {
          m_TesselationedgegList = m_OrginalTesselationObj.NODE_EDGELIST;
        }
        m_NodeID = UniqueIDGenerator.GetUniqueTag();
        if (fullTransformation != null)
        {
          if (m_OrginalTesselationObj.IsEdgeDataAvailable)
          {
            for (int i = 0; i < m_TesselationedgegList.Count; i++)
            {
              uint id = (uint)(UniqueIDGenerator.GetUniqueTag());
              m_TesselationedgegList.RemoveAt(i);
              m_TesselationedgegList.Insert(i, id);
            }
          }
        }

        // DeleteGlList has just emptied the face list, so ids are inserted again from position 0.
        for (int i = 0; i < faces.Count; i++)
        {
          uint id = (uint)(UniqueIDGenerator.GetUniqueTag());
          m_TesselationFaceGLList.Insert(i, id);
        }
      }

      // Additional code for BOX Computation off
      if (LoadSettings.m_PSBoxComputation)
      {
        // Same steps as the per-strip branch of DisplayBBoxComputationAlone, reusing the transform
        // read above.
        Box3D nodeBBox = new Box3D();
        m_OrginalTesselationObj.GetBoundingBox(ref nodeBBox);
        SetNodeBoundingBox(nodeBBox);
        if (fullTransformation != null)
        {
          TransformBoundingBox(fullTransformation);
        }
        UpdateBoundingBox(GetNodeBoundingBox());
      }
      else
      {
        DisplayBBoxComputationAlone();
      }
    }


    /// <summary>
    /// Builds GPU buffers in the shared object only when none exist, so the first node sharing it
    /// does the work. It returns false when there are still no VAOs; on success it stores the
    /// node's colour parameters. The data object must be set, because the check after the if
    /// dereferences it regardless.
    /// </summary>
    public bool CreateDataBuffers(DRARINIXProgress progress)
    {

      if (this.m_OrginalTesselationObj != null)
      {

        if (m_OrginalTesselationObj.GLDataObject == null ||
            m_OrginalTesselationObj.GLDataObject.VAOHANDLE.Count == 0)
        {
          m_OrginalTesselationObj.CreateNodeBuffers(progress);
        }

      }


      if (m_OrginalTesselationObj.GLDataObject.VAOHANDLE == null ||
          m_OrginalTesselationObj.GLDataObject.VAOHANDLE.Count == 0)
      {
        return false;
      }

      OriginalDataObject.GLDataObject.ColorProperties = GetColorParams();
      return true;
    }

    private void ClearIdLists()
    {
      if (mUniqueIdColorList != null)
      {
        mUniqueIdColorList.Clear();
      }
    }
    /// <summary>
    /// Runs in fixed order: buffers, VAO registration, then instance data. Only the result of
    /// SetInstanceGLData is returned.
    /// </summary>
    public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
    {
      CreateDataBuffers(progress);
      AddVaosToRenderer(progress, ref glDataTable);
      return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);

    }

    /// <summary>
    /// Adds one render instance of the shared GL object, with transform and colour, plus its pick
    /// ids. It returns true in every skip case, so callers cannot tell a skip from success. The
    /// pick colours are cleared before the excluded-state check, so an excluded node is left with
    /// an empty pick list.
    /// </summary>
    public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
    {
      if (!ConsiderForRender)
        return true;

      if (m_OrginalTesselationObj.GLDataObject == null ||
          m_OrginalTesselationObj.GLDataObject.VAOHANDLE == null)
      {
        return true;
      }
      if (m_OrginalTesselationObj.GLDataObject.VAOHANDLE.Count == 0)
      {
        return true;
      }

      ClearIdLists();

      if (this.Parent != null && (this.Parent as FileItemNode).ExcludedState)
      {
        return true;
      }

      double[,] fullTransformation = (this.Parent as FileItemNode).GetTransformation_Cum();
      // Entities inside a drawing view take their transform from the sheet's transformed-entity
      // list rather than from the parent.
      if ((this.OriginalParent as DRARINIXTreeNode).GetNodeType() == UnifiedInterop.NODETYPE.DRAWING_VIEW)
      {
        fullTransformation = GetTransformedEntitiesTransformationMatrix();
      }
      ItemObjectInstanceData instanceObj = new ItemObjectInstanceData();
      instanceObj.bRenderState = ConsiderForRender;
      instanceObj.iNodeId = (UInt32)(this.m_NodeID);
      instanceObj.mInstanceType = this.GetInstanceType();

      // Line sets resolve to their edge colour; other types start from the instance colour and
      // apply any colour override.
      float[] InstColor = ResolveOverrideInstanceColor(InstanceColor);
      var c = new Vector4(InstColor[0], InstColor[1], InstColor[2], InstColor[3]);

      CoreProfileUtility.GLVector4 glColor = new CoreProfileUtility.GLVector4(c);

      instanceObj.mInstanceColor = glColor;
      // A null transform, such as a drawing-view entity on another sheet or one not found, becomes
      // identity.
      if (fullTransformation == null)
      {
        fullTransformation = new double[4, 4] {{ 1.0,0.0,0.0,0.0},
                                               { 0.0,1.0,0.0,0.0},
                                               { 0.0,0.0,1.0,0.0},
                                               { 0.0,0.0,0.0,1.0} };
      }
      var shaderMatrix = new CoreProfileUtility.ShaderMatrix(true);
      shaderMatrix.mMatrix = CoreProfileUtility.ToMatrix4(fullTransformation);
      instanceObj.mTransformationMatrix = shaderMatrix;
      glDataTable.AddItemObjectInstanceData(m_OrginalTesselationObj.GLDataObject.GLOBJECTID, instanceObj);

      // The pick details and mUniqueIdColorList must be built before SetUpColorPickBuffer hands
      // that list to the table.
      CreateColorUniqueIdsCollection(ref glDataTable.mPickInstanceUniqueIdDetail);
      SetUpColorPickBuffer(progress, ref glDataTable);

      return true;
    }

    /// <summary>
    /// Finds the matrix recorded for this mesh on its original drawing sheet. It returns null when
    /// that sheet's name differs, ignoring case, from the current sheet of the parent, or when no
    /// tessellation entity has the same EsId. The parent's sheet name is fetched with its current
    /// sheet index plus one. The direct cast throws if OriginalParent is some other non-null type.
    /// </summary>
    private unsafe double[,] GetTransformedEntitiesTransformationMatrix()
    {
      double[,] originalTransform = null;
      DrawingSheetNode origParent = (DrawingSheetNode)this.OriginalParent;
      if (origParent != null)
      {
        string sheetText = origParent.OriginalDataObject.NODENAME;
        DrawingItemNode currentParent = this.Parent as DrawingItemNode;
        string currSheetName = currentParent.GetSheetName(currentParent.GetCurrentSheetIndex() + 1);
        if (string.Compare(sheetText.ToLower(), currSheetName.ToLower()) != 0)
        {
          return originalTransform;
        }
        int transfEntityCount = origParent.GetTransformedEntitiesCount();
        for (int transfIndex = 0; transfIndex < transfEntityCount; transfIndex++)
        {
          ITreeNode transfEnt = null;
          double* transfMaxtrix = null;
          int matSize = 0;
          origParent.GetTransformationMatrixSizeAt(transfIndex, &matSize);
          string meshIndexStr = (this.OriginalDataObject as TesselationItemObject).GetEsId();

          // The unmanaged buffer from AllocHGlobal is sized from the matrix size reported for this
          // entry. The copy below reads 16 doubles from it, one row of four at a time, and the
          // buffer is freed before the next pass or the break.
          transfMaxtrix = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(double) * matSize).ToPointer();
          origParent.GetTransformedEntitiesAtInternal(transfIndex, ref transfEnt, ref transfMaxtrix);
          if (transfEnt != null)
          {
            NODETYPE nodeType = transfEnt.GetNodeType();
            // Only tessellation node types can carry an EsId to compare; other entities are
            // skipped.
            if (nodeType == NODETYPE.TESSELATION_FACESET || nodeType == NODETYPE.TESSELATION_LINESET ||
                nodeType == NODETYPE.TESSELATION_POINTSET)
            {
              string transfMeshIndex =
              ((transfEnt as TesselationItemNode).OriginalDataObject as TesselationItemObject).GetEsId();


              // This EsId comparison is case-sensitive, unlike the sheet name comparison above.
              if (string.Compare(meshIndexStr, transfMeshIndex) == 0)
              {
                if (originalTransform == null)
                {
                  originalTransform = new double[4, 4];
                }

                // The 16 doubles are copied row by row: offset k goes to row k/4, column k%4, so
                // offset 6 lands in [1,2].
                originalTransform[0, 0] = *(transfMaxtrix + 0);
                originalTransform[0, 1] = *(transfMaxtrix + 1);
                originalTransform[0, 2] = *(transfMaxtrix + 2);
                originalTransform[0, 3] = *(transfMaxtrix + 3);
                originalTransform[1, 0] = *(transfMaxtrix + 4);
                originalTransform[1, 1] = *(transfMaxtrix + 5);
                originalTransform[1, 2] = *(transfMaxtrix + 6);
                originalTransform[1, 3] = *(transfMaxtrix + 7);
                originalTransform[2, 0] = *(transfMaxtrix + 8);
                originalTransform[2, 1] = *(transfMaxtrix + 9);
                originalTransform[2, 2] = *(transfMaxtrix + 10);
                originalTransform[2, 3] = *(transfMaxtrix + 11);
                originalTransform[3, 0] = *(transfMaxtrix + 12);
                originalTransform[3, 1] = *(transfMaxtrix + 13);
                originalTransform[3, 2] = *(transfMaxtrix + 14);
                originalTransform[3, 3] = *(transfMaxtrix + 15);
                // Freed here because the break skips the FreeHGlobal at the end of the loop body.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(transfMaxtrix));
                break;
              }
            }
          }
          System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(transfMaxtrix));
        }
      }

      return originalTransform;
    }

    /// <summary>
    /// For types other than line sets, the result starts at -1 in all four channels, the instance
    /// colour is copied over it when present, and any override replaces RGB. CopyTo throws if
    /// InstanceColor has more than four entries.
    /// </summary>
    private float[] ResolveOverrideInstanceColor(float[] InstanceColor)
    {
      if (this.GetNodeType() == NODETYPE.TESSELATION_LINESET)
      {

        return GetEdgeResolvedColor(InstanceColor, true);
      }
      else
      {
        float[] resolvedColor = new float[4] { -1.0F, -1.0F, -1.0F, -1.0F };
        if (InstanceColor != null)
        {
          InstanceColor.CopyTo(resolvedColor, 0);
        }
        GetColorOverride(ref resolvedColor);

        return resolvedColor;
      }
    }

    /// <summary>
    /// A COLOR override replaces only red, green and blue. Alpha is forced to 1 either way, so with
    /// no instance colour and no override the result is (-1,-1,-1,1).
    /// </summary>
    private void GetColorOverride(ref float[] resolvedColor)
    {
      string pValue = string.Empty;

      if (this.GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref pValue))
      {
        double[] dColorValue = XMLUtil.GetDoublesForColorString(pValue);

        for (int colorI = 0; colorI < 3; colorI++)
        {
          resolvedColor[colorI] = (float)dColorValue[colorI];
        }
      }
      resolvedColor[3] = 1;
    }

    /// <summary>
    /// Pick colours are sent only when the GL object has an id of 0 or more and the table already
    /// holds its data; they go in with that object id and this node's NodeID.
    /// </summary>
    private void SetUpColorPickBuffer(DRARINIXProgress progress, ref CCEGLRenderData glDataTable)
    {
      if (m_OrginalTesselationObj.GLDataObject == null ||
          m_OrginalTesselationObj.GLDataObject.GLOBJECTID < 0)
        return;
      if (!glDataTable.IsObjectDataAvailable(m_OrginalTesselationObj.GLDataObject.GLOBJECTID))
      {
        return;
      }
      var ShaderObject = glDataTable.GetGLDataInfoObj(m_OrginalTesselationObj.GLDataObject.GLOBJECTID);
      glDataTable.AddPickIdsToCollection(mUniqueIdColorList, m_OrginalTesselationObj.GLDataObject.GLOBJECTID, this.NodeID);
    }

    /// <summary>
    /// Builds the pick tables for one instance. For each face and edge it records a
    /// PickEntityDetail keyed by display id, then emits one colour per id in mesh-buffer position
    /// order. The colour list must follow buffer order so a colour read back at a buffer position
    /// maps to the right id.
    /// </summary>
    private void CreateColorUniqueIdsCollection(ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail)
    {
      int nodeId = Convert.ToInt32(this.Key);

      //Add face Entities to pick collection
      var f = m_OrginalTesselationObj.GLDataObject.FaceList;

      //Sorted List based on the index of buffer 
      var positionSortedColorEntityIdList =
          new SortedList<int, uint>((m_OrginalTesselationObj.GetFaceArray().Count +
          m_OrginalTesselationObj.m_EdgeIds.Count));

      // Each FaceList value is a face position, used to fetch that face's display id.
      foreach (var decomposedData in f)
      {
        int index = decomposedData.Value;
        uint uniqueId = m_TesselationFaceGLList[index];
        AddIdToPickLists(decomposedData.Key, uniqueId, nodeId, ENTITYTYPE.FACE,
                          ref instanceUniqueIdDetail, ref positionSortedColorEntityIdList);
      }

      //Add edge Entities to pick collection
      var edges = m_OrginalTesselationObj.m_EdgeIds;
      // Edges are paired by order: the nth key of m_EdgeIds goes with the nth entry of the edge
      // display list.
      System.Collections.Generic.Dictionary<uint, UnifiedInterop.ITesselationShape>.Enumerator enumEdges = edges.GetEnumerator();
      int enumIndex = 0;

      while (enumEdges.MoveNext())
      {
        int id = (int)enumEdges.Current.Key;
        uint uniqueId = m_TesselationedgegList[enumIndex];
        AddIdToPickLists(id, uniqueId, nodeId, ENTITYTYPE.EDGE,
                          ref instanceUniqueIdDetail, ref positionSortedColorEntityIdList);
        enumIndex++;
      }

      // Add sorted color ids to pick list
      foreach (var item in positionSortedColorEntityIdList)
      {
        // The four bytes of the id, split by Byte4, become X, Y, Z and W from R, G, B and A, so
        // the id can be rebuilt from a picked colour.
        Byte4 glUnsignedId = new Byte4(BitConverter.GetBytes(item.Value));

        var glId = new Vector4(0);
        glId.W = glUnsignedId.A;
        glId.X = glUnsignedId.R;
        glId.Y = glUnsignedId.G;
        glId.Z = glUnsignedId.B;
        mUniqueIdColorList.Add(glId);

      }
    }

    /// <summary>
    /// Data is positioned in Mesh Buffer on the basis of the index(attributePointer) received via triangulation output
    /// Pick Id, unique Id, and EntityDetail are created on the basis of linear index of face and edges
    /// In case a triangulation index is required based on unique-Id we will need to create a hash table
    /// which searches and adds the index by imitating the position pointers creation in Triangulator.cs
    /// the unique Id index is evaluated only during Triangulation. Therefore we add ids of entities in the same order
    /// as they are evaluated in Triangulator.cs
    /// In Triangulator the order is Surface->Contour->Edge->Loop
    /// </summary>
    private void AddIdToPickLists(int entityId, uint uniqueId, int nodeId, ENTITYTYPE EntityType,
                                  ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail,
                                  ref SortedList<int, uint> entityUniqueIdList)
    {
      // Dictionary.Add throws if this display id is already in the table, so each id may be added
      // only once per table.
      var pickEntityDetail = new PickEntityDetail(entityId, nodeId, m_OrginalTesselationObj.GLDataObject.GLOBJECTID, EntityType);
      instanceUniqueIdDetail.Add(uniqueId, pickEntityDetail);

      // Translates the source entity id into its mesh-buffer position. An id missing from the map
      // throws, and two ids at the same position make SortedList.Add throw.
      int positionIndex = m_OrginalTesselationObj.GLDataObject.EntityIdPickBufferIndex[entityId];

      // Creating a sorted list to position the ids in the same index position as the buffer
      entityUniqueIdList.Add(positionIndex, uniqueId);
    }

    /// <summary>
    /// Stores red, green and blue only; GetColor returns them.
    /// </summary>
    public void SetColor(DRARINIXColor color)
    {
      m_Color.Red = color.Red;
      m_Color.Blue = color.Blue;
      m_Color.Green = color.Green;
    }

    public DRARINIXColor GetColor()
    {
      return m_Color;
    }

    /// <summary>
    /// The texture, volume, area and closed-mesh members from here take no action. Their getters
    /// return 0.0 or the enum default; GetTotalSurfaceArea and GetTotalEnclosedVolume compute from
    /// the shapes instead.
    /// </summary>
    public unsafe void GetTextCoordinates(ref Double* TextCoordinates_out)
    {
    }
    public unsafe void GetTextCoordinatesCount(Int32* NoTextCoordinates_out)
    {
    }

    public unsafe void SetTextureCoordinates(Int32 NoTextCoordinates_in, Double* TextCoordinates)
    {
    }

    public void SetVolume(Double StripVolume_in)
    {
    }

    public void SetSurfaceArea(Double StripSurfaceArea_in)
    {
    }

    public double GetVolume()
    {
      return 0.0;
    }

    public double GetSurfaceArea()
    {
      return 0.0;
    }

    public void SetIsClosedMesh(CLOSEDMESH ClosedMesh_in)
    {
    }

    public CLOSEDMESH GetIsClosedMesh()
    {
      return default(CLOSEDMESH);
    }

    /// <summary>
    /// The explicit interface members forward to the public members of the same name, so interface
    /// and class callers reach the same code.
    /// </summary>
    unsafe void ITesselationItemNode.SetStripData(int NoVerteices_in, float* Vertices_in, int NoNormal_in, float* Normals_in)
    {
      this.SetStripData(NoVerteices_in, Vertices_in, NoNormal_in, Normals_in);
    }

    unsafe void ITesselationItemNode.SetTextureCoordinates(int NoTextCoordinates_in, double* TextCoordinates)
    {
      this.SetTextureCoordinates(NoTextCoordinates_in, TextCoordinates);
    }

    unsafe void ITesselationItemNode.GetTextCoordinatesCount(int* NoTextCoordinates_out)
    {
      this.GetTextCoordinatesCount(NoTextCoordinates_out);
    }

    unsafe void ITesselationItemNode.GetVerticesCount(int* NoVerteices_out)
    {
      this.GetVerticesCount(NoVerteices_out);
    }

    unsafe void ITesselationItemNode.GetNormalCount(int* NoNormal_out)
    {
      this.GetNormalCount(NoNormal_out);
    }

    #endregion Functions

    #region Interface Functions

    /// <summary>
    /// These ITreeNode members forward to the node's own members of the same name.
    /// </summary>
    unsafe void ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
    {
      this.AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
    }

    unsafe void ITreeNode.AddInternalProperty(PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
    {
      this.AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
    }

    unsafe void ITreeNode.SetSourceID(sbyte* SourceID_in)
    {
      this.SetSourceID(SourceID_in);
    }

    #endregion
  }
}
