/*
 * Represents a polygon strip whose vertices are stored as consecutive pairs, so each step of two
 * vertices forms a quad split into two triangles. The geometry methods fetch flat xyz float lists
 * from GetStripData and walk them four points at a time. From these they add up surface area,
 * volume against the origin, or a volume-weighted centroid. Drawing and the pointer-based
 * interface members pass through to the base strip's index storage and to GlUtility. Clone copies
 * the index lists element by element, so the copy owns separate lists.
 */
namespace DRARINIX.MelveTor
{
	using System;
	using System.Collections.Generic;
	using DRARINIX.MathUtil;
	using UnifiedInterop;

	public class PolyStrip : TesselationStrip, ITesselationShape, ITesselationShapeDisplay, ITesselationShapeGeomInfo
	{
		public PolyStrip() : base() { }

		public TESSELATIONSTRIPTYPE GetTesselationStripType() { return TESSELATIONSTRIPTYPE.POLYSTRIP; }

		public void CreateDisplayItem(List<float> VetexData, List<float> NormalData,
				double[,] cumtrans, bool IsSelected)
		{
			List<int> StripVerticalIndices = null, StripNormalIndices = null;

			// Indices are fetched on every draw, and the caller supplies the vertex and normal
			// pools they index into.
			GetVertexNormalIndices(ref StripVerticalIndices, ref StripNormalIndices);

			DRARINIX.DisplayUtility.GlUtility.DrawPolyStrip(VetexData, NormalData, StripVerticalIndices, StripNormalIndices);
		}

		public PolyStrip Clone()
		{
			PolyStrip newPolyStrip = new PolyStrip();

			newPolyStrip.m_Color = m_Color;

			int i = 0;

			// A new list is made only if the constructor left it null, and elements are copied one
			// by one, so later edits to either strip's indices do not reach the other.
			if (newPolyStrip.m_VertexindicesList == null)
				newPolyStrip.m_VertexindicesList = new List<int>(m_VertexindicesList.Count);

			for (i = 0; i < m_VertexindicesList.Count; i++)
				newPolyStrip.m_VertexindicesList.Add(m_VertexindicesList[i]);

			// Normal indices are optional; when this strip has none, the copy's normal list stays
			// as the constructor made it.
			if (m_NormalindicesList != null)
			{
				if (newPolyStrip.m_NormalindicesList == null)
					newPolyStrip.m_NormalindicesList = new List<int>(m_NormalindicesList.Count);

				for (i = 0; i < m_NormalindicesList.Count; i++)
					newPolyStrip.m_NormalindicesList.Add(m_NormalindicesList[i]);
			}

			// The file unit is carried over so the clone reports measurements in the same unit.
			newPolyStrip.SetFileUnit(GetFileUnit());
			return (newPolyStrip);
		}
		public double GetStripSurfaceArea()
		{
			double area = 0;
			List<float> vertices = new List<float>();
			List<float> normals = new List<float>();

			this.GetStripData(ref vertices, ref normals);
			// With n vertices there are (n-2)/2 quads, using integer division. For 10 vertices
			// facets is 4, and the last quad, i = 3, reads floats 18 to 29, which are vertices 6
			// to 9. An odd trailing vertex is ignored, and fewer than four vertices give no
			// facets.
			int facets = (vertices.Count / 3 - 2) / 2;

			for (int i = 0; i < facets; i++)
			{
				// Each quad starts two vertices (six floats) after the previous one, so
				// neighbouring quads share an edge.
				int index = i * (3 * 2);
				// The quad v0,v1,v3,v2 is split along the diagonal v0-v3. P1, P2 and P3 are the
				// edges from v0 to v1, v3 and v2, and each area call gets two edges that share v0.
				double[] P1 = new double[3] { vertices[index + 3] - vertices[index],
					vertices[index + 4] - vertices[index + 1], vertices[index + 5] -
					vertices[index + 2] };
				double[] P2 = new double[3] { vertices[index + 9] - vertices[index + 0],
					vertices[index + 10] - vertices[index + 1], vertices[index + 11] -
					vertices[index + 2] };
				area += MathUtil.MathUtility.AreaOfTriangle(P1, P2);

				double[] P3 = new double[3] { vertices[index + 6] - vertices[index + 0],
					vertices[index + 7] - vertices[index + 1], vertices[index + 8] -
					vertices[index + 2] };
				area += MathUtil.MathUtility.AreaOfTriangle(P2, P3);
			}

			vertices.Clear();
			vertices = null;

			normals.Clear();
			normals = null;

			return (area);
		}
		/// <inheritdoc/>
		public double VolumeSubtendedAtOrigin()
		{
			double volume = 0;
			List<float> vertices = new List<float>();
			List<float> normals = new List<float>();

			GetStripData(ref vertices, ref normals);
			int facets = (vertices.Count / 3 - 2) / 2;

			// A non-empty normal list selects unsigned tetrahedron volumes, with the sign taken
			// from the normal at the quad's first vertex. Without normals, the signed routine is
			// used and the sign comes from the point order.
			if (normals.Count > 0) // Perform for the CLOSED Polystrip
			{
				for (int i = 0; i < facets; i++)
				{
					int index = i * (3 * 2);
					double[] P1 = new double[3] { vertices[index], vertices[index + 1],
						vertices[index + 2] };
					double[] Normal = new double[3] { normals[index], normals[index + 1],
						normals[index + 2] };
					double[] P2 = new double[3] { vertices[index + 3], vertices[index + 4],
						vertices[index + 5] };
					double[] P3 = new double[3] { vertices[index + 6], vertices[index + 7],
						vertices[index + 8] };
					double[] P4 = new double[3] { vertices[index + 9], vertices[index +
						10], vertices[index + 11] };

					double fourthVolume = MathUtility.VolumeOfTetrahedron(P1, P2,
						P4);
					double fifthVolume = MathUtility.VolumeOfTetrahedron(P1, P3, P4);

					// A negative dot product means the first vertex's normal points back toward
					// the origin side, so both tetrahedra of this quad count as negative.
					if (VectorMath.VectorDot(P1, Normal) < 0)
					{
						fourthVolume *= -1;
						fifthVolume *= -1;
					}
					volume += fourthVolume + fifthVolume;
				}
			}
			else // Perform for the OPENED Polystrip
			{
				for (int i = 0; i < facets; i++)
				{
					int index = i * (3 * 2);  // 6 From 3D P1 - P4

					double[] P1 = new double[3] { vertices[index], vertices[index + 1],
						vertices[index + 2] };
					double[] P2 = new double[3] { vertices[index + 3], vertices[index + 4],
						vertices[index + 5] };
					double[] P3 = new double[3] { vertices[index + 6], vertices[index + 7],
						vertices[index + 8] };
					double[] P4 = new double[3] { vertices[index + 9], vertices[index +
						10], vertices[index + 11] };

					// The order P1,P2,P4 and then P1,P4,P3 gives both triangles the same winding
					// as v0,v1,v3,v2, so their signed volumes add consistently.
					double fourthVolume = MathUtility.VolumeOfTetrahedronWithSign(P1,
						P2, P4);
					double fifthVolume = MathUtility.VolumeOfTetrahedronWithSign(P1,
						P4, P3);

					volume += fourthVolume + fifthVolume;
				}
			}

			vertices.Clear();
			vertices = null;

			normals.Clear();
			normals = null;

			return volume;
		}
		/// <inheritdoc/>
		public double[] WeightedCenterOfGravity(ref double volume)
		{
			// volume is reset here and becomes the summed signed volume. The returned vector is
			// the sum of each tetrahedron's centroid times its signed volume, so dividing it by
			// volume gives the centroid.
			volume = 0;

			double[] weightedCG = new double[3];
			double[] localCG = new double[3];

			List<float> vertices = new List<float>();
			List<float> normals = new List<float>();

			GetStripData(ref vertices, ref normals);
			int facets = (vertices.Count / 3 - 2) / 2;

			for (int i = 0; i < facets; i++)
			{
				int index = i * (3 * 2);  // 6 From 3D P1 - P4

				double[] P1 = new double[3] { vertices[index], vertices[index + 1],
					vertices[index + 2] };
				double[] P2 = new double[3] { vertices[index + 3], vertices[index + 4],
					vertices[index + 5] };
				double[] P3 = new double[3] { vertices[index + 6], vertices[index + 7],
					vertices[index + 8] };
				double[] P4 = new double[3] { vertices[index + 9], vertices[index +
					10], vertices[index + 11] };

				double fourthVolume = MathUtility.VolumeOfTetrahedronWithSign(P1, P2,
					P4);

				// A tetrahedron's centroid is the mean of its four corners. The fourth corner is
				// the origin, which adds zero, hence three points over 4. For P1=(1,0,0),
				// P2=(0,1,0), P4=(0,0,1) this gives (0.25,0.25,0.25).
				localCG[0] = (1d / 4d) * (P1[0] + P2[0] + P4[0]);
				localCG[1] = (1d / 4d) * (P1[1] + P2[1] + P4[1]);
				localCG[2] = (1d / 4d) * (P1[2] + P2[2] + P4[2]);

				weightedCG[0] += localCG[0] * fourthVolume;
				weightedCG[1] += localCG[1] * fourthVolume;
				weightedCG[2] += localCG[2] * fourthVolume;

				volume += fourthVolume;

				double fifthVolume = MathUtility.VolumeOfTetrahedronWithSign(P1, P4,
					P3);

				localCG[0] = (1d / 4d) * (P1[0] + P4[0] + P3[0]);
				localCG[1] = (1d / 4d) * (P1[1] + P4[1] + P3[1]);
				localCG[2] = (1d / 4d) * (P1[2] + P4[2] + P3[2]);

				weightedCG[0] += localCG[0] * fifthVolume;
				weightedCG[1] += localCG[1] * fifthVolume;
				weightedCG[2] += localCG[2] * fifthVolume;

				volume += fifthVolume;
			}
			vertices.Clear();
			vertices = null;

			normals.Clear();
			normals = null;

			return weightedCG;
		}

		/// <summary>
		/// The unsafe interface members only pass raw pointers and counts on to the base strip's
		/// methods of the same name.
		/// </summary>
		unsafe void ITesselationShape.SetStripIndices(int NoVertexIndices_in, int* StripVertexIndices_in,
			int NoNormalIndices_in, int* StripNormalIndices_in)
		{
			SetStripIndices(NoVertexIndices_in, StripVertexIndices_in,
				NoNormalIndices_in, StripNormalIndices_in);
		}

		unsafe void ITesselationShape.SetStripTextCoordinateIndices(int NoTextCoordinateIndices_in,
			int* StripTextCoordinateIndices_in)
		{
			SetStripTextCoordinateIndices(NoTextCoordinateIndices_in, StripTextCoordinateIndices_in);
		}

		unsafe void ITesselationShape.GetVertexIndicesCount(int* NoVertexIndices_out)
		{
			GetVertexIndicesCount(NoVertexIndices_out);
		}

		unsafe void ITesselationShape.GetNormalIndicesCount(int* NoNormalIndices_out)
		{
			GetNormalIndicesCount(NoNormalIndices_out);
		}

		unsafe void ITesselationShape.GetStripIndices(ref int* StripVerticalIndices_out, ref int* StripNormalIndices_out)
		{
			GetStripIndices(ref StripVerticalIndices_out, ref StripNormalIndices_out);
		}

		unsafe void ITesselationShape.GetTextCoordinateIndicesCount(int* NoTextCoordinateIndices_out)
		{
			GetTextCoordinateIndicesCount(NoTextCoordinateIndices_out);
		}

		unsafe void ITesselationShape.GetStripTextCoordinateIndices(ref int* StripTextCoordinateIndices_out)
		{
			GetStripTextCoordinateIndices(ref StripTextCoordinateIndices_out);
		}
	}
}
