using System.Collections.Generic;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using static DRARINIX.EnSuiteUIUtility.FileHierarchaUtility;

namespace DRARINIX.MelveTor
{
    public class TesselationStrip 
    {
		private TesselationItemObject m_ParentTessObject;
		protected List<int> m_VertexindicesList;
		protected List<int> m_NormalindicesList;
		protected DRARINIXColor m_Color;
		private CCEUNITS m_eRootFileUnit;
		protected double m_transperancy;
		public TesselationStrip()
		{
			//Initialize the colors incase there are no colors in actual file
			m_Color.Red = -1;
			m_Color.Green = -1;
			m_Color.Blue = -1;
			// Meter is the default until SetFileUnit passes on the root file's unit.
			m_eRootFileUnit = CCEUNITS.Meters;
			m_ParentTessObject = null;
		}
		/// <summary>
		/// To set or get the parent tessellated object which will contain vertex and normal arrays
		/// </summary>
		public TesselationItemObject PARENTTESSELATEDOBJECT
		{
			get { return m_ParentTessObject; }
			set { m_ParentTessObject = value; }
		}
		public  TESSELATIONSTRIPTYPE GetTesselationStripType()
		{
			// This cast works only if a subclass implements ITesselationShape; on this class alone
			// it yields null.
			return (this as ITesselationShape).GetTesselationStripType();
		}

		internal void GetStripData(ref List<float> Vertices, ref List<float> Normals)
		{
			if (Vertices == null)
				Vertices = new List<float>();
			if (Normals == null)
				Normals = new List<float>();
			// Caller lists are reused and cleared, so the output never keeps data from an earlier
			// call.
			Vertices.Clear();
			Normals.Clear();
			if (m_VertexindicesList != null && m_VertexindicesList.Count > 0)
			{
				List<float> tesselatedVertices=null;
				List<float> tesselatedNormals=null;
				PARENTTESSELATEDOBJECT.GetTesselatedVertexAndNormal(ref tesselatedVertices, ref tesselatedNormals);
				for (int i = 0; i < m_VertexindicesList.Count; i++)
				{
					// Each index names a vertex, not a float, so it is scaled by three to reach
					// its x, y, z triple; index 4 reads floats 12, 13 and 14.
					int indexIntoVertices=m_VertexindicesList[i] * 3;
					Vertices.Add(tesselatedVertices[indexIntoVertices]);
					Vertices.Add(tesselatedVertices[indexIntoVertices+1]);
					Vertices.Add(tesselatedVertices[indexIntoVertices+2]);
				}
				// Normals are filled only when vertex indices exist; with no vertex indices both
				// lists come back empty.
				if (m_NormalindicesList != null)
				{
					for (int i = 0; i < m_NormalindicesList.Count; i++)
					{
						// Normals are indexed separately from vertices, so the two output lists
						// can differ in length.
						int indexIntoNormals = m_NormalindicesList[i] * 3;
						Normals.Add(tesselatedNormals[indexIntoNormals]);
						Normals.Add(tesselatedNormals[indexIntoNormals + 1]);
						Normals.Add(tesselatedNormals[indexIntoNormals + 2]);
					}
				}
			}
		}

		public void GetUpdatedBoundingBox(double[,] dTransfMatrix, ref Box3D BoundingBox)
		{
			// An empty strip leaves the caller's box unchanged, so a box can be accumulated over
			// many strips.
			if (m_VertexindicesList != null && m_VertexindicesList.Count > 0)
			{
				List<float> tesselatedVertices = null;
				PARENTTESSELATEDOBJECT.GetTesselatedVertices(ref tesselatedVertices);
				for (int i = 0; i < m_VertexindicesList.Count; i++)
				{
					int indexIntoVertices = m_VertexindicesList[i] * 3;
					EsPoint _point = new EsPoint(tesselatedVertices[indexIntoVertices], tesselatedVertices[indexIntoVertices+1], tesselatedVertices[indexIntoVertices+2]);
					// Each point is transformed before it is merged, so the box grows in the space
					// of the given matrix, not in model space.
					_point.coord = Matrix4X4.TransformPoint(dTransfMatrix, _point.coord);
					MathUtility.UpdateBoundingBox(_point, ref BoundingBox);
				    _point = null;
				}
				tesselatedVertices = null;
			}
		}
		/// <summary>
		/// Sets the color for this strip
		/// </summary>
		/// <param name="color"></param>
		public void SetColor(DRARINIXColor color)
		{
			// Only the three channels are copied; any other field of the colour keeps its earlier
			// value.
			m_Color.Red = color.Red;
			m_Color.Blue = color.Blue;
			m_Color.Green = color.Green;
		}
		/// <summary>
		/// Gets the colors for this strip
		/// </summary>
		/// <returns></returns>
		public DRARINIXColor GetColor()
		{
			return m_Color;
		}
		/// <summary>
		/// Sets the file unit of the strip, which is the file unit of the root file this strip is associated with.
		/// </summary>
		/// <param name="fileUnit"></param>
		public void SetFileUnit(CCEUNITS fileUnit)
		{
			m_eRootFileUnit = fileUnit;
		}
		/// <summary>
		/// Gets the file Unit for this strip.
		/// </summary>
		/// <returns></returns>
		public CCEUNITS GetFileUnit()
		{
			return m_eRootFileUnit;
		}

		public void ClearStripData()
		{
			// An empty list is kept rather than nulled; either way the parent link is dropped
			// below.
			if (m_VertexindicesList != null && m_VertexindicesList.Count>0)
			{
				m_VertexindicesList.Clear();
				m_VertexindicesList = null;
			}
			if (m_NormalindicesList != null && m_NormalindicesList.Count > 0)
			{
				m_NormalindicesList.Clear();
				m_NormalindicesList = null;
			}
			m_ParentTessObject = null;
		}

		#region ITesselationShape Methods

		/// <summary>
		/// Set indices of intimidate list into PARENTTESSELATIONOBJECT list to arrV and nV lists in each node consisting a shape.
		/// </summary>
		/// <param name="VertexIndices"></param>
		/// <param name="NormalIndices"></param>
		public void SetStripIndices(List<int> VertexIndices, List<int> NormalIndices)
		{
			if (VertexIndices != null)
			{
				// The caller's list is stored, not copied, so later changes to it show up in this
				// strip; a null argument keeps the previous list.
				m_VertexindicesList = VertexIndices; ;
			}
			if (NormalIndices != null)
			{
				m_NormalindicesList = NormalIndices;
			}
		}

		/// <summary>
		/// Set indices of intimidate list into PARENTTESSELATIONOBJECT list to arrV and nV lists in each node consisting a shape.
		/// </summary>
		/// <param name="NoVertexIndices"></param>
		/// <param name="stripVertexIndices"></param>
		/// <param name="NoNormalIndices"></param>
		/// <param name="stripNormalIndices"></param>
		public unsafe void SetStripIndices(int NoVertexIndices, int* stripVertexIndices, int NoNormalIndices, int* stripNormalIndices)
		{
			if (stripVertexIndices != null && NoVertexIndices > 0)
			{
				// The pointer data is copied into a new list, so the native buffer may be released
				// after this call returns.
				m_VertexindicesList = new List<int>(NoVertexIndices);
				for (int ii = 0; ii < NoVertexIndices; ii++)
				{
					m_VertexindicesList.Add(stripVertexIndices[ii]);
				}
			}

			// A null pointer or a zero count leaves the existing normal list untouched instead of
			// clearing it.
			if (stripNormalIndices != null && NoNormalIndices > 0)
			{
				m_NormalindicesList = new List<int>(NoNormalIndices);
				for (int ii = 0; ii < NoNormalIndices; ii++)
				{
					m_NormalindicesList.Add(stripNormalIndices[ii]);
				}
			}
			stripVertexIndices = null;
			stripNormalIndices = null;
		}

		public void GetVertexNormalIndices(ref List<int> VertexIndices, ref List<int> NormalIndices)
		{
			// The stored lists are handed out directly, and may be null when no indices were set.
			VertexIndices = m_VertexindicesList;
			NormalIndices = m_NormalindicesList;
		}

		protected void Clone()
		{

		}

		/// <summary>
		/// Gets count of intimidate list into PARENTTESSELATEDOBJECT list corresponding to vertices indices
		/// </summary>
		/// <param name="NoVertexIndices_out"></param>
		public unsafe void GetVertexIndicesCount(int* NoVertexIndices_out)
		{
			// A strip that never received vertex indices reports zero, matching an empty list.
			if (m_VertexindicesList != null)
				*NoVertexIndices_out = m_VertexindicesList.Count;
			else
				*NoVertexIndices_out = 0;
		}

		/// <summary>
		/// Gets count of intimidate list into PARENTTESSELATEDOBJECT list corresponding to normals indices
		/// </summary>
		/// <param name="NoNormalIndices_out"></param>
		public unsafe void GetNormalIndicesCount(int* NoNormalIndices_out)
		{
			if (m_NormalindicesList != null)
				*NoNormalIndices_out = m_NormalindicesList.Count;
			else
				*NoNormalIndices_out = 0;
		}

		/// <summary>
		/// Get indices of intimidate list into PARENTTESSELATIONOBJECT list to arrV and nV lists in each node consisting a shape.
		/// </summary>
		/// <param name="StripVerticalIndices_out"></param>
		/// <param name="StripNormalIndices_out"></param>
		public unsafe void GetStripIndices(ref int* StripVerticalIndices_out, ref int* StripNormalIndices_out)
		{
			// The output buffers must hold at least as many ints as the counts reported by
			// GetVertexIndicesCount and GetNormalIndicesCount; no bound is checked here.
			if (m_VertexindicesList != null && StripVerticalIndices_out != null)
			{
				for (int ii = 0; ii < m_VertexindicesList.Count; ii++)
				{
					StripVerticalIndices_out[ii] = m_VertexindicesList[ii];
				}
			}

			if (m_NormalindicesList != null && StripNormalIndices_out != null)
			{
				for (int ii = 0; ii < m_NormalindicesList.Count; ii++)
				{
					StripNormalIndices_out[ii] = m_NormalindicesList[ii];
				}
			}
		}


		/// <summary>
		/// Set pN of transperancy for CAD faces. 1.0 means opaque.0 less than 1 indicate transparancy
		/// </summary>
		/// <param name="transperancy_in"></param>
		public void SetTransparency(double transperancy_in)
		{
			m_transperancy = transperancy_in;
		}

		/// <summary>
		/// Get pN of transperancy for CAD faces. 1.0 means opaque.0 less than 1 indicate transparancy
		/// </summary>
		public double GetTransparency()
		{
			return m_transperancy;
		}


		public unsafe void SetStripTextCoordinateIndices(int NoTextCoordinateIndices_in, int* StripTextCoordinateIndices_in)
		{
			return;
		}

		public unsafe void GetStripTextCoordinateIndices(ref int* StripTextCoordinateIndices_out)
		{
			return;
		}

		public unsafe void GetTextCoordinateIndicesCount(int* NoTextCoordinateIndices_out)
		{
			return;
		}

        #endregion
    }
}
