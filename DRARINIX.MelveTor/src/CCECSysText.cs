/*
 * Builds and draws two small meshes about the origin of the axes: line strokes forming X, Y and Z,
 * each set at LocationValue along its own axis, and a grey sphere sized from the same value.
 * SetupTextData must run with a current GL context before DrawTextAndSphere shows anything. The
 * Set methods only store values, and the model-view and normal matrices reach the shader on each
 * draw, so a change of LocationValue shows only after SetupTextData(true) rebuilds the buffers.
 */
using System;
using System.Collections.Generic;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// The X, Y and Z labels beside the tips of the world axes of the navigation cube, and the small
    /// sphere where the axes meet. Both are drawn by the world axes shader in its outline mode, so
    /// each vertex keeps its own colour: a label takes the colour of its axis.
    /// </summary>
    public class CCECSysText
    {
        private const int SphereSlices = 12;
        private const int SphereStacks = 6;

        private readonly DRARINIXWorldAxesShader m_Shader;
        /// <summary>
        /// Indexed by axis, 0 for X, 1 for Y and 2 for Z, matching the letters and origins built in
        /// SetupTextData.
        /// </summary>
        private readonly Vector4[] m_AxisColors;
        private readonly Vector4 m_SphereColor = new Vector4(0.3f, 0.3f, 0.3f, 1);

        private Matrix4 m_ModelViewMatrix = Matrix4.Identity;
        private Matrix4 m_NormalMatrix = Matrix4.Identity;
        private Vector4 m_ViewPort;

        /// <summary>
        /// Handles made by CreateVao; a zero vaoHandle on the text marks it as not built, and
        /// DrawTextAndSphere then draws nothing.
        /// </summary>
        private CoreProfileUtility.VaoDetails m_TextVao;
        private CoreProfileUtility.VaoDetails m_SphereVao;

        /// <summary>
        /// Distance of the labels from the origin, along each axis.
        /// </summary>
        public double LocationValue { get; set; }

        public CCECSysText(DRARINIXWorldAxesShader shader, Vector4 xAxisColor, Vector4 yAxisColor, Vector4 zAxisColor)
        {
            m_Shader = shader;
            m_AxisColors = new[] { xAxisColor, yAxisColor, zAxisColor };
            LocationValue = 1;
        }

        public void SetModelViewMatrix(Matrix4 modelViewMatrix)
        {
            m_ModelViewMatrix = modelViewMatrix;
        }

        public void SetViewPort(Vector4 viewPort)
        {
            m_ViewPort = viewPort;
        }

        public void SetNormalMatrix(Matrix4 normalMatrix)
        {
            m_NormalMatrix = normalMatrix;
        }

        /// <summary>
        /// Builds the label strokes and the sphere for the current LocationValue; with recreate, the
        /// buffers made before are freed first.
        /// </summary>
        public void SetupTextData(bool recreate)
        {
            // Pass true on every build after the first, so the old buffers and vertex arrays are
            // deleted before their handles are replaced.
            if (recreate)
            {
                ClearBuffers();
            }
            float at = (float)LocationValue;
            // The letter cell height and the sphere diameter scale with the distance: at
            // LocationValue 1, h is 0.12, so the X label spans x from 1 to 1.12 and y from 0 to
            // 0.12, in the plane z = 0.
            float h = at * 0.12f;
            List<Vector3> positions = new List<Vector3>();
            List<Vector4> colors = new List<Vector4>();
            List<int> indices = new List<int>();
            // Strokes of each letter in a cell of height h, as pairs of points (x, y) in units of h/2.
            float[][] letters =
            {
                new float[] { 0, 0, 2, 2, 0, 2, 2, 0 },
                new float[] { 0, 2, 1, 1, 2, 2, 1, 1, 1, 1, 1, 0 },
                new float[] { 0, 2, 2, 2, 2, 2, 0, 0, 0, 0, 2, 0 }
            };
            Vector3[] origins = { new Vector3(at, 0, 0), new Vector3(0, at, 0), new Vector3(0, 0, at) };
            for (int axis = 0; axis < 3; axis++)
            {
                float[] strokes = letters[axis];
                // Each pair of points is one segment for PrimitiveType.Lines, so the indices just
                // count vertices in order: X has 2 segments and Y and Z have 3 each, 16 vertices
                // in all.
                for (int i = 0; i < strokes.Length; i += 2)
                {
                    indices.Add(positions.Count);
                    positions.Add(origins[axis] + new Vector3(strokes[i] * h / 2, strokes[i + 1] * h / 2, 0));
                    colors.Add(m_AxisColors[axis]);
                }
            }
            m_TextVao = CreateVao(positions, colors, indices);

            positions.Clear();
            colors.Clear();
            indices.Clear();
            float radius = h / 2;
            // A latitude-longitude grid about the origin: 7 rows of 13 vertices, where slice 12
            // repeats slice 0 at theta 2 pi, so the last band of quads closes without wrapping the
            // index.
            for (int stack = 0; stack <= SphereStacks; stack++)
            {
                double phi = Math.PI * stack / SphereStacks;
                for (int slice = 0; slice <= SphereSlices; slice++)
                {
                    double theta = 2 * Math.PI * slice / SphereSlices;
                    positions.Add(new Vector3((float)(radius * Math.Sin(phi) * Math.Cos(theta)), (float)(radius * Math.Sin(phi) * Math.Sin(theta)), (float)(radius * Math.Cos(phi))));
                    colors.Add(m_SphereColor);
                }
            }
            for (int stack = 0; stack < SphereStacks; stack++)
            {
                for (int slice = 0; slice < SphereSlices; slice++)
                {
                    // a is the vertex at this stack and slice and b the one a row further on; each
                    // grid cell becomes two triangles, so 12 by 6 cells give 432 indices.
                    int a = stack * (SphereSlices + 1) + slice, b = a + SphereSlices + 1;
                    indices.AddRange(new[] { a, b, a + 1, a + 1, b, b + 1 });
                }
            }
            m_SphereVao = CreateVao(positions, colors, indices);
        }

        public void DrawTextAndSphere()
        {
            if (m_TextVao.vaoHandle == 0 || !m_Shader.ActivateShader())
            {
                return;
            }
            // The matrices are written before the uniform buffers are bound for the two draws that
            // follow: the text as lines, then the sphere as triangles.
            m_Shader.UpdateMatrixBuffer(m_ModelViewMatrix, m_NormalMatrix);
            m_Shader.SetDrawMode(DiceDrawMode.DrawCube);
            m_Shader.BindUniformBuffers();
            CoreProfileUtility.DrawElements(m_TextVao, PrimitiveType.Lines);
            CoreProfileUtility.DrawElements(m_SphereVao, PrimitiveType.Triangles);
        }

        private static CoreProfileUtility.VaoDetails CreateVao(List<Vector3> positions, List<Vector4> colors, List<int> indices)
        {
            CoreProfileUtility.VboDetails vbo = new CoreProfileUtility.VboDetails();
            vbo.m_iPositionVboHandle = CoreProfileUtility.GenerateBuffer(positions);
            vbo.m_iColorBufferID = CoreProfileUtility.GenerateBuffer(colors);
            vbo.m_iIndexHandle = CoreProfileUtility.GenerateIndexBuffer(indices);
            vbo.m_iIndicesCount = indices.Count;
            return CoreProfileUtility.CreateVAO(vbo);
        }

        /// <summary>
        /// Deletes each array's buffers before the array itself and skips any with a zero handle.
        /// It then resets both details, so a draw before the next build returns early.
        /// </summary>
        private void ClearBuffers()
        {
            foreach (CoreProfileUtility.VaoDetails vao in new[] { m_TextVao, m_SphereVao })
            {
                if (vao.vaoHandle == 0)
                {
                    continue;
                }
                CoreProfileUtility.DeleteBuffer(vao.vboDetail);
                GL.DeleteVertexArray(vao.vaoHandle);
            }
            m_TextVao = new CoreProfileUtility.VaoDetails();
            m_SphereVao = new CoreProfileUtility.VaoDetails();
        }
    }
}
