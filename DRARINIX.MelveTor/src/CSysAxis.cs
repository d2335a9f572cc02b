/*
 * Builds and draws a UV sphere for an OpenGL core-profile view, using one shader supplied by the
 * caller. Assigning SphereRadius a new value clears the lists and the GL vertex array, then
 * gluSphere refills positions, normals and colors, plus a fan index list for the two pole caps and
 * a strip index list for the middle rings, each primitive ended by the restart index. DrawSphere
 * activates the shader program, uploads the matrix last passed to SetModelViewMatrix and draws the
 * stored vertex array. ClearBuffers, also run by Dispose, deletes the vertex array and empties
 * every list.
 */
using DRARINIX.CoreProfileDisplayUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.MelveTor
{
    public class CSysAxis : IDisposable
    {
        /// <summary>
        /// Stores the color and pushes it straight to the shader; the per-vertex colorData built by
        /// gluSphere stays opaque black either way.
        /// </summary>
        public Color SphereColor
        {
            get { return m_SphereColor; }
            set
            {
                m_SphereColor = value;
                m_SphereShader.SetColor(value);
            }
        }

        /// <summary>
        /// True after construction and after a SphereRadius assignment that changed the radius;
        /// false after one that set the same value.
        /// </summary>
        public bool IsRecomputeSphere
        {
            get { return m_bRecomputesphere; }
        }

        /// <summary>
        /// Per-vertex lists kept in step: gluSphere appends a position and a normal together and,
        /// at the end, one color per position, so index i matches across all three.
        /// </summary>
        public List<OpenTK.Vector3> positionData = new List<OpenTK.Vector3>();
        public List<OpenTK.Vector3> normalData = new List<OpenTK.Vector3>();
        public List<OpenTK.Vector4> colorData = new List<OpenTK.Vector4>();
       
        /// <summary>
        /// Index list for the two pole caps as triangle fans, each ended with the restart index; it
        /// is handed with the strip list to TransformFanStriptoTriStrip.
        /// </summary>
        private List<int> indicesSphereTriFanVboData = new List<int>();
        /// <summary>
        /// Index list for the middle rings as triangle strips, each closed by repeating its first
        /// two vertices and ended with the restart index.
        /// </summary>
        public List<int> indicesSphereTriStripVboData = new List<int>();

        private CCEPMIShader m_SphereShader;
        private double m_dSphereRadius;
        /// <summary>
        /// Both counts start at 20; gluSphere clamps them to at most 359.
        /// </summary>
        private uint m_iStackCount, m_iSlicesCount;

        private Color m_SphereColor;
        private bool m_bRecomputesphere;
        private OpenTK.Matrix4 m_RotationMatrix;

        private CoreProfileUtility.VaoDetails m_SphereTriStripVao;

        /// <summary>
        /// Sets defaults only (radius 0.5, 20 stacks and slices, black, identity matrix); no
        /// geometry is built here, so buffers first appear when SphereRadius is assigned a value
        /// other than the stored one.
        /// </summary>
        public CSysAxis(CCEPMIShader shader)
        {
            m_SphereShader = shader;
            m_dSphereRadius = 0.5;
            m_iStackCount = 20;
            m_iSlicesCount = 20;
            m_SphereColor = Color.Black;
            m_RotationMatrix = OpenTK.Matrix4.Identity;
            m_bRecomputesphere = true;
        }

        public double SphereRadius
        {
            get{ return m_dSphereRadius; }
            set
            {
                // Clearing before regenerating matters because gluSphere appends to the lists and
                // numbers its indices from 0, assuming they start empty.
                if (value != m_dSphereRadius)
                {
                    m_bRecomputesphere = true;
                    m_dSphereRadius = value;
                    ClearBuffers();
                    GenerateSphereBuffers();
                }
                else
                    m_bRecomputesphere = false;
            }
        }

        /// <summary>
        /// Only stores the matrix; it reaches the shader on the next DrawSphere.
        /// </summary>
        public void SetModelViewMatrix(OpenTK.Matrix4 modelViewMatrix)
        {
            m_RotationMatrix = modelViewMatrix;
        }

        public void DrawSphere()
        {             
            // The cast throws if the shader is not a DRARINIXShaderProgram; if activation fails
            // nothing is drawn.
            if (!((DRARINIXShaderProgram)m_SphereShader).ActivateProgram())
                return;
            m_SphereShader.UpdateMatrixBuffer(m_RotationMatrix);
            m_SphereShader.BindUniformBuffers();
            CoreProfileUtility.DrawElements(m_SphereTriStripVao);
        }

        /// <summary>
        /// Passes through to the shader; the cast throws if it is not a DRARINIXShaderProgram.
        /// </summary>
        public bool ActivateShader()
        {
            return ((DRARINIXShaderProgram)m_SphereShader).ActivateShader();
        }

        public bool ActivateProgram()
        {
            return ((DRARINIXShaderProgram)m_SphereShader).ActivateProgram();
        }

        private void GenerateSphereBuffers()
        {
            // Fills the vertex lists and both index lists, then passes the fan and strip lists to
            // TransformFanStriptoTriStrip by reference.
            gluSphere( m_dSphereRadius, m_iSlicesCount, m_iStackCount );
            TransformFanStriptoTriStrip(ref indicesSphereTriFanVboData, ref indicesSphereTriStripVboData);
        }

        private void GenerateSphereVao()
        {
            // Builds a vertex array from a new VboDetails and stores it as the handle DrawSphere
            // draws and ClearBuffers deletes.
            VboDetails SphereTriStripVaoData = new VboDetails();
            m_SphereTriStripVao = CreateVAO(SphereTriStripVaoData);
        }

        void gluSphere( double radius, uint slices, uint stacks )
        {
            // The cache arrays hold 360 entries and stack angles use indices 0 to stacks, so
            // stacks must stay at most 359, which the clamps below enforce.
            const uint maxSlicesAndStacks = 360;
            int count = 0;
            int i, j;
            List<float> slicesSin = new List<float>();
            List<float> slicesCos = new List<float>();
            List<float> sinCache2 = new List<float>();
            List<float> cosCache2 = new List<float>();
            float[] sinCache1a = new float[maxSlicesAndStacks];
            float[] cosCache1a = new float[maxSlicesAndStacks];
            float[] sinCache1b = new float[maxSlicesAndStacks];
            float[] cosCache1b = new float[maxSlicesAndStacks];
            float angle;
            float zLow, zHigh;
            float sintemp1 = 0.0f, sintemp2 = 0.0f, sintemp3 = 0.0f, sintemp4 = 0.0f;
            float costemp3 = 0.0f, costemp4 = 0.0f;

            if (slices >= maxSlicesAndStacks)
                slices = maxSlicesAndStacks - 1;
            if (stacks >= maxSlicesAndStacks)
                stacks = maxSlicesAndStacks - 1;

            // Too few slices or stacks, or a negative radius, leave every list unchanged.
            if ((slices < 2) || (stacks < 1) || (radius < 0.0))
            {
                return;
            }


            bool normals = true;
            /* 
            * Cache is the vertex locations cache
            * Cache2 is the various normals at the vertices themselves 
            */

            for (i = 0; i < slices; i++)
            {
                // Slice angle steps around the z axis: with 20 slices, i = 5 gives 2π·5/20 = π/2,
                // so sin 1 and cos 0.
                angle = (float)(2 * Math.PI * i / slices);
                slicesSin.Insert((int)i, (float)Math.Sin(angle));
                slicesCos.Insert((int)i, (float)Math.Cos(angle));
                if (normals)
                {
                    sinCache2.Insert((int)i, slicesSin[(int)i]);
                    cosCache2.Insert((int)i, slicesCos[(int)i]);
                }
            }

            for (j = 0; j <= stacks; j++)
            {
                // Stack angle runs from 0 at the +z pole to π at the −z pole; the 1a caches are
                // scaled by radius to give ring radius and height, the 1b caches are unit values
                // for normals.
                angle = (float)(Math.PI * j / stacks);
                if (normals)
                {
                    sinCache1b[j] = (float)Math.Sin(angle);
                    cosCache1b[j] = (float)Math.Cos(angle);
                }

                sinCache1a[j] = (float)(radius * Math.Sin(angle));
                cosCache1a[j] = (float)(radius * Math.Cos(angle));

            }

            /*
           * GL_TRIANGLE_FAN
           */
            /* Low end first (j == 0 iteration) */
            sinCache1a[0] = 0;
            // Forcing both pole ring radii to exactly zero removes float error such as sin(π) not
            // being 0.
            sinCache1a[stacks] = 0;

            // A copy of slice 0 at index slices lets the fan loops visit slices+1 points and close
            // the ring.
            slicesSin.Insert((int)slices, slicesSin[0]);
            slicesCos.Insert((int)slices, slicesCos[0]);
            if (normals)
            {
                sinCache2.Insert((int)slices, sinCache2[0]);
                cosCache2.Insert((int)slices, cosCache2[0]);
            }

            zLow = cosCache1a[1];
            sintemp2 = sinCache1a[1];
            sintemp3 = sinCache1b[1];
            costemp4 = cosCache1b[1];

            // Top pole is vertex 0: stack angle 0 gives normal (0,0,1) and position (0,0,radius);
            // the loop then walks stack ring 1 from slice index slices down to 0.
            Vector3 normal = new Vector3(sinCache2[0] * sinCache1b[0], cosCache2[0] * sinCache1b[0], cosCache1b[0]);
            normal.Normalize();
            normalData.Add(normal);
            positionData.Add(new Vector3(0, 0, (float)radius));
            for (j = (int)slices; j >= 0; j--)
            {

                normal = new Vector3(sinCache2[(int)j] * sintemp3, cosCache2[(int)j] * sintemp3, costemp4);
                normal.Normalize();
                normalData.Add(normal);
                positionData.Add(new Vector3(sintemp2 * slicesSin[(int)j], sintemp2 * slicesCos[(int)j], zLow));
                indicesSphereTriFanVboData.Add(count);
                count++;
            }
            // Fan indices run 0 to slices+1, pole plus slices+1 ring vertices; with 20 slices that
            // is 0..21 then restart, and count ends at 22, the bottom pole's vertex.
            indicesSphereTriFanVboData.Insert(count, count);
            indicesSphereTriFanVboData.Insert(count + 1, (int)mPrimitiveRestartIndex);
            count++;


            /* High end next (j == stacks-1 iteration) */

            sintemp2 = sinCache1a[(stacks - 1)];
            zLow = cosCache1a[(stacks - 1)];
            sintemp3 = sinCache1b[(stacks - 1)];
            costemp4 = cosCache1b[(stacks - 1)];

            // Bottom pole: stack angle π gives a normal close to (0,0,−1) and position
            // (0,0,−radius).
            normal = new Vector3(sinCache2[(int)stacks] * sinCache1b[(int)stacks], cosCache2[(int)stacks] * sinCache1b[(int)stacks], cosCache1b[(int)stacks]);
            normal.Normalize();
            normalData.Add(normal);
            positionData.Add(new Vector3(0, 0, (float)-radius));

            // Walking the ring in increasing slice order, opposite to the top cap, gives both caps
            // the same winding when seen from outside the sphere.
            for (j = 0; j <= slices; j++)
            {
                normal = new Vector3(sinCache2[(int)j] * sintemp3, cosCache2[(int)j] * sintemp3, (float)costemp4);
                normal.Normalize();
                normalData.Add(normal);
                positionData.Add(new Vector3(sintemp2 * slicesSin[(int)j], sintemp2 * slicesCos[(int)j], zLow));
                indicesSphereTriFanVboData.Add(count);
                count++;
            }
            // With 20 slices the bottom fan is 22..43 then restart; the count++ below moves count
            // to 44, the first ring vertex.
            indicesSphereTriFanVboData.Add(count);
            indicesSphereTriFanVboData.Add((int)mPrimitiveRestartIndex);


            /*
            * Draw rings of TRIANGLE_STRIPS
            */
            for (i = 1; i < stacks - 1; i++)
            {
                // Ring i spans stack i to i+1; per slice it adds the lower vertex then the upper
                // one, with normals in the same order, giving 2·slices vertices per ring and no
                // duplicate seam vertex.
                zHigh = cosCache1a[i];
                zLow = cosCache1a[i + 1];
                sintemp1 = sinCache1a[i];
                sintemp2 = sinCache1a[i + 1];
                sintemp3 = sinCache1b[i + 1];
                costemp4 = cosCache1b[i + 1];
                sintemp4 = sinCache1b[i];
                costemp3 = cosCache1b[i];

                for (j = 0; j < slices; j++)
                {
                    normal = new Vector3(sinCache2[(int)j] * sintemp3, cosCache2[(int)j] * sintemp3, costemp4);
                    normal.Normalize();
                    normalData.Add(normal);
                    normal = new Vector3(sinCache2[(int)j] * sintemp4, cosCache2[(int)j] * sintemp4, costemp3);
                    normal.Normalize();
                    normalData.Add(normal);
                    positionData.Add(new Vector3(sintemp2 * slicesSin[(int)j], sintemp2 * slicesCos[(int)j], zLow));
                    positionData.Add(new Vector3(sintemp1 * slicesSin[(int)j], sintemp1 * slicesCos[(int)j], zHigh));
                 }
            }

            /*
            * GL_TRIANGLE_STRIP
            */
            count++;
            // Each of the stacks−2 rings gets its 2·slices consecutive indices, its first two
            // again to close the seam, then the restart index: 43 indices per ring for 20 slices.
            for (i = 0; i < stacks - 2; i++)
            {
                int tempCount = count;
                for (j = 0; j < slices * 2; j++)
                {
                    indicesSphereTriStripVboData.Add(count);
                    count++;
                }
                indicesSphereTriStripVboData.Add(tempCount);
                indicesSphereTriStripVboData.Add(tempCount + 1);
                indicesSphereTriStripVboData.Add((int)mPrimitiveRestartIndex);

            }

            // Filled after every position exists so colorData gets exactly one opaque black entry
            // per vertex.
            Vector4 color = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);
            for (int k = 0; k < positionData.Count; k++)
            {
                colorData.Add(color);
            }


        }

        /// <summary>
        /// Deletes the GL vertex array and empties all five lists, so the next gluSphere run
        /// numbers vertices from 0 again.
        /// </summary>
        public void ClearBuffers()
        {
            GL.DeleteVertexArray(m_SphereTriStripVao.vaoHandle);
            positionData.Clear();
            normalData.Clear();          
            colorData.Clear();
            indicesSphereTriFanVboData.Clear();
            indicesSphereTriStripVboData.Clear();
        }

        /// <summary>
        /// Releases the same resources as ClearBuffers.
        /// </summary>
        public void Dispose()
        {
            ClearBuffers();
        }

        /*Axis Indicator*/
        void FrontFaceVertices()
        {
            // Sets five vertices on the z = 0.5 plane, all facing +z in mid gray, with pick
            // indices 0 to 4 matching their array slots.
            VertexData[] quadVertices = new VertexData[5];
            quadVertices[0].Position = new Vector3(-0.5f, 0.5f, 0.5f);
            quadVertices[1].Position = new Vector3(-0.5f, -0.5f, 0.5f);
            quadVertices[2].Position = new Vector3(0.1f, 0.5f, 0.5f);
            quadVertices[3].Position = new Vector3(0.5f, -0.5f, 0.5f);
            quadVertices[4].Position = new Vector3(0.5f, 0.1f, 0.5f);

            quadVertices[0].Normal = new Vector3(0.000000f, 0.000000f, 1.000000f);
            quadVertices[1].Normal = new Vector3(0.000000f, 0.000000f, 1.000000f);
            quadVertices[2].Normal = new Vector3(0.000000f, 0.000000f, 1.000000f);
            quadVertices[3].Normal = new Vector3(0.000000f, 0.000000f, 1.000000f);
            quadVertices[4].Normal = new Vector3(0.000000f, 0.000000f, 1.000000f);


            quadVertices[0].Color = new Vector4(0.5f, 0.5f, 0.5f, 1.0f);
            quadVertices[1].Color = new Vector4(0.5f, 0.5f, 0.5f, 1.0f);
            quadVertices[2].Color = new Vector4(0.5f, 0.5f, 0.5f, 1.0f);
            quadVertices[3].Color = new Vector4(0.5f, 0.5f, 0.5f, 1.0f);
            quadVertices[4].Color = new Vector4(0.5f, 0.5f, 0.5f, 1.0f);

            quadVertices[0].pickBufferIndex = 0;
            quadVertices[1].pickBufferIndex = 1;
            quadVertices[2].pickBufferIndex = 2;
            quadVertices[3].pickBufferIndex = 3;
            quadVertices[4].pickBufferIndex = 4;
        }
    }
}
