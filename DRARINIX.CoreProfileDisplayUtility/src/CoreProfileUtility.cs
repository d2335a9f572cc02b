using System;
using System.Collections;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System.Runtime.InteropServices;
using DRARINIX.DisplayUtility;
using DRARINIX.OpenGL;
using System.Drawing;
using DrawElementsType = OpenTK.Graphics.OpenGL.DrawElementsType;
using OpenTK.Graphics;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;


namespace DRARINIX.CoreProfileDisplayUtility
{

    public partial class CoreProfileUtility
    {
        /// <summary>
        /// OpenGL shader program attribute indices
        /// NOTE: This has to mach the OpenGL vertex shaders bind layout declaration.
        /// E.g. vertex shader : layout(location = 0) in vec3 position;
        /// </summary>
        public static int positionAttribIndex = 0,
            normalAttribIndex = 1,
           colorAtrtibIndex = 2,
            pickIndexBufferIdAttribIndex = 3,
            entityIdAttribIndex = 4, textureAttribIndex = 5;

        /// <summary>
        /// Equal to int.MaxValue; written into index lists in place of a vertex index wherever a
        /// strip, fan or sphere band must break (CreateVBOs, UpdateVBOs, gluSphere,
        /// TransformFanStriptoTriStrip). Indices are uploaded as 32-bit values and drawn as
        /// UnsignedInt, so GL treats this value as a break only while primitive restart is enabled
        /// on the context with this same index.
        /// </summary>
        public static int mPrimitiveRestartIndex = 0x7FFFFFFF;
        /// <summary>
        /// Point size restored by ResetGlPointSize; 1.0 matches OpenGL's initial point size.
        /// ApplyVertexEndProperty sets 1 directly rather than reading this field.
        /// </summary>
        private static float m_GLInitialPointSize = 1.0F;

        /// <summary>
        /// Return screen point respect to coreprofile buffer when Origin is Top (gwindow Edit Box)
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public static System.Drawing.Point GetScreenXY(int X, int Y)
        {
            // Return width and height of viewport and location of lower left corner
            Int32[] viewport = new Int32[4];
            // Fills x, y, width and height of the current viewport, so index 3 is its height in
            // pixels.
            GL.GetInteger(GetPName.Viewport, viewport);

            // Flips Y from a top-left origin to GL's bottom-left origin: in a viewport 600 pixels
            // high, (120, 100) becomes (120, 500). X is passed through unchanged and the
            // viewport's own x/y offset is not applied.
            return new System.Drawing.Point(X, viewport[3] - Y);
        }

        /// <summary>
        /// Initializes the multiple lights.
        /// </summary>
        /// <param name="opticalPropArr">The optical property arr.</param>
        public static void InitializeMultipleLights(out OpticalProperties[] opticalPropArr)
        {
            // Six lights in three pairs: elements 0 and 3, 1 and 4, and 2 and 5 share the same
            // direction, diffuse and specular values and differ only in ambient strength.
            opticalPropArr = new OpticalProperties[6];

            // The W component of this vector carries the shininess value (60) rather than a
            // homogeneous coordinate; it is set explicitly after the direction for every light.
            opticalPropArr[0].mLightPositionShininess = new Vector4(0.0126663F, 0.9248656F, 0.3800831F, 1F);
            opticalPropArr[0].mLightPositionShininess.Xyz.Normalize();

            opticalPropArr[0].mLightAmbient = new Vector4(0.123F, 0.123F, 0.123F, 1);
            opticalPropArr[0].mLightDiffuse = new Vector4(0.091F, 0.091F, 0.091F, 1);
            opticalPropArr[0].mLightSpecular = new Vector4(0.3F, 0.3F, 0.3F, 1);
            opticalPropArr[0].mLightPositionShininess.W = 60f;



            opticalPropArr[1].mLightPositionShininess = new Vector4(-0.851658F, 0.4830265F, 0.2033816F, 60F);
            opticalPropArr[1].mLightPositionShininess.Xyz.Normalize();
            opticalPropArr[1].mLightPositionShininess.W = 60f;

            opticalPropArr[1].mLightAmbient = new Vector4(0.045F, 0.045F, 0.045F, 1);
            opticalPropArr[1].mLightDiffuse = new Vector4(0.1F, 0.1F, 0.1F, 1F);
            opticalPropArr[1].mLightSpecular = new Vector4(0.338F, 0.338F, 0.338F, 1F);

            opticalPropArr[2].mLightPositionShininess = new Vector4(0.4822505F, 0.6853103F, -0.545696F, 60F);
            opticalPropArr[2].mLightPositionShininess.Xyz.Normalize();
            opticalPropArr[2].mLightPositionShininess.W = 60F;

            opticalPropArr[2].mLightAmbient = new Vector4(0.0F, 0.0F, 0.0F, 1F);
            opticalPropArr[2].mLightDiffuse = new Vector4(0.1F, 0.1F, 0.1F, 1F);
            opticalPropArr[2].mLightSpecular = new Vector4(0.422F, 0.422F, 0.422F, 1F);

            opticalPropArr[3].mLightPositionShininess = new Vector4(0.0126663F, 0.9248656F, 0.3800831F, 1F);
            opticalPropArr[3].mLightPositionShininess.Xyz.Normalize();

            opticalPropArr[3].mLightAmbient = new Vector4(0.35F, 0.35F, 0.35F, 1);
            opticalPropArr[3].mLightDiffuse = new Vector4(0.091F, 0.091F, 0.091F, 1);
            opticalPropArr[3].mLightSpecular = new Vector4(0.3F, 0.3F, 0.3F, 1);
            opticalPropArr[3].mLightPositionShininess.W = 60f;

            opticalPropArr[4].mLightPositionShininess = new Vector4(-0.851658F, 0.4830265F, 0.2033816F, 60F);
            opticalPropArr[4].mLightPositionShininess.Xyz.Normalize();
            opticalPropArr[4].mLightPositionShininess.W = 60f;

            opticalPropArr[4].mLightAmbient = new Vector4(0.05F, 0.05F, 0.05F, 1);
            opticalPropArr[4].mLightDiffuse = new Vector4(0.1F, 0.1F, 0.1F, 1F);
            opticalPropArr[4].mLightSpecular = new Vector4(0.338F, 0.338F, 0.338F, 1F);

            opticalPropArr[5].mLightPositionShininess = new Vector4(0.4822505F, 0.6853103F, -0.545696F, 60F);
            opticalPropArr[5].mLightPositionShininess.Xyz.Normalize();
            opticalPropArr[5].mLightPositionShininess.W = 60F;

            opticalPropArr[5].mLightAmbient = new Vector4(0.02F, 0.02F, 0.02F, 1F);
            opticalPropArr[5].mLightDiffuse = new Vector4(0.1F, 0.1F, 0.1F, 1F);
            opticalPropArr[5].mLightSpecular = new Vector4(0.422F, 0.422F, 0.422F, 1F);
        }

        /// <summary>
        /// Initializes the solid face property.
        /// </summary>
        public static void SetSolidFaceProperty()
        {
            // Counter-clockwise triangles are front faces and back faces are culled, so a triangle
            // whose vertices appear clockwise on screen is discarded; the arrow and plane routines
            // disable culling around their filled triangles so those draw from either side.
            GL.FrontFace(FrontFaceDirection.Ccw);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.CullFace);

        }

        /// <summary>
        /// Applies the vertex begin property.
        /// </summary>
        public static void ApplyVertexBeginProperty()
        {
            // Alpha blending on and the depth test set to Always, so the enlarged points draw over
            // faces regardless of depth; ApplyVertexEndProperty undoes blending, point smoothing
            // and size.
            BlendON(DepthFunction.Always);
            GL.Enable(EnableCap.PointSmooth);
            // Points drawn until ApplyVertexEndProperty are 6 pixels wide.
            GL.PointSize(6);
        }

        /// <summary>
        /// Applies the vertex selected color.
        /// </summary>
        public static void ApplyVertexSelectedColor()
        {
        }

        /// <summary>
        /// Applies the vertex end property.
        /// </summary>
        public static void ApplyVertexEndProperty()
        {
            // BlendOFF leaves the depth function at Always, not at whatever it was before
            // ApplyVertexBeginProperty.
            BlendOFF();
            PointSmooth_OFF();
            GL.PointSize(1);
        }
        /// <summary>
        /// Applies the edge begin property.
        /// </summary>
        public static void ApplyEdgeBeginProperty()
        {
            // Same pattern as the vertex pair: blending with depth test Always and smoothed
            // 1-pixel lines, undone by ApplyEdgeEndProperty.
            BlendON(DepthFunction.Always);
            LineSmooth_ON();
            GL.LineWidth(1F);
        }
        /// <summary>
        /// Lines the smooth_ ON.
        /// </summary>
        public static void LineSmooth_ON()
        {
            GL.Enable(EnableCap.LineSmooth);
            // Nicest asks the driver for its best line smoothing quality; points use DontCare
            // instead in PointSmooth_ON.
            GL.Hint(HintTarget.LineSmoothHint, HintMode.Nicest);
        }

        /// <summary>
        /// Lines the smooth_ OFF.
        /// </summary>
        public static void LineSmooth_OFF()
        {
            GL.Disable(EnableCap.LineSmooth);
        }
        /// <summary>
        /// Applies the edge normal color.
        /// </summary>
        public static void ApplyEdgeNormalColor(ICCEGeometryShader lineShader)
        {
            // Resets width to 1 and the shader's colour uniform to opaque black (0, 0, 0, 1), the
            // same default colour the overlay routines put back after drawing.
            GL.LineWidth(1F);
            lineShader.SetShaderColorUniform(0, 0, 0, 1);
        }
        /// <summary>
        /// Applies the edge end property.
        /// </summary>
        /// <param name="shader">The shader.</param>
        public static void ApplyEdgeEndProperty(ICCEGeometryShader shader)
        {
            // Undoes ApplyEdgeBeginProperty and then restores width and colour through
            // ApplyEdgeNormalColor; the depth function is left at Always by BlendOFF.
            LineSmooth_OFF();
            BlendOFF();
            GL.LineWidth(1F);
            ApplyEdgeNormalColor(shader);
        }

        /// <summary>
        /// Blends the settings on.
        /// </summary>
        public static void BlendSettingsOn()
        {
            // Transparent pass set-up: culling off so both sides of a surface blend, depth writes
            // off so transparent fragments do not hide each other, and the Greater comparison that
            // SetupTransparency also uses.
            GL.Disable(EnableCap.CullFace);
            GL.DepthMask(false);
            GL.DepthFunc(DepthFunction.Greater);

            GL.Enable(EnableCap.Blend);
            // Standard over-blending, result = src·alpha + dst·(1 − alpha): a red fragment with
            // alpha 0.75 over white gives (1, 0.25, 0.25).
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
        }
        /// <summary>
        /// Blends the settings off.
        /// </summary>
        public static void BlendSettingsOff()
        {
            // Turns depth writes and culling back on and blending off; the depth comparison stays
            // as BlendSettingsOn set it.
            GL.DepthMask(true);
            GL.Enable(EnableCap.CullFace);
            GL.Disable(EnableCap.Blend);
        }
        /// <summary>
        /// blend on
        /// </summary>
        public static void BlendON()
        {
            // The parameterless form forces the depth test to Always, so everything drawn
            // afterwards ignores stored depth until a later call changes it.
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.DepthFunc(DepthFunction.Always);
        }

        /// <summary>
        /// blend on
        /// </summary>
        /// <param name="glDepthFun"></param>
        public static void BlendON(DepthFunction glDepthFun)
        {
            // Same blending as BlendON() but with the caller's depth comparison, e.g. Always for
            // overlay vertices and edges.
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.DepthFunc(glDepthFun);
        }
        /// <summary>
        /// blend off
        /// </summary>
        public static void BlendOFF()
        {
            // The depth test is left at Always after blending is switched off;
            // BlendOFF(DepthFunction) is the form that sets a specific comparison.
            GL.DepthFunc(DepthFunction.Always);
            GL.Disable(EnableCap.Blend);
        }

        /// <summary>
        /// blend off
        /// </summary>
        /// <param name="glDepthFun"></param>
        public static void BlendOFF(DepthFunction glDepthFun)
        {
            // Turns blending off and sets the given comparison, e.g. Greater in
            // DrawPointCoreProfile and GLSettingsOff, Always in ShowTwoPointAxisCoreProfile.
            GL.Disable(EnableCap.Blend);
            GL.DepthFunc(glDepthFun);
        }
        /// <summary>
        /// point smooth_ ON
        /// </summary>
        public static void PointSmooth_ON()
        {
            GL.Enable(EnableCap.PointSmooth);
            // DontCare lets the driver choose the point smoothing quality, unlike the Nicest hint
            // used for lines.
            GL.Hint(HintTarget.PointSmoothHint, HintMode.DontCare);
        }

        /// <summary>
        /// point smooth_ OFF
        /// </summary>
        public static void PointSmooth_OFF()
        {
            GL.Disable(EnableCap.PointSmooth);
        }

        /// <summary>
        /// Resets the Opengl Vertex rendering size to default(1.0).
        /// </summary>
        public static void ResetGlPointSize()
        {
            // Restores the point size held in m_GLInitialPointSize (1.0).
            GL.PointSize(m_GLInitialPointSize);
        }

        /// <summary>
        /// To the vector3.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="bNormalise">if set to <c>true</c> to normalize the vector</param>
        /// <returns></returns>
        private static Vector3[] ToVector3(List<float> data, bool bNormalise)
        {
            // Groups consecutive floats into vectors: {1, 2, 3, 4, 5, 6} gives (1, 2, 3) and (4,
            // 5, 6). The list length must be a multiple of 3; with 7 floats the array holds 2
            // entries and the pass at i = 6 reads data[7] and throws ArgumentOutOfRangeException.
            var vec = new Vector3[data.Count / 3];

            var j = 0;
            for (var i = 0; i < data.Count; i += 3)
            {
                vec[j] = new Vector3(data[i], data[i + 1], data[i + 2]);
                if (bNormalise)
                {
                    // Normalises the array element in place; with bNormalise the vector (1, 2, 3)
                    // becomes about (0.267, 0.535, 0.802).
                    vec[j].Normalize();
                }
                j++;
            }

            return vec;
        }

        /// <summary>
        /// Changes float array type to Vector4
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Vector4 ToVector4(float[] data)
        {
            // Reads the first four elements; extra elements are ignored and fewer than four throws
            // IndexOutOfRangeException.
            return new Vector4(data[0], data[1], data[2], data[3]);
        }

        /// <summary>
        /// To the vector3.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="bNormalise">if set to <c>true</c> to normalize the vector</param>
        /// <returns></returns>
        public static Vector3 ToVector3(double[] data, bool bNormalise = false)
        {
            // Each pass overwrites vec, so the result comes from the last complete triple: a
            // 3-element array, as GetArrowPoints passes, yields that point narrowed from double to
            // float, and an empty array yields the zero vector.
            Vector3 vec = new Vector3();
            var j = 0;
            for (var i = 0; i < data.Length; i += 3)
            {
                vec = new Vector3((float)data[i], (float)data[i + 1], (float)data[i + 2]);
                if (bNormalise)
                {
                    vec.Normalize();
                }
                j++;
            }

            return vec;
        }
        /// <summary>
        /// To the vector4.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="bNormalise">if set to <c>true</c> to normalize the vector</param>
        /// <returns></returns>
        private static Vector4[] ToVector4(List<float> data, bool bNormalise)
        {
            // Four-float counterpart of ToVector3(List<float>): the length must be a multiple of
            // 4, and bNormalise scales each vector, W included, to unit length.
            var vec = new Vector4[data.Count / 4];
            var j = 0;
            for (var i = 0; i < data.Count; i += 4)
            {
                vec[j] = new Vector4(data[i], data[i + 1], data[i + 2], data[i + 3]);
                if (bNormalise)
                {
                    vec[j].Normalize();
                }
                j++;
            }

            return vec;
        }


        /// <summary>
        /// the buffer type supported by this Openggl class
        /// </summary>
        private static BufferDataType[] GetSupportedPrimitiveTypes()
        {
            // The order of this array is the order in which CreateVBOs, UpdateVBOs and CreateVAOs
            // process types, so it fixes the order of the resulting VBO and VAO lists. Undefined
            // is absent, so vertices whose type was never set are never packed.
            return new BufferDataType[] { BufferDataType.TriStrip
                    , BufferDataType.FanStrip
                    , BufferDataType.PolyStrip
                    , BufferDataType.Triangles
                    , BufferDataType.EdgeLineStrip
                    , BufferDataType.WireLineStrip
                    , BufferDataType.Point
                     , BufferDataType.Vertex
                    , BufferDataType.Point_Cloud};
        }
        /// <summary>
        /// This function returns an index type based upon the entity type
        /// </summary>
        /// <param name="entType"></param>
        /// <returns></returns>
        private static PrimitiveType GetPrimitiveType(BufferDataType entType)
        {
            // Triangles, Undefined and any value not listed fall through to Triangles.
            var primType = PrimitiveType.Triangles;
            switch (entType)
            {
                case BufferDataType.TriStrip:
                    primType = PrimitiveType.TriangleStrip;
                    break;

                case BufferDataType.FanStrip:
                    primType = PrimitiveType.TriangleFan;
                    break;
                case BufferDataType.PolyStrip:
                    // PolyStrip vertices are drawn as quads, four indices per quad.
                    primType = PrimitiveType.Quads;
                    break;

                case BufferDataType.EdgeLineStrip:
                case BufferDataType.WireLineStrip:
                    primType = PrimitiveType.LineStrip;
                    break;
                // Vertex, Point and Point_Cloud all draw as single points; they stay separate
                // types so each gets its own VBO and VAO.
                case BufferDataType.Vertex:
                case BufferDataType.Point:
                    primType = PrimitiveType.Points;
                    break;

                case BufferDataType.Point_Cloud:
                    primType = PrimitiveType.Points;
                    break;
                case BufferDataType.Triangles:
                default:
                    break;
            }
            return primType;
        }

        /// <summary>
        /// Get the different primitive types insdie of a entity
        /// This will be required while drawing individual strips for the whole enity.
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public static SortedList<BufferDataType, bool> GetStripTypesForEntity(ENTITYTYPE entityType)
        {
            // Returns the BufferDataType ranges that make up an entity, for the drawTypesList
            // filter of DrawRangeElements. Keys are kept in enum order, so a face yields
            // Triangles, TriStrip, FanStrip; an entity type not listed yields an empty list, for
            // which that filtered draw issues no draw call.
            var sortedList = new SortedList<BufferDataType, bool>(5);
            switch (entityType)
            {
                case ENTITYTYPE.FACE:
                    sortedList.Add(BufferDataType.Triangles, true);
                    sortedList.Add(BufferDataType.TriStrip, true);
                    sortedList.Add(BufferDataType.FanStrip, true);
                    break;
                case ENTITYTYPE.EDGE:
                    sortedList.Add(BufferDataType.EdgeLineStrip, true);
                    break;
                case ENTITYTYPE.ENT_WIRE_EDGE:
                    sortedList.Add(BufferDataType.WireLineStrip, true);
                    break;
                case ENTITYTYPE.VERTEX:
                case ENTITYTYPE.VERTEX_WIRE:
                    sortedList.Add(BufferDataType.Vertex, true);
                    sortedList.Add(BufferDataType.Point, true);
                    break;
                case ENTITYTYPE.ENT_POINT_CLOUD:
                    sortedList.Add(BufferDataType.Point_Cloud, true);
                    break;
            }
            return sortedList;
        }
        /// <summary>
        /// VBO can have only one index parameter or VertexAttribvPointer will show errors while binding buffers.
        /// So we consolidate the VBO based upon the primitive type, i.e. the strip or the clould point or a line.
        /// Also we will be filling the Vbo in a ordered manner so that the same can be member
        /// </summary>
        /// <param name="vertexData">The vertex data.</param>
        /// <param name="vboCollection">The VBO collection.</param>
        public static void UpdateVBOs(ref List<VertexData> vertexData, ref List<VboDetails> vboCollection)
        {
            // Rewrites buffers already created by CreateVBOs, with the same packing but no texture
            // coordinates, which keep their created contents. BufferSubData cannot grow a buffer,
            // so per type the new vertex and index counts must not exceed those the buffers were
            // created with; m_iIndicesCount is set to the new count so later draws use it.
            var buffDataTypes = GetSupportedPrimitiveTypes();

            ///Sorted list so that no same entry will consider
            var existList = new SortedList(vertexData.Count);

            ///Iterate buffertype by buffertype
            foreach (var primType in buffDataTypes)
            {
                //Stop for all types, if total datacount reached.
                if (existList.Count == vertexData.Count)
                    break;

                ///Conslodated vertex data
                var vertices = new List<Vector3>();
                var normals = new List<Vector3>();
                var color = new List<Vector4>();
                var indicesData = new List<int>();

                ///Consolidate the vertices and create new indices array
                int indIter = 0;
                // resetCount turns positions in the filtered sequence into positions in the packed
                // vertex list. For the TriStrip run A, B, reset, C the indices are 0, 1, restart,
                // 2: C is the fourth entry seen (indIter 3) minus one reset. Both counters restart
                // for each type.
                int resetCount = 0;
                for (var vertIter = 0; vertIter < vertexData.Count; vertIter++)
                {
                    // Each input vertex carries one type, so it matches exactly one pass;
                    // existList mainly lets the outer loop stop once every vertex has been placed.
                    if (vertexData[vertIter].bufferElementType == primType && !existList.ContainsKey(vertIter))
                    {
                        existList.Add(vertIter, true);
                        if (!vertexData[vertIter].bIsStripResetObj)
                        {
                            vertices.Add(vertexData[vertIter].Position);
                            normals.Add(vertexData[vertIter].Normal);
                            color.Add(vertexData[vertIter].Color);
                            indicesData.Add(indIter - resetCount);
                        }
                        else
                        {
                            // A reset entry adds only the restart marker to the index list; its
                            // position, normal and colour are not packed.
                            indicesData.Add(mPrimitiveRestartIndex);
                            resetCount++;
                        }
                        indIter++;
                    }
                }

                ///Create buffer only if there is vertex data
                if (vertices.Count> 0)
                {
                    // Each type pass writes into the VBO created for the same primitive type.
                    var vboDetail = vboCollection.Find(v => v.bufferElementType == primType);
                    // A type with no matching VBO in vboCollection is skipped without error, as is
                    // a type whose entries were all reset markers.
                    if (vboDetail != null)
                        UpdateBuffer(vertices, normals, color, indicesData, primType, ref vboDetail);
                }

            }

            return;
        }

        /// <summary>
        /// Overwrites each of the four buffers from byte 0 with the packed lists and records the
        /// new index count on the same VboDetails object that is returned.
        /// </summary>
        private static VboDetails UpdateBuffer(List<Vector3> locationArray, List<Vector3> normalArray, List<Vector4> colorArray, List<int> indicesData, BufferDataType primType, ref VboDetails vboDetail)
        {
            // Unbinding the VAO first matters: binding ElementArrayBuffer while a VAO is bound
            // would replace that VAO's recorded index buffer.
            UnBindBuffers();

            //Update all the buffers
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboDetail.m_iPositionVboHandle);
            GL.BufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero,
                new IntPtr(locationArray.Count * Vector3.SizeInBytes), locationArray.ToArray());

            GL.BindBuffer(BufferTarget.ArrayBuffer, vboDetail.m_iNormalVboHandle);
            GL.BufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero, new IntPtr(normalArray.Count * Vector3.SizeInBytes),
                normalArray.ToArray());

            GL.BindBuffer(BufferTarget.ArrayBuffer, vboDetail.m_iColorBufferID);
            GL.BufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero, new IntPtr(colorArray.Count * Vector4.SizeInBytes),
                colorArray.ToArray());

            GL.BindBuffer(BufferTarget.ElementArrayBuffer, vboDetail.m_iIndexHandle);
            // sizeof(uint) and sizeof(int) are both 4, so the byte count matches the int[]
            // uploaded and the UnsignedInt type the draw calls use.
            GL.BufferSubData(BufferTarget.ElementArrayBuffer, IntPtr.Zero, new IntPtr(indicesData.Count * sizeof(uint)),
                indicesData.ToArray());

            vboDetail.m_iIndicesCount = indicesData.Count;

            return vboDetail;
        }


        /// <summary>
        /// Overwrites a position-style buffer from its start with 12 bytes per vector and leaves
        /// ArrayBuffer unbound; the list must fit in the buffer's existing size.
        /// </summary>
        public static void UpdateBuffer(List<Vector3> locationArray, int bufferHandle)
        {
            GL.BindBuffer(BufferTarget.ArrayBuffer, bufferHandle);
            GL.BufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero,
                new IntPtr(locationArray.Count * Vector3.SizeInBytes), locationArray.ToArray());

            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }
        /// <summary>
        /// Colour counterpart: 16 bytes per Vector4 written from byte 0.
        /// </summary>
        public static void UpdateBuffer(List<Vector4> colorArray, int bufferHandle)
        {
            GL.BindBuffer(BufferTarget.ArrayBuffer, bufferHandle);
            GL.BufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero, new IntPtr(colorArray.Count * Vector4.SizeInBytes),
                colorArray.ToArray());
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }
        /// <summary>
        /// Binds ElementArrayBuffer directly, so callers should have no VAO bound, since that
        /// binding is recorded in whichever VAO is current.
        /// </summary>
        public static void UpdateBuffer(List<int> indicesArray, int bufferHandle)
        {
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, bufferHandle);
            GL.BufferSubData(BufferTarget.ElementArrayBuffer, IntPtr.Zero, new IntPtr(indicesArray.Count * sizeof(uint)),
                indicesArray.ToArray());
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        }

        /// <summary>
        /// Creates the vbos.
        /// </summary>
        /// <param name="vertexData">The vertex data.</param>
        /// <param name="vboCollection">The VBO collection.</param>
        public static void CreateVBOs(ref List<VertexData> vertexData, ref List<VboDetails> vboCollection)
        {
            // Packs the vertex list into one VboDetails per BufferDataType and appends them to
            // vboCollection in GetSupportedPrimitiveTypes order; three TriStrip vertices plus two
            // EdgeLineStrip vertices give two entries, TriStrip first. The one-shot draw helpers
            // put all vertices under one type and read vboHanlde[0], so an input with no real
            // vertex of a supported type leaves the list empty and that index throws.
            var buffDataTypes = GetSupportedPrimitiveTypes();

            ///Sorted list so that no same entry will consider
            var existList = new SortedList(vertexData.Count);

            ///Iterate buffertype by buffertype
            foreach (var primType in buffDataTypes)
            {
                //Stop for all types, if total datacount reached.
                if (existList.Count == vertexData.Count)
                    break;

                ///Conslodated vertex data
                var vertices = new List<Vector3>();
                var normals = new List<Vector3>();
                var color = new List<Vector4>();
                var texCoords = new List<Vector2>();
                var indicesData = new List<int>();

                ///Consolidate the vertices and create new indices array
                int indIter = 0;
                int resetCount = 0;
                for (var vertIter = 0; vertIter < vertexData.Count; vertIter++)
                {
                    if (vertexData[vertIter].bufferElementType == primType && !existList.ContainsKey(vertIter))
                    {
                        existList.Add(vertIter, true);
                        if (!vertexData[vertIter].bIsStripResetObj)
                        {
                            vertices.Add(vertexData[vertIter].Position);
                            normals.Add(vertexData[vertIter].Normal);
                            color.Add(vertexData[vertIter].Color);
                            // Texture coordinates are packed here too, unlike UpdateVBOs, so every
                            // VBO created this way has a texture buffer.
                            texCoords.Add(vertexData[vertIter].TextureCoord);
                            indicesData.Add(indIter - resetCount);
                        }
                        else
                        {
                            indicesData.Add(mPrimitiveRestartIndex);
                            resetCount++;
                        }
                        indIter++;
                    }
                }

                ///Create buffer only if there is vertex data
                if (vertices.Count > 0)
                {
                    // The six-argument GenerateVBOs allocates position, normal, colour, texture
                    // and index buffers.
                    var vboDetail = GenerateVBOs(vertices, normals, color, texCoords, indicesData, primType);
                    vboCollection.Add(vboDetail);
                }

            }

            return;
        }

        /// <summary>
        /// Generates the VBO.
        /// </summary>
        /// <param name="locationArray">The location array.</param>
        /// <param name="normalArray">The normal array.</param>
        /// <param name="colorArray">The color array.</param>
        /// <param name="indicesData">The indices data.</param>
        /// <param name="primType"></param>
        /// <param name="vboDetail"></param>
        /// <returns>true - if the operation is success</returns>
        public static bool GenerateVBOs(List<Vector3> locationArray, List<Vector3> normalArray,
            List<Vector4> colorArray, List<int> indicesData, BufferDataType primType, out VboDetails vboDetail)
        {
            // Returns false with a fresh VboDetails whose handles are all 0 when there are no
            // positions. This overload creates no texture buffer and creates an index buffer only
            // when indices are given, so m_iIndexHandle and m_iIndicesCount stay 0 otherwise.
            UnBindBuffers();
            vboDetail = new VboDetails();
            if (locationArray.Count < 1)
            {
                return false;
            }

            vboDetail.bufferElementType = primType;
            // GenBuffer never returns 0, so 0 in a handle field means no buffer; the > 0 checks in
            // CreateVAO and DeleteBuffer rely on this.
            vboDetail.m_iPositionVboHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboDetail.m_iPositionVboHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(locationArray.Count * Vector3.SizeInBytes),
                locationArray.ToArray(), BufferUsageHint.StaticDraw);

            vboDetail.m_iNormalVboHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboDetail.m_iNormalVboHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(normalArray.Count * Vector3.SizeInBytes),
                normalArray.ToArray(), BufferUsageHint.StaticDraw);

            vboDetail.m_iColorBufferID = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboDetail.m_iColorBufferID);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colorArray.Count * Vector4.SizeInBytes),
                colorArray.ToArray(), BufferUsageHint.StaticDraw);

            if (indicesData.Count > 0)
            {
                vboDetail.m_iIndexHandle = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, vboDetail.m_iIndexHandle);
                GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr(sizeof(uint) * indicesData.Count),
                    indicesData.ToArray(), BufferUsageHint.StaticDraw);

                vboDetail.m_iIndicesCount = indicesData.Count;
            }

            return true;
        }

        /// <summary>
        /// UnBindBuffers(ElementArrayBuffer) unbinds the VAO first, so the new index buffer is not
        /// attached to a VAO that happened to be bound. The new buffer is left bound on return.
        /// </summary>
        public static int GenerateIndexBuffer(List<int> indicesData)
        {
            UnBindBuffers(BufferTarget.ElementArrayBuffer);
            var indexHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, indexHandle);
            GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr(sizeof(uint) * indicesData.Count),
                indicesData.ToArray(), BufferUsageHint.StaticDraw);
            return indexHandle;
        }

        /// <summary>
        /// Creates a static buffer of 12-byte vectors and returns its name, leaving it bound to
        /// ArrayBuffer.
        /// </summary>
        public static int GenerateBuffer(List<Vector3> dataCollection)
        {
            UnBindBuffers(BufferTarget.ArrayBuffer);
            var bufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, bufferHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(dataCollection.Count * Vector3.SizeInBytes),
                dataCollection.ToArray(), BufferUsageHint.StaticDraw);
            return bufferHandle;
        }
        /// <summary>
        /// Same as the Vector3 overload with 16 bytes per vector.
        /// </summary>
        public static int GenerateBuffer(List<Vector4> dataCollection)
        {
            UnBindBuffers(BufferTarget.ArrayBuffer);
            var bufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, bufferHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(dataCollection.Count * Vector4.SizeInBytes),
                dataCollection.ToArray(), BufferUsageHint.StaticDraw);
            return bufferHandle;
        }
        /// <summary>
        /// Stores the integers as a vertex-attribute buffer (ArrayBuffer, 4 bytes each), not as an
        /// index buffer; GenerateIndexBuffer is the one for indices.
        /// </summary>
        public static int GenerateBuffer(List<int> dataCollection)
        {
            UnBindBuffers();
            int indexHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, indexHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(dataCollection.Count * sizeof(int)),
                dataCollection.ToArray(), BufferUsageHint.StaticDraw);


            return indexHandle;
        }

        /// <summary>
        /// Nothing is unbound first; the ArrayBuffer binding is not VAO state, and only
        /// VertexAttribPointer captures it into a VAO.
        /// </summary>
        public static int GenerateTextureCoordBuffer(List<Vector2> texCoordsVboData)
        {
            int indexHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, indexHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(texCoordsVboData.Count * Vector2.SizeInBytes),
                texCoordsVboData.ToArray(), BufferUsageHint.StaticDraw);

            return indexHandle;
        }



        /// <summary>
        /// Fills a DrawIndirectBuffer with 12 bytes per Vector3 and leaves it bound there; GL reads
        /// these bytes as whatever indirect command layout the later indirect draw uses.
        /// </summary>
        public static int GenerateDrawIndirectBuffer(List<Vector3> dataCollection)
        {
            GL.BindBuffer(BufferTarget.DrawIndirectBuffer, 0);
            var indirectBufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.DrawIndirectBuffer, indirectBufferHandle);
            GL.BufferData(BufferTarget.DrawIndirectBuffer, new IntPtr(dataCollection.Count * Vector3.SizeInBytes),
                dataCollection.ToArray(), BufferUsageHint.StaticDraw);


            return indirectBufferHandle;
        }


        /// <summary>
        /// Bind the GPU data to the indexed location.
        /// </summary>
        /// <param name="bufferHandle"></param>
        /// <param name="IndexOffset"></param>
        /// <param name="dataArray"></param>
        private void BindData(uint bufferHandle, int IndexOffset, Vector3 dataArray)
        {
            GL.BindBuffer(BufferTarget.ArrayBuffer, bufferHandle);
            GL.BufferSubData(BufferTarget.UniformBuffer, (IntPtr)IndexOffset, (IntPtr)Marshal.SizeOf(dataArray), ref dataArray);

        }

        /// <summary>
        /// uNBinds the buffers.
        /// </summary>
        public static void UnBindBuffers()
        {
            // The VAO is unbound before the element binding is cleared; in the other order the
            // bound VAO would lose its index buffer.
            GL.BindVertexArray(0);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        }

        /// <summary>
        /// uNBinds the specific buffer.
        /// </summary>
        public static void UnBindBuffers(BufferTarget targetType)
        {
            // Same ordering for a single target.
            GL.BindVertexArray(0);
            GL.BindBuffer(targetType, 0);
        }

        /// <summary>
        /// Generates the VBO.
        /// </summary>
        /// <param name="locationArray">The location array.</param>
        /// <param name="normalArray">The normal array.</param>
        /// <param name="colorArray">The color array.</param>
        /// <param name="textureCoords"></param>
        /// <param name="indicesData">The indices data.</param>
        /// <param name="primType"></param>
        /// <returns></returns>
        public static VboDetails GenerateVBOs(List<Vector3> locationArray, List<Vector3> normalArray,
            List<Vector4> colorArray, List<Vector2> textureCoords, List<int> indicesData, BufferDataType primType)
        {
            // Allocates all five buffers even when a list is empty, in which case BufferData
            // creates a zero-size store. The index buffer is bound while VAO 0 is current, so no
            // VAO records it here.
            UnBindBuffers();
            var generatedData = new VboDetails();

            generatedData.bufferElementType = primType;
            generatedData.m_iPositionVboHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, generatedData.m_iPositionVboHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(locationArray.Count * Vector3.SizeInBytes),
                locationArray.ToArray(), BufferUsageHint.StaticDraw);

            {
                generatedData.m_iNormalVboHandle = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, generatedData.m_iNormalVboHandle);
                GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(normalArray.Count * Vector3.SizeInBytes),
                    normalArray.ToArray(), BufferUsageHint.StaticDraw);
            }

            {
                generatedData.m_iColorBufferID = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, generatedData.m_iColorBufferID);
                GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colorArray.Count * Vector4.SizeInBytes),
                    colorArray.ToArray(), BufferUsageHint.StaticDraw);
            }

            {
                generatedData.m_iTextureBufferID = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, generatedData.m_iTextureBufferID);
                GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(textureCoords.Count * Vector2.SizeInBytes),
                    textureCoords.ToArray(), BufferUsageHint.StaticDraw);
            }

            {
                generatedData.m_iIndexHandle = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, generatedData.m_iIndexHandle);
                GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr(sizeof(uint) * indicesData.Count),
                    indicesData.ToArray(), BufferUsageHint.StaticDraw);
            }

            // The count includes any restart markers; the draw helpers pass it straight to GL.
            generatedData.m_iIndicesCount = indicesData.Count;

            return generatedData;
        }

        /// <summary>
        /// Generates the color buffer.
        /// </summary>
        /// <param name="colorArray">The color array.</param>
        /// <returns></returns>
        public static int GenerateColorBuffer(List<Vector4> colorArray)
        {
            // Creates a static colour buffer of 16 bytes per entry and returns it still bound to
            // ArrayBuffer.
            UnBindBuffers(BufferTarget.ArrayBuffer);
            var colorBufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, colorBufferHandle);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colorArray.Count * Vector4.SizeInBytes),
                colorArray.ToArray(), BufferUsageHint.StaticDraw);
            return colorBufferHandle;
        }
        /// <summary>
        /// Creates the highlight VAO.
        /// </summary>
        /// <param name="vbodetail"></param>
        /// <returns></returns>
        public static int CreateHighlightVAO(VboDetails vbodetail)
        {
            // Records position, normal, colour and pick-index attributes into a new VAO, but no
            // texture attribute and no index buffer, and returns with that VAO and the last array
            // buffer still bound. Drawing it with the indexed draw calls needs an index buffer
            // bound while it is current.
            UnBindBuffers();
            var highlightVAOHandle = GL.GenVertexArray();
            GL.BindVertexArray(highlightVAOHandle);

            /// Position is of type Vec3
            GL.EnableVertexAttribArray(positionAttribIndex);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iPositionVboHandle);
            // The normalized flag has no effect for Float data; GL applies normalisation only to
            // integer types.
            GL.VertexAttribPointer(positionAttribIndex, 3, VertexAttribPointerType.Float, true, Vector3.SizeInBytes, 0);

            ///Normal is of type Vec3
            if (vbodetail.m_iNormalVboHandle > 0)
            {
                GL.EnableVertexAttribArray(normalAttribIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iNormalVboHandle);
                GL.VertexAttribPointer(normalAttribIndex, 3, VertexAttribPointerType.Float, false, Vector3.SizeInBytes, 0);
            }
            //Color is of type float4
            if (vbodetail.m_iColorBufferID > 0)
            {
                GL.EnableVertexAttribArray(colorAtrtibIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iColorBufferID);
                GL.VertexAttribPointer(colorAtrtibIndex, 4, VertexAttribPointerType.Float, false, Vector4.SizeInBytes, 0);
            }
            /// Entity Id is of type int
            if (vbodetail.m_iPickEntityIndexHandle > 0)
            {
                GL.EnableVertexAttribArray(pickIndexBufferIdAttribIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iPickEntityIndexHandle);
                // Pick data is read as four floats per vertex with a 16-byte stride, the shape
                // EncodeUniqueIdForPick produces.
                GL.VertexAttribPointer(pickIndexBufferIdAttribIndex, 4, VertexAttribPointerType.Float, false,
                    Vector4.SizeInBytes, 0);
            }
            return highlightVAOHandle;
        }
        /// <summary>
        /// Creates the vao.
        /// </summary>
        /// <param name="vbodetail">The vbodetail.</param>
        /// <returns></returns>
        public static VaoDetails CreateVAO(VboDetails vbodetail)
        {
            // Builds the VAO the draw helpers use: each buffer is bound and then described with
            // VertexAttribPointer, which captures that buffer into the VAO. Attributes whose
            // handle is 0 stay disabled, so the shader reads the current constant attribute value
            // for them.
            UnBindBuffers();
            var vaoHandle = GL.GenVertexArray();
            GL.BindVertexArray(vaoHandle);

            /// Position is of type Vec3
            GL.EnableVertexAttribArray(positionAttribIndex);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iPositionVboHandle);
            GL.VertexAttribPointer(positionAttribIndex, 3, VertexAttribPointerType.Float, true, Vector3.SizeInBytes, 0);

            /////Normal is of type Vec3
            if (vbodetail.m_iNormalVboHandle > 0)
            {
                GL.EnableVertexAttribArray(normalAttribIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iNormalVboHandle);
                GL.VertexAttribPointer(normalAttribIndex, 3, VertexAttribPointerType.Float, false, Vector3.SizeInBytes, 0);
            }
            ///Color is of type float4
            if (vbodetail.m_iColorBufferID > 0)
            {
                GL.EnableVertexAttribArray(colorAtrtibIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iColorBufferID);
                GL.VertexAttribPointer(colorAtrtibIndex, 4, VertexAttribPointerType.Float, false, Vector4.SizeInBytes, 0);
            }
            //Texture buffer
            ///Texture coordinate is of type float2
            if (vbodetail.m_iTextureBufferID > 0)
            {
                // Texture coordinates go to slot textureAttribIndex as two floats per vertex.
                GL.EnableVertexAttribArray(textureAttribIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iTextureBufferID);
                GL.VertexAttribPointer(textureAttribIndex, 2, VertexAttribPointerType.Float, false, Vector2.SizeInBytes, 0);
            }


            /////Entity Id is of type int
            if (vbodetail.m_iPickEntityIndexHandle > 0)
            {
                GL.EnableVertexAttribArray(pickIndexBufferIdAttribIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iPickEntityIndexHandle);
                GL.VertexAttribPointer(pickIndexBufferIdAttribIndex, 4, VertexAttribPointerType.Float, false,
                    Vector4.SizeInBytes, 0);
            }

            ////Indices
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, vbodetail.m_iIndexHandle);

            // The index buffer was bound while the new VAO was current, so it is now part of that
            // VAO; UnBindBuffers unbinds the VAO before clearing the element binding, keeping the
            // association.
            UnBindBuffers();

            // The VboDetails is kept on the result, so the buffers can later be freed from the
            // VaoDetails alone.
            return new VaoDetails {
                bufferElementType = vbodetail.bufferElementType,
                indicesCount = vbodetail.m_iIndicesCount,
                vaoHandle = vaoHandle,
                vboDetail = vbodetail
            };
        }

        /// <summary>
        /// Creates the vaos.
        /// </summary>
        /// <param name="vboDetailsList">The vbo details list.</param>
        /// <param name="vaoDetailsList">The vao details list.</param>
        public static void CreateVAOs(List<VboDetails> vboDetailsList, ref List<VaoDetails> vaoDetailsList)
        {
            // Creates one VAO per VBO, grouped by primitive type in GetSupportedPrimitiveTypes
            // order whatever the input order, and appends them to vaoDetailsList without clearing
            // it. Compared with CreateVAO it sets no pick attribute and leaves vboDetail unset.
            if (vboDetailsList.Count < 1)
                return;

            var drawType = GetSupportedPrimitiveTypes();
            foreach (var primType in drawType)
            {
                // Unbinding happens once per type; inside the loop each new VAO is bound before
                // its attributes are set, so earlier VAOs keep their state.
                UnBindBuffers();

                foreach (var vbodetail in vboDetailsList)
                {
                    if (vbodetail.bufferElementType == primType)
                    {
                        var vaoHandle = GL.GenVertexArray();

                        GL.BindVertexArray(vaoHandle);

                        /// Position is of type Vec3
                        GL.EnableVertexAttribArray(positionAttribIndex);
                        GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iPositionVboHandle);
                        GL.VertexAttribPointer(positionAttribIndex, 3, VertexAttribPointerType.Float, true,
                            Vector3.SizeInBytes, 0);

                        /////Normal is of type Vec3
                        if (vbodetail.m_iNormalVboHandle > 0)
                        {
                            // Normal and colour pass normalized = true here and false in
                            // CreateVAO; for Float data GL ignores the flag, so both give the same
                            // values.
                            GL.EnableVertexAttribArray(normalAttribIndex);
                            GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iNormalVboHandle);
                            GL.VertexAttribPointer(normalAttribIndex, 3, VertexAttribPointerType.Float, true,
                                Vector3.SizeInBytes, 0);
                        }
                        ///Color is of type float4
                        if (vbodetail.m_iColorBufferID > 0)
                        {
                            GL.EnableVertexAttribArray(colorAtrtibIndex);
                            GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iColorBufferID);
                            GL.VertexAttribPointer(colorAtrtibIndex, 4, VertexAttribPointerType.Float, true,
                                Vector4.SizeInBytes, 0);
                        }

                        if (vbodetail.m_iTextureBufferID > 0)
                        {
                            GL.EnableVertexAttribArray(textureAttribIndex);
                            GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iTextureBufferID);
                            GL.VertexAttribPointer(textureAttribIndex, 2, VertexAttribPointerType.Float, false,
                                Vector2.SizeInBytes, 0);
                        }

                        ////Indices
                        GL.BindBuffer(BufferTarget.ElementArrayBuffer, vbodetail.m_iIndexHandle);
                        // vboDetail stays null, so these VaoDetails cannot lead back to their
                        // buffers; the VBO list must be kept for DeleteBuffer.
                        var vaoDetail = new VaoDetails
                        {
                            bufferElementType = vbodetail.bufferElementType,
                            indicesCount = vbodetail.m_iIndicesCount,
                            vaoHandle = vaoHandle
                        };
                        vaoDetailsList.Add(vaoDetail);
                    }
                }
            }
            // The final unbind clears the VAO before the element binding, so the last VAO keeps
            // its recorded index buffer.
            UnBindBuffers();
        }

        #region Draw

        /// <summary>
        /// Sets the transformation matrix value.
        /// </summary>
        /// <param name="transfMatrixAttribLoc">The transf matrix attribute loc.</param>
        /// <param name="transfMat">The transf mat.</param>
        public static void SetTransformationMatrixValue(int transfMatrixAttribLoc, EsTransfMatrix transfMat)
        {
            var matData = ToMatrix4(transfMat);
        }

        /// <summary>
        /// Draws the elements instanced.
        /// </summary>
        /// <param name="vaoDetail">The vao detail.</param>
        /// <param name="iInstanceCount">The i instance count.</param>
        public static void DrawElementsInstanced(VaoDetails vaoDetail, int iInstanceCount)
        {
            // Maps the stored BufferDataType to a GL primitive, e.g. TriStrip to TriangleStrip,
            // before drawing.
            var primType = GetPrimitiveType(vaoDetail.bufferElementType);
            DrawElementsInstanced(vaoDetail, primType, iInstanceCount);
        }

        /// <summary>
        /// Draws the elements instanced.
        /// </summary>
        /// <param name="vaoDetail">The vao detail.</param>
        /// <param name="primType"></param>
        /// <param name="iInstanceCount">Count of the i instance.</param>
        public static void DrawElementsInstanced(VaoDetails vaoDetail, PrimitiveType primType, int iInstanceCount)
        {
            // GL.IsVertexArray is false for 0, deleted names and names never bound, so an
            // uninitialised VaoDetails draws nothing instead of raising a GL error.
            if (!GL.IsVertexArray(vaoDetail.vaoHandle)) return;
            UnBindBuffers();
            GL.BindVertexArray(vaoDetail.vaoHandle);

            // Draws indicesCount 32-bit indices from the start of the VAO's index buffer,
            // iInstanceCount times.
            GL.DrawElementsInstanced(primType, vaoDetail.indicesCount, DrawElementsType.UnsignedInt, IntPtr.Zero,
                iInstanceCount);

            // Leaves no VAO or buffer bound, so bindings made by later calls cannot alter this
            // VAO.
            UnBindBuffers();
        }


        /// <summary>
        /// Draw the element array with defined buffer params
        /// </summary>
        /// <param name="vaoDetail"></param>
        public static void DrawElements(VaoDetails vaoDetail)
        {
            var primType = GetPrimitiveType(vaoDetail.bufferElementType);
            DrawElements(vaoDetail, primType);
        }

        /// <summary>
        /// Draw the element array with defined buffer params
        /// </summary>
        /// <param name="vaoDetailList"></param>
        public static void DrawElements(List<VaoDetails> vaoDetailList)
        {
            // Each VAO is drawn with its own primitive type, in list order.
            foreach (var vaoDetail in vaoDetailList)
            {
                var primType = GetPrimitiveType(vaoDetail.bufferElementType);
                DrawElements(vaoDetail, primType);
            }
        }

        /// <summary>
        /// Draws the elements.
        /// </summary>
        /// <param name="vaoDetail">The vao detail.</param>
        /// <param name="primType">Type of the prim.</param>
        public static void DrawElements(VaoDetails vaoDetail, PrimitiveType primType)
        {
            if (!GL.IsVertexArray(vaoDetail.vaoHandle)) return;

            UnBindBuffers();
            GL.BindVertexArray(vaoDetail.vaoHandle);

            // Draws the VAO's whole index buffer from offset 0 with the given primitive, which may
            // differ from the stored type.
            GL.DrawElements(primType, vaoDetail.indicesCount, DrawElementsType.UnsignedInt, IntPtr.Zero);
            UnBindBuffers();
        }
        /// <summary>
        /// Draws the elements.
        /// </summary>
        /// <param name="vaoDetail">The vao detail.</param>
        /// <param name="drawCount">The draw count.</param>
        public static void DrawElements(VaoDetails vaoDetail, int drawCount)
        {
            if (!GL.IsVertexArray(vaoDetail.vaoHandle)) return;
            UnBindBuffers();
            GL.BindVertexArray(vaoDetail.vaoHandle);

            // Draws at most indicesCount indices: drawCount 10 against 6 stored draws 6, drawCount
            // 4 draws the first 4. A negative drawCount is below the limit and is passed to GL
            // unchanged.
            GL.DrawElements(GetPrimitiveType(vaoDetail.bufferElementType),
                drawCount <= vaoDetail.indicesCount ? drawCount : vaoDetail.indicesCount, DrawElementsType.UnsignedInt,
                IntPtr.Zero);
            UnBindBuffers();
        }


        /// <summary>
        /// Draws the range elements.
        /// </summary>
        /// <param name="bufferDetail">The buffer detail.</param>
        /// <param name="drawTypesList">The draw types list.</param>
        /// <param name="vaoDetailList">The vao detail list.</param>
        public static void DrawRangeElements(BufferIndexDetail bufferDetail,
             SortedList<BufferDataType, bool> drawTypesList, List<VaoDetails> vaoDetailList)
        {
            // For each VAO, draws every index range whose type is both requested in drawTypesList
            // and equal to the VAO's own type. Offsets are in bytes, so a range starting at index
            // 120 is read from byte 480. The last VAO is left bound.
            UnBindBuffers();
            foreach (var vaoDetail in vaoDetailList)
            {
                GL.BindVertexArray(vaoDetail.vaoHandle);
                foreach (var indexParams in bufferDetail.m_IndexCollection)
                {
                    var strippingType = indexParams.Key;
                    if (drawTypesList.ContainsKey(strippingType) && vaoDetail.bufferElementType == strippingType)
                    {
                        foreach (var indexParam in indexParams.Value)
                        {
                            GL.DrawElements(GetPrimitiveType(strippingType), indexParam.m_iVerticesCount,
                                DrawElementsType.UnsignedInt, indexParam.m_iStartIndex * sizeof(uint));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the range elements.
        /// </summary>
        /// <param name="bufferDetail">The buffer detail.</param>
        /// <param name="vaoDetailList">The vao detail list.</param>
        public static void DrawRangeElements(BufferIndexDetail bufferDetail, List<VaoDetails> vaoDetailList)
        {
            // No type filter: every range is drawn once with every VAO bound, using the range's
            // own primitive type, so two VAOs and three ranges give six draw calls.
            UnBindBuffers();
            foreach (var vaoDetail in vaoDetailList)
            {
                GL.BindVertexArray(vaoDetail.vaoHandle);
                foreach (var indexParams in bufferDetail.m_IndexCollection)
                {
                    var strippingType = indexParams.Key;
                    foreach (var indexParam in indexParams.Value)
                    {
                        GL.DrawElements(GetPrimitiveType(strippingType), indexParam.m_iVerticesCount,
                            DrawElementsType.UnsignedInt, indexParam.m_iStartIndex * sizeof(uint));
                    }
                }
            }
        }

        /// <summary>
        /// Binds the VB os.
        /// </summary>
        /// <param name="vbodetail">The vbodetail.</param>
        public static void BindVBOs(VboDetails vbodetail)
        {
            // Describes only the position attribute; normal, colour and texture slots are left as
            // they were.
            UnBindBuffers();

            GL.EnableVertexAttribArray(positionAttribIndex);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbodetail.m_iPositionVboHandle);
            GL.VertexAttribPointer(positionAttribIndex, 3, VertexAttribPointerType.Float, true, Vector3.SizeInBytes, 0);
        }

        #region Converstion functions

        /// <summary>
        /// To the matrix4.
        /// </summary>
        /// <param name="transfMatrix">The transf matrix.</param>
        /// <returns></returns>
        public static Matrix4 ToMatrix4(EsTransfMatrix transfMatrix)
        {
            // Converts the 4×4 array exposed as MATRIX with the double[,] overload.
            return ToMatrix4(transfMatrix.MATRIX);
        }

        /// <summary>
        /// To the matrix4.
        /// </summary>
        /// <param name="transfMatrix">The transf matrix.</param>
        /// <returns></returns>
        public static Matrix4 ToMatrix4(double[,] transfMatrix)
        {
            // Copies element [r, c] to field M(r+1)(c+1) and then transposes, so [0,3], [1,3],
            // [2,3] end up in M41, M42, M43. A translation held in the source's last column
            // therefore lands in the bottom row, where OpenTK's row-vector matrices keep it.
            var glTransfMat = new Matrix4();
            glTransfMat.M11 = (float)transfMatrix[0, 0];
            glTransfMat.M12 = (float)transfMatrix[0, 1];
            glTransfMat.M13 = (float)transfMatrix[0, 2];
            glTransfMat.M14 = (float)transfMatrix[0, 3];
            glTransfMat.M21 = (float)transfMatrix[1, 0];
            glTransfMat.M22 = (float)transfMatrix[1, 1];
            glTransfMat.M23 = (float)transfMatrix[1, 2];
            glTransfMat.M24 = (float)transfMatrix[1, 3];
            glTransfMat.M31 = (float)transfMatrix[2, 0];
            glTransfMat.M32 = (float)transfMatrix[2, 1];
            glTransfMat.M33 = (float)transfMatrix[2, 2];
            glTransfMat.M34 = (float)transfMatrix[2, 3];
            glTransfMat.M41 = (float)transfMatrix[3, 0];
            glTransfMat.M42 = (float)transfMatrix[3, 1];
            glTransfMat.M43 = (float)transfMatrix[3, 2];
            glTransfMat.M44 = (float)transfMatrix[3, 3];
            // ToEsMatrix applies the same transpose in reverse, so ToEsMatrix(ToMatrix4(m)) gives
            // back m up to float rounding.
            glTransfMat.Transpose();
            return glTransfMat;
        }

        /// <summary>
        /// To the matrix4.
        /// </summary>
        /// <param name="transfMatrix">The transf matrix.</param>
        /// <returns></returns>
        public static Matrix4 ToMatrix4(double[] transfMatrix)
        {
            // Row-by-row copy with no transpose: element 3 goes to M14 and element 12 to M41. It
            // rebuilds the matrix that To1DMatrix and ToMatrix1D flatten in the same field order.
            return new Matrix4
            {
                M11 = (float)transfMatrix[0],
                M12 = (float)transfMatrix[1],
                M13 = (float)transfMatrix[2],
                M14 = (float)transfMatrix[3],
                M21 = (float)transfMatrix[4],
                M22 = (float)transfMatrix[5],
                M23 = (float)transfMatrix[6],
                M24 = (float)transfMatrix[7],
                M31 = (float)transfMatrix[8],
                M32 = (float)transfMatrix[9],
                M33 = (float)transfMatrix[10],
                M34 = (float)transfMatrix[11],
                M41 = (float)transfMatrix[12],
                M42 = (float)transfMatrix[13],
                M43 = (float)transfMatrix[14],
                M44 = (float)transfMatrix[15]
            };
        }


        /// <summary>
        /// To the es matrix.
        /// </summary>
        /// <param name="glMatrix">The gl matrix.</param>
        /// <returns></returns>
        public static EsTransfMatrix ToEsMatrix(Matrix4 glMatrix)
        {
            var matrix = glMatrix;
            // glMatrix is a struct, so transposing the local copy leaves the caller's value
            // unchanged.
            matrix.Transpose();
            return new EsTransfMatrix(new double[,]
            {
                {
                    matrix.M11, matrix.M12, matrix.M13, matrix.M14
                },
                {
                    matrix.M21, matrix.M22, matrix.M23, matrix.M24
                },
                {
                    matrix.M31, matrix.M32, matrix.M33, matrix.M34
                },
                {
                    matrix.M41, matrix.M42, matrix.M43, matrix.M44
                }
            });
        }

        /// <summary>
        /// Same output as To1DMatrix: the fields row by row, which is also the column-major order
        /// MultMatrix reads for an OpenTK matrix.
        /// </summary>
        public static double[] ToMatrix1D(Matrix4 glTransfMat)
        {
            return new double[]
            {
                glTransfMat.M11, glTransfMat.M12, glTransfMat.M13,glTransfMat.M14,
                glTransfMat.M21, glTransfMat.M22, glTransfMat.M23,glTransfMat.M24,
                glTransfMat.M31, glTransfMat.M32, glTransfMat.M33, glTransfMat.M34,
                glTransfMat.M41, glTransfMat.M42, glTransfMat.M43, glTransfMat.M44
            };
        }

        /// <summary>
        /// Applies the transformation to each point through EsPoint in double precision and narrows
        /// the results back to float; the input list is not changed.
        /// </summary>
        public static List<Vector3> TransformVertexArray(List<Vector3> vertexList, EsTransfMatrix transformation)
        {
            List<Vector3> newVerArray = new List<Vector3>();
            foreach (Vector3 vertex in vertexList)
            {
                var vertData = new EsPoint(vertex.X, vertex.Y, vertex.Z);
                EsPoint tranCoord = transformation.Transform(vertData);
                Vector3 transVert = new Vector3((float)tranCoord.X, (float)tranCoord.Y, (float)tranCoord.Z);
                newVerArray.Add(transVert);
            }
            return newVerArray;
        }

        /// <summary>
        /// Normals go through the same Transform call as points and are returned without
        /// renormalising.
        /// </summary>
        public static List<Vector3> TransformNormalArray(List<Vector3> normalList, EsTransfMatrix transformation)
        {
            List<Vector3> newNormArray = new List<Vector3>();
            foreach (Vector3 normal in normalList)
            {
                var vertData = new EsPoint(normal.X, normal.Y, normal.Z);
                EsPoint tranCoord = transformation.Transform(vertData);
                Vector3 transVert = new Vector3((float)tranCoord.X, (float)tranCoord.Y, (float)tranCoord.Z);
                newNormArray.Add(transVert);
            }
            return newNormArray;
        }
        #endregion

        #endregion

        #region Delete

        /// <summary>
        /// Deletes the buffer.
        /// </summary>
        /// <param name="bufferIDs">The buffer i ds.</param>
        public static void DeleteBuffer(List<VboDetails> bufferIDs)
        {
            // A null or empty list is ignored. The list is not cleared, and its VboDetails keep
            // their now-deleted handle values.
            if (bufferIDs == null || bufferIDs.Count < 1) return;
            foreach (var buff in bufferIDs)
            {
                // Position, normal, colour, texture and index buffers are freed. Entity id and
                // pick buffers from these VBOs are left allocated.
                DeleteBuffer(buff);
            }
        }
        public static void DeleteBuffer(VboDetails buff)
        {
            // Each handle is freed only when it is non-zero and GL still reports it as a buffer,
            // so a second call on the same VboDetails passes over names already deleted.
            if (buff.m_iPositionVboHandle > 0)
                if (GL.IsBuffer(buff.m_iPositionVboHandle))
                    GL.DeleteBuffer(buff.m_iPositionVboHandle);

            if (buff.m_iNormalVboHandle > 0)
                if (GL.IsBuffer(buff.m_iNormalVboHandle))
                    GL.DeleteBuffer(buff.m_iNormalVboHandle);

            if (buff.m_iColorBufferID > 0)
                if (GL.IsBuffer(buff.m_iColorBufferID))
                    GL.DeleteBuffer(buff.m_iColorBufferID);

            if (buff.m_iTextureBufferID > 0)
                if (GL.IsBuffer(buff.m_iTextureBufferID))
                    GL.DeleteBuffer(buff.m_iTextureBufferID);

            if (buff.m_iIndexHandle > 0)
                if (GL.IsBuffer(buff.m_iIndexHandle))
                    GL.DeleteBuffer(buff.m_iIndexHandle);
        }
        /// <summary>
        /// The DataBufferHandles overload frees only position, normal and colour; texture,
        /// entity-ID and pick handles are not touched.
        /// </summary>
        public static void DeleteBuffer(DataBufferHandles buff)
        {
            if (buff.m_iPositionVboHandle > 0)
                if (GL.IsBuffer(buff.m_iPositionVboHandle))
                    GL.DeleteBuffer(buff.m_iPositionVboHandle);
            if (buff.m_iNormalVboHandle > 0)
                if (GL.IsBuffer(buff.m_iNormalVboHandle))
                    GL.DeleteBuffer(buff.m_iNormalVboHandle);
            if (buff.m_iColorBufferID > 0)
                if (GL.IsBuffer(buff.m_iColorBufferID))
                    GL.DeleteBuffer(buff.m_iColorBufferID);
        }

        /// <summary>
        /// Deletes the vertex array.
        /// </summary>
        /// <param name="vaoIds">The vao ids.</param>
        public static void DeleteVertexArray(List<VaoDetails> vaoIds)
        {
            // Deletes each VAO and then empties the list, so the same handles are not drawn or
            // deleted again through it; GL silently ignores a handle of 0.
            if (vaoIds == null || vaoIds.Count < 1) return;
            foreach (var vaoDetail in vaoIds)
            {
                GL.DeleteVertexArray(vaoDetail.vaoHandle);
            }
            vaoIds.Clear();
        }

        /// <summary>
        /// Deletes the vertex array.
        /// </summary>
        /// <param name="vao"></param>
        public static void DeleteVertexArray(VaoDetails vao)
        {
            // VaoDetails is passed as a struct copy, so the caller's vaoHandle field still holds
            // the deleted name.
            GL.DeleteVertexArray(vao.vaoHandle);
        }
        #endregion
        #region Unprojectmethods



        /// <summary>
        /// Un projection from corprofile point of view.
        /// </summary>
        /// <param name="win"></param>
        /// <param name="modelViewMatrix"></param>
        /// <param name="projMatrix"></param>
        /// <param name="viewPort"></param>
        /// <returns></returns>
        public static Vector3 UnProjectCoreProfile(Vector3 win, Matrix4 modelViewMatrix, Matrix4 projMatrix, Vector4 viewPort)
        {
            // Hand-written unproject: window x and y are scaled into [0, 1] by the viewport, all
            // three coordinates are mapped to [-1, 1], the result is multiplied by the inverse of
            // model-view × projection in OpenTK's row-vector order, and divided by w. With
            // viewport (0, 0, 800, 600) the window point (400, 300, 0.5) becomes (0, 0, 0) before
            // the inverse is applied.
            var canvasMatrix = modelViewMatrix * projMatrix;

            Matrix4 inverseMatrix = canvasMatrix.Inverted();
            Vector4 point = new Vector4(win, 1);

            double[] i_ptInput = new double[4];
            double[] o_ptOutput = new double[4];
            double[] M = new double[16];

            o_ptOutput[0] = point.X;
            o_ptOutput[1] = point.Y;
            o_ptOutput[2] = point.Z;
            o_ptOutput[3] = 1;
            // The inverse is flattened row by row, the layout MultMatrix reads.
            double[] outMatrix = To1DMatrix(inverseMatrix);
            // Map x and y from window coordinates
            o_ptOutput[0] = (o_ptOutput[0] - viewPort[0]) / viewPort[2];
            o_ptOutput[1] = (o_ptOutput[1] - viewPort[1]) / viewPort[3];

            // Map to range -1 to 1 
            o_ptOutput[0] = o_ptOutput[0] * 2 - 1;
            o_ptOutput[1] = o_ptOutput[1] * 2 - 1;
            o_ptOutput[2] = o_ptOutput[2] * 2 - 1;
            i_ptInput = MultMatrix(outMatrix, o_ptOutput);

            // Perspective divide; a w of 0 gives infinities or NaN rather than an exception, since
            // this is double arithmetic.
            i_ptInput[0] /= i_ptInput[3];
            i_ptInput[1] /= i_ptInput[3];
            i_ptInput[2] /= i_ptInput[3];
            var vec3 = new Vector3((float)i_ptInput[0], (float)i_ptInput[1], (float)i_ptInput[2]);
            return vec3;
        }

        /// <summary>
        /// Gl.UnProject convertes a point from screen reference to Gl point.
        /// </summary>
        /// <param name="win"></param>
        /// <param name="modelViewMatrix"></param>
        /// <param name="projMatrix"></param>
        /// <param name="viewPort"></param>
        /// <returns></returns>
        public static Vector3 UnProject(Vector3 win, Matrix4 modelViewMatrix, Matrix4 projMatrix, Vector4 viewPort)
        {
            // Delegates to glu.UnProject with both matrices flattened by To1DMatrix; the viewport
            // is truncated to integers, so a fractional origin such as 0.5 becomes 0.
            double[] modelView = To1DMatrix(modelViewMatrix);
            double[] proj = To1DMatrix(projMatrix);
            int[] view = new[] { (int)viewPort[0], (int)viewPort[1], (int)viewPort[2], (int)viewPort[3] };
            double[] obj = new double[3];
            glu.UnProject(win.X, win.Y, win.Z, modelView, proj, view, out obj[0], out obj[1], out obj[2]);
            return new Vector3((float)obj[0], (float)obj[1], (float)obj[2]);
        }

        /// <summary>
        /// Gl.Project convertes a point from Gl refernce to screen point.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="modelViewMatrix"></param>
        /// <param name="projeMatrix"></param>
        /// <param name="viewPort"></param>
        /// <returns></returns>
        public static Vector3 Project(Vector3 obj, Matrix4 modelViewMatrix, Matrix4 projeMatrix, Vector4 viewPort)
        {
            // Forward projection: the point is multiplied by the model-view and then the
            // projection matrix, divided by w, mapped from [-1, 1] to [0, 1], and x and y are
            // scaled into the viewport. With viewport (0, 0, 800, 600) a point reaching (0, 0, 0)
            // after the divide comes out as (400, 300, 0.5); z stays a depth in [0, 1] and y
            // counts up from the bottom edge.
            double[] i_ptInput = new double[4];
            double[] o_ptOutput = new double[4];
            double[] M = new double[16];
            double[] MV = new double[16];
            //C# casting from float to double  precision loss
            MV = To1DMatrix(modelViewMatrix);
            M = To1DMatrix(projeMatrix);

            double[] inobj = new double[4];
            inobj[0] = (float)obj.X;
            inobj[1] = (float)obj.Y;
            inobj[2] = (float)obj.Z;
            inobj[3] = 1;

            // MultMatrix multiplies the point as a row vector, so model-view must come first,
            // matching model-view × projection in UnProjectCoreProfile.
            inobj = MultMatrix(MV, inobj);
            inobj = MultMatrix(M, inobj);

            inobj[0] /= inobj[3];
            inobj[1] /= inobj[3];
            inobj[2] /= inobj[3];

            inobj[0] = inobj[0] * 0.5 + 0.5;
            inobj[1] = inobj[1] * 0.5 + 0.5;
            inobj[2] = inobj[2] * 0.5 + 0.5;

            // Only x and y get the viewport transform; z keeps its [0, 1] depth value.
            inobj[0] = inobj[0] * (viewPort[2]) + (viewPort[0]);
            inobj[1] = inobj[1] * (viewPort[3]) + (viewPort[1]);
            return new Vector3((float)inobj[0], (float)inobj[1], (float)inobj[2]);
        }

        /// <summary>
        /// Un projection from Glpoint to screen point.
        /// </summary>
        /// <param name="win"></param>
        /// <param name="modelViewProjMatrix"></param>
        /// <param name="viewPort"></param>
        /// <returns></returns>
        /// 
        public static Vector3 UnProject(Vector3 win, Matrix4 modelViewProjMatrix, Vector4 viewPort)
        {
            // Same steps as UnProjectCoreProfile with a combined model-view-projection supplied by
            // the caller; it undoes the three-argument Project apart from rounding.
            Matrix4 inverseMatrix = modelViewProjMatrix.Inverted();
            Vector4 point = new Vector4(win, 1);

            double[] i_ptInput = new double[4];
            double[] o_ptOutput = new double[4];
            double[] M = new double[16];

            o_ptOutput[0] = point.X;
            o_ptOutput[1] = point.Y;
            o_ptOutput[2] = point.Z;
            o_ptOutput[3] = 1;
            double[] outMatrix = To1DMatrix(inverseMatrix);
            // Map x and y from window coordinates
            o_ptOutput[0] = (o_ptOutput[0] - viewPort[0]) / viewPort[2];
            o_ptOutput[1] = (o_ptOutput[1] - viewPort[1]) / viewPort[3];

            // Map to range -1 to 1 
            o_ptOutput[0] = o_ptOutput[0] * 2 - 1;
            o_ptOutput[1] = o_ptOutput[1] * 2 - 1;
            o_ptOutput[2] = o_ptOutput[2] * 2 - 1;

            i_ptInput = MultMatrix(outMatrix, o_ptOutput);

            i_ptInput[0] /= i_ptInput[3];
            i_ptInput[1] /= i_ptInput[3];
            i_ptInput[2] /= i_ptInput[3];

            var vec3 = new Vector3((float)i_ptInput[0], (float)i_ptInput[1], (float)i_ptInput[2]);
            return vec3;
        }

        /// <summary>
        /// Projection from screen point to Glpoint.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="modelViewProjMatrix"></param>
        /// <param name="viewPort"></param>
        /// <returns></returns>
        public static Vector3 Project(Vector3 obj, Matrix4 modelViewProjMatrix, Vector4 viewPort)
        {
            // Three-argument projection used by the overlay routines: the divide and viewport
            // mapping of the four-argument Project with a single matrix multiply.
            double[] i_ptInput = new double[4];
            double[] o_ptOutput = new double[4];
            double[] M = new double[16];
            double[] MV = new double[16];

            //C# casting from float to double  precision loss
            var glTransfMat = Matrix4.Identity * modelViewProjMatrix;
            // Multiplying by the identity leaves the matrix unchanged, so this is the caller's MVP
            // flattened for MultMatrix.
            MV = To1DMatrix(glTransfMat);

            double[] inobj = new double[4];
            inobj[0] = (float)obj.X;
            inobj[1] = (float)obj.Y;
            inobj[2] = (float)obj.Z;
            inobj[3] = 1;

            inobj = MultMatrix(MV, inobj);

            inobj[0] /= inobj[3];
            inobj[1] /= inobj[3];
            inobj[2] /= inobj[3];

            inobj[0] = inobj[0] * 0.5 + 0.5;
            inobj[1] = inobj[1] * 0.5 + 0.5;
            inobj[2] = inobj[2] * 0.5 + 0.5;

            inobj[0] = inobj[0] * (viewPort[2]) + (viewPort[0]);
            inobj[1] = inobj[1] * (viewPort[3]) + (viewPort[1]);
            return new Vector3((float)inobj[0], (float)inobj[1], (float)inobj[2]);
        }

        /// <summary>
        /// Multiples the matrix.
        /// </summary>
        /// <param name="matrix">The matrix.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public static double[] MultMatrix(double[] matrix, double[] input)
        {
            // Treats the 16-element array as column-major, output[i] = Σ input[k] · matrix[4k +
            // i]; with an array from To1DMatrix that is OpenTK's row vector times matrix. For a
            // translation whose M41 is 5, input (1, 2, 3, 1) gives x = 1 + 5 = 6. The input needs
            // 4 elements and the matrix 16.
            var o_ptOutput = new double[4];
            for (var i = 0; i < 4; i++)
            {
                o_ptOutput[i] = input[0] * matrix[i] +
                                input[1] * matrix[4 + i] +
                                input[2] * matrix[8 + i] +
                                input[3] * matrix[12 + i];
            }

            return o_ptOutput;
        }
#endregion
        /// <summary>
        /// Converts the gl point to screen point.
        /// </summary>
        /// <param name="modelViewMatrix"></param>
        /// <param name="projViewMatrix"></param>
        /// <param name="viewPort"></param>
        /// <param name="GlPoint"></param>
        /// <returns></returns>
        public static Vector3 ConvertGlPntToScreenPnt(Matrix4 modelViewMatrix, Matrix4 projViewMatrix, Vector4 viewPort,
            Vector3 GlPoint)
        {
            // Uses the four-argument Project with separate model-view and projection matrices; the
            // point comes last here but first in Project.
            return Project(GlPoint, modelViewMatrix, projViewMatrix, viewPort);
        }

        /// <summary>
        /// Converts the screen point to gl point.
        /// </summary>
        /// <param name="modelViewMatrix"></param>
        /// <param name="projViewMatrix"></param>
        /// <param name="viewPort"></param>
        /// <param name="ScreenPoint"></param>
        /// <returns></returns>
        public static Vector3 ConvertScreenPntToGlPnt(Matrix4 modelViewMatrix, Matrix4 projViewMatrix, Vector4 viewPort,
            Vector3 ScreenPoint)
        {
            // Screen-to-world with separate matrices goes through the glu-based UnProject, whereas
            // the MVP overload uses the hand-written inverse.
            return UnProject(ScreenPoint, modelViewMatrix, projViewMatrix, viewPort);
        }

        /// <summary>
        /// Converts the gl point to screen point.
        /// </summary>
        /// <param name="modelViewProjMatrix"></param>
        /// <param name="viewPort"></param>
        /// <param name="GlPoint"></param>
        /// <returns></returns>
        public static Vector3 ConvertGlPntToScreenPnt(Matrix4 modelViewProjMatrix,
            Vector4 viewPort, Vector3 GlPoint)
        {
            return Project(GlPoint, modelViewProjMatrix, viewPort);
        }

        /// <summary>
        /// Converts the screen point to gl point.
        /// </summary>
        /// <param name="modelViewProjMatrix"></param>
        /// <param name="viewPort"></param>
        /// <param name="ScreenPoint"></param>
        /// <returns></returns>
        public static Vector3 ConvertScreenPntToGlPnt(Matrix4 modelViewProjMatrix,
            Vector4 viewPort, Vector3 ScreenPoint)
        {
            return UnProject(ScreenPoint, modelViewProjMatrix, viewPort);
        }
        /// <summary>
        /// Computes the line end.
        /// </summary>
        /// <param name="transform"></param>
        /// <param name="modelViewMatrix"></param>
        /// <param name="projViewMatrix"></param>
        /// <param name="viewPort"></param>
        /// <param name="StartPoint"></param>
        /// <param name="Direction"></param>
        /// <param name="Pixcel"></param>
        /// <returns></returns>
        public static Vector3 ComputeLineEnd(ScreenTransforms transform, Matrix4 modelViewMatrix,
            Matrix4 projViewMatrix, Vector4 viewPort, Vector3 StartPoint, Vector3 Direction, int Pixcel)
        {
            // Finds a world point at the same depth as StartPoint lying a set number of pixels
            // away on screen, so overlay arrows keep their on-screen length at any zoom. The
            // length is Pixcel (50 when Pixcel ≤ 0) scaled by cosine_z, the share of Direction in
            // the plane of ScreenX and ScreenY; the offset runs opposite to where Direction
            // projects, which is why callers pass negated directions.
            var EndScreenPoint = new Vector3();
            // The start is projected with the four-argument Project; its z is the depth the end
            // point will share.
            var StartScreenPoint = ConvertGlPntToScreenPnt(modelViewMatrix, projViewMatrix, viewPort, StartPoint);
            // Components of Direction along ScreenX and ScreenY; recombining them below gives
            // Direction's projection onto that plane.
            var cosine_x = Vector3.Dot(transform.ScreenX, Direction);
            var cosine_y = Vector3.Dot(transform.ScreenY, Direction);

            var screenSpaceDir = new Vector3();
            screenSpaceDir.X = transform.ScreenX.X * cosine_x + transform.ScreenY.X * cosine_y;
            screenSpaceDir.Y = transform.ScreenX.Y * cosine_x + transform.ScreenY.Y * cosine_y;
            screenSpaceDir.Z = transform.ScreenX.Z * cosine_x + transform.ScreenY.Z * cosine_y;
            screenSpaceDir.Normalize();
            // For a unit Direction this equals the length of its in-plane part: 1 when Direction
            // lies in the plane, 0.5 when it is 60° out of it, so Pixcel 40 then becomes 20
            // pixels.
            var cosine_z = Vector3.Dot(screenSpaceDir, Direction);

            // A point 10 world units along Direction, projected only to learn which way Direction
            // points on screen.
            var ScreenLadEndPoint = FindEndPoint(StartPoint, 10, Direction);
            var ScrnLdrEndPnt = ConvertGlPntToScreenPnt(modelViewMatrix, projViewMatrix,
                viewPort, ScreenLadEndPoint);
            // Subtracting in this order gives a vector from the projected far point back towards
            // the start, opposite to Direction on screen.
            screenSpaceDir = StartScreenPoint - ScrnLdrEndPnt;
            // Dropping z keeps the end at the start point's depth, so the unproject below returns
            // a point at that depth.
            screenSpaceDir[2] = 0;
            screenSpaceDir.Normalize();
            // Default length of 50 pixels when Pixcel is zero or negative.
            if (Pixcel <= 0)
                EndScreenPoint = FindEndPoint(StartScreenPoint, 50 * cosine_z, screenSpaceDir);
            else
                EndScreenPoint = FindEndPoint(StartScreenPoint, Pixcel * cosine_z, screenSpaceDir);
            // Converted back with the glu-based overload, while the forward projections used
            // Project.
            var GlLadEndPoint = ConvertScreenPntToGlPnt(modelViewMatrix, projViewMatrix,
                viewPort, EndScreenPoint);
            return GlLadEndPoint;
        }

        /// <summary>
        /// Same algorithm with one combined matrix and the hand-written Project/UnProject pair,
        /// plus an early exit.
        /// </summary>
        public static Vector3 ComputeLineEnd(ScreenTransforms transform, Matrix4 modelViewProjectionMatrix,
            Vector4 viewPort, Vector3 StartPoint, Vector3 Direction, int Pixcel)
        {
            var EndScreenPoint = new Vector3();
            var StartScreenPoint = ConvertGlPntToScreenPnt(modelViewProjectionMatrix, viewPort, StartPoint);
            var cosine_x = Vector3.Dot(transform.ScreenX, Direction);
            var cosine_y = Vector3.Dot(transform.ScreenY, Direction);

            var screenSpaceDir = new Vector3();
            screenSpaceDir.X = transform.ScreenX.X * cosine_x + transform.ScreenY.X * cosine_y;
            screenSpaceDir.Y = transform.ScreenX.Y * cosine_x + transform.ScreenY.Y * cosine_y;
            screenSpaceDir.Z = transform.ScreenX.Z * cosine_x + transform.ScreenY.Z * cosine_y;

            // When Direction has no part in the screen plane (MathUtility.EQ_0 on its length with
            // tolerance 1e-06), StartPoint itself is returned, giving a zero-length line instead
            // of normalising a zero vector.
            if (MathUtility.EQ_0(screenSpaceDir.Length, 1e-06))
            {
                return StartPoint;
            }

            screenSpaceDir.Normalize();
            var cosine_z = Vector3.Dot(screenSpaceDir, Direction);

            var ScreenLadEndPoint = FindEndPoint(StartPoint, 10, Direction);
            var ScrnLdrEndPnt = ConvertGlPntToScreenPnt(modelViewProjectionMatrix,
                viewPort, ScreenLadEndPoint);
            screenSpaceDir = StartScreenPoint - ScrnLdrEndPnt;
            screenSpaceDir[2] = 0;
            screenSpaceDir.Normalize();

            if (Pixcel <= 0)
                EndScreenPoint = FindEndPoint(StartScreenPoint, 50 * cosine_z, screenSpaceDir);
            else
                EndScreenPoint = FindEndPoint(StartScreenPoint, Pixcel * cosine_z, screenSpaceDir);
            var GlLadEndPoint = ConvertScreenPntToGlPnt(modelViewProjectionMatrix,
                viewPort, EndScreenPoint);
            return GlLadEndPoint;
        }


        /// <summary>
        /// Finds the end point.
        /// </summary>
        /// <param name="StatPnt"></param>
        /// <param name="dist"></param>
        /// <param name="direct"></param>
        /// <returns></returns>
        public static Vector3 FindEndPoint(Vector3 StatPnt, double dist, Vector3 direct)
        {
            // Returns StatPnt + dist · direct with dist narrowed to float: (1, 2, 0), 5, (1, 0, 0)
            // gives (6, 2, 0). direct is not normalised here.
            var RetPoint = new Vector3();
            for (var i = 0; i < 3; i++)
            {
                RetPoint[i] = direct[i] * (float)dist + StatPnt[i];
            }

            return RetPoint;
        }
        /// <summary>
        /// Gets the gl3d picking position.
        /// </summary>
        /// <param name="modelViewMatrix">The model view matrix.</param>
        /// <param name="projViewMatrix">The proj view matrix.</param>
        /// <param name="viewPort">The view port.</param>
        /// <param name="ScreenX">The screen X.</param>
        /// <param name="ScreenY">The screen Y.</param>
        /// <param name="Depth">The depth.</param>
        /// <param name="ViewPortTrans">The view port trans.</param>
        /// <param name="Gl3dPosition">The gl3d position.</param>
        public static void GetGl3dPickPosition(Matrix4 modelViewMatrix, Matrix4 projViewMatrix,
            Vector4 viewPort, int ScreenX, int ScreenY, float Depth, double[] ViewPortTrans, ref double[] Gl3dPosition)
        {
            // Unprojects (ScreenX, ScreenY, Depth) through a model-view preceded by a translation
            // of −ViewPortTrans; because the translation is applied first, the result is the point
            // unprojected through modelViewMatrix alone, shifted by +ViewPortTrans. ScreenY is
            // used as given, so it must already count from the bottom edge, as GetScreenXY
            // produces. Gl3dPosition needs three elements and is written in place.
            var currMat = modelViewMatrix;
            var translateMatInv = Matrix4.CreateTranslation(new Vector3(-(float)ViewPortTrans[0],
                -(float)ViewPortTrans[1], -(float)ViewPortTrans[2]));

            var itransModelViewMat = translateMatInv * currMat;
            double[] lmodel = To1DMatrix(itransModelViewMat);
            double[] lproj = To1DMatrix(projViewMatrix);


            // Depth is taken in the same [0, 1] window range that Project produces.
            var win_point = new Vector3(ScreenX, ScreenY, Depth);
            var out_point = UnProject(win_point, itransModelViewMat, projViewMatrix, viewPort);
            Gl3dPosition[0] = out_point.X;
            Gl3dPosition[1] = out_point.Y;
            Gl3dPosition[2] = out_point.Z;
        }
        /// <summary>
        /// Gets the picking ray.
        /// </summary>
        /// <param name="modelViewMatrix">The model view matrix.</param>
        /// <param name="projViewMatrix">The proj view matrix.</param>
        /// <param name="viewPort">The view port.</param>
        /// <param name="pt">The point.</param>
        /// <param name="ray">The ray.</param>
        /// <param name="ViewPortCent">The view port cent.</param>
        public static void GetPickingRay(Matrix4 modelViewMatrix, Matrix4 projViewMatrix,
            Vector4 viewPort, System.Drawing.Point pt, out PickingRay ray, double[] ViewPortCent)
        {
            // Unprojects the pixel at window depth 1 (near, pt1) and at depth 0 (far, pt2); the
            // ray starts at the depth-1 point shifted by ViewPortCent and its direction comes from
            // the two points through Vector.Subtract and Vector.Normalize. pt.Y is used as given,
            // counting from the bottom edge like the other unprojections.
            var pt1 = new double[3];
            var pt2 = new double[3];

            var near = new Vector3(pt.X, pt.Y, 1f);
            var far = new Vector3(pt.X, pt.Y, 0f);
            var pt3 = UnProject(near, modelViewMatrix, projViewMatrix, viewPort);
            pt1[0] = pt3[0];
            pt1[1] = pt3[1];
            pt1[2] = pt3[2];
            pt3 = UnProject(far, modelViewMatrix, projViewMatrix, viewPort);
            pt2[0] = pt3[0];
            pt2[1] = pt3[1];
            pt2[2] = pt3[2];

            pt2 = Vector.Subtract(pt2, pt1);
            Vector.Normalize(ref pt2);
            // Only the origin is shifted by ViewPortCent; the direction is a difference of two
            // points, which a shift would not change.
            pt1 = VectorMath.VectorAdd(pt1, ViewPortCent);

            ray = new PickingRay();
            ray.ptX = pt1[0];
            ray.ptY = pt1[1];
            ray.ptZ = pt1[2];
            ray.dirX = pt2[0];
            ray.dirY = pt2[1];
            ray.dirZ = pt2[2];
        }
        /// <summary>
        /// Encodes the unique identifier for pick.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <returns></returns>
        public static Vector4 EncodeUniqueIdForPick(uint uniqueId)
        {
            // convert the index to a 24 bit color
            uint red = uniqueId & 0xFF;
            // Splits the id into bytes: red is bits 0–7, green 8–15, blue 16–23, so 0x0A0B0C gives
            // (12, 11, 10, 1). Bits above 23 are dropped, so ids 1 and 16777217 encode alike.
            // Components are raw 0–255 values, not 0–1 colours.
            uint green = (uniqueId >> 8) & 0xFF;
            uint blue = (uniqueId >> 16) & 0xFF;
            return new Vector4(red, green, blue, 1);
        }
        /// <summary>
        /// Des the code identifier for pick.
        /// </summary>
        /// <param name="colorId">The color identifier.</param>
        /// <returns></returns>
        public static uint DeCodeColorIdForPick(uint[] colorId)
        {
            // Reads element 0 as bits 16–23, element 1 as bits 8–15 and element 2 as bits 0–7:
            // {10, 11, 12} gives 0x0A0B0C = 658188. The array needs at least three elements.
            var uniqueIdX = colorId[0] << 16;
            var uniqueIdY = colorId[1] << 8;
            var uniqueIdZ = colorId[2];
            return (uint)(uniqueIdX + uniqueIdY + uniqueIdZ);
        }
        /// <summary>
        /// Groups floats in threes and drops an incomplete tail: 7 floats give 2 vectors and the
        /// last float is ignored.
        /// </summary>
        public static List<Vector3> ToVector3List(List<float> dataList)
        {
            var vector3List = new List<Vector3>(dataList.Count / 3);
            for (var i = 0; i < dataList.Count; i += 3)
            {
                if (i + 2 >= dataList.Count)
                    break;
                vector3List.Add(new Vector3(dataList[i], dataList[i + 1], dataList[i + 2]));
            }
            return vector3List;
        }

        /// <summary>
        /// To the mat1 d.
        /// </summary>
        /// <param name="glTransfMat">The gl transf mat.</param>
        /// <returns></returns>
        public static double[] To1DMatrix(Matrix4 glTransfMat)
        {
            // Row-by-row copy of the OpenTK fields; this is the column-major array MultMatrix
            // reads, and ToMatrix4(double[]) rebuilds the matrix from it.
            return new double[]
            {
                glTransfMat.M11, glTransfMat.M12, glTransfMat.M13,glTransfMat.M14,
                glTransfMat.M21, glTransfMat.M22, glTransfMat.M23,glTransfMat.M24,
                glTransfMat.M31, glTransfMat.M32, glTransfMat.M33, glTransfMat.M34,
                glTransfMat.M41, glTransfMat.M42, glTransfMat.M43, glTransfMat.M44
            };
        }

        /// <summary>
        /// Draws the triangle core profile.
        /// </summary>
        /// <param name="vertexList">The vertex list.</param>
        /// <param name="colordata">The colordata.</param>
        /// <returns></returns>
        public static bool DrawTriangleCoreProfile(List<Vector3> vertexList, Vector4 colordata)
        {
            // One-shot filled draw: each point becomes a TriStrip vertex with a zero normal and
            // the given colour, then the method uploads, builds a VAO, draws once and deletes
            // everything. The points form a strip, so n points give n − 2 triangles and four
            // corners give two. The program in use is whatever the caller activated, and an empty
            // vertexList makes vboHanlde[0] throw.
            var VaoObject = new List<VaoDetails>();
            var vboHanlde = new List<VboDetails>();

            //prepare the triangle vertex data
            var vertData = new List<VertexData>();

            foreach (var vertex in vertexList)
            {
                VertexData vData = new VertexData();
                vData.Position.X = vertex.X;
                vData.Position.Y = vertex.Y;
                vData.Position.Z = vertex.Z;
                vData.Normal = new Vector3();
                vData.Color = colordata;
                vData.bufferElementType = BufferDataType.TriStrip;
                vData.bIsStripResetObj = false;
                vertData.Add(vData);
            }

            //Create VBO
            CreateVBOs(ref vertData, ref vboHanlde);

            // GL holds its own copy after BufferData, so the CPU list can be cleared.
            vertData.Clear();

            //VBO are Bound during this call
            var vaoObj = CreateVAO(vboHanlde[0]);

            // DrawElements unbinds and rebinds the VAO itself, so this bind does not change what
            // is drawn.
            GL.BindVertexArray(vaoObj.vaoHandle);

            //Draw Element
            DrawElements(vaoObj);

            // Leaves line width at 1 afterwards, regardless of the caller's previous width.
            GL.LineWidth(1);

            //Delete Buffers
            DeleteVertexArray(vaoObj);
            // The buffers made by CreateVBOs, including the texture buffer, are freed here.
            DeleteBuffer(vboHanlde);
            // Returns true on every path that does not throw.
            return true;
        }

        /// <summary>
        /// Draws the line core profile.
        /// </summary>
        /// <param name="StPnt">The st hi pnt.</param>
        /// <param name="EndPnt">The end pnt.</param>
        /// <returns></returns>
        public static bool DrawLineCoreProfile(Vector3 StPnt, Vector3 EndPnt)
        {
            // Two-vertex EdgeLineStrip with an opaque blue vertex colour (0, 0, 1, 1), drawn at
            // the current line width and freed immediately; line width is set to 1 afterwards.
            var VaoObject = new List<VaoDetails>();
            var vboHanlde = new List<VboDetails>();

            //prepare the line vertex data
            var vertData = new List<VertexData>();

            var vData = new VertexData();
            vData.Position.X = StPnt.X;
            vData.Position.Y = StPnt.Y;
            vData.Position.Z = StPnt.Z;
            vData.Normal = new Vector3();
            vData.Color = new Vector4(0.0f, 0, 1, 1);
            vData.bufferElementType = BufferDataType.EdgeLineStrip;
            vData.bIsStripResetObj = false;
            vertData.Add(vData);

            vData = new VertexData();
            vData.Position.X = EndPnt.X;
            vData.Position.Y = EndPnt.Y;
            vData.Position.Z = EndPnt.Z;
            vData.Normal = new Vector3();
            vData.Color = new Vector4(0.0f, 0, 1, 1);
            vData.bufferElementType = BufferDataType.EdgeLineStrip;
            vData.bIsStripResetObj = false;
            vertData.Add(vData);

            //Create VBO
            CreateVBOs(ref vertData, ref vboHanlde);

            vertData.Clear();

            //VBO are Bound during this call
            var vaoObj = CreateVAO(vboHanlde[0]);

            GL.BindVertexArray(vaoObj.vaoHandle);

            //Draw Element
            DrawElements(vaoObj);

            GL.LineWidth(1);

            //Delete Buffers
            DeleteVertexArray(vaoObj);
            DeleteBuffer(vboHanlde);

            return true;
        }
        /// <summary>
        /// Draws the line core profile.
        /// </summary>
        /// <param name="StPnt">The st hi pnt.</param>
        /// <param name="EndPnt">The end pnt.</param>
        /// <param name="linewidth"></param>
        /// <param name="Color">The Color</param>
        /// <returns></returns>
        public static bool DrawLineCoreProfile(Vector3 StPnt, Vector3 EndPnt, double linewidth, float[] Color)
        {
            // Caller-chosen width and RGBA colour (Color needs four elements); the width is set
            // before the draw and put back to 1, not to its previous value.
            var VaoObject = new List<VaoDetails>();
            var vboHanlde = new List<VboDetails>();

            //prepare the line vertex data
            var vertData = new List<VertexData>();

            var vData = new VertexData();
            vData.Position.X = StPnt.X;
            vData.Position.Y = StPnt.Y;
            vData.Position.Z = StPnt.Z;
            vData.Normal = new Vector3();
            vData.Color = new Vector4(Color[0], Color[1], Color[2], Color[3]);
            vData.bufferElementType = BufferDataType.EdgeLineStrip;
            vData.bIsStripResetObj = false;
            vertData.Add(vData);

            vData = new VertexData();
            vData.Position.X = EndPnt.X;
            vData.Position.Y = EndPnt.Y;
            vData.Position.Z = EndPnt.Z;
            vData.Normal = new Vector3();
            vData.Color = new Vector4(Color[0], Color[1], Color[2], Color[3]);
            vData.bufferElementType = BufferDataType.EdgeLineStrip;
            vData.bIsStripResetObj = false;
            vertData.Add(vData);

            //Create VBO
            CreateVBOs(ref vertData, ref vboHanlde);

            vertData.Clear();

            //VBO are Bound during this call
            var vaoObj = CreateVAO(vboHanlde[0]);

            GL.BindVertexArray(vaoObj.vaoHandle);

            GL.LineWidth((float)linewidth);
            //Draw Element
            DrawElements(vaoObj);

            GL.LineWidth(1);

            //Delete Buffers
            DeleteVertexArray(vaoObj);
            DeleteBuffer(vboHanlde);

            return true;
        }

        /// <summary>
        /// Draws the line core profile.
        /// </summary>
        /// <param name="StPnt">The st hi pnt.</param>
        /// <param name="EndPnt">The end pnt.</param>
        /// <param name="linewidth"></param>
        /// <returns></returns>
        public static bool DrawLineCoreProfile(Vector3 StPnt, Vector3 EndPnt, double linewidth)
        {
            // Width-only variant with the fixed vertex colour (1, 0.67, 0.02, 0.75).
            var VaoObject = new List<VaoDetails>();
            var vboHanlde = new List<VboDetails>();

            //prepare the line vertex data
            var vertData = new List<VertexData>();

            var vData = new VertexData();
            vData.Position.X = StPnt.X;
            vData.Position.Y = StPnt.Y;
            vData.Position.Z = StPnt.Z;
            vData.Normal = new Vector3();
            vData.Color = new Vector4(1.0f, 0.67f, 0.02f, 0.75f);
            vData.bufferElementType = BufferDataType.EdgeLineStrip;
            vData.bIsStripResetObj = false;
            vertData.Add(vData);

            vData = new VertexData();
            vData.Position.X = EndPnt.X;
            vData.Position.Y = EndPnt.Y;
            vData.Position.Z = EndPnt.Z;
            vData.Normal = new Vector3();
            vData.Color = new Vector4(1.0f, 0.67f, 0.02f, 0.75f);
            vData.bufferElementType = BufferDataType.EdgeLineStrip;
            vData.bIsStripResetObj = false;
            vertData.Add(vData);

            //Create VBO
            CreateVBOs(ref vertData, ref vboHanlde);

            vertData.Clear();

            //VBO are Bound during this call
            var vaoObj = CreateVAO(vboHanlde[0]);

            GL.BindVertexArray(vaoObj.vaoHandle);

            GL.LineWidth((float)linewidth);
            //Draw Element
            DrawElements(vaoObj);

            GL.LineWidth(1);

            //Delete Buffers
            DeleteVertexArray(vaoObj);
            DeleteBuffer(vboHanlde);
            return true;
        }

        /// <summary>
        /// Converts the tri strip to triangles.
        /// </summary>
        /// <param name="vList"></param>
        /// <param name="nList"></param>
        /// <returns></returns>
        public static List<int> ConvertTriStripToTriangles(List<int> vList, List<int> nList)
        {
            // Expands a strip of n indices into n − 2 triangles; odd-numbered triangles swap their
            // last two indices to keep one winding, so [0, 1, 2, 3] gives (0, 1, 2) and (1, 3, 2).
            // The list must hold a single strip without restart markers.
            var triList = new List<int>();
            if (vList.Count < 3)
                return triList;
            for (int i = 0; i < vList.Count - 2; i++)
            {
                if ((i & 1) > 0)
                {
                    triList.Add(vList[i]);
                    triList.Add(vList[i + 2]);
                    triList.Add(vList[i + 1]);
                }
                else
                {
                    triList.Add(vList[i]);
                    triList.Add(vList[i + 1]);
                    triList.Add(vList[i + 2]);
                }
            }
            return triList;
        }

        /// <summary>
        /// Converts the fan strip to triangles.
        /// </summary>
        /// <param name="vList"></param>
        /// <param name="nList"></param>
        /// <returns></returns>
        public static List<int> ConvertFanStripToTriangles(List<int> vList, List<int> nList)
        {
            // Every triangle shares the first index: [0, 1, 2, 3] gives (0, 1, 2) and (0, 2, 3), n
            // − 2 triangles for n indices.
            var triList = new List<int>();
            if (vList.Count < 3)
                return triList;
            for (int i = 1; i < vList.Count - 1; i++)
            {
                triList.Add(vList[0]);
                triList.Add(vList[i]);
                triList.Add(vList[i + 1]);
            }
            return triList;
        }

        /// <summary>
        /// Gets the total arrow points.
        /// </summary>
        /// <param name="transform"></param>
        /// <param name="shaderinput">The opengl matrix.</param>
        /// <param name="l_dStartPoint">The l_d start point.</param>
        /// <param name="l_dDirection">The l_d direction.</param>
        /// <param name="l_bWithLeader">if set to <c>true</c> [l_b with leader].</param>
        /// <param name="l_iLength">Length of the l_i.</param>
        /// <param name="l_fColor">Color of the l_f.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <param name="leaderWidth">Width of the leader.</param>
        /// <param name="pts">The PTS.</param>
        /// <returns></returns>
        public static bool GetTotalArrowPoints(ScreenTransforms transform, ShaderInputs shaderinput, double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader, int l_iLength,
            float[] l_fColor, double lineWidth, double leaderWidth, ref double[][] pts)
        {
            //Start,end,Left Leader Bootm, Arrow head,Right leader bootm
            //Check wether the arrow direction is screenz or not
            if (Vector.IsParallel(l_dDirection, transform.screenZ))
                return false;

            // Computes arrow geometry without drawing: pts[0] is the caller's start array itself
            // (a reference, not a copy), pts[1] the shaft end l_iLength pixels away, and with a
            // leader pts[2..4] the two head corners and the tip from GetArrowPoints. pts needs two
            // slots, or five with a leader. Returns false, leaving pts unchanged, when
            // Vector.IsParallel reports the direction along screenZ.
            var EndScreenPoint1 = new Vector3((float)l_dStartPoint[0], (float)l_dStartPoint[1], (float)l_dStartPoint[2]);
            // Negated because ComputeLineEnd moves opposite to the direction it is given, so the
            // shaft runs along l_dDirection on screen.
            var GlDirection = new Vector3(-1 * (float)l_dDirection[0], -1 * (float)l_dDirection[1],
                -1 * (float)l_dDirection[2]);
            var viewPort = shaderinput.viewport;

            double[] GlDirectionAsDouble = new double[3];
            var EndScreenPoint = ComputeLineEnd(transform, shaderinput.mvpMat, viewPort, EndScreenPoint1,
                GlDirection, l_iLength);
            GlDirectionAsDouble[0] = EndScreenPoint.X;
            GlDirectionAsDouble[1] = EndScreenPoint.Y;
            GlDirectionAsDouble[2] = EndScreenPoint.Z;
            {
                pts[0] = l_dStartPoint;
                pts[1] = GlDirectionAsDouble;
            }

            if (l_bWithLeader)
            {
                double[] Glendscrn = new double[3];
                double[] Glstartscrn = new double[3];

                // Shaft start and end are projected so the head can be placed along the shaft's
                // on-screen direction.
                var startPtScrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint1);
                var Scrn_End = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint);
                Glstartscrn[0] = startPtScrn.X;
                Glstartscrn[1] = startPtScrn.Y;
                Glstartscrn[2] = startPtScrn.Z;
                Glendscrn[0] = Scrn_End.X;
                Glendscrn[1] = Scrn_End.Y;
                Glendscrn[2] = Scrn_End.Z;
                var Rgef_dir = new double[3];
                // Vector.Cross of the view axis and the arrow direction supplies the side
                // direction for the head's width.
                Rgef_dir = Vector.Cross(transform.screenZ, l_dDirection);
                var GlDirReverserd = new double[3];
                var GlUnitvec = new double[3];
                var Totarascrnpnt = new double[3];
                var ArrowPnt = new Vector3();
                for (var i = 0; i < 3; i++)
                {
                    // The reversed direction is what GetArrowPoints receives as its length
                    // direction.
                    GlDirReverserd[i] = -1 * l_dDirection[i];
                }

                {
                    Vector.FindUnitVector(Glstartscrn, Glendscrn, GlUnitvec);
                    // The head is anchored from the projected shaft end with a step of 18 along
                    // the shaft's screen direction and then converted back to world space, so its
                    // placement is in pixels rather than model units.
                    Vector.FindEndPoint(Glendscrn, 18, GlUnitvec, Totarascrnpnt);
                    ArrowPnt = new Vector3((float)Totarascrnpnt[0], (float)Totarascrnpnt[1], (float)Totarascrnpnt[2]);
                    var TotarascrnGlpoint = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, ArrowPnt);
                    Totarascrnpnt[0] = TotarascrnGlpoint.X;
                    Totarascrnpnt[1] = TotarascrnGlpoint.Y;
                    Totarascrnpnt[2] = TotarascrnGlpoint.Z;

                    double[] P1 = new double[3], P2 = new double[3], P3 = new double[3];
                    // leaderWidth sets the head's base width in screen units.
                    GetArrowPoints(shaderinput, Totarascrnpnt, Rgef_dir, GlDirReverserd, P1, P2, P3,
                        leaderWidth);

                    pts[2] = P1;
                    pts[3] = P2;
                    pts[4] = P3;
                }
            }

            return true;
        }

        /// <summary>
        /// Draws the arrow line.
        /// </summary>
        /// <param name="scrtransforms"></param>
        /// <param name="shaderinput">The glmatrix.</param>
        /// <param name="l_dStartPoint">The l_d start point.</param>
        /// <param name="l_dDirection">The l_d direction.</param>
        /// <param name="l_bWithLeader">if set to <c>true</c> [l_b with leader].</param>
        /// <param name="l_iLength">Length of the l_i.</param>
        /// <param name="l_fColor">Color of the l_f.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <param name="leaderWidth">Width of the leader.</param>
        /// <returns></returns>
        public static bool DrawArrowLine(ScreenTransforms scrtransforms, ShaderInputs shaderinput, double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader, int l_iLength,
            float[] l_fColor, double lineWidth, double leaderWidth)
        {
            // Draws only the shaft of an arrow from l_dStartPoint, l_iLength pixels long. The line
            // overload depends on exact widths: 1.5 with a colour uses that colour, 1 uses the
            // blue default, and anything else, including 1.5 without a colour, uses the width-only
            // overload with its fixed colour.
            var screenZ = scrtransforms.screenZ;
            if (Vector.IsParallel(l_dDirection, screenZ))
            {
                return false;
            }

            var startPoint = new Vector3((float)l_dStartPoint[0], (float)l_dStartPoint[1], (float)l_dStartPoint[2]);
            var glDirection = new Vector3(-(float)l_dDirection[0], -(float)l_dDirection[1],
                -(float)l_dDirection[2]);
            var viewPort = shaderinput.viewport;

            var endPoint = ComputeLineEnd(scrtransforms, shaderinput.mvpMat, viewPort, startPoint,
                glDirection, l_iLength);

            // Line smoothing is switched on only around the draw and off again afterwards,
            // whatever it was before.
            LineSmooth_ON();
            if (lineWidth == 1.5 && l_fColor != null)
            {
                DrawLineCoreProfile(startPoint, endPoint, lineWidth, l_fColor);
            }
            else if (lineWidth == 1)
            {
                DrawLineCoreProfile(startPoint, endPoint);
            }
            else
            {
                DrawLineCoreProfile(startPoint, endPoint, lineWidth);
            }
            LineSmooth_OFF();

            return true;
        }


        /// <summary>
        /// Draws the rotate arc with arrows.
        /// </summary>
        /// <param name="scrtransforms"></param>
        /// <param name="shaderinput">The opengl matrix.</param>
        /// <param name="circlePoints">The circle points.</param>
        /// <param name="plane"></param>
        /// <returns></returns>
        public static bool DrawRotateArcWithArrows(ScreenTransforms scrtransforms, ShaderInputs shaderinput, List<EsPoint> circlePoints, MoveCompPlane plane)
        {
            // Draws a thick arc through the first and last few circle points, an arrowhead at each
            // end, and stores a label position in plane.m_TextPoint; circlePoints needs at least
            // six entries.
            var VaoObject = new List<VaoDetails>();
            var vboHanlde = new List<VboDetails>();

            //prepare the arc vertex data
            var vertData = new List<VertexData>();

            var lcolor = new float[] {0.38f,0.22f,0.64f,1f};
            

                // Eleven vertices: iterr 5..0 take circlePoints[5] down to [0], and iterr −1..−5
                // take Count − 2 down to Count − 6. With 37 points the strip runs 5, 4, 3, 2, 1,
                // 0, 35, 34, 33, 32, 31, so index Count − 1 is not used.
                for (var iterr = 5; iterr >= -5; iterr--)
                {
                    var iCurrit = iterr;
                    if (iterr < 0)
                    {
                        iCurrit = circlePoints.Count + iterr - 1;
                    }
                    var vData = new VertexData();
                    vData.Position = new Vector3((float)circlePoints[iCurrit].X, (float)circlePoints[iCurrit].Y, (float)circlePoints[iCurrit].Z);
                    // Every vertex gets the plane normal and the arc colour lcolor.
                    vData.Normal = new Vector3((float)plane.m_PlaneNormal[0], (float)plane.m_PlaneNormal[1], (float)plane.m_PlaneNormal[2]);
                    vData.Color = new Vector4(lcolor[0], lcolor[1], lcolor[2], lcolor[3]);
                    vData.bufferElementType = BufferDataType.EdgeLineStrip;
                    vData.bIsStripResetObj = false;
                    vertData.Add(vData);
                }

                //Create VBO
                CreateVBOs(ref vertData, ref vboHanlde);

                vertData.Clear();

                //VBO are Bound during this call
                var vaoObj = CreateVAO(vboHanlde[0]);

                GL.BindVertexArray(vaoObj.vaoHandle);

                // The arc is drawn 5 pixels wide, then width returns to 1.
                GL.LineWidth(5);

                //Draw Element
                DrawElements(vaoObj);

                GL.LineWidth(1);

                //Delete Buffers
                DeleteVertexArray(vaoObj);
                DeleteBuffer(vboHanlde);


            ///2.
            var firstvec = new double[]
            {
                circlePoints[5].X - plane.m_CircleCenter[0], circlePoints[5].Y - plane.m_CircleCenter[1],
                circlePoints[5].Z - plane.m_CircleCenter[2]
            };
            var arrowstPoint = new double[]
                {circlePoints[5].X, circlePoints[5].Y, circlePoints[5].Z};
            // VectorCross of the plane normal and the radius vector to circlePoints[5] gives the
            // default direction for the start head; the two ArrowDir modes below replace it.
            var Z_Glend_dir =
                VectorMath.VectorCross(plane.m_PlaneNormal, firstvec);

            var lastvec = new double[]
            {
                circlePoints[circlePoints.Count - 6].X - plane.m_CircleCenter[0],
                circlePoints[circlePoints.Count - 6].Y - plane.m_CircleCenter[1],
                circlePoints[circlePoints.Count - 6].Z - plane.m_CircleCenter[2]
            };
            var arrowendPoint = new double[]
            {
                circlePoints[circlePoints.Count - 6].X, circlePoints[circlePoints.Count - 6].Y,
                circlePoints[circlePoints.Count - 6].Z
            };
            // The end head's default direction uses the reversed operand order; its ArrowDir
            // overrides come after the label point is computed.
            var Z_Glstart_dir =
                VectorMath.VectorCross(lastvec, plane.m_PlaneNormal);

            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.RefDirection)
            {
                Z_Glend_dir =
                    VectorMath.VectorCross(plane.m_ClipFaceRefDir, firstvec);
            }

            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.NormalDirection)
            {
                Z_Glend_dir =
                    VectorMath.VectorCross(firstvec, Vector.Cross(plane.m_PlaneNormal, plane.m_ClipFaceRefDir));
            }

            // Head at the arc start with a leader, the arc colour and a base width of 20.
            DrawArrowTriangleHead(scrtransforms, shaderinput, arrowstPoint, Z_Glend_dir, true, lcolor, 6, 20);
            ///3.
            var vecDir = VectorMath.VectorSubtract(plane.m_CircleCenter, arrowstPoint);

            var vp1 = new Vector3((float)arrowstPoint[0], (float)arrowstPoint[1], (float)arrowstPoint[2]);
            var vp2 = new Vector3();
            var negvecDir = new Vector3((float)vecDir[0], (float)vecDir[1], (float)vecDir[2]);

            // Pixcel 1 gives a point about one pixel from the arc start along the line through the
            // circle centre; only the screen direction from vp1 to it is used next.
            vp2 = ComputeLineEnd(scrtransforms, shaderinput.mvpMat, shaderinput.viewport, vp1, negvecDir, 1);


            ///4.
            var point1 = ConvertGlPntToScreenPnt(shaderinput.mvpMat, shaderinput.viewport, vp1);
            var point2 = ConvertGlPntToScreenPnt(shaderinput.mvpMat, shaderinput.viewport, vp2);
            var pointone = new double[3] { 0, 0, 0 };
            var pointtwo = new double[3] { 0, 0, 0 };

            var Glenddir = new double[3] { 0, 0, 0 };
            pointone[0] = point1.X;
            pointone[1] = point1.Y;
            pointone[2] = point1.Z;
            pointtwo[0] = point2.X;
            pointtwo[1] = point2.Y;
            pointtwo[2] = point2.Z;

            var EndScreenPointfindie = new double[3] { 0, 0, 0 };

            ///2-3
            Vector.FindUnitVector(pointone, pointtwo, Glenddir);

            // The label point sits 18 screen units from the arc start along that direction and is
            // unprojected at about the arc start's depth.
            Vector.FindEndPoint(pointone, 18, Glenddir, EndScreenPointfindie);
            var EndScreenPoint = new Vector3((float)EndScreenPointfindie[0],
                (float)EndScreenPointfindie[1], (float)EndScreenPointfindie[2]);
            var ProjGlEndPoint = ConvertScreenPntToGlPnt(shaderinput.mvpMat,
                shaderinput.viewport, EndScreenPoint);

            // Every call overwrites plane.m_TextPoint with the newest label position.
            plane.m_TextPoint = new double[]
            {
                ProjGlEndPoint[0], ProjGlEndPoint[1], ProjGlEndPoint[2]
            };



            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.RefDirection)
            {
                Z_Glstart_dir =
                    VectorMath.VectorCross(lastvec, plane.m_ClipFaceRefDir);
            }

            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.NormalDirection)
            {
                Z_Glstart_dir =
                    VectorMath.VectorCross(Vector.Cross(plane.m_PlaneNormal, plane.m_ClipFaceRefDir), lastvec);
            }

            // Head at circlePoints[Count − 6], the last vertex of the arc, with the same settings.
            DrawArrowTriangleHead(scrtransforms, shaderinput, arrowendPoint, Z_Glstart_dir, true, lcolor, 6, 20);

            return true;
        }
        /// <summary>
        /// Draws the arrow triangle head.
        /// </summary>
        /// <param name="scrtransforms"></param>
        /// <param name="shaderinput">The opengl matrix.</param>
        /// <param name="l_dStartPoint">The l_d start point.</param>
        /// <param name="l_dDirection">The l_d direction.</param>
        /// <param name="l_bWithLeader">if set to <c>true</c> [l_b with leader].</param>
        /// <param name="l_fColor">Color of the l_f.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <param name="leaderWidth">Width of the leader.</param>
        /// <returns></returns>
        public static bool DrawArrowTriangleHead(ScreenTransforms scrtransforms, ShaderInputs shaderinput, double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader,
            float[] l_fColor, double lineWidth, double leaderWidth)
        {
            // Draws only a filled triangular head near l_dStartPoint: the shaft end is computed
            // with a 1-pixel length just to get the screen direction, and the head is anchored
            // from the projected start, not the end. Nothing is drawn unless l_bWithLeader is
            // true; returns false when the direction is parallel to screenZ.
            var glStartPt = new double[3];
            var screenZ = new double[3];
            screenZ = scrtransforms.screenZ;
            if (Vector.IsParallel(l_dDirection, screenZ))
            {
                screenZ = null;
                return false;
            }

            var EndScreenPoint1 = new Vector3((float)l_dStartPoint[0], (float)l_dStartPoint[1], (float)l_dStartPoint[2]);
            var GlDirection = new Vector3(-1 * (float)l_dDirection[0], -1 * (float)l_dDirection[1],
                -1 * (float)l_dDirection[2]);
            var viewPort = shaderinput.viewport;

            var EndScreenPoint = ComputeLineEnd(scrtransforms, shaderinput.mvpMat, viewPort, EndScreenPoint1,
                GlDirection, 1);

            if (l_bWithLeader)
            {
                double[] Glendscrn = new double[3];
                double[] Glstartscrn = new double[3];

                var startPtScrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint1);
                var Scrn_End = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint);
                Glstartscrn[0] = startPtScrn.X;
                Glstartscrn[1] = startPtScrn.Y;
                Glstartscrn[2] = startPtScrn.Z;
                Glendscrn[0] = Scrn_End.X;
                Glendscrn[1] = Scrn_End.Y;
                Glendscrn[2] = Scrn_End.Z;

                var Rgef_dir = Vector.Cross(screenZ, l_dDirection);
                var GlDirReverserd = new double[3];
                var GlUnitvec = new double[3];
                var Totarascrnpnt = new double[3];
                Vector3 ArrowPnt;

                for (var i = 0; i < 3; i++)
                {
                    GlDirReverserd[i] = -1 * l_dDirection[i];
                }

                {
                    Vector.FindUnitVector(Glstartscrn, Glendscrn, GlUnitvec);
                    // Anchored from the projected start, unlike DrawArrowTriangle and
                    // DrawArrowCoreProfile, which step from the projected end.
                    Vector.FindEndPoint(Glstartscrn, 18, GlUnitvec, Totarascrnpnt);

                    ArrowPnt = new Vector3((float)Totarascrnpnt[0], (float)Totarascrnpnt[1], (float)Totarascrnpnt[2]);
                    var TotarascrnGlpoint = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, ArrowPnt);
                    Totarascrnpnt[0] = TotarascrnGlpoint.X;
                    Totarascrnpnt[1] = TotarascrnGlpoint.Y;
                    Totarascrnpnt[2] = TotarascrnGlpoint.Z;

                    double[] P1 = new double[3], P2 = new double[3], P3 = new double[3];

                    GetArrowPoints(shaderinput, Totarascrnpnt, Rgef_dir, GlDirReverserd, P1, P2, P3, leaderWidth);


                    List<Vector3> arrowVertices = new List<Vector3>();
                    arrowVertices.Add(new Vector3((float)P1[0], (float)P1[1], (float)P1[2]));
                    arrowVertices.Add(new Vector3((float)P2[0], (float)P2[1], (float)P2[2]));
                    arrowVertices.Add(new Vector3((float)P3[0], (float)P3[1], (float)P3[2]));

                    // Culling is off for the head because its on-screen winding depends on the
                    // view; it is switched back on afterwards even if it was off before.
                    GL.Disable(EnableCap.CullFace);

                    Vector4 linecolor;

                    // A null colour falls back to opaque blue, matching DrawLineCoreProfile's
                    // default.
                    if (l_fColor == null)
                        linecolor = new Vector4(0.0f, 0, 1, 1);
                    else
                        linecolor = new Vector4(l_fColor[0], l_fColor[1], l_fColor[2], l_fColor[3]);
                    DrawTriangleCoreProfile(arrowVertices, linecolor);
                    GL.Enable(EnableCap.CullFace);
                    P1 = null;
                    P2 = null;
                    P3 = null;
                    GlDirReverserd = null;
                    GlUnitvec = null;
                    Totarascrnpnt = null;
                    Glstartscrn = null;
                    Glendscrn = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Draws the arrow triangle.
        /// </summary>
        /// <param name="scrtransforms"></param>
        /// <param name="shaderinput">The glmatrix.</param>
        /// <param name="l_dStartPoint">The l_d start point.</param>
        /// <param name="l_dDirection">The l_d direction.</param>
        /// <param name="l_bWithLeader">if set to <c>true</c> [l_b with leader].</param>
        /// <param name="l_iLength">Length of the l_i.</param>
        /// <param name="l_fColor">Color of the l_f.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <param name="leaderWidth">Width of the leader.</param>
        /// <returns></returns>
        public static bool DrawArrowTriangle(ScreenTransforms scrtransforms, ShaderInputs shaderinput, double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader, int l_iLength,
            float[] l_fColor, double lineWidth, double leaderWidth)
        {
            // Filled-head variant anchored 18 steps beyond the end of an undrawn l_iLength-pixel
            // shaft, so the head sits where DrawArrowCoreProfile would put it but without the
            // line; without a leader nothing is drawn.
            var glStartPt = new double[3];
            var screenZ = new double[3];
            screenZ = scrtransforms.screenZ;
            if (Vector.IsParallel(l_dDirection, screenZ))
            {
                screenZ = null;
                return false;
            }

            var EndScreenPoint1 = new Vector3((float)l_dStartPoint[0], (float)l_dStartPoint[1], (float)l_dStartPoint[2]);
            var GlDirection = new Vector3(-1 * (float)l_dDirection[0], -1 * (float)l_dDirection[1],
                -1 * (float)l_dDirection[2]);
            var viewPort = shaderinput.viewport;

            var EndScreenPoint = ComputeLineEnd(scrtransforms, shaderinput.mvpMat, viewPort, EndScreenPoint1,
                GlDirection, l_iLength);

            if (l_bWithLeader)
            {
                double[] Glendscrn = new double[3];
                double[] Glstartscrn = new double[3];

                var startPtScrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint1);
                var Scrn_End = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint);
                Glstartscrn[0] = startPtScrn.X;
                Glstartscrn[1] = startPtScrn.Y;
                Glstartscrn[2] = startPtScrn.Z;
                Glendscrn[0] = Scrn_End.X;
                Glendscrn[1] = Scrn_End.Y;
                Glendscrn[2] = Scrn_End.Z;

                var Rgef_dir = Vector.Cross(screenZ, l_dDirection);
                var GlDirReverserd = new double[3];
                var GlUnitvec = new double[3];
                var Totarascrnpnt = new double[3];
                Vector3 ArrowPnt;

                for (var i = 0; i < 3; i++)
                {
                    GlDirReverserd[i] = -1 * l_dDirection[i];
                }

                {
                    Vector.FindUnitVector(Glstartscrn, Glendscrn, GlUnitvec);
                    Vector.FindEndPoint(Glendscrn, 18, GlUnitvec, Totarascrnpnt);

                    ArrowPnt = new Vector3((float)Totarascrnpnt[0], (float)Totarascrnpnt[1], (float)Totarascrnpnt[2]);
                    var TotarascrnGlpoint = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, ArrowPnt);
                    Totarascrnpnt[0] = TotarascrnGlpoint.X;
                    Totarascrnpnt[1] = TotarascrnGlpoint.Y;
                    Totarascrnpnt[2] = TotarascrnGlpoint.Z;

                    double[] P1 = new double[3], P2 = new double[3], P3 = new double[3];

                    GetArrowPoints(shaderinput, Totarascrnpnt, Rgef_dir, GlDirReverserd, P1, P2, P3, leaderWidth);


                    List<Vector3> arrowVertices = new List<Vector3>();
                    arrowVertices.Add(new Vector3((float)P1[0], (float)P1[1], (float)P1[2]));
                    arrowVertices.Add(new Vector3((float)P2[0], (float)P2[1], (float)P2[2]));
                    arrowVertices.Add(new Vector3((float)P3[0], (float)P3[1], (float)P3[2]));

                    GL.Disable(EnableCap.CullFace);

                    Vector4 linecolor;

                    if (l_fColor == null)
                        linecolor = new Vector4(0.0f, 0, 1, 1);
                    else
                        linecolor = new Vector4(l_fColor[0], l_fColor[1], l_fColor[2], l_fColor[3]);
                    DrawTriangleCoreProfile(arrowVertices, linecolor);
                    GL.Enable(EnableCap.CullFace);
                    P1 = null;
                    P2 = null;
                    P3 = null;
                    GlDirReverserd = null;
                    GlUnitvec = null;
                    Totarascrnpnt = null;
                    Glstartscrn = null;
                    Glendscrn = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Draws the arrow core profile.
        /// </summary>
        /// <param name="scrtransforms"></param>
        /// <param name="shaderinput">The glmatrix.</param>
        /// <param name="l_dStartPoint">The l_d start point.</param>
        /// <param name="l_dDirection">The l_d direction.</param>
        /// <param name="l_bWithLeader">if set to <c>true</c> [l_b with leader].</param>
        /// <param name="l_iLength">Length of the l_i.</param>
        /// <param name="l_fColor">Color of the l_f.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <param name="leaderWidth">Width of the leader.</param>
        /// <returns></returns>
        public static bool DrawArrowCoreProfile(ScreenTransforms scrtransforms, ShaderInputs shaderinput, double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader,
            int l_iLength, float[] l_fColor, double lineWidth, double leaderWidth)
        {
            // Full arrow: the shaft with the EDGE shader and its colour uniform, then, with a
            // leader, the filled head with the FACE shader. shaderList must hold both categories
            // as those shader types, or the lookup or the use of the cast's null result throws.
            // The FACE program is left active after a head is drawn, the EDGE program otherwise.
            var screenZ = new double[3];
            var screenz1 = scrtransforms.screenZ;
            screenZ = screenz1;
            if (Vector.IsParallel(l_dDirection, screenZ))
            {
                screenZ = null;
                return false;
            }

            var EndScreenPoint1 = new Vector3((float)l_dStartPoint[0], (float)l_dStartPoint[1], (float)l_dStartPoint[2]);
            var GlDirection = new Vector3((float)-l_dDirection[0], (float)-l_dDirection[1],
                (float)-l_dDirection[2]);
            var viewPort = shaderinput.viewport;

            var EndScreenPoint = ComputeLineEnd(scrtransforms, shaderinput.mvpMat, viewPort, EndScreenPoint1,
                GlDirection, l_iLength);
            var edgeShader = shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            edgeShader.ActivateProgram();
            // The colour goes into the edge shader's uniform; the vertex colour depends on which
            // DrawLineCoreProfile overload the width selects below.
            if (l_fColor == null)
                edgeShader.SetShaderColorUniform(0.0f, 0, 1, 1);
            else
                edgeShader.SetShaderColorUniform(l_fColor[0], l_fColor[1], l_fColor[2], l_fColor[3]);
            LineSmooth_ON();
            // Width selects the line overload exactly as in DrawArrowLine.
            if (lineWidth == 1.5 && l_fColor != null)
            {
                DrawLineCoreProfile(EndScreenPoint1, EndScreenPoint, lineWidth, l_fColor);
            }
            else if (lineWidth == 1)
            {
                DrawLineCoreProfile(EndScreenPoint1, EndScreenPoint);
            }
            else
            {
                DrawLineCoreProfile(EndScreenPoint1, EndScreenPoint, lineWidth);
            }

            LineSmooth_OFF();
            // Uniform reset to opaque black before the head, the default other edge drawing
            // expects.
            edgeShader.SetShaderColorUniform(0, 0, 0, 1.0f);
            if (l_bWithLeader)
            {
                double[] Glendscrn = new double[3];
                double[] Glstartscrn = new double[3];


                var startPtScrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint1);
                var Scrn_End = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, EndScreenPoint);
                Glstartscrn[0] = startPtScrn.X;
                Glstartscrn[1] = startPtScrn.Y;
                Glstartscrn[2] = startPtScrn.Z;
                Glendscrn[0] = Scrn_End.X;
                Glendscrn[1] = Scrn_End.Y;
                Glendscrn[2] = Scrn_End.Z;

                var Rgef_dir = Vector.Cross(screenZ, l_dDirection);
                var GlDirReverserd = new double[3];
                var GlUnitvec = new double[3];
                var Totarascrnpnt = new double[3];
                Vector3 ArrowPnt;

                for (var i = 0; i < 3; i++)
                {
                    GlDirReverserd[i] = -1 * l_dDirection[i];
                }

                {
                    Vector.FindUnitVector(Glstartscrn, Glendscrn, GlUnitvec);
                    Vector.FindEndPoint(Glendscrn, 18, GlUnitvec, Totarascrnpnt);
                    ArrowPnt = new Vector3((float)Totarascrnpnt[0], (float)Totarascrnpnt[1], (float)Totarascrnpnt[2]);
                    var TotarascrnGlpoint = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, ArrowPnt);
                    Totarascrnpnt[0] = TotarascrnGlpoint.X;
                    Totarascrnpnt[1] = TotarascrnGlpoint.Y;
                    Totarascrnpnt[2] = TotarascrnGlpoint.Z;

                    double[] P1 = new double[3], P2 = new double[3], P3 = new double[3];
                    // leaderWidth is the head's base width; DrawCoordinateCoreProfile passes 6.
                    GetArrowPoints(shaderinput, Totarascrnpnt, Rgef_dir, GlDirReverserd, P1, P2, P3, leaderWidth);
                    var arrowVertices = new List<Vector3>();
                    arrowVertices.Add(new Vector3((float)P1[0], (float)P1[1], (float)P1[2]));
                    arrowVertices.Add(new Vector3((float)P2[0], (float)P2[1], (float)P2[2]));
                    arrowVertices.Add(new Vector3((float)P3[0], (float)P3[1], (float)P3[2]));

                    GL.Disable(EnableCap.CullFace);
                    var faceShader = shaderinput.shaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
                    faceShader.ActivateProgram();
                    Vector4 linecolor;

                    if (l_fColor == null)
                        linecolor = new Vector4(0.0f, 0, 1, 1);
                    else
                        linecolor = new Vector4(l_fColor[0], l_fColor[1], l_fColor[2], l_fColor[3]);
                    DrawTriangleCoreProfile(arrowVertices, linecolor);
                    GL.Enable(EnableCap.CullFace);
                    P1 = null;
                    P2 = null;
                    P3 = null;
                    GlDirReverserd = null;
                    GlUnitvec = null;
                    Totarascrnpnt = null;
                    Glstartscrn = null;
                    Glendscrn = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the arrow points.
        /// </summary>
        /// <param name="shaderinput"></param>
        /// <param name="GlArrowEndPoint">The gl arrow end point.</param>
        /// <param name="HeightDirection">The height direction.</param>
        /// <param name="LenghtDirection">The lenght direction.</param>
        /// <param name="ArrowTopPoint">The arrow top point.</param>
        /// <param name="ArrowBottomPoint">The arrow bottom point.</param>
        /// <param name="ArrowSharpPoint">The arrow sharp point.</param>
        /// <param name="ArrowWidth">Width of the arrow.</param>
        public static void GetArrowPoints(ShaderInputs shaderinput, double[] GlArrowEndPoint, double[] HeightDirection, double[] LenghtDirection, double[] ArrowTopPoint, double[] ArrowBottomPoint, double[] ArrowSharpPoint, double ArrowWidth)
        {
            // Builds a triangular head in screen space and returns its corners in world space,
            // with GlArrowEndPoint as the tip. Two tiny world steps of 0.005, first along
            // LenghtDirection and then along HeightDirection, are projected to learn both
            // directions on screen; the base centre lies 18 screen units from the tip along the
            // length direction and the corners ArrowWidth/2 to either side. The three output
            // arrays must be caller-allocated with three elements and are filled in place.
            var point1 = new double[3];
            var point2 = new double[3];
            var point3 = new double[3];
            var point4 = new double[3];
            var point5 = new double[3];

            var viewPort = shaderinput.viewport;
            var ArrowpointTo = new Vector3((float)GlArrowEndPoint[0], (float)GlArrowEndPoint[1],
                (float)GlArrowEndPoint[2]);
            var GlArrowPointToscreenpnt = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, ArrowpointTo);
            double[] LenghtDir = new double[3], HeightDir = new double[3];

            // LenghtDirection is copied, so the caller's array is untouched when LenghtDir is
            // reassigned below.
            LenghtDir[0] = LenghtDirection[0];
            LenghtDir[1] = LenghtDirection[1];
            LenghtDir[2] = LenghtDirection[2];
            var PointInDir = new double[3];
            var PointInHeight = new double[3];
            Vector.FindEndPoint(GlArrowEndPoint, 0.5 / 100, LenghtDir, PointInDir);
            Vector.FindEndPoint(PointInDir, 0.5 / 100, HeightDirection, PointInHeight);
            var PointInDirPoint = new Vector3((float)PointInDir[0], (float)PointInDir[1], (float)PointInDir[2]);

            //Get Gl view's cordinates of the points we calculated from Arrow direction
            var PointInDirScrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, PointInDirPoint);
            var PointInHeightPoint = new Vector3((float)PointInHeight[0], (float)PointInHeight[1],
                (float)PointInHeight[2]);

            //Get Gl view's cordinates of the points
            var PointInHeightScrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, PointInHeightPoint);
            //x,y has screen view's cordinates and the Z gl coordinates


            point1[0] = GlArrowPointToscreenpnt.X;
            point1[1] = GlArrowPointToscreenpnt.Y;
            point1[2] = GlArrowPointToscreenpnt.Z;

            point4[0] = PointInDirScrn.X;
            point4[1] = PointInDirScrn.Y;
            point4[2] = PointInDirScrn.Z;

            point5[0] = PointInHeightScrn.X;
            point5[1] = PointInHeightScrn.Y;
            point5[2] = PointInHeightScrn.Z;

            //Arrow Height direction
            Vector.FindUnitVector(point5, point4, HeightDir);
            //Arrow direction
            Vector.FindUnitVector(point1, point4, LenghtDir);


            LenghtDir = VectorMath.VectorNormalise(LenghtDir);
            HeightDir = VectorMath.VectorNormalise(HeightDir);

            var endPoint = new double[3];
            Vector.FindEndPoint(point1, 18, LenghtDir, endPoint);
            // With ArrowWidth 20 each corner sits 10 units either side of the base centre; the
            // second corner reuses HeightDir after it is negated.
            Vector.FindEndPoint(endPoint, ArrowWidth / 2, HeightDir, point2);

            HeightDir[0] *= -1;
            HeightDir[1] *= -1;
            HeightDir[2] *= -1;

            Vector.FindEndPoint(endPoint, ArrowWidth / 2, HeightDir, point3);

            // The tip is projected and unprojected again, so ArrowSharpPoint equals
            // GlArrowEndPoint up to float rounding.
            var lcurrPoint = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, GlArrowPointToscreenpnt);
            ArrowSharpPoint[0] = lcurrPoint.X;
            ArrowSharpPoint[1] = lcurrPoint.Y;
            ArrowSharpPoint[2] = lcurrPoint.Z;

            // point3, on the negated side, becomes ArrowBottomPoint and point2 becomes
            // ArrowTopPoint; each is unprojected at its own screen depth.
            var p1 = ToVector3(point3);
            var endPointGl = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, p1);
            var p2 = ToVector3(point2);
            var endPointGl1 = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, p2);
            ArrowBottomPoint[0] = endPointGl.X;
            ArrowBottomPoint[1] = endPointGl.Y;
            ArrowBottomPoint[2] = endPointGl.Z;
            ArrowTopPoint[0] = endPointGl1.X;
            ArrowTopPoint[1] = endPointGl1.Y;
            ArrowTopPoint[2] = endPointGl1.Z;

            point2 = null;
            point3 = null;
            point1 = null;
            point4 = null;
            HeightDir = null;
            LenghtDir = null;
        }



        /// <summary>
        /// Draws the dotted circle.
        /// </summary>
        /// <param name="circlePoints">The circle points.</param>
        /// <param name="normal">The normal.</param>
        /// <param name="planeInfo">The plane information.</param>
        /// <param name="VaoObject">The vao object.</param>
        public static void DrawDottedCircle(List<EsPoint> circlePoints, double[] normal, MoveCompPlane planeInfo, ref VaoDetails VaoObject)
        {
            // Builds the circle's VAO only on the first call for a given planeInfo and reuses it
            // afterwards, so the caller must pass back the same VaoObject each time. The buffers
            // are not freed here; VaoObject.vboDetail, set by CreateVAO, is what the owner can
            // pass to DeleteBuffer along with DeleteVertexArray.
            if (!planeInfo.m_bISVAOCreated)
            {
                var VaoList = new List<VaoDetails>();
                var vboHanlde = new List<VboDetails>();

                //prepare the circle vertex data
                var vertData = new List<VertexData>();

                // The line strip runs through the points in order and is closed only if the list
                // repeats its first point.
                for (var iterr = 0; iterr < circlePoints.Count; iterr++)
                {
                    var vData = new VertexData();
                    vData.Position = new Vector3((float)circlePoints[iterr].X, (float)circlePoints[iterr].Y, (float)circlePoints[iterr].Z);
                    vData.Normal = new Vector3((float)normal[0], (float)normal[1], (float)normal[2]);
                    vData.Color = new Vector4(1f, 0f, 0f, 1f);
                    vData.bufferElementType = BufferDataType.EdgeLineStrip;
                    vData.bIsStripResetObj = false;
                    vertData.Add(vData);
                }

                //Create VBO
                CreateVBOs(ref vertData, ref vboHanlde);

                vertData.Clear();

                //VBO are Bound during this call
                VaoObject = CreateVAO(vboHanlde[0]);
                // The flag lives on planeInfo, so clearing it there makes the next call build a
                // new VAO.
                planeInfo.m_bISVAOCreated = true;
            }

            GL.BindVertexArray(VaoObject.vaoHandle);

            // 1.5-pixel lines while drawing, then width 1.
            GL.LineWidth(1.5f);

            //Draw Element
            DrawElements(VaoObject);

            GL.LineWidth(1);
        }


        /// <summary>
        /// Draws the coordinate core profile.
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="shaderinput">The gl matrix.</param>
        /// <param name="l_dLocation">The l_d location.</param>
        /// <param name="l_dNormal">The l_d normal.</param>
        /// <param name="l_dRefDirection">The l_d ref direction.</param>
        /// <param name="l_Length">Length of the l_.</param>
        /// <param name="XAxisClr">The x axis CLR.</param>
        /// <param name="YAxisClr">The y axis CLR.</param>
        /// <param name="ZAxisClr">The z axis CLR.</param>
        /// <param name="LineWidth">Width of the line.</param>
        /// <param name="bNeedHead">if set to <c>true</c> [b need head].</param>
        /// <returns></returns>
        public static bool DrawCoordinateCoreProfile(ICoreProfileDisplayControl displayControl, ShaderInputs shaderinput, double[] l_dLocation, double[] l_dNormal, double[] l_dRefDirection, int l_Length, float[] XAxisClr, float[] YAxisClr, float[] ZAxisClr, float LineWidth, bool bNeedHead)
        {
            // Draws three axis arrows from l_dLocation: Z along l_dNormal, X along l_dRefDirection
            // and Y along their cross product, with default colours blue, red and green when the
            // colour arrays are null.
            double[] CrossDirection = new double[3];
            CrossDirection = Vector.Cross(l_dNormal, l_dRefDirection);

            // The current line width is read here and restored after the arrows.
            double[] vgSettings_LineWidth_value = new double[1];
            GL.GetDouble(GetPName.LineWidth, vgSettings_LineWidth_value);

            double[] lscreenx = new double[3], lscreeny = new double[3], lscreenz = new double[3];
            // Screen axes come from the display control on each call, so the arrows follow the
            // current view.
            displayControl.GetCurrentTransformation(ref lscreenx, ref lscreeny, ref lscreenz);
            var transform = new ScreenTransforms(lscreenx, lscreeny, lscreenz);

            GL.LineWidth(LineWidth);

            float[] ZClr;

            if (ZAxisClr == null)
                ZClr = new float[] { 0.0f, 0.0f, 1.0f, 1.0f };
            else
                ZClr = new float[] { ZAxisClr[0], ZAxisClr[1], ZAxisClr[2], ZAxisClr[3] };

            // lineWidth 1 selects DrawArrowCoreProfile's width-1 line overload, and 6 is the
            // head's base width.
            DrawArrowCoreProfile(transform, shaderinput, l_dLocation, l_dNormal, bNeedHead,
                l_Length, ZClr, 1, 6);

            float[] XClr;
            if (XAxisClr == null)
                XClr = new float[] { 1.0f, 0.0f, 0.0f, 1.0f };
            else
                XClr = new float[] { XAxisClr[0], XAxisClr[1], XAxisClr[2], XAxisClr[3] };

            DrawArrowCoreProfile(transform, shaderinput, l_dLocation, l_dRefDirection, bNeedHead,
        l_Length, XClr, 1, 6);

            float[] YClr;
            if (YAxisClr == null)
                YClr = new float[] { 0.0f, 1.0f, 0.3f, 1.0f };
            else
                YClr = new float[] { YAxisClr[0], YAxisClr[1], YAxisClr[2], YAxisClr[3] };

            DrawArrowCoreProfile(transform, shaderinput, l_dLocation, CrossDirection, bNeedHead,
    l_Length, YClr, 1, 6);
            GL.LineWidth((float)vgSettings_LineWidth_value[0]);
            vgSettings_LineWidth_value = null;
            CrossDirection = null;
            return true;
        }

        /// <summary>
        /// Shows the two point axis core profile.
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="shaderinput">The gl matrix.</param>
        /// <param name="line1startPt">The line1start pt.</param>
        /// <param name="line2startPt">The line2start pt.</param>
        public static void ShowTwoPointAxisCoreProfile(ICoreProfileDisplayControl displayControl, ShaderInputs shaderinput, double[] line1startPt, double[] line2startPt)
        {
            // Marks two picked points: a stippled line between them when both are given, drawn
            // with the edge colour uniform set to blue, then a red X at each non-null point, with
            // blending at depth Always so they draw over the model. The saved line width is
            // restored and the depth test is left at Always.
            var plfcRGBA = new float[3];
            // Current line width saved for the end of the method.
            double[] lldshed = new double[] { GL.GetDouble(GetPName.LineWidth) };

            BlendON();
            LineSmooth_ON();

            // Three components are enough because DrawXMarkCoreProfile reads only RGB and supplies
            // alpha 1.
            plfcRGBA[0] = 1;
            plfcRGBA[1] = 0;
            plfcRGBA[2] = 0;

            if (line1startPt != null && line2startPt != null)
            {
                var StartPNt = new Vector3((float)line1startPt[0], (float)line1startPt[1],
                    (float)line1startPt[2]);
                var EndPt = new Vector3((float)line2startPt[0], (float)line2startPt[1],
                    (float)line2startPt[2]);
                var edgeShader = shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
                edgeShader.ActivateProgram();
                edgeShader.SetShaderColorUniform(0.0f, 0, 1, 1);
                // Stipple factor 4 with pattern 0xFAFA for this line; factor 1 with 0xFFFF is set
                // back right after, the state the other routines also restore.
                edgeShader.LineStipple(4, 0xFAFA);
                DrawLineCoreProfile(StartPNt, EndPt, 1.5);
                edgeShader.LineStipple(1, 0xFFFF);
                edgeShader.SetShaderColorUniform(0, 0, 0, 1.0f);
                // No program is left active after the line.
                GL.UseProgram(0);


            }

            if (line1startPt != null)
            {
                DrawXMarkCoreProfile(shaderinput, line1startPt, plfcRGBA);
            }

            if (line2startPt != null)
            {
                DrawXMarkCoreProfile(shaderinput, line2startPt, plfcRGBA);
            }

            GL.LineWidth((float)lldshed[0]);
            LineSmooth_OFF();
            BlendOFF(DepthFunction.Always);
        }

        /// <summary>
        /// Draws the x mark core profile.
        /// </summary>
        /// <param name="shaderinput">The glmatrix.</param>
        /// <param name="MarkingPoint">The marking point.</param>
        /// <param name="MarkColor">Color of the mark.</param>
        /// <returns></returns>
        public static bool DrawXMarkCoreProfile(ShaderInputs shaderinput, double[] MarkingPoint, float[] MarkColor)
        {
            // Draws an X of two lines centred on MarkingPoint, 8 pixels across at any zoom: the
            // point is projected, offset by ±4 in x and y on screen, and each corner unprojected
            // at the point's depth. A mark at screen (100, 200) gets lines (96, 196)–(104, 204)
            // and (96, 204)–(104, 196).
            double[] vgSettings_LineWidth_value = new double[1];
            GL.GetDouble(GetPName.LineWidth, vgSettings_LineWidth_value);

            // 0.8-pixel lines for the mark; the saved width is put back at the end.
            GL.LineWidth(0.8f);

            double[] point1 = new double[3];
            double[] point2 = new double[3];
            double[] point3 = new double[3];
            double[] point4 = new double[3];
            double[] point5 = new double[3];
            var viewPort = shaderinput.viewport;
            var Mark = new Vector3((float)MarkingPoint[0], (float)MarkingPoint[1], (float)MarkingPoint[2]);
            var Mrkscrn = ConvertGlPntToScreenPnt(shaderinput.mvpMat, viewPort, Mark);
            point1[0] = Mrkscrn.X;
            point1[1] = Mrkscrn.Y;
            point1[2] = Mrkscrn.Z;
            // All four corners start as copies of the projected point, so each keeps its depth.
            for (var i = 0; i < 3; i++)
            {
                point3[i] = point2[i] = point1[i];
                point5[i] = point4[i] = point1[i];
            }

            point2[0] = point2[0] - 4;
            point2[1] = point2[1] - 4;
            point3[0] = point3[0] + 4;
            point3[1] = point3[1] + 4;
            point4[0] = point4[0] - 4;
            point4[1] = point4[1] + 4;
            point5[0] = point5[0] + 4;
            point5[1] = point5[1] - 4;
            var intzero = new Vector3((float)point2[0], (float)point2[1], (float)point2[2]);
            var intone = new Vector3((float)point3[0], (float)point3[1], (float)point3[2]);
            var inttwo = new Vector3((float)point4[0], (float)point4[1], (float)point4[2]);
            var intthree = new Vector3((float)point5[0], (float)point5[1], (float)point5[2]);
            var ScrntoplyGl_zero = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, intzero);
            var ScrntoplyGl_one = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, intone);
            var ScrntoplyGl_two = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, inttwo);
            var ScrntoplyGl_three = ConvertScreenPntToGlPnt(shaderinput.mvpMat, viewPort, intthree);
            var edgeShader = shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            edgeShader.ActivateProgram();
            edgeShader.LineStipple(1, 0xFFFF);
            // MarkColor needs at least three elements; alpha is fixed at 1.
            edgeShader.SetShaderColorUniform((float)MarkColor[0], (float)MarkColor[1], (float)MarkColor[2], 1.0f);
            DrawLineCoreProfile(ScrntoplyGl_zero, ScrntoplyGl_one);
            DrawLineCoreProfile(ScrntoplyGl_two, ScrntoplyGl_three);
            GL.LineWidth((float)vgSettings_LineWidth_value[0]);
            edgeShader.SetShaderColorUniform(0, 0, 0, 1.0f);
            // After restoring width and the black colour, no program is left active.
            GL.UseProgram(0);
            point2 = null;
            point3 = null;
            point4 = null;
            point5 = null;
            point1 = null;
            vgSettings_LineWidth_value = null;
            return true;
        }

        /// <summary>
        /// Draws the axis core profile.
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="shaderinput">The gl matrix.</param>
        /// <param name="l_dLocation">The l_d location.</param>
        /// <param name="l_dNormal">The l_d normal.</param>
        /// <param name="l_dWidth">Width of the l_d.</param>
        /// <param name="RGBA">The RGBA.</param>
        /// <param name="LineWidth">Width of the line.</param>
        /// <returns></returns>
        public static bool
         DrawAxisCoreProfile(ICoreProfileDisplayControl displayControl, ShaderInputs shaderinput, double[] l_dLocation, double[] l_dNormal, int l_dWidth,
           float[] RGBA, float LineWidth)
        {
            // A width of zero or less becomes 25 pixels.
            if (l_dWidth <= 0)
                l_dWidth = 25;

            double[] lscreenx = new double[3],
                lscreeny = new double[3],
                lscreenz = new double[3];
            displayControl.GetCurrentTransformation(ref lscreenx, ref lscreeny, ref lscreenz);
            var transform = new ScreenTransforms(lscreenx, lscreeny, lscreenz);
            var viewPort = shaderinput.viewport;
            var modelViewProjMatrix = shaderinput.mvpMat;
            var vec3 = new Vector3((float)l_dLocation[0], (float)l_dLocation[1], (float)l_dLocation[2]);
            // Negated for the same reason as in the arrow routines: ComputeLineEnd moves opposite
            // to its direction, so the line runs along l_dNormal on screen.
            var tmpVec = new Vector3((float)-l_dNormal[0], (float)-l_dNormal[1], (float)-l_dNormal[2]);
            var EndScreenPoint = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, vec3, tmpVec,
                Math.Abs(l_dWidth));
            var edgeShader = shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;

            edgeShader.ActivateProgram();
            edgeShader.SetShaderColorUniform(RGBA[0], RGBA[1], RGBA[2], RGBA[3]);
            // Stippled while drawing; factor 1 with pattern 0xFFFF is set back afterwards.
            edgeShader.LineStipple(4, 0xFAFA);
            double[] oldLineWidth = new double[1];
            GL.GetDouble(GetPName.LineWidth, oldLineWidth);
            GL.LineWidth(LineWidth);

            // The line joins the location to the computed end, so the axis is l_dWidth
            // foreshortened pixels long.
            DrawLineCoreProfile(vec3, EndScreenPoint, (double)LineWidth);

            edgeShader.LineStipple(1, 0xFFFF);
            edgeShader.SetShaderColorUniform(0, 0, 0, 1.0f);
            GL.LineWidth((float)oldLineWidth[0]);
            oldLineWidth = null;
            GL.UseProgram(0);
            return true;
        }

        /// <summary>
        /// Draws the plane core profile.
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="shaderinput">The gl matrix.</param>
        /// <param name="l_dStartPoint">The l_d start point.</param>
        /// <param name="l_dDirection">The l_d direction.</param>
        /// <param name="l_dRefDirection">The l_d ref direction.</param>
        /// <param name="l_dWidth">Width of the l_d.</param>
        /// <param name="RGBA">The RGBA.</param>
        /// <param name="LineWidth">Width of the line.</param>
        /// <param name="bDrawFace">if set to <c>true</c> [b draw face].</param>
        /// <param name="plfcRGBA">The plfc RGBA.</param>
        /// <returns></returns>
        public static bool DrawPlaneCoreProfile(ICoreProfileDisplayControl displayControl, ShaderInputs shaderinput, double[] l_dStartPoint, double[] l_dDirection, double[] l_dRefDirection, double l_dWidth, float[] RGBA, float LineWidth, bool bDrawFace, float[] plfcRGBA)
        {
            // Draws a square plane glyph centred on l_dStartPoint, about 2 × l_dWidth pixels per
            // side before foreshortening, spanned by l_dRefDirection and l_dDirection ×
            // l_dRefDirection: an optional filled face, then a four-line outline. Returns false
            // when any of the three arrays is null.
            if (l_dStartPoint == null || l_dDirection == null || l_dRefDirection == null)
                return false;

            double[] lCrossDirection = new double[3];
            // Vector.Normalize works on the arrays by ref and the negation loop below writes into
            // l_dRefDirection, so callers should not rely on that array keeping its values after
            // the call.
            Vector.Normalize(ref l_dDirection);
            Vector.Normalize(ref l_dRefDirection);
            lCrossDirection = Vector.Cross(l_dDirection, l_dRefDirection);

            if (l_dWidth <= 0)
                l_dWidth = 25;

            var vec3 = new Vector3((float)l_dStartPoint[0], (float)l_dStartPoint[1], (float)l_dStartPoint[2]);//startPoint
            var tmpVec = new Vector3((float)l_dRefDirection[0], (float)l_dRefDirection[1],
                (float)l_dRefDirection[2]);//refdirction
            var tmpVec2 = new Vector3((float)lCrossDirection[0], (float)lCrossDirection[1],
                (float)lCrossDirection[2]);//crossdirection

            double[] lscreenx = new double[3],
                lscreeny = new double[3],
                lscreenz = new double[3];
            displayControl.GetCurrentTransformation(ref lscreenx, ref lscreeny, ref lscreenz);
            var transform = new ScreenTransforms(lscreenx, lscreeny, lscreenz);
            var viewPort = shaderinput.viewport;
            var modelViewProjMatrix = shaderinput.mvpMat;

            // ComputeLineEnd moves opposite to the direction passed, so this first point lies on
            // the −ref side of the centre on screen.
            var EndScreenPointLeftRight = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, vec3, tmpVec,
                (int)Math.Abs(l_dWidth));

            //For -ve of refdirciton
            for (var k = 0; k < 3; k++)
            {
                // After this negation the next call goes the +ref way; each corner is then one
                // more hop from those two points along the cross direction.
                l_dRefDirection[k] = l_dRefDirection[k] * -1;
            }

            tmpVec = new Vector3((float)l_dRefDirection[0], (float)l_dRefDirection[1],
                (float)l_dRefDirection[2]);//refdirction
            var EndScreenPointleft = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, vec3, tmpVec,
                (int)Math.Abs(l_dWidth));
            // Right is −ref then −cross from the centre, and Left is +ref then −cross.
            var EndScreenPointRight = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, EndScreenPointLeftRight, tmpVec2,
                (int)Math.Abs(l_dWidth));
            var EndScreenPointLeft = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, EndScreenPointleft, tmpVec2,
                (int)Math.Abs(l_dWidth));

            //For -ve of lCrossDirection
            for (var k = 0; k < 3; k++)
            {
                lCrossDirection[k] = lCrossDirection[k] * -1;
            }

            var tmpVec1 = new Vector3((float)lCrossDirection[0], (float)lCrossDirection[1],
                (float)lCrossDirection[2]);//crossdirection
            // After negating the cross direction, DiagonalPos is −ref then +cross and DiagonalNeg
            // is +ref then +cross.
            var EndScreenPointDiagonalPos = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, EndScreenPointLeftRight, tmpVec1,
                (int)Math.Abs(l_dWidth));
            var EndScreenPointDiagonalNeg = ComputeLineEnd(transform, modelViewProjMatrix, viewPort, EndScreenPointleft, tmpVec1,
                (int)Math.Abs(l_dWidth));

            if (bDrawFace)
            {
                var faceShader = shaderinput.shaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
                faceShader.ActivateProgram();
                Vector4 lFacecolor;

                // plfcRGBA must be non-null when bDrawFace is true; any length other than 4 falls
                // back to yellow at 0.75 alpha.
                if (plfcRGBA.GetLength(0) == 4)
                {
                    lFacecolor = new Vector4(plfcRGBA[0], plfcRGBA[1], plfcRGBA[2],
                                       plfcRGBA[3]);
                }
                else
                {
                    lFacecolor = new Vector4(1.0f, 1.0f, 0.0f, 0.75f);
                }

                {
                    // Culling is off so the face shows from either side, and is re-enabled
                    // afterwards.
                    GL.Disable(EnableCap.CullFace);
                    var triStripVertices = new List<Vector3>();
                    // The four corners go to DrawTriangleCoreProfile as a triangle strip in this
                    // order: +ref +cross, +ref −cross, −ref −cross, −ref +cross.
                    triStripVertices.Add(EndScreenPointDiagonalNeg);

                    triStripVertices.Add(EndScreenPointLeft);

                    triStripVertices.Add(EndScreenPointRight);

                    triStripVertices.Add(EndScreenPointDiagonalPos);

                    DrawTriangleCoreProfile(triStripVertices, lFacecolor);
                    GL.Enable(EnableCap.CullFace);
                }
            }

            var edgeShader1 = shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            edgeShader1.ActivateProgram();
            edgeShader1.SetShaderColorUniform(RGBA[0], RGBA[1], RGBA[2], RGBA[3]);
            // Line width saved here and restored after the outline.
            double[] oldVal = new double[1];
            GL.GetDouble(GetPName.LineWidth, oldVal);
            GL.LineWidth(LineWidth);
            // The outline order Right, Left, DiagonalNeg, DiagonalPos and back to Right walks the
            // four corners round the square.
            DrawLineCoreProfile(EndScreenPointRight, EndScreenPointLeft);
            DrawLineCoreProfile(EndScreenPointLeft, EndScreenPointDiagonalNeg);
            DrawLineCoreProfile(EndScreenPointDiagonalNeg, EndScreenPointDiagonalPos);
            DrawLineCoreProfile(EndScreenPointDiagonalPos, EndScreenPointRight);

            edgeShader1.SetShaderColorUniform(0, 0, 0, 1.0f);
            GL.UseProgram(0);
            GL.LineWidth((float)oldVal[0]);

            lCrossDirection = null;
            return true;
        }

        /// <summary>
        /// Draws the point preview core profile.
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="shaderinput">The gl matrix.</param>
        /// <param name="l_dLocation">The l_d location.</param>
        /// <returns></returns>
        public static bool DrawPointPreviewCoreProfile(ICoreProfileDisplayControl displayControl, ShaderInputs shaderinput, double[] l_dLocation)
        {
            // Draws one 5-pixel smoothed point at l_dLocation in a fixed colour with the FACE
            // program, restoring point size and line width afterwards; BlendOFF() leaves the depth
            // test at Always, and no program stays active.
            float[] lcolor = null;
            lcolor = new float[4] { 0.625f, 0.25f, 0.25f, 1.0f };

            double[] vgSettings_LineWidth_value = new double[1];
            GL.GetDouble(GetPName.LineWidth, vgSettings_LineWidth_value);

            GL.LineWidth(1.5f);

            BlendON();
            PointSmooth_ON();

            var faceShader = shaderinput.shaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
            faceShader.ActivateProgram();

            double[] vgSettings_PointSize_value = new double[1];
            GL.GetDouble(GetPName.PointSize, vgSettings_PointSize_value);

            GL.PointSize(5);

            List<VertexData> vertData = new List<VertexData>();
            var pntVec3 = new Vector3((float)l_dLocation[0], (float)l_dLocation[1], (float)l_dLocation[2]);
            var vboHanlde = new List<VboDetails>();
            //prepare the Point vertex data           
            var singlVer = new VertexData();
            // Normal and texture coordinate keep their zero defaults; the Point type puts the
            // vertex in a Point VBO with the single index 0.
            singlVer.Position = pntVec3;
            singlVer.Color = new Vector4(lcolor[0], lcolor[1], lcolor[2], lcolor[3]);
            singlVer.bufferElementType = BufferDataType.Point;
            singlVer.bIsStripResetObj = false;
            vertData.Add(singlVer);

            //Create VBO
            CreateVBOs(ref vertData, ref vboHanlde);

            //VBO are Bound during this call
            var vaoObj = CreateVAO(vboHanlde[0]);
            
            // DrawElements binds the VAO itself, so no separate bind is needed before it.
            DrawElements(vaoObj);

            GL.PointSize((float)vgSettings_PointSize_value[0]);
            vgSettings_PointSize_value = null;
            PointSmooth_OFF();
            BlendOFF();

            GL.LineWidth((float)vgSettings_LineWidth_value[0]);

            GL.UseProgram(0);
            ////Delete Buffers
            DeleteVertexArray(vaoObj);
            // Buffers are freed right after the single draw.
            DeleteBuffer(vboHanlde);

            return true;
        }

        /// <summary>
        /// Draws the point core profile.
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="shaderinput">The gl matrix.</param>
        /// <param name="l_dLocation">The l_d location.</param>
        /// <param name="ptColor">Color of the pt.</param>
        /// <param name="PointSize">Size of the point.</param>
        /// <returns></returns>
        public static bool DrawPointCoreProfile(ICoreProfileDisplayControl displayControl, ShaderInputs shaderinput, double[] l_dLocation, float[] ptColor, float PointSize)
        {
            // Same as DrawPointPreviewCoreProfile but with the caller's colour (four elements) and
            // size, and with the depth test set to Greater at the end instead of Always.
            double[] vgSettings_LineWidth_value = new double[1];
            GL.GetDouble(GetPName.LineWidth, vgSettings_LineWidth_value);

            GL.LineWidth(1.5f);

            BlendON();
            PointSmooth_ON();

            var faceShader = shaderinput.shaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
            faceShader.ActivateProgram();

            double[] vgSettings_PointSize_value = new double[1];
            GL.GetDouble(GetPName.PointSize, vgSettings_PointSize_value);

            GL.PointSize(PointSize);

            List<VertexData> vertData = new List<VertexData>();
            var pntVec3 = new Vector3((float)l_dLocation[0], (float)l_dLocation[1], (float)l_dLocation[2]);
            var vboHanlde = new List<VboDetails>();
            //prepare the Point vertex data           
            var singlVer = new VertexData();
            singlVer.Position = pntVec3;
            singlVer.Color = new Vector4(ptColor[0], ptColor[1], ptColor[2], ptColor[3]);
            singlVer.bufferElementType = BufferDataType.Point;
            singlVer.bIsStripResetObj = false;
            vertData.Add(singlVer);

            //Create VBO
            CreateVBOs(ref vertData, ref vboHanlde);

            //VBO are Bound during this call
            var vaoObj = CreateVAO(vboHanlde[0]);

            DrawElements(vaoObj);

            GL.PointSize((float)vgSettings_PointSize_value[0]);
            vgSettings_PointSize_value = null;
            PointSmooth_OFF();
            BlendOFF(DepthFunction.Greater);

            GL.LineWidth((float)vgSettings_LineWidth_value[0]);

            GL.UseProgram(0);
            ////Delete Buffers
            DeleteVertexArray(vaoObj);
            DeleteBuffer(vboHanlde);

            return true;
        }
        /// <summary>
        /// Overlay state bundle: blending with depth Always, Nicest line smoothing, and point
        /// smoothing with the DontCare hint.
        /// </summary>
        public static void GLSettingsOn()
        {
            BlendON();
            LineSmooth_ON();
            GL.Enable(EnableCap.PointSmooth);
            GL.Hint(HintTarget.PointSmoothHint, HintMode.DontCare);
        }

        /// <summary>
        /// Undoes GLSettingsOn but sets the depth test to Greater, the comparison SetupTransparency
        /// uses.
        /// </summary>
        public static void GLSettingsOff()
        {
            BlendOFF(DepthFunction.Greater);
            LineSmooth_OFF();
            GL.Disable(EnableCap.PointSmooth);
        }


        /// <summary>
        /// Modifies the VBO.
        /// </summary>
        /// <param name="bufferDetail">The buffer detail.</param>
        /// <param name="vboToEdit">The vbo to edit.</param>
        /// <param name="newData">The new data.</param>
        /// <returns></returns>
        public static bool ModifyVBO(BufferIndexDetail bufferDetail, int vboToEdit, Vector4 newData)
        {
            GetSupportedPrimitiveTypes();
            // Writes one colour into every vertex of every index range. The byte offset is m_Index
            // × 16, so a range with m_Index 40 and 3 vertices rewrites bytes 640 to 687. m_Index
            // is the vertex position in the attribute buffer, not m_iStartIndex, which counts
            // index-buffer positions including restart markers. The buffer is left bound.
            UnBindBuffers(BufferTarget.ArrayBuffer);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboToEdit);
            foreach (var indexParamsList in bufferDetail.m_IndexCollection)
            {
                var indexParams = indexParamsList.Value;
                // Types with no ranges are skipped.
                if (indexParams.Count < 1)
                    continue;
                foreach (var indexParam in indexParams)
                {
                    List<Vector4> clrArray = new List<Vector4>(indexParam.m_iVerticesCount);
                    for (var i = 0; i < indexParam.m_iVerticesCount; i++)
                    {
                        clrArray.Add(newData);
                    }

                    var index =
                      indexParam.m_Index;
                    GL.BufferSubData(BufferTarget.ArrayBuffer, (IntPtr)(index * Vector4.SizeInBytes),
                        new IntPtr(Vector4.SizeInBytes * clrArray.Count),
                        clrArray.ToArray());
                }
            }
            return true;
        }

        /// <summary>
        /// Modifies the VBO.
        /// </summary>
        /// <param name="vboToEdit">The vbo to edit.</param>
        /// <param name="startIndex">The vbo index.</param>
        /// <param name="newDataList">The new data arr.</param>
        /// <returns></returns>
        public static bool ModifyVBO(int vboToEdit, int startIndex, List<Vector3> newDataList)
        {
            // Returns false without touching bindings when vboToEdit is not a buffer name.
            // Otherwise writes the vectors from vertex startIndex, byte startIndex × 12; the range
            // must lie inside the existing buffer, which BufferSubData cannot enlarge.
            if (!GL.IsBuffer(vboToEdit))
                return false;
            UnBindBuffers(BufferTarget.ArrayBuffer);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboToEdit);
            GL.BufferSubData(BufferTarget.ArrayBuffer, (IntPtr)(startIndex * Vector3.SizeInBytes),
                 new IntPtr(Vector3.SizeInBytes * newDataList.Count), newDataList.ToArray());
            return true;
        }

        /// <summary>
        /// Modifies the color VBO with per vertex data for vertices with mask and high lighting
        /// </summary>
        /// <param name="bufferDetail"></param>
        /// <param name="vboToEdit"></param>
        /// <param name="newData"></param>
        /// <param name="VposOffset"></param>
        /// <returns></returns>
        public static bool MeasureModifyVBO(BufferIndexDetail bufferDetail, int vboToEdit, List<Vector4> newData, int VposOffset)
        {
            // Writes per-vertex colours: newData is consumed in order across all ranges, starting
            // at VposOffset, so ranges of 3 and then 2 vertices with VposOffset 10 take
            // newData[10..12] and then newData[13..14]. The order is the dictionary's enumeration
            // order, so newData must be laid out the same way, and a list that is too short
            // throws.
            if (!GL.IsBuffer(vboToEdit))
                return false;
            UnBindBuffers(BufferTarget.ArrayBuffer);

            GL.BindBuffer(BufferTarget.ArrayBuffer, vboToEdit);

            var currVer = 0;
            foreach (var indexParamsList in bufferDetail.m_IndexCollection)
            {
                var indexParams = indexParamsList.Value;
                if (indexParams.Count < 1)
                    continue;

                foreach (var indexParam in indexParams)
                {
                    List<Vector4> clrArray = new List<Vector4>(indexParam.m_iVerticesCount);
                    // Same m_Index-based byte offset as ModifyVBO, 16 bytes per vertex.
                    var index = indexParam.m_Index;
                    for (var i = 0; i < indexParam.m_iVerticesCount; i++)
                    {
                        clrArray.Add(newData[i + currVer + VposOffset]);
                    }
                    currVer += indexParam.m_iVerticesCount;
                    GL.BufferSubData(BufferTarget.ArrayBuffer, (IntPtr)(index * Vector4.SizeInBytes),
                        new IntPtr(Vector4.SizeInBytes * clrArray.Count),
                        clrArray.ToArray());
                }
            }
            return true;
        }

        /// <summary>
        /// Setups the transparency.
        /// </summary>
        public static void SetupTransparency(bool bTransparent)
        {
            // Transparent: blending on, depth writes on, Greater comparison and back-face cull
            // mode, without changing whether culling is enabled. Opaque: the same comparison and
            // depth writes, culling disabled and blending off.
            if (bTransparent)
            {
                GL.Enable(EnableCap.Blend);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                GL.DepthMask(true);
                GL.DepthFunc(DepthFunction.Greater);
                GL.CullFace(CullFaceMode.Back);
            }
            else
            {
                GL.DepthFunc(DepthFunction.Greater);
                GL.DepthMask(true);
                GL.Disable(EnableCap.CullFace);
                GL.Disable(EnableCap.Blend);
            }
        }

        /// <summary>
        /// Converts the fan strip to triStrip.
        /// </summary>
        /// <param name="FanIndices">The fan indices.</param>
        /// <param name="TristripindicesVboData">The tristripindices VBO data.</param>
        public static void TransformFanStriptoTriStrip(ref List<int> FanIndices, ref List<int> TristripindicesVboData)
        {
            // Rewrites fan-index runs, separated by restart markers, as triples appended to
            // TristripindicesVboData, then empties FanIndices. The fan [5, 6, 7, 8, R], with R the
            // restart marker, appends R, 5, 6, 7, 5, 7, 8, 5, 8, R, then R for the marker and a
            // final R. Each pass reads the entry after the current one, so every fan must be
            // followed by a restart marker or the read runs past the list and throws; an empty
            // list adds nothing.
            if (FanIndices.Count <= 0)
                return;
            int first = -1;
            int Index = 0;
            TristripindicesVboData.Add(mPrimitiveRestartIndex);
            while (Index < FanIndices.Count)
            {
                // A first index of -1 marks the "no fan start yet" state, so a fan whose centre
                // is vertex 0 keeps its centre.
                if (first == -1)
                {
                    first = FanIndices[Index];
                    Index++;
                    continue;
                }
                else
                {
                    if (FanIndices[Index] == mPrimitiveRestartIndex)
                    {
                        first = -1;
                        // The marker is copied through and the next index becomes the new fan
                        // centre.
                        TristripindicesVboData.Add(mPrimitiveRestartIndex);
                        Index++;
                        continue;
                    }
                    else
                    {
                        TristripindicesVboData.Add(first);
                        TristripindicesVboData.Add(FanIndices[Index]);
                        TristripindicesVboData.Add(FanIndices[Index + 1]);
                    }
                }
                Index++;
            }
            TristripindicesVboData.Add(mPrimitiveRestartIndex);
            FanIndices.Clear();
        }

        /// <summary>
        /// glu sphere using opengl functions Restart opengl
        /// </summary>
        /// <param name="radius">The radius.</param>
        /// <param name="slices">The slices.</param>
        /// <param name="stacks">The stacks.</param>
        /// <param name="positionData">The position data.</param>
        /// <param name="normalData">The normal data.</param>
        /// <param name="colorData">Color of the data.</param>
        /// <param name="indicesSphereTriStripVboData">The indices sphere tri strip VBO data.</param>
        public static void gluSphere(double radius, uint slices, uint stacks,
            ref List<Vector3> positionData, ref List<Vector3> normalData, ref List<Vector4> colorData, ref List<int> indicesSphereTriStripVboData)
        {

            // Builds a sphere of the given radius centred on the origin from a fan around each
            // pole and stacks − 2 bands of triangle strips, appending positions, normals and
            // opaque blue colours and writing band indices and then the converted fans into
            // indicesSphereTriStripVboData. Indices start at 0, so the position, normal and colour
            // lists should be empty on entry.
            var indicesSphereTriFanVboData = new List<int>();
            int indexofpos = 0;
            var max_prec = 360u;
            int i, j;


            var sin_cache1a = new List<float>();
            var cos_cache1a = new List<float>();
            var sin_cache2a = new List<float>();
            var cos_cache2a = new List<float>();

            var vertex = new float[max_prec];
            var normal = new float[max_prec];

            var sin_cache2 = new float[max_prec];
            var cos_cache2 = new float[max_prec];

            float angle;
            float zLow;
            float zHigh;
            float sintemp2 = 0.0f;
            float costemp2 = 0.0f;
            float sintemp3 = 0.0f;
            float costemp3 = 0.0f;
            float sinphi2 = 0.0f;
            float cosphi2 = 0.0f;
            float sinphi = 0.0f;
            float cosphi = 0.0f;

            // slices and stacks are capped at 359 so the 360-entry arrays below cannot overflow.
            if (slices >= max_prec)
                slices = max_prec - 1;

            if (stacks >= max_prec)
                stacks = max_prec - 1;

            // Fewer than 2 slices or 1 stack, or a negative radius, returns with nothing added.
            if (slices < 2 || stacks < 1 || radius < 0.0)
            {
                return;
            }
            var firstTime = true;

            for (i = 0; i < slices; i++)
            {
                // Slice angle θ = 2πi/slices; with 4 slices the caches hold θ = 0, 90°, 180° and
                // 270°.
                angle = (float)(2 * Math.PI * i / slices);
                sin_cache1a.Insert(i, (float)Math.Sin(angle));
                cos_cache1a.Insert(i, (float)Math.Cos(angle));
                if (firstTime)
                {
                    sin_cache2a.Insert(i, sin_cache1a[i]);
                    cos_cache2a.Insert(i, cos_cache1a[i]);

                }
            }

            for (j = 0; j <= (uint)stacks; j++)
            {
                // Stack angle φ = πj/stacks, from the +Z pole (φ = 0) to the −Z pole (φ = π).
                angle = (float)(Math.PI * j / stacks);
                if (firstTime)
                {

                    sin_cache2[j] = (float)Math.Sin(angle);
                    cos_cache2[j] = (float)Math.Cos(angle);
                }

                // vertex[j] holds the ring radius r·sin φ and normal[j] the ring height r·cos φ:
                // for r = 2, stacks = 4, j = 1 both are about 1.414.
                vertex[j] = (float)(radius * Math.Sin(angle));
                normal[j] = (float)(radius * Math.Cos(angle));
            }
            // The pole entries are set to exactly 0, since Math.Sin(π) is not exactly 0.
            vertex[0] = 0;
            vertex[stacks] = 0;


            // Appending a copy of slice 0 at index slices closes each ring, so loops that run to i
            // = slices end where they began.
            sin_cache1a.Insert((int)slices, sin_cache1a[0]);
            cos_cache1a.Insert((int)slices, cos_cache1a[0]);
            if (firstTime)
            {
                sin_cache2a.Insert((int)slices, sin_cache2a[0]);
                cos_cache2a.Insert((int)slices, cos_cache2a[0]);

            }


            var stackStart = 1;
            var stackEnd = ((int)stacks - 1);
            zLow = vertex[1];
            sintemp2 = normal[1];
            costemp2 = sin_cache2[1];
            cosphi2 = cos_cache2[1];
            // The top pole's normal, from φ = 0, is (0, 0, 1); its position (0, 0, radius) is
            // stored at index 0.
            Vector3 tempNormalPoint = new Vector3(sin_cache2a[0] * sin_cache2[0],
                                                   cos_cache2a[0] * sin_cache2[0], cos_cache2[0]);
            tempNormalPoint.Normalize();
            normalData.Add(tempNormalPoint);
            positionData.Add(new Vector3(0f, 0, (float)radius));  // i.e. normal.w

            // Triangle Fan
            for (i = (int)slices; i >= 0; i--)
            {
                // Ring points use x = ρ·sin θ and y = ρ·cos θ, with ρ from vertex[1] and z from
                // normal[1]; this ring is walked from i = slices down to 0, the reverse of the
                // bottom ring's order.
                tempNormalPoint = new Vector3(sin_cache1a[i] * costemp2,
                    cos_cache1a[i] * costemp2, cosphi2);
                tempNormalPoint.Normalize();
                normalData.Add(tempNormalPoint);

                positionData.Add(new Vector3(zLow * sin_cache1a[i], zLow * cos_cache1a[i], sintemp2));
                indicesSphereTriFanVboData.Add(indexofpos);
                indexofpos++;
            }
            // The top fan is index 0 for the pole followed by 1 to slices + 1 for the ring; this
            // Insert adds the last ring index before the restart marker.
            indicesSphereTriFanVboData.Insert(indexofpos, indexofpos);
            indicesSphereTriFanVboData.Insert(indexofpos + 1, mPrimitiveRestartIndex);
            // indexofpos now points at the bottom pole's position, slices + 2.
            indexofpos++;
            zHigh = vertex[stacks - 1];
            sintemp2 = normal[(int)stacks - 1];
            costemp2 = sin_cache2[(int)stacks - 1];
            cosphi2 = cos_cache2[(int)stacks - 1];

            tempNormalPoint = new Vector3(sin_cache2a[(int)stacks] * sin_cache2[(int)stacks],
                cos_cache2a[(int)stacks] * sin_cache2[(int)stacks],
                cos_cache2[(int)stacks]);
            tempNormalPoint.Normalize();
            normalData.Add(tempNormalPoint);

            // Bottom pole (0, 0, −radius) at index slices + 2; its ring follows with the same x/y
            // formula, walked in increasing i.
            positionData.Add(new Vector3(0f, 0, (float)-radius));

            for (i = 0; i <= (uint)slices; i++)
            {
                tempNormalPoint = new Vector3(sin_cache1a[i] * costemp2,
                                                            cos_cache1a[i] * costemp2,
                                                            cosphi2);
                tempNormalPoint.Normalize();
                normalData.Add(tempNormalPoint);

                positionData.Add(new Vector3(zHigh * sin_cache1a[i], zHigh * cos_cache1a[i], sintemp2));
                indicesSphereTriFanVboData.Add(indexofpos);
                indexofpos++;
            }
            // With 4 slices the bottom fan is 6, 7, …, 11 followed by a restart marker.
            indicesSphereTriFanVboData.Add(indexofpos);
            indicesSphereTriFanVboData.Add(mPrimitiveRestartIndex);


            //Triangle strip
            for (j = stackStart; j < stackEnd; j++)
            {
                // Band j joins ring j and ring j + 1; each slice adds the ring j + 1 point and
                // then the ring j point, so consecutive indices alternate between the two rings as
                // a strip needs.
                sintemp2 = normal[j];
                sintemp3 = normal[j + 1];
                zLow = vertex[j];
                zHigh = vertex[j + 1];
                cosphi2 = sin_cache2[j + 1];
                cosphi = cos_cache2[j + 1];
                sinphi2 = sin_cache2[j];
                sinphi = cos_cache2[j];
                for (i = 0; i < slices; i++)
                {
                    var normalPoint = new Vector3(sin_cache1a[i] * cosphi2, cos_cache1a[i] * cosphi2, cosphi);
                    normalPoint.Normalize();
                    normalData.Add(normalPoint);

                    normalPoint = new Vector3(sin_cache1a[i] * sinphi2, cos_cache1a[i] * sinphi2, sinphi);
                    normalPoint.Normalize();
                    normalData.Add(normalPoint);



                    //Draw Corner using normal facing out radius*normal
                    positionData.Add(new Vector3(zHigh * sin_cache1a[i], zHigh * (float)cos_cache1a[i], sintemp3));
                    positionData.Add(new Vector3(zLow * sin_cache1a[i], zLow * (float)cos_cache1a[i], sintemp2));

                }
            }

            // first tristrip
            indexofpos++;
            // Band indices start at 2·slices + 4, the first position after the bottom fan. Each
            // band lists its 2·slices positions and repeats the first two to close the ring before
            // a restart; with 4 slices and 3 stacks that is 12 … 19, 12, 13, R.
            for (j = 0; j < ((int)stacks - 2); j++)
            {
                var currentOffset = indexofpos;

                for (i = 0; i < (slices * 2); i++)
                {
                    indicesSphereTriStripVboData.Add(indexofpos);
                    indexofpos++;
                }
                indicesSphereTriStripVboData.Add(currentOffset);
                indicesSphereTriStripVboData.Add(currentOffset + 1);
                indicesSphereTriStripVboData.Add(mPrimitiveRestartIndex);
            }



            // Every position in the list, including any already present, gets opaque blue.
            var sphereColor = new Vector4(0f, 0f, 1f, 1f);

            for (var i1 = 0; i1 < positionData.Count; i1++)
            {
                colorData.Add(sphereColor);
            }
            // The fans are appended after the bands, each surrounded by restart markers, and the
            // fan list is emptied.
            TransformFanStriptoTriStrip(ref indicesSphereTriFanVboData, ref indicesSphereTriStripVboData);
        }



        #region Data Strcuct     
        /// <summary>
        /// Typedef for line stipple properties
        /// </summary>
        public struct LineProperties
        {
            public float fLineWidth;
            public UInt32 Pattern;
            public UInt32 Factor;
            public bool bConsiderStipple;

            /// <summary>
            /// Solid-line defaults: the given width, pattern 0xffff, factor 1 and the stippling
            /// flag off.
            /// </summary>
            public LineProperties(double lineWidth)
            {
                fLineWidth = (float)lineWidth;
                Pattern = 0xffff;
                Factor = 1;
                bConsiderStipple = false;
            }
        }

        /// <summary>
        /// Shader matrix variable
        /// </summary>
        public struct ShaderMatrix
        {
            public Matrix4 mMatrix;

            /// <summary>
            /// The flag is not read; this constructor yields the identity matrix by setting the
            /// diagonal to 1.
            /// </summary>
            public ShaderMatrix(bool bDummy)
            {
                mMatrix = new Matrix4();
                mMatrix.Diagonal = new Vector4(1.0f);
            }

            public ShaderMatrix(Matrix4 matrix)
            {
                mMatrix = matrix;
            }
        }

        public struct InstanceBufferOffset
        {
            public int mIndexcnt;

            public InstanceBufferOffset(bool dummy)
            {
                mIndexcnt = 0;
            }
        }

        public struct ClipPlaneInfo
        {
            public Vector4 mPlaneCoefficient;
            public Vector3 mDummy;
            public float mEnableClipping;


            /// <summary>
            /// Defaults the coefficients to (0, 1, 0, 0), copies their xyz into mDummy and sets
            /// mEnableClipping to 0.
            /// </summary>
            public ClipPlaneInfo(bool bDummy)
            {
                mPlaneCoefficient.X = 0f;
                mPlaneCoefficient.Y = 1f;
                mPlaneCoefficient.Z = 0f;
                mPlaneCoefficient.W = 0f;
                mDummy = mPlaneCoefficient.Xyz;

                mEnableClipping = 0f;
            }

        }

        public struct OpticalProperties
        {
            public Vector4 mLightAmbient;
            public Vector4 mLightDiffuse;
            public Vector4 mLightSpecular;
            public Vector4 mLightPositionShininess;

            /// <summary>
            /// Defaults: ambient and diffuse 0.4 and specular 0.2 in all four components, position
            /// (0.25, 0.25, 0.25) with W = 60 in the same shininess slot InitializeMultipleLights
            /// fills.
            /// </summary>
            public OpticalProperties(bool bDummy)
            {
                mLightAmbient.X = 0.4f;
                mLightAmbient.Y = 0.4f;
                mLightAmbient.Z = 0.4f;
                mLightAmbient.W = 0.4f;
                mLightDiffuse.X = 0.4f;
                mLightDiffuse.Y = 0.4f;
                mLightDiffuse.Z = 0.4f;
                mLightDiffuse.W = 0.4f;
                mLightSpecular.X = 0.2f;
                mLightSpecular.Y = 0.2f;
                mLightSpecular.Z = 0.2f;
                mLightSpecular.W = 0.2f;
                mLightPositionShininess.X = 0.25f;
                mLightPositionShininess.Y = 0.25f;
                mLightPositionShininess.Z = 0.25f;
                mLightPositionShininess.W = 60;
            }
        }

        public struct MaterialProperties
        {
            public Vector4 mMaterialAmbient;
            public Vector4 mMaterialDiffuse;
            public Vector4 mMaterialSpecular;

            /// <summary>
            /// Every material term defaults to 1 in all four components.
            /// </summary>
            public MaterialProperties(bool bDummy)
            {
                mMaterialAmbient.X = 1.0f;
                mMaterialAmbient.Y = 1.0f;
                mMaterialAmbient.Z = 1.0f;
                mMaterialAmbient.W = 1.0f;
                mMaterialDiffuse.X = 1.0f;
                mMaterialDiffuse.Y = 1.0f;
                mMaterialDiffuse.Z = 1.0f;
                mMaterialDiffuse.W = 1.0f;
                mMaterialSpecular.X = 1.0f;
                mMaterialSpecular.Y = 1.0f;
                mMaterialSpecular.Z = 1.0f;
                mMaterialSpecular.W = 1.0f;
            }

        }

        /// <summary>
        ///  A vector variable of type float having 4 components: x, y, z, and w.
        /// </summary>
        public struct GLVector4
        {
            public Vector4 mVector;

            /// <summary>
            /// Copies each component; the other constructors fill all four with 1 or with one
            /// value, and the EsVector form takes i, j, k with W = 1.
            /// </summary>
            public GLVector4(Vector4 vec)
            {
                mVector.X = vec.X;
                mVector.Y = vec.Y;
                mVector.Z = vec.Z;
                mVector.W = vec.W;
            }

            public GLVector4(bool dummy)
            {
                mVector.X = 1.0f;
                mVector.Y = 1.0f;
                mVector.Z = 1.0f;
                mVector.W = 1.0f;
            }

            public GLVector4(float value)
            {
                mVector.X = value;
                mVector.Y = value;
                mVector.Z = value;
                mVector.W = value;
            }

            public GLVector4(EsVector dir)
            {
                mVector.X = (float)dir.i;
                mVector.Y = (float)dir.j;
                mVector.Z = (float)dir.k;
                mVector.W = 1;
            }
        }

        /// <summary>
        /// The struct for arrow properties
        /// </summary>
        public struct ArrowProperties
        {
            public Matrix4 transformationMat;
            public Vector4 color;

            public ArrowProperties(bool dummy)
            {
                transformationMat = Matrix4.Identity;
                color.X = -1.0f;
                color.Y = -1.0f;
                color.Z = -1.0f;
                color.W = -1.0f;
            }
        }

        /// <summary>
        /// The struct for object color properties
        /// </summary>
        public struct ObjectColorProp
        {
            public Vector4 mDocumentColor;
            public Vector4 mBodyColor;

            public ObjectColorProp(bool bDummy)
            {
                mDocumentColor.X = -1;
                mDocumentColor.Y = -1;
                mDocumentColor.Z = -1;
                mDocumentColor.W = -1;
                mBodyColor.X = -1;
                mBodyColor.Y = -1;
                mBodyColor.Z = -1;
                mBodyColor.W = -1;
            }
        }

        /// <summary>
        /// Buffer data classes
        /// </summary>
        public enum BufferDataType
        {
            /// <summary>
            /// Numeric order matters: SortedList keys in GetStripTypesForEntity follow it.
            /// Undefined (0) is what a new VertexData starts with, and CreateVBOs never packs that
            /// type.
            /// </summary>
            Undefined = 0,
            Triangles,
            TriStrip,
            FanStrip,
            PolyStrip,
            EdgeLineStrip,
            WireLineStrip,
            Vertex,
            Point,
            Point_Cloud
        }

        public enum SHADERPICKCATEGORY
        {
            GEOMETRY = 0,
            REFENTITY,
            POINTCLOUD
        }

        /// <summary>
        /// Instance node  type
        /// </summary>
        public enum InstanceNodeType
        {
            /// <summary>
            /// Values start at 1, so ASSEMBLY_PART is 2 and ASSEMBLY_COMPONENT 3.
            /// </summary>
            PART = 0x01,
            ASSEMBLY_PART,
            ASSEMBLY_COMPONENT
        }

        /// <summary>
        /// Raw GL buffer names; 0 means the buffer was never created.
        /// </summary>
        public struct DataBufferHandles
        {
            public int m_iPositionVboHandle;
            public int m_iNormalVboHandle;
            public int m_iColorBufferID;
            public int m_iTextureCoordBufferID;
            public int m_iEntityIDBufferHandle;
            public int m_iPickEntityIndexHandle;
        }
        /// <summary>
        /// Handle properties read and write straight into the m_DataHandles and m_IndexDetails
        /// structs; because those are fields of this class, a setter such as m_iIndexHandle updates
        /// the stored struct rather than a copy.
        /// </summary>
        public class VboDetails
        {
            public DataBufferHandles m_DataHandles;
            public IndexBufferHandle m_IndexDetails;
            public InstanceBufferHandle m_InstancePropBuffer;
            public int m_iPositionVboHandle
            {
                get { return m_DataHandles.m_iPositionVboHandle; }
                set { m_DataHandles.m_iPositionVboHandle = value; }
            }
            public int m_iNormalVboHandle
            {
                get { return m_DataHandles.m_iNormalVboHandle; }
                set { m_DataHandles.m_iNormalVboHandle = value; }
            }
            public int m_iColorBufferID
            {
                get { return m_DataHandles.m_iColorBufferID; }
                set { m_DataHandles.m_iColorBufferID = value; }
            }
            /// <summary>
            /// m_iTextureBufferID is backed by m_iTextureCoordBufferID in DataBufferHandles.
            /// </summary>
            public int m_iTextureBufferID
            {
                get { return m_DataHandles.m_iTextureCoordBufferID; }
                set { m_DataHandles.m_iTextureCoordBufferID = value; }
            }
            public int m_iEntityIDBufferHandle
            {
                get { return m_DataHandles.m_iEntityIDBufferHandle; }
                set { m_DataHandles.m_iEntityIDBufferHandle = value; }
            }
            public int m_iPickEntityIndexHandle
            {
                get { return m_DataHandles.m_iPickEntityIndexHandle; }
                set { m_DataHandles.m_iPickEntityIndexHandle = value; }
            }
            /// <summary>
            /// Index handle, count and primitive type live in m_IndexDetails, apart from the vertex
            /// attribute handles.
            /// </summary>
            public int m_iIndexHandle
            {
                get { return m_IndexDetails.m_iIndexHandle; }
                set { m_IndexDetails.m_iIndexHandle = value; }
            }
            public int m_iIndicesCount
            {
                get { return m_IndexDetails.m_iIndicesCount; }
                set { m_IndexDetails.m_iIndicesCount = value; }
            }
            public BufferDataType bufferElementType
            {
                get { return m_IndexDetails.bufferElementType; }
                set { m_IndexDetails.bufferElementType = value; }
            }
        }

        public struct IndexBufferHandle
        {
            public int m_iIndicesCount;
            public int m_iIndexHandle;
            public BufferDataType bufferElementType;
        }
        /// <summary>
        /// Holds, per primitive type, the index ranges of one entity inside shared buffers. Dispose
        /// only clears and nulls the dictionary, frees no GL objects and can be called repeatedly;
        /// afterwards DrawRangeElements, ModifyVBO and MeasureModifyVBO throw on the null
        /// collection.
        /// </summary>
        public class BufferIndexDetail : IDisposable
        {
            public Dictionary<BufferDataType, List<IndexParams>> m_IndexCollection;

            public BufferIndexDetail()
            {
                m_IndexCollection = new Dictionary<BufferDataType, List<IndexParams>>(3);
            }

            /// <summary>
            /// The finalizer only drops the dictionary through Dispose.
            /// </summary>
            ~BufferIndexDetail()
            {
                Dispose();
            }

            public void Dispose()
            {
                if (m_IndexCollection != null)
                {
                    m_IndexCollection.Clear();
                    m_IndexCollection = null;
                }
            }
        }

        /// <summary>
        /// m_iStartIndex counts positions in the index buffer (DrawRangeElements multiplies it by 4
        /// for a byte offset), m_Index counts vertices in the attribute buffers (ModifyVBO
        /// multiplies it by 16), and m_iVerticesCount is used by both.
        /// </summary>
        public class IndexParams
        {
            public int m_iStartIndex;
            public int m_Index;
            public int m_iVerticesCount;
            public IndexParams(int iStartIndex, int index, int count)
            {
                m_iStartIndex = iStartIndex;
                m_Index = index;
                m_iVerticesCount = count;
            }
        }
        /// <summary>
        /// A class, so fields start at zero or false and bufferElementType at Undefined; the type
        /// must be set or CreateVBOs ignores the vertex.
        /// </summary>
        public class VertexData
        {
            public Vector3 Position;
            public Vector3 Normal;
            public Vector4 Color;
            public Vector2 TextureCoord;
            public int pickBufferIndex;
            /// <summary>
            /// bIsEdgeVertex reduces IsEqual to a position-only comparison.
            /// </summary>
            public bool bIsEdgeVertex;
            /// <summary>
            /// True marks a strip break: CreateVBOs writes a restart marker for it and packs none
            /// of its attributes.
            /// </summary>
            public bool bIsStripResetObj;
            public int EntityId;
            public BufferDataType bufferElementType;

            /// <summary>
            /// Position must match exactly (float equality). When this object is not an edge
            /// vertex, normal, colour and entity ID must match too; texture coordinate and pick
            /// index are never compared. Only this object's bIsEdgeVertex is consulted, so
            /// a.IsEqual(b) and b.IsEqual(a) can differ.
            /// </summary>
            public bool IsEqual(VertexData inVertex)
            {
                if (inVertex.Position != Position)
                    return false;

                if (!bIsEdgeVertex)
                {
                    if (inVertex.Normal != Normal)
                        return false;

                    if (inVertex.Color != Color)
                        return false;

                    if (inVertex.EntityId != EntityId)
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Linear scan in the dictionary's enumeration order; returns true with the first
            /// matching key, or false with −1.
            /// </summary>
            public bool ExistsInList(Dictionary<int, VertexData> vertexList, out int listKey)
            {
                var dicEnumerator = vertexList.GetEnumerator();
                while (dicEnumerator.MoveNext())
                {
                    if (IsEqual(dicEnumerator.Current.Value))
                    {
                        listKey = dicEnumerator.Current.Key;
                        return true;
                    }
                }
                listKey = -1;
                return false;
            }
        }
        public class EntityDetails
        {
            public int nEntityId;

            public Dictionary<BufferDataType, List<int>> stripIndices;
        }
        /// <summary>
        /// Coreprofile version VAO details
        /// </summary>
        public struct VaoDetails
        {
            /// <summary>
            /// Struct, so copies share only the vboDetail reference; CreateVAO sets vboDetail,
            /// CreateVAOs leaves it null, and neither sets highlightVAOHandle.
            /// </summary>
            public int vaoHandle;
            public int highlightVAOHandle;
            public int indicesCount;
            public BufferDataType bufferElementType;
            public VboDetails vboDetail;
        }

        /// <summary>
        /// The params used by subroutines of ICCEProfileDisplayControl
        /// </summary>
        public struct ShaderInputs
        {
            /// <summary>
            /// Combined model-view-projection used by the three-argument Project and UnProject.
            /// </summary>
            public Matrix4 mvpMat;
            /// <summary>
            /// Viewport as (x, y, width, height); UnProject divides by Z and W, so they must be
            /// non-zero before the unprojecting helpers are used.
            /// </summary>
            public Vector4 viewport;
            public Dictionary<ShaderProgramCategory, ICCEShader> shaderList;

            /// <summary>
            /// Identity matrix, zero viewport and an empty shader dictionary; the overlay routines
            /// look up EDGE and FACE there, so both must be added before use.
            /// </summary>
            public ShaderInputs(bool dummy)
            {
                viewport.X = 0;
                viewport.Y = 0;
                viewport.Z = 0;
                viewport.W = 0;
                mvpMat = new Matrix4();
                mvpMat.Diagonal = new Vector4(1.0f);
                shaderList = new Dictionary<ShaderProgramCategory, ICCEShader>();
            }

        }

        /// <summary>
        /// The input buffer struct variable to hold instance properties.
        /// </summary>
        public struct InstancePropertiesGLData
        {
            public EsTransfMatrix mCumlativeTransf;
            public Vector4 mInstanceColor;
        }

        #endregion Data strcutures

    }
}
