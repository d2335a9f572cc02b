/*
 * Binds fixed-function OpenGL entry points as static methods on the current context and names the
 * enumeration values they take. Most members call the library directly. The wrappers convert
 * arguments (a string to list bytes, an int to a 16-bit stipple) or keep managed arrays pinned.
 * Arrays that GL keeps using after the call, namely the selection buffer and the vertex and normal
 * arrays, stay pinned in static handles. They are released only when RenderMode leaves SELECT or
 * DisableClientState turns the array off, so those calls must follow the ones that handed the
 * arrays over.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// The fixed-function OpenGL API, called straight into the system GL library (opengl32.dll;
    /// DRARINIX.dll.config maps it to libGL.so.1 under Mono). Enumerations are int constants.
    /// </summary>
    public static class gl
    {
        /// <summary>
        /// Every import below uses this name, so one library mapping redirects them all.
        /// </summary>
        const string Library = "opengl32.dll";

        /// <summary>The handle of the loaded GL library (see Windows.LoadLibrary).</summary>
        public static int Handle;

        /// <summary>
        /// Attribute-group masks for PushAttrib. They can be ORed together, and ALL_ATTRIB_BITS
        /// covers every group.
        /// </summary>
        public const int ALL_ATTRIB_BITS = 0x000FFFFF;
        public const int _GL_ALWAYS = 0x0207;
        public const int AMBIENT = 0x1200;
        public const int AMBIENT_AND_DIFFUSE = 0x1602;
        public const int BACK = 0x0405;
        public const int BLEND = 0x0BE2;
        public const int _GL_CCW = 0x0901;
        public const int CLIP_PLANE0 = 0x3000;
        /// <summary>
        /// Buffer masks for Clear, ORed to clear several buffers in one call.
        /// </summary>
        public const int COLOR_BUFFER_BIT = 0x00004000;
        public const int COMPILE = 0x1300;
        public const int GL_CULL_FACE = 0x0B44;
        public const int DECR = 0x1E03;
        public const int DEPTH_BUFFER_BIT = 0x00000100;
        public const int _GL_DEPTH_COMPONENT = 0x1902;
        public const int _GL_DEPTH_FUNC = 0x0B74;
        public const int DEPTH_TEST = 0x0B71;
        public const int DIFFUSE = 0x1201;
        public const int _GL_DONT_CARE = 0x1100;
        public const int EQUAL = 0x0202;
        /// <summary>
        /// FALSE and TRUE are ints for parameters such as LightModeli with LIGHT_MODEL_TWO_SIDE.
        /// </summary>
        public const int FALSE = 0;
        public const int _GL_FILL = 0x1B02;
        public const int _GL_FLOAT = 0x1406;
        public const int FRONT = 0x0404;
        public const int _GL_FRONT_AND_BACK = 0x0408;
        public const int GREATER = 0x0204;
        public const int INCR = 0x1E02;
        public const int KEEP = 0x1E00;
        public const int _GL_LESS = 0x0201;
        /// <summary>
        /// The light numbers are consecutive, so LIGHT0 + n names light n.
        /// </summary>
        public const int LIGHT0 = 0x4000;
        public const int LIGHT1 = 0x4001;
        public const int LIGHT2 = 0x4002;
        public const int LIGHTING = 0x0B50;
        public const int LIGHT_MODEL_AMBIENT = 0x0B53;
        public const int LIGHT_MODEL_TWO_SIDE = 0x0B52;
        public const int _GL_LINE = 0x1B01;
        public const int LINE_LOOP = 0x0002;
        public const int _GL_LINE_SMOOTH = 0x0B20;
        public const int _GL_LINE_SMOOTH_HINT = 0x0C52;
        public const int _GL_LINE_STIPPLE = 0x0B24;
        public const int _GL_LINE_STRIP = 0x0003;
        public const int _GL_LINE_WIDTH = 0x0B21;
        public const int _GL_LIST_BIT = 0x00020000;
        public const int MODELVIEW = 0x1700;
        /// <summary>
        /// Matrix queries for GetDoublev or GetFloatv return 16 values, so the array passed must
        /// hold at least 16.
        /// </summary>
        public const int MODELVIEW_MATRIX = 0x0BA6;
        public const int _GL_NICEST = 0x1102;
        public const int _GL_NORMALIZE = 0x0BA1;
        public const int _GL_NORMAL_ARRAY = 0x8075;
        public const int ONE_MINUS_SRC_ALPHA = 0x0303;
        public const int POINT = 0x1B00;
        public const int _GL_POINTS = 0x0000;
        public const int _GL_POINT_SIZE = 0x0B11;
        public const int _GL_POINT_SMOOTH = 0x0B10;
        public const int _GL_POINT_SMOOTH_HINT = 0x0C51;
        public const int POLYGON = 0x0009;
        public const int POLYGON_OFFSET_FILL = 0x8037;
        public const int _GL_POLYGON_OFFSET_LINE = 0x2A02;
        public const int POSITION = 0x1203;
        public const int PROJECTION = 0x1701;
        public const int _GL_PROJECTION_MATRIX = 0x0BA7;
        public const int QUADS = 0x0007;
        public const int _GL_QUAD_STRIP = 0x0008;
        /// <summary>
        /// The modes passed to RenderMode. Leaving SELECT returns the hit count and releases the
        /// selection buffer.
        /// </summary>
        public const int RENDER = 0x1C00;
        public const int SELECT = 0x1C02;
        public const int SHININESS = 0x1601;
        public const int SMOOTH = 0x1D01;
        public const int SPECULAR = 0x1202;
        public const int SRC_ALPHA = 0x0302;
        public const int STENCIL_BUFFER_BIT = 0x00000400;
        public const int STENCIL_TEST = 0x0B90;
        public const int _GL_TRIANGLES = 0x0004;
        public const int _GL_TRIANGLE_FAN = 0x0006;
        public const int _GL_TRIANGLE_STRIP = 0x0005;
        public const int TRUE = 1;
        public const int _GL_UNSIGNED_BYTE = 0x1401;
        public const int _GL_UNSIGNED_INT = 0x1405;
        public const int _GL_VERTEX_ARRAY = 0x8074;
        /// <summary>
        /// _GL_VIEWPORT queries four values, namely x, y, width and height.
        /// </summary>
        public const int _GL_VIEWPORT = 0x0BA2;

        /// <summary>
        /// The int and uint overloads bind the same GL entry point, so callers can pass either kind
        /// of constant without a cast.
        /// </summary>
        [DllImport(Library, EntryPoint = "glBegin")] public static extern void Begin(int mode);
        [DllImport(Library, EntryPoint = "glBegin")] public static extern void Begin(uint mode);
        [DllImport(Library, EntryPoint = "glEnd")] public static extern void End();
        [DllImport(Library, EntryPoint = "glVertex2f")] public static extern void Vertex2f(float x, float y);
        [DllImport(Library, EntryPoint = "glVertex3d")] public static extern void Vertex3d(double x, double y, double z);
        /// <summary>
        /// GL reads three doubles from the array.
        /// </summary>
        [DllImport(Library, EntryPoint = "glVertex3dv")] public static extern void Vertex3dv(double[] v);
        [DllImport(Library, EntryPoint = "glVertex3f")] public static extern void Vertex3f(float x, float y, float z);
        [DllImport(Library, EntryPoint = "glNormal3d")] public static extern void Normal3d(double x, double y, double z);
        [DllImport(Library, EntryPoint = "glNormal3f")] public static extern void Normal3f(float x, float y, float z);
        [DllImport(Library, EntryPoint = "glRasterPos3d")] public static extern void RasterPos3d(double x, double y, double z);
        [DllImport(Library, EntryPoint = "glColor3f")] public static extern void Color3f(float red, float green, float blue);
        [DllImport(Library, EntryPoint = "glColor3fv")] public static extern void Color3fv(float[] v);
        [DllImport(Library, EntryPoint = "glColor3ub")] public static extern void Color3ub(byte red, byte green, byte blue);
        [DllImport(Library, EntryPoint = "glColor4d")] public static extern void Color4d(double red, double green, double blue, double alpha);
        [DllImport(Library, EntryPoint = "glColor4f")] public static extern void Color4f(float red, float green, float blue, float alpha);

        [DllImport(Library, EntryPoint = "glEnable")] public static extern void Enable(int cap);
        [DllImport(Library, EntryPoint = "glEnable")] public static extern void Enable(uint cap);
        [DllImport(Library, EntryPoint = "glDisable")] public static extern void Disable(int cap);
        [DllImport(Library, EntryPoint = "glDisable")] public static extern void Disable(uint cap);
        /// <summary>
        /// GL booleans are one byte, hence the U1 marshalling on return values and arguments.
        /// </summary>
        [DllImport(Library, EntryPoint = "glIsEnabled")] [return: MarshalAs(UnmanagedType.U1)] public static extern bool IsEnabled(int cap);
        [DllImport(Library, EntryPoint = "glEnableClientState")] public static extern void EnableClientState(int array);
        [DllImport(Library, EntryPoint = "glHint")] public static extern void Hint(int target, int mode);
        [DllImport(Library, EntryPoint = "glFlush")] public static extern void Flush();
        [DllImport(Library, EntryPoint = "glPushAttrib")] public static extern void PushAttrib(int mask);
        [DllImport(Library, EntryPoint = "glPopAttrib")] public static extern void PopAttrib();

        [DllImport(Library, EntryPoint = "glClear")] public static extern void Clear(int mask);
        [DllImport(Library, EntryPoint = "glClearColor")] public static extern void ClearColor(float red, float green, float blue, float alpha);
        [DllImport(Library, EntryPoint = "glClearDepth")] public static extern void ClearDepth(double depth);
        [DllImport(Library, EntryPoint = "glColorMask")] public static extern void ColorMask([MarshalAs(UnmanagedType.U1)] bool red, [MarshalAs(UnmanagedType.U1)] bool green, [MarshalAs(UnmanagedType.U1)] bool blue, [MarshalAs(UnmanagedType.U1)] bool alpha);
        [DllImport(Library, EntryPoint = "glDepthMask")] public static extern void DepthMask([MarshalAs(UnmanagedType.U1)] bool flag);
        [DllImport(Library, EntryPoint = "glDepthFunc")] public static extern void DepthFunc(int func);
        [DllImport(Library, EntryPoint = "glDepthRange")] public static extern void DepthRange(double near, double far);
        [DllImport(Library, EntryPoint = "glBlendFunc")] public static extern void BlendFunc(int sfactor, int dfactor);
        [DllImport(Library, EntryPoint = "glStencilFunc")] public static extern void StencilFunc(int func, int reference, int mask);
        [DllImport(Library, EntryPoint = "glStencilOp")] public static extern void StencilOp(int fail, int zfail, int zpass);
        [DllImport(Library, EntryPoint = "glCullFace")] public static extern void CullFace(int mode);
        [DllImport(Library, EntryPoint = "glFrontFace")] public static extern void FrontFace(int mode);
        [DllImport(Library, EntryPoint = "glPolygonMode")] public static extern void PolygonMode(int face, int mode);
        [DllImport(Library, EntryPoint = "glPolygonOffset")] public static extern void PolygonOffset(float factor, float units);
        [DllImport(Library, EntryPoint = "glShadeModel")] public static extern void ShadeModel(int mode);
        [DllImport(Library, EntryPoint = "glLineWidth")] public static extern void LineWidth(float width);
        [DllImport(Library, EntryPoint = "glPointSize")] public static extern void PointSize(float size);
        /// <summary>
        /// equation holds the four plane coefficients.
        /// </summary>
        [DllImport(Library, EntryPoint = "glClipPlane")] public static extern void ClipPlane(int plane, double[] equation);
        [DllImport(Library, EntryPoint = "glViewport")] public static extern void Viewport(int x, int y, int width, int height);
        [DllImport(Library, EntryPoint = "glReadBuffer")] public static extern void ReadBuffer(int mode);
        /// <summary>
        /// The pixels array must be large enough for width × height values of the given format and
        /// type. GL writes into it during the call.
        /// </summary>
        [DllImport(Library, EntryPoint = "glReadPixels")] public static extern void ReadPixels(int x, int y, int width, int height, int format, int type, byte[] pixels);
        [DllImport(Library, EntryPoint = "glReadPixels")] public static extern void ReadPixels(int x, int y, int width, int height, int format, int type, float[] pixels);

        [DllImport(Library, EntryPoint = "glLightfv")] public static extern void Lightfv(int light, int pname, float[] parameters);
        [DllImport(Library, EntryPoint = "glLightModelfv")] public static extern void LightModelfv(int pname, float[] parameters);
        [DllImport(Library, EntryPoint = "glLightModeli")] public static extern void LightModeli(int pname, int param);
        [DllImport(Library, EntryPoint = "glMaterialfv")] public static extern void Materialfv(int face, int pname, float[] parameters);
        [DllImport(Library, EntryPoint = "glMateriali")] public static extern void Materiali(int face, int pname, int param);
        /// <summary>
        /// GL writes up to four floats for colour parameters and one for SHININESS.
        /// </summary>
        [DllImport(Library, EntryPoint = "glGetMaterialfv")] public static extern void GetMaterialfv(int face, int pname, float[] parameters);
        [DllImport(Library, EntryPoint = "glColorMaterial")] public static extern void ColorMaterial(int face, int mode);

        [DllImport(Library, EntryPoint = "glMatrixMode")] public static extern void MatrixMode(int mode);
        [DllImport(Library, EntryPoint = "glLoadIdentity")] public static extern void LoadIdentity();
        /// <summary>
        /// GL reads 16 doubles in column-major order.
        /// </summary>
        [DllImport(Library, EntryPoint = "glMultMatrixd")] public static extern void MultMatrixd(double[] m);
        [DllImport(Library, EntryPoint = "glPushMatrix")] public static extern void PushMatrix();
        [DllImport(Library, EntryPoint = "glPopMatrix")] public static extern void PopMatrix();
        [DllImport(Library, EntryPoint = "glOrtho")] public static extern void Ortho(double left, double right, double bottom, double top, double near, double far);
        [DllImport(Library, EntryPoint = "glRotated")] public static extern void Rotated(double angle, double x, double y, double z);
        [DllImport(Library, EntryPoint = "glRotatef")] public static extern void Rotatef(float angle, float x, float y, float z);
        [DllImport(Library, EntryPoint = "glScalef")] public static extern void Scalef(float x, float y, float z);
        [DllImport(Library, EntryPoint = "glTranslated")] public static extern void Translated(double x, double y, double z);
        [DllImport(Library, EntryPoint = "glTranslatef")] public static extern void Translatef(float x, float y, float z);

        [DllImport(Library, EntryPoint = "glGetDoublev")] public static extern void GetDoublev(int pname, double[] parameters);
        [DllImport(Library, EntryPoint = "glGetDoublev")] public static extern void GetDoublev(uint pname, double[] parameters);
        [DllImport(Library, EntryPoint = "glGetFloatv")] public static extern void GetFloatv(int pname, float[] parameters);
        [DllImport(Library, EntryPoint = "glGetFloatv")] public static extern void GetFloatv(uint pname, float[] parameters);
        /// <summary>
        /// The array overload for queries that return several ints. The single-value overload below
        /// builds on it.
        /// </summary>
        [DllImport(Library, EntryPoint = "glGetIntegerv")] public static extern void GetIntegerv(int pname, int[] parameters);

        /// <summary>The single integer value of pname.</summary>
        public static int GetIntegerv(int pname)
        {
            // Sixteen slots leave room for queries that write several values, such as the four of
            // _GL_VIEWPORT. Only the first is returned.
            int[] value = new int[16];
            GetIntegerv(pname, value);
            return value[0];
        }

        /// <summary>
        /// In mode COMPILE, the commands up to EndList are recorded into the list without being
        /// run.
        /// </summary>
        [DllImport(Library, EntryPoint = "glNewList")] public static extern void NewList(uint list, int mode);
        [DllImport(Library, EntryPoint = "glNewList")] public static extern void NewList(uint list, uint mode);
        [DllImport(Library, EntryPoint = "glEndList")] public static extern void EndList();
        [DllImport(Library, EntryPoint = "glCallList")] public static extern void CallList(uint list);
        [DllImport(Library, EntryPoint = "glDeleteLists")] public static extern void DeleteLists(uint list, int range);
        [DllImport(Library, EntryPoint = "glIsList")] [return: MarshalAs(UnmanagedType.U1)] public static extern bool IsList(uint list);
        /// <summary>
        /// The base is added to every name that CallLists passes.
        /// </summary>
        [DllImport(Library, EntryPoint = "glListBase")] public static extern void ListBase(int listBase);
        [DllImport(Library, EntryPoint = "glCallLists")] static extern void glCallLists(int n, int type, byte[] lists);

        /// <summary>
        /// Calls the lists named by the characters of lists (one byte each, codes 0 to 255, for
        /// type UNSIGNED_BYTE), offset by the list base.
        /// </summary>
        public static void CallLists(int n, int type, string lists)
        {
            // Each character keeps only its low 8 bits. For example, "AB" becomes 65 and 66, and
            // with ListBase(1000) GL calls lists 1065 and 1066.
            byte[] codes = new byte[lists.Length];
            for (int i = 0; i < codes.Length; i++)
                codes[i] = (byte)lists[i];
            // n is passed as given, so it should not exceed the string length when type is
            // _GL_UNSIGNED_BYTE.
            glCallLists(n, type, codes);
        }

        [DllImport(Library, EntryPoint = "glLineStipple")] static extern void glLineStipple(int factor, ushort pattern);

        /// <summary>The low 16 bits of pattern are the stipple.</summary>
        public static void LineStipple(int factor, int pattern)
        {
            // unchecked keeps the low 16 bits without an overflow exception, so 0x1F0F0 gives the
            // pattern 0xF0F0.
            glLineStipple(factor, unchecked((ushort)pattern));
        }

        [DllImport(Library, EntryPoint = "glInitNames")] public static extern void InitNames();
        [DllImport(Library, EntryPoint = "glPushName")] public static extern void PushName(uint name);
        [DllImport(Library, EntryPoint = "glPopName")] public static extern void PopName();
        /// <summary>
        /// The raw calls below are private so that their public wrappers can manage pinning of the
        /// arrays GL keeps.
        /// </summary>
        [DllImport(Library, EntryPoint = "glRenderMode")] static extern int glRenderMode(int mode);
        [DllImport(Library, EntryPoint = "glSelectBuffer")] static extern void glSelectBuffer(int size, IntPtr buffer);
        [DllImport(Library, EntryPoint = "glVertexPointer")] static extern void glVertexPointer(int size, int type, int stride, IntPtr pointer);
        [DllImport(Library, EntryPoint = "glNormalPointer")] static extern void glNormalPointer(int type, int stride, IntPtr pointer);
        [DllImport(Library, EntryPoint = "glDisableClientState")] static extern void glDisableClientState(int array);
        /// <summary>
        /// GL reads the index array while the call runs, so it needs no lasting pin, unlike the
        /// arrays handed to VertexPointer.
        /// </summary>
        [DllImport(Library, EntryPoint = "glDrawElements")] public static extern void DrawElements(int mode, int count, int type, uint[] indices);

        // GL keeps the selection buffer and the vertex and normal arrays after the call that hands
        // them over, so they stay pinned until GL lets go of them.
        static GCHandle selectBuffer, vertexArray, normalArray;

        /// <summary>
        /// Releases whatever this handle pinned before, then pins the new array and returns its
        /// address for GL. A handle therefore pins at most one array at a time.
        /// </summary>
        static IntPtr Pin(ref GCHandle handle, Array array)
        {
            Unpin(ref handle);
            handle = GCHandle.Alloc(array, GCHandleType.Pinned);
            return handle.AddrOfPinnedObject();
        }

        static void Unpin(ref GCHandle handle)
        {
            // Allows unpinning a handle that was never allocated, or that was already freed.
            if (handle.IsAllocated)
                handle.Free();
        }

        /// <summary>
        /// Sets the buffer that SELECT render mode fills with hit records; it is held until the
        /// render mode changes back.
        /// </summary>
        public static void SelectBuffer(int size, int[] buffer)
        {
            // size counts ints in the buffer, not bytes. The buffer stays pinned until RenderMode
            // is called with a mode other than SELECT.
            glSelectBuffer(size, Pin(ref selectBuffer, buffer));
        }

        /// <summary>
        /// Sets the render mode and returns the number of hit records when SELECT mode ends.
        /// </summary>
        public static int RenderMode(int mode)
        {
            // GL writes the hit records into the pinned buffer during this switch, so unpinning
            // must come after it. GL returns a negative count when the buffer overflowed.
            int hits = glRenderMode(mode);
            // Entering SELECT again keeps the current buffer pinned.
            if (mode != SELECT)
                Unpin(ref selectBuffer);
            return hits;
        }

        /// <summary>
        /// stride is in bytes, and 0 means tightly packed. The array stays pinned until
        /// DisableClientState turns off _GL_VERTEX_ARRAY or another array replaces it.
        /// </summary>
        public static void VertexPointer(int size, int type, int stride, float[] pointer)
        {
            glVertexPointer(size, type, stride, Pin(ref vertexArray, pointer));
        }

        /// <summary>
        /// The normal array follows the same pinning rule, ending at
        /// DisableClientState(_GL_NORMAL_ARRAY).
        /// </summary>
        public static void NormalPointer(int type, int stride, float[] pointer)
        {
            glNormalPointer(type, stride, Pin(ref normalArray, pointer));
        }

        /// <summary>
        /// EnableClientState is a plain binding, but disabling must also free the array pinned for
        /// that state.
        /// </summary>
        public static void DisableClientState(int array)
        {
            // GL stops using the array first, so it is no longer read when its pin is freed.
            glDisableClientState(array);
            // Only the vertex and normal arrays are pinned here. Other states are disabled without
            // anything to release.
            if (array == _GL_VERTEX_ARRAY)
                Unpin(ref vertexArray);
            else if (array == _GL_NORMAL_ARRAY)
                Unpin(ref normalArray);
        }
    }
}
