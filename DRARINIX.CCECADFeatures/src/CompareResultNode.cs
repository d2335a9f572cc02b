/*
 * Packs one compared model into a single interleaved array of floats in the constructor, with the
 * facet vertices first and then the points, and grows the node's bounding box as it goes. The
 * immediate mode view records that array into a display list keyed by the node ID and replays it.
 * The core profile view uploads the same array once into a vertex buffer and draws it with the
 * small shader program held here, which is created on the first draw. DeleteGLData frees whichever
 * of the two was made, and a later draw makes it again.
 */
using System;
using System.Collections.Generic;

using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayComponent;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.OpenGL;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CCECADFeatures
{
    /// <summary>
    /// One model of a compare as the compare view draws it: its facets and points, each in the colour of its
    /// result (on the other model, or off it). Drawn as a display list in the immediate mode view and with a
    /// small shader of its own in the core profile view.
    /// </summary>
    public class CompareResultNode : DisplayItemNode, IDisplayTreeNode
    {
        /// <summary>
        /// The colour is scaled by how much the eye-space normal faces the viewer: with n.z = 1 it
        /// is full, and edge-on (n.z = 0) it is 0.45 of it. abs() lights back faces the same as
        /// front faces, which matters because culling is off while the facets are drawn.
        /// </summary>
        private const string VertexShader =
            "#version 330 core\n" +
            "layout(location = 0) in vec3 position;\n" +
            "layout(location = 1) in vec3 normal;\n" +
            "layout(location = 2) in vec3 color;\n" +
            "uniform mat4 mvp;\n" +
            "uniform mat4 modelView;\n" +
            "out vec3 shade;\n" +
            "void main() {\n" +
            "    vec3 n = normalize(mat3(modelView) * normal);\n" +
            "    shade = color * (0.45 + 0.55 * abs(n.z));\n" +
            "    gl_Position = mvp * vec4(position, 1.0);\n" +
            "    gl_PointSize = 3.0;\n" +
            "}\n";

        private const string FragmentShader =
            "#version 330 core\n" +
            "in vec3 shade;\n" +
            "out vec4 fragColor;\n" +
            "void main() { fragColor = vec4(shade, 1.0); }\n";

        private readonly OpenGlDisplayControl m_DisplayControl;
        // Per vertex: position, normal, colour (9 floats); the facets first, then the points.
        private readonly float[] m_Vertices;
        private readonly int m_FacetVertexCount;
        private readonly int m_PointCount;
        /// <summary>
        /// A zero m_Program means the core profile objects do not exist yet; DrawCoreProfile and
        /// DeleteGLData both test it.
        /// </summary>
        private int m_Program, m_VertexArray, m_Buffer;

        /// <summary>
        /// facets: 9 coordinates a facet; points: 3 coordinates a point; the colours (RGB) parallel to them.
        /// </summary>
        public CompareResultNode(string text, OpenGlDisplayControl displayControl, List<double[]> facets, List<float[]> facetColors,
            List<double[]> points, List<float[]> pointColors)
        {
            Text = text;
            m_DisplayControl = displayControl;
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            // Each facet yields three vertices; for example, 2 facets and 5 points give 6 + 5 = 11
            // vertices, so 99 floats.
            m_FacetVertexCount = facets.Count * 3;
            m_PointCount = points.Count;
            m_Vertices = new float[(m_FacetVertexCount + m_PointCount) * 9];

            Box3D box = new Box3D();
            box.Initialize();
            int at = 0;
            for (int i = 0; i < facets.Count; i++)
            {
                double[] f = facets[i];
                // Computes one normal per facet and gives it to all three of its corners, so the
                // facets are flat-shaded; facetColors must have an entry for each facet index.
                double[] n = DRARINIXPartsCompare.Normal(f);
                for (int v = 0; v < 3; v++)
                    at = Add(at, f[3 * v], f[3 * v + 1], f[3 * v + 2], n, facetColors[i], box);
            }
            for (int i = 0; i < points.Count; i++)
                at = Add(at, points[i][0], points[i][1], points[i][2], new double[] { 0, 0, 1 }, pointColors[i], box);
            SetNodeBoundingBox(box);
        }

        /// <summary>
        /// Writes position, normal and colour (9 floats) from offset at and returns the next
        /// offset: 0 gives back 9, and 9 gives back 18.
        /// </summary>
        private int Add(int at, double x, double y, double z, double[] normal, float[] color, Box3D box)
        {
            m_Vertices[at++] = (float)x;
            m_Vertices[at++] = (float)y;
            m_Vertices[at++] = (float)z;
            for (int k = 0; k < 3; k++)
                m_Vertices[at++] = (float)normal[k];
            for (int k = 0; k < 3; k++)
                m_Vertices[at++] = color[k];
            box.xmin = Math.Min(box.xmin, x);
            box.ymin = Math.Min(box.ymin, y);
            box.zmin = Math.Min(box.zmin, z);
            box.xmax = Math.Max(box.xmax, x);
            box.ymax = Math.Max(box.ymax, y);
            box.zmax = Math.Max(box.zmax, z);
            return at;
        }

        public uint NODE_DRAW_GLLIST
        {
            get { return m_NodeID; }
        }

        /// <summary>
        /// Records the facets and points into the node's display list (immediate mode view).
        /// </summary>
        public void Draw()
        {
            // Any earlier list under this ID is deleted first, so recording again replaces it; the
            // same ID is exposed as NODE_DRAW_GLLIST.
            if (GlUtility.IsGLList(m_NodeID))
                GlUtility.DeleteGLList(m_NodeID);
            GlUtility.CreateNewList(m_NodeID);
            gl.Disable(gl.GL_CULL_FACE);
            gl.Begin(gl._GL_TRIANGLES);
            for (int i = 0; i < m_FacetVertexCount; i++)
            {
                // Lit facets take their colour from the material.
                int at = i * 9;
                // With lighting on, the facet colour has to come from the material, so it is set
                // for every vertex inside Begin/End.
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT_AND_DIFFUSE, new float[] { m_Vertices[at + 6], m_Vertices[at + 7], m_Vertices[at + 8], 1.0f });
                Vertex(i);
            }
            gl.End();
            // Resets the material to grey so that later drawing does not inherit the last facet's
            // colour.
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT_AND_DIFFUSE, new float[] { 0.8f, 0.8f, 0.8f, 1.0f });
            // Lights are switched off so the points take the Color3f colour from Vertex; they are
            // switched back on once the points are done.
            GlUtility.LightsOFF();
            gl.PointSize(3.0f);
            gl.Begin(gl._GL_POINTS);
            for (int i = m_FacetVertexCount; i < m_FacetVertexCount + m_PointCount; i++)
                Vertex(i);
            gl.End();
            gl.PointSize(1.0f);
            GlUtility.LightsON();
            gl.Enable(gl.GL_CULL_FACE);
            GlUtility.EndList();
        }

        private void Vertex(int i)
        {
            int at = i * 9;
            gl.Color3f(m_Vertices[at + 6], m_Vertices[at + 7], m_Vertices[at + 8]);
            gl.Normal3d(m_Vertices[at + 3], m_Vertices[at + 4], m_Vertices[at + 5]);
            gl.Vertex3d(m_Vertices[at], m_Vertices[at + 1], m_Vertices[at + 2]);
        }

        public void ReDraw()
        {
            // Records the list only when none exists, for example on first use or after
            // DeleteGLData.
            if (!GlUtility.IsGLList(m_NodeID))
                Draw();
            GlUtility.CallList(m_NodeID);
        }

        public new bool IsSupportedinCoreProfile()
        {
            return true;
        }

        /// <summary>
        /// Draws the facets and points with the node's own shader, in the view's current transformation
        /// (core profile view).
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
            CoreProfileGLControl control = m_DisplayControl as CoreProfileGLControl;
            // Nothing is drawn in an immediate mode view or when the node has no vertices.
            if (control == null || m_Vertices.Length == 0)
                return;
            if (m_Program == 0)
                CreateBuffers();

            ViewPortData view = control.CurrentViewPortData;
            // OpenTK multiplies row vectors, so the shift by the negated view centre applies
            // first, then the model-view, then the projection.
            Matrix4 mvp = Matrix4.CreateTranslation((float)-view.centX, (float)-view.centY, (float)-view.centZ) * control.ModelViewMatrix * control.ProjectionMatrix;
            // Has no centre shift, but the shader uses only its 3×3 part on normals, where a
            // translation has no effect.
            Matrix4 modelView = control.ModelViewMatrix;

            // The cull state is saved and restored afterwards, since the facets must be drawn from
            // both sides.
            bool cullFace = GL.IsEnabled(EnableCap.CullFace);
            GL.Disable(EnableCap.CullFace);
            // Needed for gl_PointSize in the vertex shader to take effect.
            GL.Enable(EnableCap.ProgramPointSize);
            GL.UseProgram(m_Program);
            GL.UniformMatrix4(GL.GetUniformLocation(m_Program, "mvp"), false, ref mvp);
            GL.UniformMatrix4(GL.GetUniformLocation(m_Program, "modelView"), false, ref modelView);
            GL.BindVertexArray(m_VertexArray);
            // Facets occupy the first m_FacetVertexCount vertices and the points follow them,
            // which matches the order the constructor wrote them in.
            if (m_FacetVertexCount > 0)
                GL.DrawArrays(PrimitiveType.Triangles, 0, m_FacetVertexCount);
            if (m_PointCount > 0)
                GL.DrawArrays(PrimitiveType.Points, m_FacetVertexCount, m_PointCount);
            GL.BindVertexArray(0);
            GL.UseProgram(0);
            GL.Disable(EnableCap.ProgramPointSize);
            if (cullFace)
                GL.Enable(EnableCap.CullFace);
        }

        private void CreateBuffers()
        {
            m_Program = GL.CreateProgram();
            int vertexShader = Compile(ShaderType.VertexShader, VertexShader);
            int fragmentShader = Compile(ShaderType.FragmentShader, FragmentShader);
            GL.AttachShader(m_Program, vertexShader);
            GL.AttachShader(m_Program, fragmentShader);
            GL.LinkProgram(m_Program);
            // The linked program keeps the compiled code, so the shader objects can be deleted
            // right away.
            GL.DeleteShader(vertexShader);
            GL.DeleteShader(fragmentShader);

            m_VertexArray = GL.GenVertexArray();
            m_Buffer = GL.GenBuffer();
            GL.BindVertexArray(m_VertexArray);
            GL.BindBuffer(BufferTarget.ArrayBuffer, m_Buffer);
            // Uploads the array once; it is not changed after the constructor, hence StaticDraw.
            GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(m_Vertices.Length * sizeof(float)), m_Vertices, BufferUsageHint.StaticDraw);
            for (int attribute = 0; attribute < 3; attribute++)
            {
                GL.EnableVertexAttribArray(attribute);
                // Attribute k reads 3 floats at k*3 floats into each 9-float vertex: position at
                // byte 0, normal at 12 and colour at 24, matching layout locations 0 to 2.
                GL.VertexAttribPointer(attribute, 3, VertexAttribPointerType.Float, false, 9 * sizeof(float), attribute * 3 * sizeof(float));
            }
            GL.BindVertexArray(0);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }

        private static int Compile(ShaderType type, string source)
        {
            int shader = GL.CreateShader(type);
            GL.ShaderSource(shader, source);
            GL.CompileShader(shader);
            return shader;
        }

        /// <summary>
        /// Frees the display list and the buffers (with the view's context current).
        /// </summary>
        public override void DeleteGLData()
        {
            if (GlUtility.IsGLList(m_NodeID))
                GlUtility.DeleteGLList(m_NodeID);
            // The program, array and buffer are created together, so the program ID stands for all
            // three; resetting it to zero makes the next core profile draw build them again.
            if (m_Program != 0)
            {
                GL.DeleteBuffer(m_Buffer);
                GL.DeleteVertexArray(m_VertexArray);
                GL.DeleteProgram(m_Program);
                m_Program = 0;
            }
        }
    }
}
