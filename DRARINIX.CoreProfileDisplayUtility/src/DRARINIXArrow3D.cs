/*
 * Builds and draws a 3D arrow mesh with OpenGL: a cylindrical shaft, a flat disk at the top of the
 * shaft, and a cone head. GenerateArrowBuffers runs the three generators in a fixed order. Each
 * generator appends positions, normals and indices to staging lists shared by the whole class. The
 * lists are then uploaded as GPU buffers, cleared, and tied together in one vertex array object.
 * DrawArrow activates the shared shader and issues one instanced draw of that VAO. Changing
 * ArrowHeight deletes and rebuilds the GPU objects, while radius and color changes take effect
 * only at the next generation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace DRARINIX.CoreProfileDisplayUtility
{
	using static CoreProfileUtility;

	/// <summary>
	/// Owns the GPU buffers and VAO it creates, which Dispose deletes; the shader is passed in and
	/// Dispose never touches it.
	/// </summary>
	public class DRARINIXArrow3D : IDisposable
	{
		/// <summary>
		/// Read only when gluDrawCone fills the color list, so a new color appears only after the
		/// buffers are generated again.
		/// </summary>
		public Color ArrowColor { get => m_ArrowColor; set => m_ArrowColor = value; }

		/// <summary>
		/// Staging lists filled by the cylinder, disk and cone generators in that order, with one
		/// entry per vertex in each list; they are emptied right after upload.
		/// </summary>
		private List<Vector3> positionVboData = new List<Vector3>();
		private List<Vector4> colorVboData = new List<Vector4>();
		private List<int> indicesVboData = new List<int>();

		/// <summary>
		/// Holds the cone's fan-ordered indices apart from the strip indices until
		/// GenerateArrowBuffers merges them.
		/// </summary>
		List<int> ConeIndices = new List<int>();

		// shader
		private DRARINIXWorldAxesShader m_ArrowShader;

		// arrow data
		private double m_ArrowRadius;
		private double m_ArrowHeight;
		private double m_CylpositionAlongZ;
		private uint m_CylinderStacks;
		private uint m_CylinderSlices;
		private Matrix4 m_RotationMatrix;
		private uint m_diskSlices;
		private double m_diskOuterRadius;

		private Color m_ArrowColor;

		// normal vbo data for cylinder
		List<Vector3> arrowNormal = new List<Vector3>();
		/// <summary>
		/// Edge vectors and their unnormalized cross products, collected while the cylinder's
		/// normals are computed.
		/// </summary>
		List<Vector3> subtractNormal = new List<Vector3>();
		List<Vector3> normalizeNormal = new List<Vector3>();

		// gl buffers
		private DataBufferHandles m_DataBufferHandle;
		private IndexBufferHandle m_TriStripIndexHandle;

		//VAOs
		private VaoDetails m_ArrowTriStripVao;

		/// <summary>
		/// Sets default sizes only; no buffer or VAO exists until GenerateArrowBuffers is called.
		/// </summary>
		public DRARINIXArrow3D(DRARINIXWorldAxesShader shader)
		{
			// set shader pointers
			m_ArrowShader = shader;


			m_ArrowRadius = 0.05;
			m_ArrowHeight = 1.0f;

			m_CylinderSlices = 200;
			m_CylinderStacks = 1;
			m_CylpositionAlongZ = 0.0f;

			// With the default radius 0.05 this gives 0.075.
			m_diskOuterRadius = m_ArrowRadius * 1.5;
			m_diskSlices = m_CylinderSlices;

			m_ArrowColor = Color.Black;
			m_RotationMatrix = Matrix4.Identity;

		}

		public double ArrowRadius
		{
			get { return m_ArrowRadius; }
			// Updates the stored radius without rebuilding anything, so the mesh keeps its old
			// size until GenerateArrowBuffers runs again.
			set
			{
				if (value != m_ArrowRadius)
				{
					m_ArrowRadius = value;
					m_diskOuterRadius = m_ArrowRadius * 1.5;
				}
			}
		}
		public double ArrowHeight
		{
			get { return m_ArrowHeight; }
			set
			{
				if (value != m_ArrowHeight)
				{
					m_ArrowHeight = value;

					// Deletes the current data buffers and VAO before new ones are generated over
					// the same handle fields.
					ClearBuffers();
					GenerateArrowBuffers();
				}
			}
		}
		public void SetModelViewMatrix(OpenTK.Matrix4 modelViewMatrix)
		{
			m_RotationMatrix = modelViewMatrix;
		}

		public void DrawArrow()
		{
			// Draws nothing when the shader cannot be activated.
			if (!m_ArrowShader.ActivateShader())
			{
				return;
			}

			m_ArrowShader.BindUniformBuffers();

			// Draws three instances of the single arrow VAO, after the shader's uniform buffers
			// have been bound.
			DrawElementsInstanced(m_ArrowTriStripVao, 3);
		}
		public bool ActivateShader()
		{
			return m_ArrowShader.ActivateShader();
		}
		public bool ActivateProgram()
		{
			return m_ArrowShader.ActivateProgram();
		}
		/// <summary>
		/// With defaults (radius 0.05, height 1) the shaft has radius 0.0375 and spans z 0 to 1.5.
		/// The disk has radius 0.1 at z 1.5, and the cone base sits at z 1.5. The cylinder must be
		/// built first because its normal loop reads positionVboData from index 0. The cone must
		/// come last because it writes a color for every position gathered so far.
		/// </summary>
		public void GenerateArrowBuffers()
		{
			// Generate Vbo Data
			gluDrawCylinder(m_ArrowRadius * .75f, m_ArrowRadius * .75f, m_ArrowHeight * 1.5f, m_CylinderSlices, m_CylinderStacks, m_CylpositionAlongZ);
			gluPartialDisk(0.0f, m_ArrowRadius * 2.0f, m_diskSlices, m_ArrowHeight * 1.5f);
			gluDrawCone(m_ArrowRadius * 2, m_ArrowHeight * 3.0f * 1.5f / 10, m_CylinderSlices, m_CylinderStacks, m_ArrowHeight * 1.5f);

			// Positions, normals and colors line up because each generator adds one normal per
			// position: 400 for the cylinder, 402 for the disk and 201 for the cone with 200
			// slices, 1003 in all.
			m_DataBufferHandle.m_iPositionVboHandle = GenerateBuffer(positionVboData);
			positionVboData.Clear();
			m_DataBufferHandle.m_iNormalVboHandle = GenerateBuffer(arrowNormal);
			arrowNormal.Clear();
			m_DataBufferHandle.m_iColorBufferID = GenerateBuffer(colorVboData);
			colorVboData.Clear();

			// The cone's fan-ordered indices are handed over together with the strip list before
			// upload, because the buffer is tagged TriStrip.
			TransformFanStriptoTriStrip(ref ConeIndices, ref indicesVboData);
			m_TriStripIndexHandle.m_iIndexHandle = GenerateIndexBuffer(indicesVboData);
			m_TriStripIndexHandle.bufferElementType = BufferDataType.TriStrip;
			// The count is taken after the cone indices have been merged, so it covers all three
			// parts and their restart markers.
			m_TriStripIndexHandle.m_iIndicesCount = indicesVboData.Count;
			indicesVboData.Clear();

			GenerateArrowVao();
		}

		/// <summary>
		/// Combines the current data handles and strip index buffer into the VAO that DrawArrow
		/// uses.
		/// </summary>
		private void GenerateArrowVao()
		{
			VboDetails arrowVboDetails = new VboDetails();
			arrowVboDetails.m_DataHandles = m_DataBufferHandle;
			arrowVboDetails.m_IndexDetails = m_TriStripIndexHandle;
			arrowVboDetails.m_iIndicesCount = m_TriStripIndexHandle.m_iIndicesCount;

			m_ArrowTriStripVao = CreateVAO(arrowVboDetails);

		}
		/// <summary>
		/// Fills a ring between innerRadius and outerRadius at a fixed z; called with innerRadius
		/// 0, each strip pair joins the center to a rim point, giving a solid disk.
		/// </summary>
		void gluPartialDisk(double innerRadius, double outerRadius, uint slices, double positionAlongZ)
		{


			int loops = 1;
			double startAngle = 0.0;
			double sweepAngle = 360;
			int j, i;
			List<float> cosCache = new List<float>();
			List<float> sinCache = new List<float>();


			// Sweep is fixed at 360, so these clamps leave it unchanged and the wrap-around step
			// below applies.
			if (sweepAngle < -360.0) sweepAngle = 360;
			if (sweepAngle > 360.0) sweepAngle = 360;
			if (sweepAngle < 0) { startAngle += sweepAngle; sweepAngle = -sweepAngle; }



			float drand, PIConvert;
			float deltaRadius = (float)(outerRadius - innerRadius);
			float r1, r2;

			PIConvert = (float)(startAngle / 180.0f * Math.PI);

			for (j = 0; j <= slices; j++)
			{
				drand = (float)(PIConvert + Math.PI * sweepAngle / 180.0f * j / slices);
				// cosCache receives sines and sinCache cosines, so each disk vertex gets x = r·sin
				// and y = r·cos, the same angular layout as the cylinder and cone.
				cosCache.Insert(j, (float)(Math.Sin(drand)));
				sinCache.Insert(j, (float)(Math.Cos(drand)));


			}

			// Angle index slices already equals 2π; inserting element 0 there makes the last pair
			// reuse the exact first coordinates.
			if (sweepAngle == 360.0)
			{
				cosCache.Insert((int)slices,cosCache.ElementAt(0));
				sinCache.Insert((int)slices,sinCache.ElementAt(0));
			}

			int count2 = positionVboData.Count();

			for (j = loops, i = 0 ; i < j; i++)
			{
				// With loops = 1, r1 is the outer radius and r2 the inner one.
				r1 = (float)(outerRadius - deltaRadius * ((float)i / (float)loops));
				r2 = (float)(outerRadius - deltaRadius * ((float)(i + 1) / (float)loops));
				for (int k = 0; k <= (int)slices; k++)
				{

					positionVboData.Add(new Vector3((float)(r2 * cosCache.ElementAt(k)), (float)(r2 * sinCache.ElementAt(k)), (float)positionAlongZ));
					positionVboData.Add(new Vector3((float)(r1 * cosCache.ElementAt(k)), (float)(r1 * sinCache.ElementAt(k)), (float)positionAlongZ));
				}
				// Writes one normal for each of the 2 * (slices + 1) positions.
				for (int k = 0; k <= (int)(slices * 2 + 1); k++)
				{

					// Every disk vertex faces −Z.
					arrowNormal.Add(new Vector3((float)(0), (float)(0), (float)(-1.0)));
				}

				// Only the first 2·slices vertices are indexed; the strip closes by repeating the
				// first two indices, then ends with the restart index.
				for (int k = 0; k < (int)(slices * 2); k++)
				{
					indicesVboData.Add(count2 + k);
				}
				indicesVboData.Add(count2);
				indicesVboData.Add(count2 + 1);

				indicesVboData.Add(mPrimitiveRestartIndex);

			}
			cosCache.Clear();
			sinCache.Clear();



		}
		/// <summary>
		/// Builds an open tube along +Z as one strip per stack, with each slice contributing a
		/// bottom vertex and a top vertex.
		/// </summary>
		void gluDrawCylinder(double baseRadius, double topRadius, double height, uint slices, uint stacks, double positionAlongZ)
		{
			int i, j;
			List<float> sinCache = new List<float>();
			List<float> cosCache = new List<float>();
			List<float> sinCache2 = new List<float>();
			List<float> cosCache2 = new List<float>();
			List<float> sinCache3 = new List<float>();
			List<float> cosCache3 = new List<float>();
			float angle;

			float zLow, zHigh;

			float length;
			float deltaRadius;
			float zNormal;
			float xyNormalRatio;
			float radiusLow, radiusHigh;
			int needCache = 1;
			int count2 = positionVboData.Count();

			// Invalid sizes return without adding anything, so the disk and cone are still
			// generated after it.
			if (slices < 2 || stacks < 1 || baseRadius < 0.0 || topRadius < 0.0 || height < 0.0)
			{
				return;
			}
			deltaRadius = (float)(baseRadius - topRadius);
			// For equal radii deltaRadius is 0, so length equals the height, 1.5 by default.
			length = (float)(Math.Sqrt(deltaRadius * deltaRadius + height * height));
			if (length == 0.0)
			{
				return;
			}

			needCache = 1;
			if (needCache == 1)
			{
				zNormal = (float)(deltaRadius / length);
				xyNormalRatio = (float)(height / length);


				for (j = 0; j < slices; j++)
				{
					angle = (float)(2.0f * Math.PI * j / slices);
					if (needCache == 1)
					{
						sinCache2.Insert(j, (float)(xyNormalRatio * Math.Sin(angle)));
						cosCache2.Insert(j, (float)(xyNormalRatio * Math.Cos(angle)));
					}

					sinCache.Insert(j, (float)(Math.Sin(angle)));
					cosCache.Insert(j, (float)(Math.Cos(angle)));

				}
				// Duplicates angle 0 at index slices so the caches close the circle.
				sinCache.Insert(((int)slices), sinCache.ElementAt(0));
				cosCache.Insert(((int)slices), cosCache.ElementAt(0));

				if (needCache == 1)
				{
					sinCache2.Insert((int)slices, sinCache2.ElementAt(0));
					cosCache2.Insert((int)slices, cosCache2.ElementAt(0));
				}

			}
			for (i = 0; i < stacks; i++)
			{

				// With one stack, zLow is 0 and zHigh is the full height, both shifted by
				// positionAlongZ.
				zLow = (float)(i * height / stacks);
				zHigh = (float)((i + 1) * height / stacks);

				radiusLow = (float)(baseRadius - deltaRadius * ((float)i / stacks));
				radiusHigh = (float)(baseRadius - deltaRadius * ((float)(i + 1) / stacks));
				for (j = 0; j < slices; j++)
				{

					positionVboData.Add(new Vector3((float)(radiusLow * sinCache.ElementAt(j)), (float)(radiusLow * cosCache.ElementAt(j)), (float)(zLow + positionAlongZ)));
					positionVboData.Add(new Vector3((float)(radiusHigh * sinCache.ElementAt(j)), (float)(radiusHigh * cosCache.ElementAt(j)), (float)(zHigh + positionAlongZ)));
				}


				int count = 0;
				int normalCount = 0;
				// Computes two face normals per slice from the quad formed by vertices j, j+1, j+3
				// and j+2. The indices are absolute positions in positionVboData, which assumes
				// the cylinder's vertices start at index 0.
				for (j = 0; j <= ((slices - 1) * 2); j = j + 2)
				{
					if (j != (slices - 1) * 2)
					{
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(j), positionVboData.ElementAt(j + 1)));
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(j + 1), positionVboData.ElementAt(j + 3)));
						normalizeNormal.Add(Vector3.Cross(subtractNormal.ElementAt(count), subtractNormal.ElementAt(count + 1)));
						arrowNormal.Add(Vector3.Normalize(normalizeNormal.ElementAt(normalCount)));
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(j + 3), positionVboData.ElementAt(j + 2)));
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(j + 2), positionVboData.ElementAt(j)));
						normalizeNormal.Add(Vector3.Cross(subtractNormal.ElementAt(count + 2), subtractNormal.ElementAt(count + 3)));
						arrowNormal.Add(Vector3.Normalize(normalizeNormal.ElementAt(normalCount + 1)));

						count = count + 4;
						normalCount = normalCount + 2;
					}
					else
					{
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(j), positionVboData.ElementAt(j + 1)));
						// The last slice wraps around to vertices 0 and 1 to close the tube.
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(j + 1), positionVboData.ElementAt(1)));
						normalizeNormal.Add(Vector3.Cross(subtractNormal.ElementAt(count), subtractNormal.ElementAt(count + 1)));
						arrowNormal.Add(Vector3.Normalize(normalizeNormal.ElementAt(normalCount)));
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(1), positionVboData.ElementAt(0)));
						subtractNormal.Add(Vector3.Subtract(positionVboData.ElementAt(0), positionVboData.ElementAt(j)));
						normalizeNormal.Add(Vector3.Cross(subtractNormal.ElementAt(count + 2), subtractNormal.ElementAt(count + 3)));
						arrowNormal.Add(Vector3.Normalize(normalizeNormal.ElementAt(normalCount + 1)));

					}
				}
				// Slices 200 starting at 0 give indices 0 to 399, then 0 and 1 to close the tube,
				// then the restart index: 403 entries.
				for (int k = 0; k < (int)(slices * 2); k++)
				{
					indicesVboData.Add(count2 + k);
				}
				indicesVboData.Add(count2);
				indicesVboData.Add(count2 + 1);
				indicesVboData.Add(mPrimitiveRestartIndex);



			}

			sinCache.Clear();
			cosCache.Clear();
			sinCache2.Clear();
			cosCache2.Clear();
			sinCache3.Clear();
			cosCache3.Clear();
		}
		/// <summary>
		/// Adds an apex vertex and a rim of slices vertices. The apex z is derived from
		/// positionAlongZ rather than from height.
		/// </summary>
		void gluDrawCone(double baseRadius, double height, uint slices, uint stacks, double positionAlongZ)
		{
			int i, j;
			List<float> sinCache = new List<float>();
			List<float> cosCache = new List<float>();
			float angle;


			for (i = 0; i <= slices; i++)
			{
				angle = 2.0f * (float)Math.PI * i / slices;
				sinCache.Insert(i, (float)(Math.Sin(angle)));
				cosCache.Insert(i, (float)(Math.Cos(angle)));

			}
			sinCache.Insert((int)slices, sinCache.ElementAt(0));
			cosCache.Insert((int)slices, cosCache.ElementAt(0));
			int count = positionVboData.Count();

			Vector3 conePosition;
			conePosition = new Vector3();
			// With positionAlongZ 1.5 the apex lands at z 1.95.
			conePosition = new Vector3(0.0f, 0.0f, (float)(positionAlongZ * 1.3));


			positionVboData.Add(new Vector3((float)conePosition.X, (float)conePosition.Y, (float)conePosition.Z));
			arrowNormal.Add(new Vector3(0.0f, 0.0f, 1.0f));

			List<Vector3> position = new List<Vector3>();
			for (j = 0; j < slices; j++)
			{
				Vector3 t1 = new Vector3();
				// Rim vertices lie at the cone base z and use the same x = r·sin, y = r·cos layout
				// as the shaft.
				t1 = new Vector3((float)baseRadius * sinCache.ElementAt(j), (float)baseRadius * cosCache.ElementAt(j), (float)(positionAlongZ));
				position.Add(t1);
				positionVboData.Add(new Vector3((float)baseRadius * sinCache.ElementAt(j), (float)baseRadius * cosCache.ElementAt(j), (float)(positionAlongZ)));
			}
			for (int k = 0; k < position.Count; k++)
			{
				Vector3 A = position[k];
				Vector3 B;

				if (k == position.Count - 1)
				{
					B = position[0];
				}
				else
				{
					B = position[k + 1];
				}
				// Each rim normal is the normalized cross product of the apex-to-next-rim and
				// apex-to-this-rim edges, wrapping to the first rim vertex after the last one.
				Vector3 PA = conePosition - A;
				Vector3 t1 = Vector3.Cross(conePosition - B, PA);
				t1.Normalize();
				arrowNormal.Add(t1);
			}

			// Fan order is apex first, then rim vertices from the highest index down, then the
			// highest again to close. With count 802 and 200 slices, that is 802, 1002 down to
			// 803, then 1002 and the restart index.
			ConeIndices.Add(count);

			for (j = ((int)slices); j > 0; j--)
			{
				ConeIndices.Add((count + j));

			}
			ConeIndices.Add((count + (int)slices));
			ConeIndices.Add(mPrimitiveRestartIndex);

			Vector4 arrowColor;
			arrowColor = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);
			// Converts the 0–255 byte channels to 0–1; alpha stays 1 whatever ArrowColor.A is, so
			// black gives (0,0,0,1).
			arrowColor.X = (m_ArrowColor.R / 255f);
			arrowColor.Y = (m_ArrowColor.G / 255f);
			arrowColor.Z = (m_ArrowColor.B / 255f);

			// Runs over every position in the list, including the cylinder and disk, so the whole
			// arrow gets one color.
			for (int m = 0; m < positionVboData.Count; m++)
			{
				colorVboData.Add(arrowColor);
			}
			sinCache.Clear();
			cosCache.Clear();

		}

		/// <summary>
		/// Deletes the vertex data buffers and the VAO.
		/// </summary>
		public void ClearBuffers()
		{

			DeleteBuffer(m_DataBufferHandle);
			GL.DeleteVertexArray(m_ArrowTriStripVao.vaoHandle);
		}

		public void Dispose()
		{
			// clear buffers
			ClearBuffers();
		}
	}
}
