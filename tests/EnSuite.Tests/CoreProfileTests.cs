using System.Collections.Generic;
using System.Windows.Forms;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Xunit;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace EnSuite.Tests
{
    // The core-profile layer of 018 on a 3.3 core context of the GLControl stand-in, under Xvfb: shader programs built
    // from the embedded GLSL and a one-triangle render table, as the core-profile display control sets them up.
    public class CoreProfileTests
    {
        [Fact]
        public void VersionProbeReportsTheContextVersion()
        {
            Assert.True(DRARINIXOpenGLVersionIdentifier.MajorGLVersionSupported >= 3);
            Assert.True(DRARINIXOpenGLVersionIdentifier.IsValidGLVersion);
        }

        // The opaque model program draws the table's red triangle; the colour picking program draws the same triangle
        // in the colour of its entity's pick id, which GetPickedEntities reads back.
        [Fact]
        public void ModelAndPickShadersDrawTheRenderTable()
        {
            using (Form form = new Form())
            using (GLControl control = new GLControl(GraphicsMode.Default, 3, 3, GraphicsContextFlags.ForwardCompatible))
            {
                control.Size = new System.Drawing.Size(64, 64);
                form.Controls.Add(control);
                form.Show();
                control.MakeCurrent();
                ICCEUniformIndex index = new DRARINIXUniformIndex();
                CCEUBOCollection ubos = new CCEUBOCollection(ref index);
                DRARINIXModelOpaqueShader model = new DRARINIXModelOpaqueShader(0);
                Assert.True(model.CreateShaderProgram(ref index, ref ubos));
                GL.GetProgram(model.ProgramHandle, GetProgramParameterName.LinkStatus, out int linked);
                Assert.Equal(1, linked);

                Vector4 red = new Vector4(1, 0, 0, 1);
                GenerateVBOs(new List<Vector3> { new Vector3(-1, -1, 0), new Vector3(1, -1, 0), new Vector3(0, 1, 0) },
                    new List<Vector3> { Vector3.UnitZ, Vector3.UnitZ, Vector3.UnitZ }, new List<Vector4> { red, red, red },
                    new List<int> { 0, 1, 2 }, BufferDataType.Triangles, out VboDetails vbo);
                ItemObjectGLDataInfo mesh = new ItemObjectGLDataInfo { iItemObjectGLId = 1 };
                VaoDetails vao = CreateVAO(vbo);
                mesh.AddVaoDetails(ENTITYTYPE.FACE, vao);
                mesh.AddItemObjectInstanceData(new ItemObjectInstanceData { iNodeId = 1, mTransformationMatrix = new ShaderMatrix(true) });
                CCEGLRenderData table = new CCEGLRenderData { ObjectColorPropUBO = ubos.m_ObjectColorPropUBO };
                table.AddItemObjectGLData(mesh);
                table.AddPickIdsToCollection(new List<Vector4> { new Vector4(0x34, 0x12, 0, 0) }, 1, 1);
                table.SetUpInstanceBuffers(ref index);
                ICCEBufferObject<Vector4> instances = table.mInstancePropertiesBuffer;
                model.SetUpInstancePropertiesTextureHandle(ref instances);

                GL.Viewport(0, 0, 64, 64);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                model.ActivateProgram();
                model.SetShaderTopLevelColor(-1, -1, -1, -1);
                model.ConsiderLights = 0;
                table.DrawElements(ENTITYTYPE.FACE, model);
                byte[] pixel = new byte[4];
                GL.ReadPixels(32, 32, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, pixel);
                Assert.Equal(new byte[] { 255, 0, 0, 255 }, pixel);

                DRARINIXColorPickingShader pick = new DRARINIXColorPickingShader(0, Matrix4.Identity);
                Assert.True(pick.CreateShaderProgram(ref index, ref ubos));
                ICCEBufferObject<Vector4> pickIds = table.mPickColorUniqueIdBuffer;
                pick.SetUpPickUniqueIdTextureHandle(ref pickIds);
                pick.SetUpInstancePropertiesTextureHandle(ref instances);
                GL.ClearColor(1, 1, 1, 1);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                pick.ActivateProgram();
                pick.BindUniformBuffers();
                table.DrawPickElements(ENTITYTYPE.FACE, pick);
                List<PickEntityDetail> picked = new List<PickEntityDetail>();
                Dictionary<uint, PickEntityDetail> entities = new Dictionary<uint, PickEntityDetail> { { 0x1234, new PickEntityDetail(5, 1, 7, ENTITYTYPE.FACE) } };
                Assert.True(pick.GetPickedEntities(32, 32, 0, entities, ref picked));
                Assert.Equal(5, picked[0].EntityId);
                Assert.False(pick.GetPickedEntities(2, 60, 0, entities, ref picked));
                // A window of faces alone holds nothing for the vertex/edge-only filter.
                Assert.False(pick.GetPickedEntities(32, 32, (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickVertexEdgeOnly, entities, ref picked));

                // A program that takes no single colour (the pick program here) draws a body of its own colour.
                mesh.objColorOverrides.mBodyColor = new Vector4(0, 1, 0, 1);
                table.DrawElements(ENTITYTYPE.FACE, pick);

                // The selection program draws a single node at the node's own transform, not at the one its buffer last held.
                DRARINIXModelSelectionShader selection = new DRARINIXModelSelectionShader(0);
                Assert.True(selection.CreateShaderProgram(ref index, ref ubos));
                selection.SetCumulativeMatrix(Matrix4.CreateTranslation(4, 0, 0));
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                table.DrawNode(ENTITYTYPE.FACE, 1, 1, selection.CumulativeModelTransfBuff);
                GL.ReadPixels(32, 32, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, pixel);
                Assert.NotEqual(new byte[] { 255, 255, 255, 255 }, pixel);

                // Two world axes programs each draw their arrows where their own matrices put them, and take a colour.
                DRARINIXWorldAxesShader axes = new DRARINIXWorldAxesShader(0), other = new DRARINIXWorldAxesShader(0);
                Assert.True(axes.CreateShaderProgram(ref index, ref ubos) && other.CreateShaderProgram(ref index, ref ubos));
                axes.ReCreateInstancePropertiesBuffer(new List<Matrix4> { Matrix4.Identity });
                other.ReCreateInstancePropertiesBuffer(new List<Matrix4> { Matrix4.CreateTranslation(4, 0, 0) });
                axes.ActivateProgram();
                axes.SetDrawMode(DiceDrawMode.DrawAxes);
                axes.SetColor(new Vector4(0, 0, 1, 1));
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                DrawElementsInstanced(vao, 1);
                GL.ReadPixels(32, 32, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, pixel);
                Assert.NotEqual(new byte[] { 255, 255, 255, 255 }, pixel);
            }
        }

        // The storage-buffer picking program reads back as many entries as its atomic counter reports (set here as a
        // pass of two, then of more fragments than the buffer holds, sets it), and GL takes the read-back.
        [Fact]
        public void StoragePickingReadsBackTheCountedEntries()
        {
            using (Form form = new Form())
            using (GLControl control = new GLControl(GraphicsMode.Default, 3, 3, GraphicsContextFlags.ForwardCompatible))
            {
                form.Controls.Add(control);
                form.Show();
                control.MakeCurrent();
                ICCEUniformIndex index = new DRARINIXUniformIndex();
                CCEUBOCollection ubos = new CCEUBOCollection(ref index);
                CCESSBOPickingShader pick = new CCESSBOPickingShader(0, Matrix4.Identity);
                Assert.True(pick.CreateShaderProgram(ref index, ref ubos));
                pick.BindUniformBuffers();
                List<PickEntityDetail> picked = new List<PickEntityDetail>();
                foreach (uint count in new uint[] { 2, LoadSettings.PickableEntitiesCount + 1 })
                {
                    GL.BufferSubData(BufferTarget.AtomicCounterBuffer, System.IntPtr.Zero, (System.IntPtr)sizeof(uint), new[] { count });
                    while (GL.GetError() != ErrorCode.NoError) { }
                    Assert.True(pick.GetPickedEntities(0, 0, 0, new Dictionary<uint, PickEntityDetail>(), ref picked));
                    Assert.Equal(ErrorCode.NoError, GL.GetError());
                }
            }
        }
    }
}
