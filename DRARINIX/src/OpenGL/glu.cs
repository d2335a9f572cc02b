/*
 * Declares pass-through calls into the native GLU functions: quadric drawing of cylinders, disks
 * and spheres, a picking matrix, and mapping points between object and window coordinates.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// The GL utility library, called straight into the system GLU library (glu32.dll;
    /// DRARINIX.dll.config maps it to libGLU.so.1 under Mono).
    /// </summary>
    public static class glu
    {
        const string Library = "glu32.dll";

        /// <summary>
        /// The returned handle is the quadric that Cylinder, Disk and Sphere take as their first
        /// argument.
        /// </summary>
        [DllImport(Library, EntryPoint = "gluNewQuadric")] public static extern IntPtr NewQuadric();
        [DllImport(Library, EntryPoint = "gluCylinder")] public static extern void Cylinder(IntPtr quadric, double baseRadius, double topRadius, double height, int slices, int stacks);
        [DllImport(Library, EntryPoint = "gluDisk")] public static extern void Disk(IntPtr quadric, double innerRadius, double outerRadius, int slices, int loops);
        [DllImport(Library, EntryPoint = "gluSphere")] public static extern void Sphere(IntPtr quadric, double radius, int slices, int stacks);
        /// <summary>
        /// viewport holds four values: x, y, width, height.
        /// </summary>
        [DllImport(Library, EntryPoint = "gluPickMatrix")] public static extern void PickMatrix(double x, double y, double width, double height, int[] viewport);
        /// <summary>
        /// Returns nonzero on success and 0 on failure; model and projection are 16-element
        /// column-major matrices.
        /// </summary>
        [DllImport(Library, EntryPoint = "gluProject")] public static extern int Project(double objX, double objY, double objZ, double[] model, double[] projection, int[] viewport, out double winX, out double winY, out double winZ);
        /// <summary>
        /// winZ is depth, with 0 at the near plane and 1 at the far plane.
        /// </summary>
        [DllImport(Library, EntryPoint = "gluUnProject")] public static extern int UnProject(double winX, double winY, double winZ, double[] model, double[] projection, int[] viewport, out double objX, out double objY, out double objZ);
    }
}
