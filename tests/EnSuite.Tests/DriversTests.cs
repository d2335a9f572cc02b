/*
 * Builds a kernel session through ParasolidKernel, then drives bodies and files through PsUtility
 * and Session. Each test that needs the kernel starts it with CreateKernelObject and stops it in a
 * finally block with StopSession, so a failed assertion does not leave a session running for the
 * next test. Cube makes the shared test body from facets. The tests save that body with an id
 * attribute and read it back keyed by that id. They also rewrite a saved text file so the body
 * sits inside nested assemblies, collect a refused Session while another session runs, send a
 * polygon segment to GOSegment, and read files that are not parts.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DRARINIX.Drivers;
using PLMComponents.Parasolid.PK_;
using PLMComponents.Parasolid.PK_.Unsafe;
using Xunit;

namespace EnSuite.Tests
{
    // The kernel session of 013 (Drivers.dll) over the kernel stand-in.
    public class DriversTests
    {
        // A unit cube as twelve outward triangles, made into a body by the kernel stand-in.
        static unsafe int Cube()
        {
            // Corners 0 to 3 go round the bottom square at z = 0 and corners 4 to 7 go round the
            // top square at z = 1 in the same order.
            double[][] v = { new double[] { 0, 0, 0 }, new double[] { 1, 0, 0 }, new double[] { 1, 1, 0 }, new double[] { 0, 1, 0 },
                             new double[] { 0, 0, 1 }, new double[] { 1, 0, 1 }, new double[] { 1, 1, 1 }, new double[] { 0, 1, 1 } };
            // Six faces, four corner indices each, ordered for an outward normal: for the bottom
            // face 0,3,2,1 the cross product of (0,1,0) and (1,1,0) is (0,0,-1).
            int[] quads = { 0, 3, 2, 1, 4, 5, 6, 7, 0, 1, 5, 4, 1, 2, 6, 5, 2, 3, 7, 6, 3, 0, 4, 7 };
            List<double> corners = new List<double>();
            // Each quad a,b,c,d splits into triangles a,b,c and a,c,d, which keep the quad's
            // winding: 6 quads give 12 triangles, 36 corners and 108 doubles.
            for (int q = 0; q < quads.Length; q += 4)
                foreach (int k in new[] { quads[q], quads[q + 1], quads[q + 2], quads[q], quads[q + 2], quads[q + 3] })
                    corners.AddRange(v[k]);
            // A single flat array is needed so that one pinned pointer covers every coordinate the
            // kernel reads.
            double[] data = corners.ToArray();
            BODY_t body;
            // The array stays pinned only for the call; the 12 passed must match the 108 doubles,
            // 9 per triangle.
            fixed (double* p = data)
                Assert.Equal(ERROR.code_t.no_errors, BODY.create_from_facets(12, p, &body));
            // The body's tag is handed out as a plain int, the form the PsUtility calls take.
            return body.Value;
        }

        [Fact]
        public void BodySavedWithSavePSFileIsReadBackUnderItsEsId()
        {
            // The kernel must run before any PsUtility call; the finally block below stops it even
            // when an assertion fails.
            ParasolidKernel.CreateKernelObject();
            try
            {
                Assert.True(PsUtility.IsParasolidSessionValid());
                int body = Cube();
                int attdef;
                // A fresh body has no __ESID value, so the call returns -1; the attribute
                // definition it gives out is what SetAttributeDef then uses to give the body the
                // id 7.
                Assert.Equal(-1, PsUtility.GetESAttributeValueWithGiveName(body, "__ESID", out attdef));
                Assert.True(PsUtility.SetAttributeDef(attdef, body, 7));
                string file = Path.Combine(Path.GetTempPath(), "DriversTests-cube.x_b");
                // SavePSFile takes a list of body tags, here just the one.
                Assert.True(PsUtility.SavePSFile(new ArrayList { body }, file));

                // The result maps each body's id to the tag of the body created by the read.
                SortedList read = PsUtility.ReadParasolidFile(file);
                // A single key of 7 shows that the id set before saving survives the round trip.
                Assert.Equal(new object[] { 7 }, new ArrayList(read.Keys).ToArray());
                int copy = (int)read[7];
                // The original body is still in the session, so the read-back body gets a tag of
                // its own.
                Assert.NotEqual(body, copy);
                Assert.True(PsUtility.IsSolidBody(copy));
                List<int> faces = new List<int>();
                PsUtility.GetFaceList(copy, ref faces);
                // The cube read back still has its six faces, not the twelve triangles it was
                // built from.
                Assert.Equal(6, faces.Count);
                double area = 0;
                Assert.True(PsUtility.FaceGetArea(faces[0], ref area));
                // Each face is a unit square, so its area is 1, compared to 9 decimal places.
                Assert.Equal(1.0, area, 9);

                // A name without an extension is saved with the kernel's extension and read back by the same name.
                string plain = Path.Combine(Path.GetTempPath(), "DriversTests-cube");
                Assert.True(PsUtility.SavePSFile(new ArrayList { body }, plain));
                // Reading by the extensionless name finds the file saved under that name and gives
                // the same single id.
                Assert.Equal(new object[] { 7 }, new ArrayList(PsUtility.ReadParasolidFile(plain).Keys).ToArray());
            }
            finally
            {
                // StopSession runs even after a failed assertion, so the next test can start a
                // fresh kernel.
                ParasolidKernel.StopSession();
            }
            // Once stopped, the session reports itself invalid.
            Assert.False(PsUtility.IsParasolidSessionValid());
        }

        [Fact]
        public void AStoppedSessionCollectedLaterLeavesTheNextSessionRunning()
        {
            // The first session is started and stopped at once, so its objects are left for the
            // collector while the second session runs.
            ParasolidKernel.CreateKernelObject();
            ParasolidKernel.StopSession();
            ParasolidKernel.CreateKernelObject();
            try
            {
                // A session refused because the kernel already runs is collected too.
                new System.Action(() => Assert.False(new Session().Start()))();
                // Collecting and then waiting for pending finalizers runs the finalizers of the
                // refused Session and the first session now, rather than at some later point.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                // The running session must still be valid after those finalizers have run.
                Assert.True(PsUtility.IsParasolidSessionValid());
            }
            finally
            {
                ParasolidKernel.StopSession();
            }
        }

        // A facet segment that the graphical output does not draw (a polygon) is answered with a complaint, so the
        // kernel does not take it as drawn.
        [Fact]
        public unsafe void APolygonFacetSegmentIsComplainedOf()
        {
            // GOSegment takes every argument by pointer; ifail starts at 0, so a non-zero value
            // after the call can only come from GOSegment.
            int segtyp = Software._SG_polyline_c, ntags = 1, tag = 0, ngeom = 0, nlntp = 4, ifail = 0;
            // The second entry marks the polyline as a polygon, the kind the graphical output does
            // not draw.
            int[] lntp = { 0, Software._PK_CURVE_subclass_polygon_c, (int)POLYLINE.type_t.general, (int)POLYLINE.topology_t.triangle_mesh };
            double geom = 0;
            // Only the array needs pinning; the other arguments are locals whose addresses can be
            // taken directly.
            fixed (int* l = lntp)
                new Frustrum().GOSegment(&segtyp, &ntags, &tag, &ngeom, &geom, &nlntp, l, &ifail);
            // A non-zero failure code is the complaint.
            Assert.NotEqual(0, ifail);
        }

        // The body of an assembly of a subassembly is listed once on each call: the levelled assembly made to list it
        // does not stay in the session as a part of its own.
        [Fact]
        public void TheBodyOfANestedAssemblyIsListedOnceOnEachCall()
        {
            // Starts the kernel; the finally block stops it.
            ParasolidKernel.CreateKernelObject();
            try
            {
                int body = Cube();
                // The .x_t file is written as text, so it can be edited as a string below.
                string file = Path.Combine(Path.GetTempPath(), "DriversTests-assembly.x_t");
                Assert.True(PsUtility.SavePSFile(new ArrayList { body }, file));
                // Replaces the line naming the saved part with two assembly entries, 901 holding
                // the body and 902 holding 901, and makes 902 the part.
                File.WriteAllText(file, File.ReadAllText(file).Replace("\nP " + body + "\n",
                    "\nE 901 assembly 0 0 0 " + body + " - '\nE 902 assembly 0 0 0 901 - '\nP 902\n"));
                // The original body is deleted so that only bodies read from the edited file
                // remain in the session.
                Assert.True(PsUtility.DeleteEntity(body));
                Assert.NotNull(PsUtility.ReadParasolidFile(file));
                Session session = new Session();
                // Calling twice checks that the first call left no extra part behind; a leftover
                // would make the second count two.
                Assert.Single(session.GetBodies());
                Assert.Single(session.GetBodies());
            }
            finally
            {
                ParasolidKernel.StopSession();
            }
        }

        [Fact]
        public void ReadingAFileThatIsNotAPartGivesNoBodies()
        {
            ParasolidKernel.CreateKernelObject();
            try
            {
                string file = Path.Combine(Path.GetTempPath(), "DriversTests-notapart.x_t");
                // Plain text that is not a part file.
                File.WriteAllText(file, "solid cube\nendsolid cube\n");
                Assert.Null(PsUtility.ReadParasolidFile(file));
                // A path with no file behind it also reads back as null rather than throwing.
                Assert.Null(PsUtility.ReadParasolidFile(Path.Combine(Path.GetTempPath(), "DriversTests-missing.x_t")));
            }
            finally
            {
                ParasolidKernel.StopSession();
            }
        }
    }
}
