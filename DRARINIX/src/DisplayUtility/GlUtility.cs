/*
 * Static helpers that draw overlay annotations over an OpenGL scene: note boxes, arrows, dimension
 * lines, leaders, axis labels, arcs and PMI symbols. They also provide display-list, strip, text
 * and render-mode utilities. Most screen-sized shapes are built the same way: a world point is
 * projected to window coordinates with ConvertGlPntToScreenPnt, offset by a pixel count, and
 * unprojected with ConvertScreenPntToGlPnt, so the shape keeps its pixel size at the current
 * matrices and viewport. Shared static state includes the m_bSettings flag, which GlSettingsON
 * sets and GLSettingsOFF clears and which many drawing methods test first. It also includes the
 * cached screen axes read by GetCurrentTransformation, the two glyph list bases with their
 * metrics, and the GL3D size fields used by world-space text and symbols. The code relies on the
 * screen axes being set, the font lists being built and GlSettingsON being called before the
 * overlay methods run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DRARINIX.OpenGL;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DisplayUtility
{
    /// <summary>
    /// Every member is static, so the settings flag, the cached axes, the list bases, the glyph
    /// metrics and the GL3D sizes exist once and are shared by every caller. A change made for one
    /// view or one drawing pass stays in effect for the next caller until it is set again.
    /// </summary>
    public static class GlUtility
    {
        #region Variables
        /// <summary>
        /// The arrow codes are passed around as plain ints to DrawArrowTypes, Draw3DLine, DrawLine
        /// and the DrawDimensionArc overloads. Those methods skip a head whenever the code is 0,
        /// and DrawArrowTypes draws nothing for a value outside this list.
        /// </summary>
        public enum CCEARROWTYPE
        {
            DRARINIX_ARROW_NONE = 0,
            DRARINIX_VEE_ARROW = 1,
            DRARINIX_INVERTEDVEE_ARROW = 2,
            /// <summary>
            /// The solid type is the one DrawAnnotationLeader always uses, and the one
            /// DrawDimensionArc picks for both ends when WithArrow is true.
            /// </summary>
            DRARINIX_SOLID_ARROW = 3,
            DRARINIX_HOLLOW_ARROW = 4,
            /// <summary>
            /// The two triangle types share one case in DrawArrowTypes and differ only in being
            /// filled or outlined. Get3DArrowPoints also gives them, together with the hollow type,
            /// a smaller world size than the plain types.
            /// </summary>
            DRARINIX_SOLID_TRIANGLE_ARROW = 5,
            DRARINIX_HOLLOW_TRIANGLE_ARROW = 6
        }
        /// <summary>
        /// This is the format argument handed to wgl.UseFontOutlines in Set3DTextStyle, so the
        /// glyph lists are built as filled polygons rather than as outline line segments.
        /// </summary>
        private const int WGL_FONT_POLYGONS = 1;
        /// <summary>
        /// This is the pixel format passed to ReadPixels in GLCaptureScreen. The bytes come back in
        /// blue, green, red, alpha order, which is the byte layout the 32-bit bitmap wrapped over
        /// the same buffer expects.
        /// </summary>
        private const int GL_BGRA_EXT = 0x80E1;
        /// <summary>
        /// These are the glyph metrics for character codes 0 to 255. Set3DTextStyle fills them, and
        /// GlStringLength and GlStringWidth read each glyph's advance from them. The field stays
        /// null until Set3DTextStyle has run once.
        /// </summary>
        private static wgl.GLYPHMETRICSFLOAT[] m_glypFloat;
        /// <summary>
        /// The arrow length and width are in screen pixels and are used by all screen-space arrow
        /// builders.
        /// </summary>
        private static int m_ArrowLength = 18;
        /// <summary>
        /// The default full base width of arrow heads, in pixels. GetArrowPoints puts half of it on
        /// each side of the arrow axis, so 6 gives plus and minus 3 px.
        /// </summary>
        private static int m_ArrowWidth = 6;
        /// <summary>
        /// GlSettingsON sets this flag and GLSettingsOFF clears it. Methods that test it return its
        /// false value at once without drawing anything, so overlay calls made outside that pair
        /// silently do nothing.
        /// </summary>
        private static bool m_bSettings = false;
        /// <summary>
        /// The first display list id of the 256 bitmap glyph lists built by Set2DTextStyle and used
        /// by DisplayString. It is 0 until a caller assigns it through GL_2D_LISTBASE.
        /// </summary>
        private static int m_2DListBase = 0;
        /// <summary>
        /// The first display list id of the 256 outline glyph lists built by Set3DTextStyle and
        /// used by Display3DString. It is 0 until a caller assigns it through GL_3D_LISTBASE.
        /// </summary>
        private static int m_3DListBase = 0;
        /// <summary>
        /// Nothing in this class ever assigns these two fields, so they stay at 1 and the
        /// properties below always report 1.
        /// </summary>
        private static float m_GLInitialLineWidth = 1;
        private static float m_GLInitialPointSize = 1;
        public enum PICK_POSITION
        {
            NONE,
            APPROX,
            EXACT,
        }

        public static float GL_INITIAL_LINEWIDTH
        {
            get { return m_GLInitialLineWidth; }
        }
        public static float GL_INITIAL_POINTSIZE
        {
            get { return m_GLInitialPointSize; }
        }

        /// <summary>
        /// This sets the point size to the fixed value 1, not to any size saved earlier. It
        /// therefore also undoes the 6 px set by ApplyVertexBeginProperty and the 2 px set by
        /// DisplayVertex.
        /// </summary>
        public static void ResetGlPointSize()
        {
            gl.PointSize(m_GLInitialPointSize);
        }

        /// <summary>
        /// Get GL 3D List Base
        /// </summary>
        public static int GL_3D_LISTBASE
        {
            get { return m_3DListBase; }
            // The base has to be assigned before Set3DTextStyle builds lists from it. Changing it
            // afterwards makes Display3DString call lists at the new base, where no glyphs were
            // built.
            set { m_3DListBase = value; }
        }

        /// <summary>
        /// Get GL 2D List Base
        /// </summary>
        public static int GL_2D_LISTBASE
        {
            get { return m_2DListBase; }
            // The base has to be assigned before Set2DTextStyle runs, because DisplayString later
            // adds each character code to this same value to find the glyph list.
            set { m_2DListBase = value; }
        }

        /// <summary>
        /// Get GlSettings ON/OFF
        /// </summary>
        public static bool GLSettings
        {
            get { return m_bSettings; }
            // Assigning the flag directly changes only the flag. None of the lighting, blending,
            // depth and smoothing changes that GlSettingsON and GLSettingsOFF make are applied.
            set { m_bSettings = value; }
        }

        /// <summary>
        /// These are world-unit sizes for 3D text and PMI symbols. SetGlTextSize overwrites all
        /// five at once: the width and both symbol sizes become the text height, and the spacing
        /// becomes half of it.
        /// </summary>
        public static double GL3DTextWidth = 0.002;
        public static double GL3DTextHeight = 0.003;
        public static double GL3DSymbolWidth = 0.003;
        public static double GL3DSymbolHeight = 0.003;
        /// <summary>
        /// Besides the spacing between symbol parts, this value also fixes the world size of the
        /// arrow heads that Get3DArrowPoints builds.
        /// </summary>
        public static double GL3DSpacing = 0.001;

        //Privsate Static GL Matrix Transformations
        private static double[] mXDir = { 1, 0, 0 };
        /// <summary>
        /// These are the cached screen axes in world coordinates, and they start as the identity
        /// axes. SetScreenTransforms copies values into these arrays and GetCurrentTransformation
        /// copies values out of them, so no caller ever holds the arrays themselves. The parameters
        /// of ComputeScreenXYZAxesTransform share these names and hide these fields inside that
        /// method.
        /// </summary>
        private static double[] mYDir = { 0, 1, 0 };
        private static double[] mZDir = { 0, 0, 1 };
        #endregion Variables

        #region Stage-1: Draw In 2D Orthographic mode
        #region Annotation Text
        /// <summary>
        /// Draw Annotation Notes in a Box at the Given Gl Point
        /// </summary>
        public static bool DrawAnnotationTextBox(double[] GlTextLocation, System.Drawing.Font TextFont, string TextToDispaly)
        {
            // Overlay drawing works only between GlSettingsON and GLSettingsOFF. Otherwise the
            // method returns false without drawing.
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            // These are scratch arrays for the note box corners in window coordinates. Each corner
            // is unprojected to a GL point before any vertex is sent.
            double[] LocationInScreen = new double[3];
            double[] NewLocationInScreen = new double[3];
            double[] HeightWidthHeightLoc = new double[3];
            double[] WidthHeightWidthLoc = new double[3];

            // Projected window Y grows upward from the bottom of the viewport, so adding the text
            // height to the anchor moves a corner up the screen.
            GlUtility.ConvertGlPntToScreenPnt(GlTextLocation, LocationInScreen);

            // The text is split on the newline character only. A carriage return in front of a
            // newline stays at the end of its line and is passed to GetTextSize and DisplayString
            // as part of that line.
            string[] TextList = TextToDispaly.Split('\n');

            // The whole string is measured in one call. For multi-line text the measured height
            // therefore already covers every line, and the width is that of the widest line.
            System.Drawing.SizeF sizef = GetTextSize(TextFont, TextToDispaly);
            // Example: a note of three lines that measures 45 px tall gets a box 51 px tall, since
            // each line adds 2 px.
            if (TextList.Length > 1)
            {
                // Each line of a multi-line note gets 2 extra px of box height, because the
                // measured size does not include that spacing.
                sizef.Height += (TextList.Length * 2);
            }
            // A location projected left of or below the viewport, or with negative depth, is not
            // drawn, and false is returned.
            if ((LocationInScreen[0] < 0) || (LocationInScreen[1] < 0) || (LocationInScreen[2] < 0))
            {
                return false;
            }
            // The corners are named by position: the anchor is the bottom-left,
            // NewLocationInScreen is the top-left, HeightWidthHeightLoc is the top-right and
            // WidthHeightWidthLoc is the bottom-right.
            HeightWidthHeightLoc[0] = LocationInScreen[0] + Convert.ToDouble(sizef.Width);
            HeightWidthHeightLoc[1] = LocationInScreen[1] + Convert.ToDouble(sizef.Height);
            HeightWidthHeightLoc[2] = LocationInScreen[2];

            NewLocationInScreen[0] = LocationInScreen[0];
            NewLocationInScreen[1] = LocationInScreen[1] + Convert.ToDouble(sizef.Height);
            NewLocationInScreen[2] = LocationInScreen[2];

            WidthHeightWidthLoc[0] = LocationInScreen[0] + Convert.ToDouble(sizef.Width);
            WidthHeightWidthLoc[1] = LocationInScreen[1];
            WidthHeightWidthLoc[2] = LocationInScreen[2];

            // All four corners keep the anchor's window depth. Unprojected, they lie in one plane
            // parallel to the screen, so the box is drawn flat to the viewer.
            double[] StLocInGl = new double[3];
            double[] EndLocInGl1 = new double[3];
            double[] EndLocInGl2 = new double[3];
            double[] EndLocInGl3 = new double[3];
            GlUtility.ConvertScreenPntToGlPnt(LocationInScreen, StLocInGl);
            GlUtility.ConvertScreenPntToGlPnt(NewLocationInScreen, EndLocInGl1);
            GlUtility.ConvertScreenPntToGlPnt(HeightWidthHeightLoc, EndLocInGl2);
            GlUtility.ConvertScreenPntToGlPnt(WidthHeightWidthLoc, EndLocInGl3);

            // The fill is a light orange at alpha 0.75. It only blends with the scene while
            // blending is enabled, which GlSettingsON turns on through BlendON.
            gl.Color4f(1.0f, 0.8784f, 0.75294f, 0.75f);
            // The vertices go round the box bottom-right, top-right, top-left, bottom-left, which
            // is one consistent winding order.
            gl.Begin(DRARINIX.OpenGL.gl.POLYGON);
            gl.Vertex3d(EndLocInGl3[0], EndLocInGl3[1], EndLocInGl3[2]);
            gl.Vertex3d(EndLocInGl2[0], EndLocInGl2[1], EndLocInGl2[2]);
            gl.Vertex3d(EndLocInGl1[0], EndLocInGl1[1], EndLocInGl1[2]);
            gl.Vertex3d(StLocInGl[0], StLocInGl[1], StLocInGl[2]);
            gl.End();

            //Border LIne
            double[] r_fLineWidth = new double[1];
            // The current line width is read back here so it can be put back after the border,
            // which is drawn at width 1.
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(1);
            gl.Color4f(0.25f, 0.25f, 0.25f, 1);
            // The dark grey border is drawn as four separate two-point strips, one for each side
            // of the box.
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl3[0], EndLocInGl3[1], EndLocInGl3[2]);
            gl.Vertex3d(EndLocInGl2[0], EndLocInGl2[1], EndLocInGl2[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl2[0], EndLocInGl2[1], EndLocInGl2[2]);
            gl.Vertex3d(EndLocInGl1[0], EndLocInGl1[1], EndLocInGl1[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl1[0], EndLocInGl1[1], EndLocInGl1[2]);
            gl.Vertex3d(StLocInGl[0], StLocInGl[1], StLocInGl[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl3[0], EndLocInGl3[1], EndLocInGl3[2]);
            gl.Vertex3d(StLocInGl[0], StLocInGl[1], StLocInGl[2]);
            gl.End();
            gl.LineWidth((float)r_fLineWidth[0]);

            //Draw Text From EndLocInGl1
            gl.Color4f(0, 0, 1, 1);
            int k = 1;
            foreach (string str in TextList)
            {
                // Each line is measured on its own, so one line's height sets only its own offset
                // and the lines do not share a single row height.
                System.Drawing.SizeF sizef1 = GetTextSize(TextFont, str);
                double[] TextLocInScreen = new double[3];
                double[] TextLocInGL = new double[3];

                // The text is inset 4 px from the box's left edge.
                TextLocInScreen[0] = NewLocationInScreen[0] + 4;
                if (TextList.Length > 1)
                {
                    // Multi-line text is stacked downward from the top edge, one measured line
                    // height per line.
                    TextLocInScreen[1] = NewLocationInScreen[1] - (sizef1.Height * k);
                }
                else
                {
                    // A single line sits one text height below the top, raised 3 px.
                    TextLocInScreen[1] = NewLocationInScreen[1] - sizef1.Height + 3;
                }
                TextLocInScreen[2] = NewLocationInScreen[2];
                // Each text origin is unprojected at the depth of the box, and DisplayString then
                // sets the raster position at that GL point.
                GlUtility.ConvertScreenPntToGlPnt(TextLocInScreen, TextLocInGL);
                string Text = str;
                GlUtility.DisplayString(TextLocInGL, Text);
                TextLocInScreen = null;
                k++;
            }

            r_fLineWidth = null;
            LocationInScreen = null;
            NewLocationInScreen = null;
            HeightWidthHeightLoc = null;
            WidthHeightWidthLoc = null;
            StLocInGl = null;
            EndLocInGl1 = null;
            EndLocInGl2 = null;
            EndLocInGl3 = null;

            // A true result means the box and the text were issued to GL. It does not mean any of
            // them ended up visible in the viewport.
            return true;
        }

        /// <summary>
        /// Draws a bent leader from GlLeaderLocation with DrawLeader, then a note box hooked onto
        /// the end of the leader's shelf. The box's vertical placement is taken from the text
        /// height.
        /// </summary>
        public static bool DrawAnnotationTextBoxWithLeader(double[] GlLeaderLocation, System.Drawing.Font TextFont, string TextToDispaly)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            // The text is measured here only to centre the box on the shelf. DrawAnnotationTextBox
            // measures the text again on its own and adds its multi-line padding.
            System.Drawing.SizeF sizef = GetTextSize(TextFont, TextToDispaly);
            double[] glPoint2 = new double[3];
            // DrawLeader writes the GL position of the end of its 20 px shelf into glPoint2.
            // Everything after this call places the box relative to that point.
            GlUtility.DrawLeader(GlLeaderLocation, glPoint2);

            double[] CenterLoc = new double[3];
            GlUtility.ConvertGlPntToScreenPnt(glPoint2, CenterLoc);
            // The box is lowered by half the text height so that the leader's shelf meets the
            // middle of the box.
            CenterLoc[1] = CenterLoc[1] - ((sizef.Height) / 2);
            // Example: a text 20 px tall moves the anchor down 10 px, so the box runs from 10 px
            // below the shelf to 10 px above it.
            GlUtility.ConvertScreenPntToGlPnt(CenterLoc, glPoint2);

            // The box's anchor is its bottom-left corner, so the box starts at the shelf end and
            // extends to the right from there.
            DrawAnnotationTextBox(glPoint2, TextFont, TextToDispaly);

            glPoint2 = null;
            CenterLoc = null;
            return true;
        }

        /// <summary>
        /// Draws the same filled, bordered box as DrawAnnotationTextBox, but for a single line. The
        /// text is not split on newlines and no extra line padding is added.
        /// </summary>
        public static bool DrawDimensionTextBox(double[] GlTextLocation, System.Drawing.Font TextFont, string TextToDispaly)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] LocationInScreen = new double[3];
            double[] NewLocationInScreen = new double[3];
            double[] HeightWidthHeightLoc = new double[3];
            double[] WidthHeightWidthLoc = new double[3];

            GlUtility.ConvertGlPntToScreenPnt(GlTextLocation, LocationInScreen);
            // The whole text is measured as one block. An embedded newline therefore makes the box
            // taller while DisplayString still draws the text as one run.
            System.Drawing.SizeF sizef = GetTextSize(TextFont, TextToDispaly);

            if ((LocationInScreen[0] < 0) || (LocationInScreen[1] < 0) || (LocationInScreen[2] < 0))
            {
                return false;
            }
            HeightWidthHeightLoc[0] = LocationInScreen[0] + Convert.ToDouble(sizef.Width);
            HeightWidthHeightLoc[1] = LocationInScreen[1] + Convert.ToDouble(sizef.Height);
            HeightWidthHeightLoc[2] = LocationInScreen[2];

            NewLocationInScreen[0] = LocationInScreen[0];
            NewLocationInScreen[1] = LocationInScreen[1] + Convert.ToDouble(sizef.Height);
            NewLocationInScreen[2] = LocationInScreen[2];

            WidthHeightWidthLoc[0] = LocationInScreen[0] + Convert.ToDouble(sizef.Width);
            WidthHeightWidthLoc[1] = LocationInScreen[1];
            WidthHeightWidthLoc[2] = LocationInScreen[2];

            double[] StLocInGl = new double[3];
            double[] EndLocInGl1 = new double[3];
            double[] EndLocInGl2 = new double[3];
            double[] EndLocInGl3 = new double[3];
            GlUtility.ConvertScreenPntToGlPnt(LocationInScreen, StLocInGl);
            GlUtility.ConvertScreenPntToGlPnt(NewLocationInScreen, EndLocInGl1);
            GlUtility.ConvertScreenPntToGlPnt(HeightWidthHeightLoc, EndLocInGl2);
            GlUtility.ConvertScreenPntToGlPnt(WidthHeightWidthLoc, EndLocInGl3);

            gl.Color4f(1.0f, 0.8784f, 0.75294f, 0.75f);
            gl.Begin(DRARINIX.OpenGL.gl.POLYGON);
            gl.Vertex3d(EndLocInGl3[0], EndLocInGl3[1], EndLocInGl3[2]);
            gl.Vertex3d(EndLocInGl2[0], EndLocInGl2[1], EndLocInGl2[2]);
            gl.Vertex3d(EndLocInGl1[0], EndLocInGl1[1], EndLocInGl1[2]);
            gl.Vertex3d(StLocInGl[0], StLocInGl[1], StLocInGl[2]);
            gl.End();

            //Border LIne
            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(1);
            gl.Color4f(0.25f, 0.25f, 0.25f, 1);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl3[0], EndLocInGl3[1], EndLocInGl3[2]);
            gl.Vertex3d(EndLocInGl2[0], EndLocInGl2[1], EndLocInGl2[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl2[0], EndLocInGl2[1], EndLocInGl2[2]);
            gl.Vertex3d(EndLocInGl1[0], EndLocInGl1[1], EndLocInGl1[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl1[0], EndLocInGl1[1], EndLocInGl1[2]);
            gl.Vertex3d(StLocInGl[0], StLocInGl[1], StLocInGl[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(EndLocInGl3[0], EndLocInGl3[1], EndLocInGl3[2]);
            gl.Vertex3d(StLocInGl[0], StLocInGl[1], StLocInGl[2]);
            gl.End();
            gl.LineWidth((float)r_fLineWidth[0]);

            //Draw Text From EndLocInGl1
            gl.Color4f(0, 0, 1, 1);
            double[] TextLocInScreen = new double[3];
            double[] TextLocInGL = new double[3];
            TextLocInScreen[0] = NewLocationInScreen[0] + 4;
            // The text starts 4 px in from the left edge of the box. Its raster position sits one
            // text height below the top, raised 3 px, so for a 16 px box it is 13 px below the
            // top.
            TextLocInScreen[1] = NewLocationInScreen[1] - sizef.Height + 3;
            TextLocInScreen[2] = NewLocationInScreen[2];
            GlUtility.ConvertScreenPntToGlPnt(TextLocInScreen, TextLocInGL);

            // The text is drawn in the blue set just above. It relies on the bitmap glyph lists
            // that Set2DTextStyle built.
            GlUtility.DisplayString(TextLocInGL, TextToDispaly);

            TextLocInScreen = null;
            r_fLineWidth = null;

            LocationInScreen = null;
            NewLocationInScreen = null;
            HeightWidthHeightLoc = null;
            WidthHeightWidthLoc = null;
            StLocInGl = null;
            EndLocInGl1 = null;
            EndLocInGl2 = null;
            EndLocInGl3 = null;

            return true;
        }

        /// <summary>
        /// Finds the GL point that appears a given number of pixels from StartPoint along
        /// Direction's screen direction. The distance is shortened as Direction tilts out of the
        /// screen plane, and the result keeps StartPoint's window depth.
        /// </summary>
        public static void ComputeLineEnd(double[] StartPoint, double[] Direction, int Pixcel, double[] EndPoint)
        {
            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            // The axes come from the cache set by SetScreenTransforms, not from the live matrices.
            // If they do not match the current view, the foreshortening factor computed below is
            // wrong for that view.
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            double[] EndPointInScreen = new double[3];
            double[] StLocInScreen = new double[3];
            GlUtility.ConvertGlPntToScreenPnt(StartPoint, StLocInScreen);

            //Find distance to arrow in screen.
            double dot0 = VectorMath.VectorDot(xDir, Direction);
            // dot0 and dot1 are Direction's components along the screen X and Y axes. Summing the
            // two axes scaled by them gives Direction with its part along the view axis removed.
            double dot1 = VectorMath.VectorDot(yDir, Direction);
            double[] ArrowDirScreen = new double[3];

            for (int i = 0; i < 3; i++)
            {
                ArrowDirScreen[i] = xDir[i] * dot0 + yDir[i] * dot1;
            }

            // When Direction lies along the view axis, this vector is zero before it is
            // normalized. DrawArrow, DrawArrowHead and GetTotalArrowPoints test for that case with
            // IsParallel before they call this method.
            DRARINIX.MathUtil.Vector.Normalize(ref ArrowDirScreen);

            // Because ArrowDirScreen is a unit vector, this is the cosine between Direction and
            // its projection onto the screen plane, times Direction's length. A direction tilted
            // 60 degrees out of the screen gives 0.5, so the default 50 px shrinks to 25 px.
            double scaleArrowLength = VectorMath.VectorDot(ArrowDirScreen, Direction);

            // now find out direction in screen coordinates from start loc pnt to a little further along 
            // selected pick direction
            double[] pGlScreenPnt1 = new double[3];
            double[] pGlScreenPnt2 = new double[3];
            // Stepping 10 world units along Direction and projecting gives the on-screen
            // direction. Depth is dropped below so the end point stays at the start point's screen
            // depth.
            DRARINIX.MathUtil.Vector.FindEndPoint(StartPoint, 10, Direction, pGlScreenPnt1);
            GlUtility.ConvertGlPntToScreenPnt(pGlScreenPnt1, pGlScreenPnt2);

            // ArrowDirScreen is reused here. Its foreshortening role ended once scaleArrowLength
            // was computed, and it now takes the projected on-screen direction.
            DRARINIX.MathUtil.Vector.FindUnitVector(StLocInScreen, pGlScreenPnt2, ArrowDirScreen);
            ArrowDirScreen[2] = 0;
            DRARINIX.MathUtil.Vector.Normalize(ref ArrowDirScreen);

            // A pixel count of zero or less falls back to 50 px before scaling.
            if (Pixcel <= 0)
            {
                DRARINIX.MathUtil.Vector.FindEndPoint(StLocInScreen, 50 * scaleArrowLength, ArrowDirScreen, EndPointInScreen);
            }
            else
            {
                // Example: Pixcel 30 with a scaleArrowLength of 0.8 puts the end point 24 px from
                // the start on screen.
                DRARINIX.MathUtil.Vector.FindEndPoint(StLocInScreen, Pixcel * scaleArrowLength, ArrowDirScreen, EndPointInScreen);
            }

            // Because the end point is unprojected at the start's depth, it lies in the plane
            // through StartPoint parallel to the screen. It is therefore off the Direction line
            // itself whenever Direction tilts toward or away from the viewer.
            GlUtility.ConvertScreenPntToGlPnt(EndPointInScreen, EndPoint);

            xDir = null;
            yDir = null;
            zDir = null;

            EndPointInScreen = null;
            StLocInScreen = null;
            ArrowDirScreen = null;
            pGlScreenPnt1 = null;
            pGlScreenPnt2 = null;
        }

        /// <summary>
        /// This is the shortest overload. A null colour becomes opaque blue and the line width
        /// passed on is 1, which draws with the width already in effect.
        /// </summary>
        public static bool DrawArrow(double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader, int l_iLength)
        {
            return DrawArrow(l_dStartPoint, l_dDirection, l_bWithLeader, l_iLength, null);

        }

        public static bool DrawArrow(double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader,
                                        int l_iLength, float[] l_fColor)
        {
            // The line width of 1 makes the main overload draw the shaft with whatever width is
            // current. m_ArrowWidth gives the default head width of 6 px.
            return DrawArrow(l_dStartPoint, l_dDirection, l_bWithLeader, l_iLength, l_fColor, 1, m_ArrowWidth);
        }

        /// <summary>
        /// Draws a filled head with no shaft. The tip sits m_ArrowLength px from l_dStartPoint
        /// along the direction's screen direction, and the base reaches back to about the start
        /// point.
        /// </summary>
        public static bool DrawArrowHead(double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader, float[] l_fColor,
                                         double lineWidth, double leaderWidth)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            // A direction parallel to the view normal projects to a single screen point, so
            // nothing is drawn and false is returned.
            if (Vector.IsParallel(l_dDirection, zDir))
            {
                xDir = null;
                yDir = null;
                zDir = null;
                return false;
            }
            double[] EndPoint = new double[3];
            // With 1 px only the screen direction matters. The arrow head itself is placed
            // m_ArrowLength px from the start point.
            ComputeLineEnd(l_dStartPoint, l_dDirection, 1, EndPoint); //1 Pixcel

            // A null colour gives opaque blue. Otherwise all four entries of l_fColor are used, so
            // the array must hold four values.
            if (l_fColor == null)
            {
                gl.Color4f(0, 0, 1, 1);
            }
            else
            {
                gl.Color4f(l_fColor[0], l_fColor[1], l_fColor[2], l_fColor[3]);
            }

            // When l_bWithLeader is false, nothing is drawn: only the colour is set, and the
            // method still returns true.
            if (l_bWithLeader == true)
            {
                double[] StLocInScreen = new double[3];
                double[] EndLocInScreen = new double[3];
                GlUtility.ConvertGlPntToScreenPnt(l_dStartPoint, StLocInScreen);
                GlUtility.ConvertGlPntToScreenPnt(EndPoint, EndLocInScreen);

                double[] DirInScreen = new double[3];
                // The width axis is the view normal crossed with the direction. It is
                // perpendicular to the view normal, so the head's width lies in the screen plane.
                DirInScreen = Vector.Cross(zDir, l_dDirection);

                //now draw lines
                double[] ArrSharpPoint = new double[3]; double[] arrTopPoint = new double[3];
                double[] arrBotPoint = new double[3];

                double[] EndDirInWorkcord = new double[3];
                // The length axis is the reversed direction. GetArrowPoints therefore builds the
                // base back toward the start, and the tip points forward.
                for (int i = 0; i < 3; i++)
                {
                    EndDirInWorkcord[i] = -1 * l_dDirection[i];
                }

                double[] pt2 = new double[3];
                Vector.FindUnitVector(StLocInScreen, EndLocInScreen, pt2);
                double[] ArwEndPt = new double[3];
                Vector.FindEndPoint(StLocInScreen, m_ArrowLength, pt2, ArwEndPt);
                double[] pt3 = new double[3];

                GlUtility.ConvertScreenPntToGlPnt(ArwEndPt, pt3);
                // leaderWidth becomes the full base width of the head in pixels.
                // DrawRotateArcWithArrows passes 20 here.
                GlUtility.GetArrowPoints(pt3, DirInScreen, EndDirInWorkcord, ArrSharpPoint, arrTopPoint, arrBotPoint, leaderWidth);

                // Culling is switched off so the triangle shows whichever way its winding faces.
                // It is then enabled, even if culling was off before this call.
                gl.Disable(gl.GL_CULL_FACE);
                gl.Begin(gl._GL_TRIANGLES);
                gl.Vertex3d(arrTopPoint[0], arrTopPoint[1], arrTopPoint[2]);
                gl.Vertex3d(arrBotPoint[0], arrBotPoint[1], arrBotPoint[2]);
                gl.Vertex3d(ArrSharpPoint[0], ArrSharpPoint[1], ArrSharpPoint[2]);
                gl.End();
                gl.Enable(gl.GL_CULL_FACE);

                DirInScreen = null;
                ArrSharpPoint = null;
                arrTopPoint = null;
                arrBotPoint = null;
                EndDirInWorkcord = null;
                pt2 = null;
                ArwEndPt = null;
                pt3 = null;
                StLocInScreen = null;
                EndLocInScreen = null;
            }

            EndPoint = null;
            xDir = null;
            yDir = null;
            zDir = null;
            return true;
        }

        /// <summary>
        /// Draws a shaft l_iLength screen pixels long, foreshortened by ComputeLineEnd, from the
        /// start point along the direction. With l_bWithLeader it also draws a filled head beyond
        /// the shaft end.
        /// </summary>
        public static bool DrawArrow(double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader,
                                    int l_iLength, float[] l_fColor, double lineWidth, double leaderWidth)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            // A direction along the view axis has no screen direction, so no line or head is
            // drawn.
            if (Vector.IsParallel(l_dDirection, zDir))
            {
                xDir = null;
                yDir = null;
                zDir = null;
                return false;
            }
            double[] EndPoint = new double[3];
            // An l_iLength of zero or less gets the 50 px default inside ComputeLineEnd.
            ComputeLineEnd(l_dStartPoint, l_dDirection, l_iLength, EndPoint);

            if (l_fColor == null)
            {
                gl.Color4f(0, 0, 1, 1);
            }
            else
            {
                gl.Color4f(l_fColor[0], l_fColor[1], l_fColor[2], l_fColor[3]);
            }

            // A width of exactly 1 draws the shaft with the width already in effect. Any other
            // value sets that width for this one line and then restores the previous width.
            if (lineWidth == 1)
            {
                GlUtility.DrawLine(l_dStartPoint, EndPoint);
            }
            else
            {
                GlUtility.DrawLine(l_dStartPoint, EndPoint, lineWidth);
            }

            // The head's base sits at the shaft end and its tip sits m_ArrowLength px further on,
            // so the whole arrow is the shaft length plus 18 px.
            if (l_bWithLeader == true)
            {
                double[] StLocInScreen = new double[3];
                double[] EndLocInScreen = new double[3];
                GlUtility.ConvertGlPntToScreenPnt(l_dStartPoint, StLocInScreen);
                GlUtility.ConvertGlPntToScreenPnt(EndPoint, EndLocInScreen);

                double[] DirInScreen = new double[3];
                DirInScreen = Vector.Cross(zDir, l_dDirection);

                //now draw lines
                double[] ArrSharpPoint = new double[3]; double[] arrTopPoint = new double[3];
                double[] arrBotPoint = new double[3];

                double[] EndDirInWorkcord = new double[3];
                for (int i = 0; i < 3; i++)
                    EndDirInWorkcord[i] = -1 * l_dDirection[i];

                double[] pt2 = new double[3];
                Vector.FindUnitVector(StLocInScreen, EndLocInScreen, pt2);
                double[] ArwEndPt = new double[3];
                // The head is placed from the line's end point, one arrow length further along the
                // start-to-end screen direction.
                Vector.FindEndPoint(EndLocInScreen, m_ArrowLength, pt2, ArwEndPt);
                double[] pt3 = new double[3];

                GlUtility.ConvertScreenPntToGlPnt(ArwEndPt, pt3);
                // The width axis and the reversed length axis are set up as in DrawArrowHead.
                // leaderWidth sets the head's base width in pixels.
                GlUtility.GetArrowPoints(pt3, DirInScreen, EndDirInWorkcord, ArrSharpPoint, arrTopPoint, arrBotPoint, leaderWidth);

                gl.Disable(gl.GL_CULL_FACE);
                gl.Begin(gl._GL_TRIANGLES);
                gl.Vertex3d(arrTopPoint[0], arrTopPoint[1], arrTopPoint[2]);
                gl.Vertex3d(arrBotPoint[0], arrBotPoint[1], arrBotPoint[2]);
                gl.Vertex3d(ArrSharpPoint[0], ArrSharpPoint[1], ArrSharpPoint[2]);
                gl.End();
                gl.Enable(gl.GL_CULL_FACE);

                DirInScreen = null;
                ArrSharpPoint = null;
                arrTopPoint = null;
                arrBotPoint = null;
                EndDirInWorkcord = null;
                pt2 = null;
                ArwEndPt = null;
                pt3 = null;
                StLocInScreen = null;
                EndLocInScreen = null;
            }

            EndPoint = null;
            xDir = null;
            yDir = null;
            zDir = null;
            return true;
        }

        /// <summary>
        /// pts must have room for five entries. Entries 2 to 4 are filled only when l_bWithLeader
        /// is true. Nothing is written when the direction is parallel to the view normal.
        /// </summary>
        public static void GetTotalArrowPoints(double[] l_dStartPoint, double[] l_dDirection, bool l_bWithLeader,int l_iLength, float[] l_fColor, double lineWidth, double leaderWidth,ref double[][] pts)
        {
            // Computes DrawArrow's points without drawing them: the start, the shaft end and, when
            // the head is wanted, the tip and the top and bottom corners.
            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            if (Vector.IsParallel(l_dDirection, zDir))
            {
                xDir = null;
                yDir = null;
                zDir = null;
                return;
            }
            double[] EndPoint = new double[3];
            // No m_bSettings check is made here, so the points are computed even outside
            // GlSettingsON.
            ComputeLineEnd(l_dStartPoint, l_dDirection, l_iLength, EndPoint);

            // pts[0] holds a reference to the caller's start array, not a copy. Later changes to
            // that array therefore show through pts.
            pts[0] = l_dStartPoint;
            pts[1] = EndPoint;

            if (l_bWithLeader == true)
            {
                double[] StLocInScreen = new double[3];
                double[] EndLocInScreen = new double[3];
                GlUtility.ConvertGlPntToScreenPnt(l_dStartPoint, StLocInScreen);
                GlUtility.ConvertGlPntToScreenPnt(EndPoint, EndLocInScreen);

                double[] DirInScreen = new double[3];
                DirInScreen = Vector.Cross(zDir, l_dDirection);

                double[] ArrSharpPoint = new double[3]; double[] arrTopPoint = new double[3];
                double[] arrBotPoint = new double[3];

                double[] EndDirInWorkcord = new double[3];
                for (int i = 0; i < 3; i++)
                    EndDirInWorkcord[i] = -1 * l_dDirection[i];

                double[] pt2 = new double[3];
                Vector.FindUnitVector(StLocInScreen, EndLocInScreen, pt2);
                double[] ArwEndPt = new double[3];
                Vector.FindEndPoint(EndLocInScreen, m_ArrowLength, pt2, ArwEndPt);
                double[] pt3 = new double[3];

                GlUtility.ConvertScreenPntToGlPnt(ArwEndPt, pt3);
                GlUtility.GetArrowPoints(pt3, DirInScreen, EndDirInWorkcord, ArrSharpPoint, arrTopPoint, arrBotPoint, leaderWidth);

                // These three entries are arrays created by this call, filled by GetArrowPoints
                // exactly as DrawArrow would draw them.
                pts[2] = ArrSharpPoint;
                pts[3] = arrTopPoint;
                pts[4] = arrBotPoint;
            }
        }
        #endregion Annotation Text

        /// <summary>
        /// Draw XMark
        /// </summary>
        public static bool DrawXMark(double[] MarkingPoint, float[] MarkColor)
        {
            // This method draws without checking m_bSettings. A null colour gives red, and
            // otherwise the alpha of MarkColor is replaced by 1.
            if (MarkColor == null)
            {
                gl.Color4f(1, 0, 0, 1);
            }
            else
            {
                gl.Color4f(MarkColor[0], MarkColor[1], MarkColor[2], 1);
            }

            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(0.8f);
            
            double[] r_dPoint = new double[3];    //Display point in screen
            double[] points1 = new double[3], points2 = new double[3], points3 = new double[3], points4 = new double[3];
            double[] MarkPoint1 = new double[3], MarkPoint2 = new double[3], MarkPoint3 = new double[3], MarkPoint4 = new double[3];
            GlUtility.ConvertGlPntToScreenPnt(MarkingPoint, r_dPoint);

            // Each corner lies 4 px from the centre in X and in Y. The cross is therefore 8 by 8
            // px on screen at any zoom.
            for (int i = 0; i < 3; i++)
            {
                MarkPoint2[i] = MarkPoint1[i] = r_dPoint[i];
                MarkPoint4[i] = MarkPoint3[i] = r_dPoint[i];
            }
            MarkPoint1[0] = MarkPoint1[0] - 4;
            MarkPoint1[1] = MarkPoint1[1] - 4;

            MarkPoint2[0] = MarkPoint2[0] + 4;
            MarkPoint2[1] = MarkPoint2[1] + 4;

            MarkPoint3[0] = MarkPoint3[0] - 4;
            MarkPoint3[1] = MarkPoint3[1] + 4;

            MarkPoint4[0] = MarkPoint4[0] + 4;
            MarkPoint4[1] = MarkPoint4[1] - 4;

            // The four corners are unprojected at the marked point's window depth, so the cross
            // lies in a plane parallel to the screen.
            ConvertScreenPntToGlPnt(MarkPoint1, points1);
            ConvertScreenPntToGlPnt(MarkPoint2, points2);
            ConvertScreenPntToGlPnt(MarkPoint3, points3);
            ConvertScreenPntToGlPnt(MarkPoint4, points4);
            // The first diagonal runs from lower-left to upper-right, the second from upper-left
            // to lower-right.
            DrawLine(points1, points2); DrawLine(points3, points4);

            points1 = null; points2 = null; points3 = null; points4 = null;
            MarkPoint1 = null; MarkPoint2 = null; MarkPoint3 = null; MarkPoint4 = null;
            r_dPoint = null;
            r_fLineWidth = null;
            return true;
        }//DrawXMark End

        #region Dimension Line
        /// <summary>
        /// Draws a dimension between two GL points with arrow tips on the points and a line split
        /// around a centred text box. When the text does not fit, it draws inward-pointing heads
        /// outside the points with short leaders instead.
        /// </summary>
        public static bool DrawDimensionLine(double[] GlStartPoint, double[] GlEndPoint,
                                             System.Drawing.Font TextFont, string TextToDispaly)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] DimDirPoint = new double[3], DimStartPointInScreen = new double[3], DimEndPointInScreen = new double[3];
            GlUtility.ConvertGlPntToScreenPnt(GlStartPoint, DimStartPointInScreen);
            GlUtility.ConvertGlPntToScreenPnt(GlEndPoint, DimEndPointInScreen);
            // DimDirPoint is the world direction from start to end. The heads are built from it,
            // while the ends of the line are built in screen space.
            Vector.FindUnitVector(GlStartPoint, GlEndPoint, DimDirPoint);

            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            double[] ArrowLeaderDir = new double[3];
            // This is to get the Arrow Head direction
            // Dir in the direction of Dimension line prependicular to the Current view plane normal.
            // zDir us the Current Normal and DimDirPoint is the Dimension line direction.
            Vector.Normalize(ref DimDirPoint);
            // ArrowLeaderDir lies in the screen plane, across the dimension line. It serves as the
            // width axis for every head in this method.
            ArrowLeaderDir = Vector.Cross(zDir, DimDirPoint);

            // With the length axis pointing from start toward end, the first head's tip lands on
            // GlStartPoint and its base 18 px inward, so the head points outward.
            double[] Arr1SharpPoint = new double[3], Arr1TopPoint = new double[3], Arr1BottomPoint = new double[3];
            // This is to get the Sharp
            GlUtility.GetArrowPoints(GlStartPoint, ArrowLeaderDir, DimDirPoint, Arr1SharpPoint, Arr1TopPoint, Arr1BottomPoint);

            // The direction is reversed so that the second head, at GlEndPoint, also points
            // outward, with its base 18 px back toward the start.
            DimDirPoint[0] = -1 * DimDirPoint[0];
            DimDirPoint[1] = -1 * DimDirPoint[1];
            DimDirPoint[2] = -1 * DimDirPoint[2];

            //now draw lines
            double[] Arr2SharpPoint = new double[3], Arr2TopPoint = new double[3], Arr2BottomPoint = new double[3];
            GlUtility.GetArrowPoints(GlEndPoint, ArrowLeaderDir, DimDirPoint,
                                     Arr2SharpPoint, Arr2TopPoint, Arr2BottomPoint);

            //  Get the Dimesnion Line Start and End Points.
            double[] DimStartPointInWorkcord = new double[3];
            double[] DimEndPointInWorkCord = new double[3];
            // Get the DimDirection in Screen for Computing ArrowSharp points
            double[] DimDirInScreen = new double[3];

            // At this point DimDirInScreen runs from the end toward the start on screen. It is
            // flipped below and flipped again in the fallback branch, so its sign depends on where
            // in the method it is read.
            Vector.FindUnitVector(DimEndPointInScreen, DimStartPointInScreen, DimDirInScreen);

            Vector.Normalize(ref DimDirInScreen);
            // Get the End Point on the Dimension Line
            Vector.FindEndPoint(DimEndPointInScreen, m_ArrowLength, DimDirInScreen, DimEndPointInWorkCord);
            // The same array serves as screen input and GL output. This works because the three
            // screen values are passed by value before any output is written.
            ConvertScreenPntToGlPnt(DimEndPointInWorkCord, DimEndPointInWorkCord);

            DimDirInScreen[0] = -1 * DimDirInScreen[0];
            DimDirInScreen[1] = -1 * DimDirInScreen[1];
            DimDirInScreen[2] = -1 * DimDirInScreen[2];
            // After the flip, this point lies 18 px from the start toward the end, at the base of
            // the first head.
            Vector.FindEndPoint(DimStartPointInScreen, m_ArrowLength, DimDirInScreen, DimStartPointInWorkcord);
            ConvertScreenPntToGlPnt(DimStartPointInWorkcord, DimStartPointInWorkcord);

            // Dimesnion Line Start and End Points Computed.

            // Get the Text Position and Split Points
            double[] split1 = new double[3], split2 = new double[3];

            // This flag stays true when the text is empty, which gives one unbroken line between
            // the two head bases.
            bool DrawDimensionLine = true ;
            double[] TxtLoc=new double[3];
            // An empty text skips the split and leaves TxtLoc at the origin, which
            // DrawDimensionTextBox is still called with.
            if (TextToDispaly.Length > 0)
            {
                double DistInScreen = Vector.Distance(DimStartPointInScreen, DimEndPointInScreen);
                double[] DimensionTextPoint = new double[3];
                // This uses DimDirInScreen after its flip, so it steps from the start toward the
                // end and lands on the screen midpoint of the dimension.
                Vector.FindEndPoint(DimStartPointInScreen, DistInScreen / 2, DimDirInScreen, DimensionTextPoint);

                System.Drawing.SizeF sizef = GetTextSize(TextFont, TextToDispaly);
                // TxtLoc is the bottom-left corner of a text box centred on the midpoint, returned
                // as a GL point. Example: a 60 by 14 px text at midpoint (200,100) gives a corner
                // at (170,93).
                GetTextStartPosition(sizef.Width / 2, sizef.Height / 2, DimensionTextPoint, TxtLoc);
                DimensionTextPoint = null;
                //Underlined Texts Coordinates
                GetTextSplitPoints(DimStartPointInScreen, DimEndPointInScreen, sizef.Width, sizef.Height, split1, split2);

                // When the text is wider than the on-screen length less 5 px, the line is not
                // split. Arrows are drawn outside with short leaders instead.
                if (DistInScreen - 5 < sizef.Width)
                {
                    DrawDimensionLine = false;
                }
            }

            // The line and the heads are always red. This method takes no colour parameter.
            gl.Color4f(1, 0, 0, 1);
            // Draw the Dimension Line
            if (DrawDimensionLine )
            {
                // This is to Draw the Dimension line
                // Left to Text
                if (TextToDispaly.Length > 0)
                {
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(DimStartPointInWorkcord[0], DimStartPointInWorkcord[1], DimStartPointInWorkcord[2]);
                    gl.Vertex3d(split1[0], split1[1], split1[2]);
                    gl.End();

                    // Right to Text
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(DimEndPointInWorkCord[0], DimEndPointInWorkCord[1], DimEndPointInWorkCord[2]);
                    gl.Vertex3d(split2[0], split2[1], split2[2]);
                    gl.End();
                }
                else
                {
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(DimStartPointInWorkcord[0], DimStartPointInWorkcord[1], DimStartPointInWorkcord[2]);
                    gl.Vertex3d(DimEndPointInWorkCord[0], DimEndPointInWorkCord[1], DimEndPointInWorkCord[2]);
                    gl.End();
                }

            }
            else
            {
                // String Length is more than distance then draw Line with Leader-Leading Arrows.
                double[] ArrowStart1 = new double[3];
                // In this branch DimDirPoint already points from end to start. The recomputed
                // first head therefore has its base beyond GlStartPoint and points inward, and
                // after the flip below the second head also points inward at GlEndPoint.
                double[] ArrowStart2 = new double[3];
                // This is to get the Arrow Head direction
                // Dir in the direction of Dimension line prependicular to the Current view plane normal.
                // zDir us the Current Normal and DimDirPoint is the Dimension line direction.
                GlUtility.GetArrowPoints(GlStartPoint, ArrowLeaderDir, DimDirPoint, Arr1SharpPoint, Arr1TopPoint, Arr1BottomPoint);
                DimDirPoint[0] = -1 * DimDirPoint[0];
                DimDirPoint[1] = -1 * DimDirPoint[1];
                DimDirPoint[2] = -1 * DimDirPoint[2];
                GlUtility.GetArrowPoints(GlEndPoint, ArrowLeaderDir, DimDirPoint, Arr2SharpPoint, Arr2TopPoint,
                                        Arr2BottomPoint);

                // DimDirInScreen points from start to end here, so this puts the second head's
                // base 18 px beyond the end point.
                Vector.FindEndPoint(DimEndPointInScreen, m_ArrowLength, DimDirInScreen, DimEndPointInWorkCord);
                // Each outside leader runs from one arrow length to 2*18+7 = 43 px beyond its end
                // point on screen.
                Vector.FindEndPoint(DimEndPointInWorkCord, m_ArrowLength + 7, DimDirInScreen, ArrowStart2);
                ConvertScreenPntToGlPnt(DimEndPointInWorkCord, DimEndPointInWorkCord);
                ConvertScreenPntToGlPnt(ArrowStart2, ArrowStart2);
                // Drawing Text Side Leader
                DimDirInScreen[0] = -1 * DimDirInScreen[0];
                DimDirInScreen[1] = -1 * DimDirInScreen[1];
                DimDirInScreen[2] = -1 * DimDirInScreen[2];
                // After the flip, this mirrors the end side: the first head's base lies 18 px
                // beyond the start, and the leader's outer point 43 px beyond it.
                Vector.FindEndPoint(DimStartPointInScreen, m_ArrowLength, DimDirInScreen, DimStartPointInWorkcord);
                Vector.FindEndPoint(DimStartPointInWorkcord, m_ArrowLength +7 , DimDirInScreen, ArrowStart1);
                ConvertScreenPntToGlPnt(DimStartPointInWorkcord, DimStartPointInWorkcord);
                ConvertScreenPntToGlPnt(ArrowStart1, ArrowStart1);

                // This is to draw the Arrow leaders
                gl.Begin(gl._GL_LINE_STRIP);
                // Each leader joins its outer point to the head's bottom corner, not to the middle
                // of the head's base.
                gl.Vertex3d(ArrowStart2[0], ArrowStart2[1], ArrowStart2[2]);
                gl.Vertex3d(Arr2BottomPoint[0], Arr2BottomPoint[1], Arr2BottomPoint[2]);
                gl.End();

                gl.Begin(gl._GL_LINE_STRIP);
                gl.Vertex3d(Arr1BottomPoint[0], Arr1BottomPoint[1], Arr1BottomPoint[2]);
                gl.Vertex3d(ArrowStart1[0], ArrowStart1[1], ArrowStart1[2]);
                gl.End();

                ArrowStart1 = null;
                ArrowStart2 = null;
            }

            // This part also requied
            gl.Disable(gl.GL_CULL_FACE);
            // Both heads are filled red whichever branch ran. Culling is switched back on after
            // the second head.
            gl.Begin(gl._GL_TRIANGLES);
            gl.Color4f(1, 0, 0, 1);
            gl.Vertex3d(Arr1TopPoint[0], Arr1TopPoint[1], Arr1TopPoint[2]);
            gl.Vertex3d(Arr1BottomPoint[0], Arr1BottomPoint[1], Arr1BottomPoint[2]);
            gl.Vertex3d(Arr1SharpPoint[0], Arr1SharpPoint[1], Arr1SharpPoint[2]);
            gl.End();

            gl.Begin(gl._GL_TRIANGLES);
            gl.Color4f(1, 0, 0, 1);
            gl.Vertex3d(Arr2TopPoint[0], Arr2TopPoint[1], Arr2TopPoint[2]);
            gl.Vertex3d(Arr2BottomPoint[0], Arr2BottomPoint[1], Arr2BottomPoint[2]);
            gl.Vertex3d(Arr2SharpPoint[0], Arr2SharpPoint[1], Arr2SharpPoint[2]);
            gl.End();
            gl.Enable(gl.GL_CULL_FACE);

            // The box is drawn last, so with blending and depth ALWAYS from GlSettingsON it covers
            // the line and the heads where they overlap.
            DrawDimensionTextBox(TxtLoc, TextFont, TextToDispaly);
            xDir = null;
            yDir = null;
            zDir = null;
            DimDirPoint = null;
            ArrowLeaderDir = null;
            Arr1SharpPoint = null; Arr1TopPoint = null; Arr1BottomPoint = null;
            Arr2SharpPoint = null; Arr2TopPoint = null; Arr2BottomPoint = null;
            DimStartPointInScreen = null;
            DimEndPointInScreen = null;
            DimDirInScreen = null;
            TxtLoc = null;
            split1 = null;
            split2 = null;

            return true;
        }
        #endregion

        /// <summary>
        /// Works like the text path of DrawDimensionLine without arrow heads. The line runs from
        /// point to point, broken around a centred text box, in the given colour, and a text wider
        /// than the line gets no special handling.
        /// </summary>
        public static bool DrawLineWithText(double[] GlStartPoint, double[] GlEndPoint,
                                                System.Drawing.Font TextFont, string TextToDispaly, float[] ColorData)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] DimDirPoint = new double[3], DimStartPointInScreen = new double[3], DimEndPointInScreen = new double[3];
            GlUtility.ConvertGlPntToScreenPnt(GlStartPoint, DimStartPointInScreen);
            GlUtility.ConvertGlPntToScreenPnt(GlEndPoint, DimEndPointInScreen);
            Vector.FindUnitVector(GlStartPoint, GlEndPoint, DimDirPoint);

            double[] DimDirInScreen = new double[3];

            Vector.FindUnitVector(DimEndPointInScreen, DimStartPointInScreen, DimDirInScreen);

            Vector.Normalize(ref DimDirInScreen);
            // Get the End Point on the Dimension Line
            DimDirInScreen[0] = -1 * DimDirInScreen[0];
            // After this flip DimDirInScreen points from start to end on screen, which the
            // midpoint step below needs.
            DimDirInScreen[1] = -1 * DimDirInScreen[1];
            DimDirInScreen[2] = -1 * DimDirInScreen[2];

            // Get the Text Position and Split Points
            double[] split1 = new double[3], split2 = new double[3];
            double[] TxtLoc = new double[3];
            int NeedDimensionLines = 1;
            if (TextToDispaly.Length > 0)
            {
                double DistInScreen = Vector.Distance(DimStartPointInScreen, DimEndPointInScreen);
                double[] DimensionTextPoint = new double[3];
                Vector.FindEndPoint(DimStartPointInScreen, DistInScreen / 2, DimDirInScreen, DimensionTextPoint);

                SizeF sizef = GetTextSize(TextFont, TextToDispaly);
                GetTextStartPosition(sizef.Width / 2, sizef.Height / 2, DimensionTextPoint, TxtLoc);
                GetTextSplitPoints(DimStartPointInScreen, DimEndPointInScreen, sizef.Width, sizef.Height, split1, split2);
            }

            // ColorData must hold four entries. Its alpha is applied here, unlike DrawArrowTypes,
            // which sets only RGB.
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);

            // Draw the Dimension Line
            if (NeedDimensionLines != 0)
            {
                if (TextToDispaly.Length > 0)
                {
                    // Each half of the line runs from an end point to its split point, which
                    // leaves the area under the text blank.
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(GlStartPoint[0], GlStartPoint[1], GlStartPoint[2]);
                    gl.Vertex3d(split1[0], split1[1], split1[2]);
                    gl.End();

                    // Right to Text
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(GlEndPoint[0], GlEndPoint[1], GlEndPoint[2]);
                    gl.Vertex3d(split2[0], split2[1], split2[2]);
                    gl.End();
                }
                else
                {
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(GlStartPoint[0], GlStartPoint[1], GlStartPoint[2]);
                    gl.Vertex3d(GlEndPoint[0], GlEndPoint[1], GlEndPoint[2]);
                    gl.End();
                }
            }

            // This part also requied
            DrawDimensionTextBox(TxtLoc, TextFont, TextToDispaly);

            DimDirPoint = null;
            DimStartPointInScreen = null;
            DimEndPointInScreen = null;
            DimDirInScreen = null;
            TxtLoc = null;
            split1 = null;
            split2 = null;

            return true;
        }

        public static bool DrawLineWithText(double[] GlStartPoint, double[] GlEndPoint, System.Drawing.Font TextFont, string TextToDisplay)
        {
            // The default colour is opaque red.
            float[] ColorData = { 1.0F, 0.0F, 0.0F, 1.0F };
            return DrawLineWithText(GlStartPoint, GlEndPoint, TextFont, TextToDisplay, ColorData);
        }

        #region Leader
        /// <summary>
        /// Draws a bent leader from GlLeaderLocation: a first segment up and to the right at 45
        /// degrees on screen, then a 20 px horizontal shelf, with a filled head at the location.
        /// The GL position of the shelf end comes back in glScreenPoint3.
        /// </summary>
        public static bool DrawLeader(double[] GlLeaderLocation, double[] glScreenPoint3)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            ////First Leader point
            double[] glscreenPoint1 = new double[3];
            ConvertGlPntToScreenPnt(GlLeaderLocation, glscreenPoint1);
            // Second Leader Point
            double[] glscreenPoint2 = new double[3] { (Math.PI / 3), (Math.PI / 3), 0 };
            double[] glscreenPoint4 = new double[3];
            double[] glscreenPoint3 = new double[3];
            // The equal X and Y components of glscreenPoint2 put the bend up and to the right at
            // 45 degrees on screen. glscreenPoint2 is later reused to hold the world direction of
            // that segment.
            DRARINIX.MathUtil.Vector.FindEndPoint(glscreenPoint1, 30, glscreenPoint2, glscreenPoint4);
            // A horizontal shelf 20 px long follows the bend. Its GL position is returned through
            // glScreenPoint3, which holds a GL point despite its name.
            glscreenPoint3[0] = glscreenPoint4[0] + 20;
            glscreenPoint3[1] = glscreenPoint4[1];
            glscreenPoint3[2] = glscreenPoint4[2];

            double[] glPoint1 = new double[3];
            double[] glPoint2 = new double[3];
            ConvertScreenPntToGlPnt(glscreenPoint1, glPoint1);
            ConvertScreenPntToGlPnt(glscreenPoint4, glPoint2);
            ConvertScreenPntToGlPnt(glscreenPoint3, glScreenPoint3);

            ////Get the Current Dir and create a Plane and Draw the Leader in Plane.
            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];

            // Only the view normal is kept from the cached axes. The other two axes are released
            // right after the call.
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);
            xDir = null;
            yDir = null;

            // Calcuatle the Normal for Leader Plane.
            double[] normal = new double[3];

            // The segment's world direction, from the tip toward the bend, becomes the head's
            // length axis. The head's base therefore sits back along the leader, with its tip on
            // GlLeaderLocation.
            DRARINIX.MathUtil.Vector.FindUnitVector(glPoint1, glPoint2, glscreenPoint2);
            DRARINIX.MathUtil.Vector.Normalize(ref glscreenPoint2);
            // The cross product with the view normal gives the head's width axis. It runs across
            // the segment within the screen plane.
            normal = DRARINIX.MathUtil.Vector.Cross(zDir, glscreenPoint2);
            zDir = null;

            // now draw lines
            double[] ArrSharpPoint = new double[3];
            double[] arrTopPoint = new double[3];
            double[] arrBotPoint = new double[3];
            // This overload uses the default m_ArrowWidth of 6 px for the head.
            GetArrowPoints(GlLeaderLocation, normal, glscreenPoint2, ArrSharpPoint, arrTopPoint, arrBotPoint);

            // The leader and its head are drawn opaque red. The colour is set here without saving
            // the one that was current before.
            gl.Color4f(1, 0, 0, 1);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(glPoint1[0], glPoint1[1], glPoint1[2]);
            gl.Vertex3d(glPoint2[0], glPoint2[1], glPoint2[2]);
            gl.End();

            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(glPoint2[0], glPoint2[1], glPoint2[2]);
            gl.Vertex3d(glScreenPoint3[0], glScreenPoint3[1], glScreenPoint3[2]);
            gl.End();

            gl.Disable(gl.GL_CULL_FACE);
            gl.Begin(gl._GL_TRIANGLES);
            gl.Color4f(1, 0, 0, 1);
            gl.Vertex3d(arrTopPoint[0], arrTopPoint[1], arrTopPoint[2]);
            gl.Vertex3d(arrBotPoint[0], arrBotPoint[1], arrBotPoint[2]);
            gl.Vertex3d(ArrSharpPoint[0], ArrSharpPoint[1], ArrSharpPoint[2]);
            gl.End();
            gl.Enable(gl.GL_CULL_FACE);
            return true;
        }

        #endregion

        /// <summary>
        /// Draws a straight leader from GlLeaderLocation to glScreenPoint2 with a solid head at the
        /// location. The head is sized in world units by Get3DArrowPoints rather than in pixels.
        /// </summary>
        public static bool DrawAnnotationLeader(double[] GlLeaderLocation, double[] glScreenPoint2, float[] LeaderColor)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            double[] palneNormal = new double[3];
            double[] dDirection = new double[3];
            DRARINIX.MathUtil.Vector.FindUnitVector(GlLeaderLocation, glScreenPoint2, dDirection);
            DRARINIX.MathUtil.Vector.Normalize(ref dDirection);
            // palneNormal is perpendicular to both the view normal and the leader, so the head is
            // wide across the leader within the screen plane.
            palneNormal = DRARINIX.MathUtil.Vector.Cross(zDir, dDirection);

            double[] ArrowSharpGl = new double[3];
            double[] ArrowTopPointGl = new double[3];
            double[] ArrowBottomPointGl = new double[3];
            // The head's base lies toward glScreenPoint2, so the tip points at GlLeaderLocation.
            // With the default spacing of 0.001 the head is 0.003 long.
            Get3DArrowPoints(GlLeaderLocation, palneNormal, dDirection, ArrowTopPointGl, ArrowBottomPointGl, ArrowSharpGl);

            // The line uses the colour that is current on entry. LeaderColor only reaches the
            // head, through DrawArrowTypes.
            GlUtility.DrawLine(GlLeaderLocation, glScreenPoint2);
            float[] ColorData = null;
            if (LeaderColor == null)
            {
                // The default alpha is 0, but DrawArrowTypes uses only RGB.
                ColorData = new float[] { 1, 0, 0, 0 }; //Red
            }
            else
            {
                // LeaderColor is copied into a new array and must hold four entries.
                ColorData = new float[] { LeaderColor[0], LeaderColor[1], LeaderColor[2], LeaderColor[3] };
            }

            // Annotation leaders always end in a solid arrow.
            int arrowType = (int)CCEARROWTYPE.DRARINIX_SOLID_ARROW;
            double[] newStartPoint = new double[3];
            DrawArrowTypes(arrowType, ArrowSharpGl, ArrowTopPointGl, ArrowBottomPointGl, ColorData, ref newStartPoint);

            palneNormal = null;
            dDirection = null;
            ArrowBottomPointGl = null;
            ArrowSharpGl = null;
            ArrowTopPointGl = null;
            xDir = null;
            yDir = null;
            zDir = null;
            return true;
        }

        /// <summary>
        /// Draws one point at the current point size without checking m_bSettings. Only the RGB of
        /// ColorData is used, and alpha is forced to 1.
        /// </summary>
        public static void RenderPoint(double[] l_dDimPointLocation, float[] ColorData)
        {
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
            gl.Begin(gl._GL_POINTS);
            gl.Vertex3d(l_dDimPointLocation[0], l_dDimPointLocation[1], l_dDimPointLocation[2]);
            gl.End();
        }

        /// <summary>
        /// Draws one point at the given size and colour. Alpha is forced to 1, and the point size
        /// in effect before the call is restored afterward.
        /// </summary>
        public static bool DrawPoint(double[] l_dDimPointLocation, float[] ColorData, float PointSize)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] r_fPointSize = new double[1];
            // The current point size is read back first so it can be restored once the point has
            // been drawn.
            gl.GetDoublev(gl._GL_POINT_SIZE, r_fPointSize);
            gl.PointSize(PointSize);
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
            gl.Begin(gl._GL_POINTS);
            gl.Vertex3d(l_dDimPointLocation[0], l_dDimPointLocation[1], l_dDimPointLocation[2]);
            gl.End();
            gl.PointSize((float)r_fPointSize[0]);
            r_fPointSize = null;
            return true;
        }

        /// <summary>
        /// Draws a fixed 5 px black point. Draw3DLeader uses it to mark the start of the leader.
        /// </summary>
        public static bool DrawPoint(double[] l_dDimPointLocation)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] r_fPointSize = new double[1];
            gl.GetDoublev(gl._GL_POINT_SIZE, r_fPointSize);
            gl.PointSize(5);
            gl.Color4f(0, 0, 0, 1);
            gl.Begin(gl._GL_POINTS);
            gl.Vertex3d(l_dDimPointLocation[0], l_dDimPointLocation[1], l_dDimPointLocation[2]);
            gl.End();
            gl.PointSize((float)r_fPointSize[0]);
            r_fPointSize = null;
            return true;
        }

        /// <summary>
        /// Draws a stippled line in the given RGBA between two GL points. Stippling is switched off
        /// afterward whatever its state was before the call.
        /// </summary>
        public static bool DrawAxisLine(double[] StPnt, double[] EndPnt, float[] RGBA)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            gl.Color4f(RGBA[0], RGBA[1], RGBA[2], RGBA[3]);
            // The factor of 4 stretches each bit of the pattern to 4 pixels, which gives a
            // long-dash pattern.
            gl.LineStipple(4, 0xFAFA);
            gl.Enable(gl._GL_LINE_STIPPLE);
            GlUtility.DrawLine(StPnt, EndPnt);
            gl.Disable(gl._GL_LINE_STIPPLE);
            return true;
        }//DrawAxisLine End

        /// <summary>
        /// RGBA here holds doubles, unlike the float arrays that most other colour parameters in
        /// this class take.
        /// </summary>
        public static bool DrawDottedLine(double[] StPnt, double[] EndPnt, double[] RGBA)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            // All four RGBA entries are applied. Stippling is enabled only for this one line.
            gl.Color4d(RGBA[0], RGBA[1], RGBA[2], RGBA[3]);
            gl.LineStipple(2, 0xAAAA);
            gl.Enable(gl._GL_LINE_STIPPLE);
            GlUtility.DrawLine(StPnt, EndPnt);
            gl.Disable(gl._GL_LINE_STIPPLE);
            return true;
        }
        /// <summary>
        /// Draws User specified  DottedLine 
        /// </summary>
        public static bool DrawDottedLine(double[] StPnt, double[] EndPnt, DottedLineParams lnParam, float LineWidth = 1)
        {
            // lnParam supplies the colour, the repeat factor and the pattern. LineWidth defaults
            // to 1, and the previous width is restored after the line.
            if (m_bSettings != true)
                return m_bSettings;

            double[] InitialLinewidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, InitialLinewidth);
            gl.LineWidth(LineWidth);
            gl.Color4d(lnParam.m_ClrRGBA[0], lnParam.m_ClrRGBA[1], lnParam.m_ClrRGBA[2], lnParam.m_ClrRGBA[3]);
            gl.LineStipple(lnParam.m_LnFactor, lnParam.m_LnType);
            gl.Enable(gl._GL_LINE_STIPPLE);

            GlUtility.DrawLine(StPnt, EndPnt);
            gl.Disable(gl._GL_LINE_STIPPLE);
            gl.LineWidth((float)InitialLinewidth[0]);
            InitialLinewidth = null;
            return true;
        }//Draw DottedLine With User Input End

        /// <summary>
        /// Draws a thick arc near both ends of the circle with an arrow head at each end.
        /// </summary>
        public static bool DrawRotateArcWithArrows(List<EsPoint> circlePoints, MoveCompPlane plane, float[] colorInfo)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            // The points taken are circle indices 5 down to 0, then Count-2 down to Count-6, which
            // gives an arc running across index 0. This needs at least 6 points. The two halves
            // stay distinct only from 12 points up.
            List<double[]> ArcPoints = new List<double[]>();
            // Example with 36 points: r from 5 down to 0 takes indices 5 to 0, and r from -1 to -5
            // takes indices 34 down to 30. The eleven points run from 5 through 0 to 30.
            for (int r = 5; r >= -5; r--)
            {
                int index = r;
                if (r < 0)
                {
                    index = circlePoints.Count + r - 1;
                }
                ArcPoints.Add(new double[] { circlePoints[index].X, circlePoints[index].Y, circlePoints[index].Z });
            }

            for (int t = 0; t < ArcPoints.Count - 1; t++)
            {
                double[] SegStart = new double[] { ArcPoints[t][0], ArcPoints[t][1], ArcPoints[t][2] };
                double[] SegEnd = new double[] { ArcPoints[t + 1][0], ArcPoints[t + 1][1], ArcPoints[t + 1][2] };
                gl.Color4f(colorInfo[0], colorInfo[1], colorInfo[2], colorInfo[3]);
                // Each of the ten segments is drawn 5 px wide. The colour is set again before
                // every segment.
                DrawLine(SegStart, SegEnd, 5);
            }

            // StartPoint is circlePoints[5], which is also the first entry of ArcPoints.
            double[] StartPoint = new double[] { ArcPoints[0][0], ArcPoints[0][1], ArcPoints[0][2] };
            double[] StartRadial = new double[] { circlePoints[5].X - plane.m_CircleCenter[0],
                                                  circlePoints[5].Y - plane.m_CircleCenter[1],
                                                  circlePoints[5].Z - plane.m_CircleCenter[2] };
            // The default start tangent is the normal crossed with the start radial. The end
            // tangent crosses in the opposite order, so the two heads point in opposite senses
            // round the circle.
            double[] StartDir = VectorMath.VectorCross(plane.m_PlaneNormal, StartRadial);

            EsPoint LastArcPoint = circlePoints[circlePoints.Count - 6];
            double[] EndPoint = new double[] { LastArcPoint.X, LastArcPoint.Y, LastArcPoint.Z };
            double[] EndRadial = new double[] { LastArcPoint.X - plane.m_CircleCenter[0],
                                                LastArcPoint.Y - plane.m_CircleCenter[1],
                                                LastArcPoint.Z - plane.m_CircleCenter[2] };
            double[] EndDir = VectorMath.VectorCross(EndRadial, plane.m_PlaneNormal);

            // With RefDirection, m_ClipFaceRefDir takes the place of the plane normal in the cross
            // product. With NormalDirection, the normal crossed with that direction is used. Any
            // other value keeps the defaults computed above.
            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.RefDirection)
            {
                StartDir = VectorMath.VectorCross(plane.m_ClipFaceRefDir, StartRadial);
            }
            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.NormalDirection)
            {
                StartDir = VectorMath.VectorCross(StartRadial, Vector.Cross(plane.m_PlaneNormal, plane.m_ClipFaceRefDir));
            }
            // The start arrow sits on circlePoints[5] and the end arrow on circlePoints[Count-6],
            // the two outer ends of that arc. The tangent flips with plane.m_ArrowDir.
            DrawArrowHead(StartPoint, StartDir, true, colorInfo, 6, 20);

            // Text location just outside the start of the arc
            double[] OutwardDir = VectorMath.VectorSubtract(StartPoint, plane.m_CircleCenter);
            // The outward direction is the radial from the circle centre. ComputeLineEnd turns it
            // into a screen direction, from which the text anchor is then placed.
            double[] OutwardPoint = new double[3];
            ComputeLineEnd(StartPoint, OutwardDir, 1, OutwardPoint);
            double[] StartInScreen = new double[3];
            double[] OutwardInScreen = new double[3];
            ConvertGlPntToScreenPnt(StartPoint, StartInScreen);
            ConvertGlPntToScreenPnt(OutwardPoint, OutwardInScreen);
            double[] OutwardDirInScreen = new double[3];
            double[] TextPointInScreen = new double[3];
            double[] TextPoint = new double[3];
            Vector.FindUnitVector(StartInScreen, OutwardInScreen, OutwardDirInScreen);
            // The text anchor is placed 18 px outward on screen from the arc start and stored on
            // the plane for the caller.
            Vector.FindEndPoint(StartInScreen, 18, OutwardDirInScreen, TextPointInScreen);
            ConvertScreenPntToGlPnt(TextPointInScreen, TextPoint);
            // The caller's plane object is changed as a side effect, and m_TextPoint receives a
            // new array on every call.
            plane.m_TextPoint = TextPoint;

            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.RefDirection)
            {
                EndDir = VectorMath.VectorCross(EndRadial, plane.m_ClipFaceRefDir);
            }
            if (plane.m_ArrowDir == MoveCompPlane.ArrowDir.NormalDirection)
            {
                EndDir = VectorMath.VectorCross(Vector.Cross(plane.m_PlaneNormal, plane.m_ClipFaceRefDir), EndRadial);
            }
            // The end head is drawn 20 px wide at circlePoints[Count-6], just like the start head
            // at the other end of the arc.
            DrawArrowHead(EndPoint, EndDir, true, colorInfo, 6, 20);
            return true;
        }

        /// <summary>
        /// Draws a line between world points with optional heads sized in world units. The view
        /// normal is taken from glTransformation rather than from the cached axes, so the heads lie
        /// flat in that plane.
        /// </summary>
        public static void Draw3DLine(double[] StPt, int StArrowType, double[] EndPt, int EndArrowType, double[] glTransformation, float[] ColorData)
        {
            double[] NewLinePoint = new double[3];
            double[] LineDir = new double[3];
            double[] ArrowHeightDir = new double[3];
            // The view normal is taken from the third column of the row-major matrix built by
            // Set3DTextTransfMatrix.
            double[] zDir = new double[] { glTransformation[2], glTransformation[6], glTransformation[10] };
            // LineDir points from start to end. For the start head it is the length axis, so the
            // base lies toward the end and the tip on StPt.
            Vector.FindUnitVector(StPt, EndPt, LineDir);
            Vector.Normalize(ref LineDir);
            ArrowHeightDir = Vector.Cross(zDir, LineDir);
            Vector.Normalize(ref ArrowHeightDir);

            if (StArrowType != 0)
            {
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                double[] ArrowSharp = new double[3];
                // Passing StArrowType lets the hollow and triangle types get the smaller world
                // size from Get3DArrowPoints.
                Get3DArrowPoints(StArrowType, StPt, ArrowHeightDir, LineDir, ArrowTop, ArrowBottom, ArrowSharp);
                DrawArrowTypes(StArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLinePoint);
                // StPt is overwritten in place with the leader start returned by DrawArrowTypes.
                // The caller's array no longer holds the original point after the call.
                StPt[0] = NewLinePoint[0];
                StPt[1] = NewLinePoint[1];
                StPt[2] = NewLinePoint[2];
                ArrowTop = null;
                ArrowBottom = null;
                ArrowSharp = null;
            }
            if (EndArrowType != 0)
            {
                // The direction is reversed so that the end head's base lies back toward the
                // start.
                LineDir[0] = -1 * LineDir[0];
                LineDir[1] = -1 * LineDir[1];
                LineDir[2] = -1 * LineDir[2];
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                double[] ArrowSharp = new double[3];
                // The end arrow uses the overload without an arrow type, so its world size is
                // always the plain-arrow size whatever EndArrowType is.
                Get3DArrowPoints(EndPt, ArrowHeightDir, LineDir, ArrowTop, ArrowBottom, ArrowSharp);
                DrawArrowTypes(EndArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLinePoint);
                // EndPt is overwritten in place with the leader start, the same as StPt.
                EndPt[0] = NewLinePoint[0];
                EndPt[1] = NewLinePoint[1];
                EndPt[2] = NewLinePoint[2];
                ArrowTop = null;
                ArrowBottom = null;
                ArrowSharp = null;
            }
            // The shaft runs between the moved end points. ColorData needs four entries here,
            // while the heads use only its RGB.
            DrawLine(StPt, EndPt, ColorData);
            LineDir = null;
            ArrowHeightDir = null;
            NewLinePoint = null;
        }

        /// <summary>
        /// The screen-sized counterpart of Draw3DLine. Heads are built in pixels by GetArrowPoints,
        /// with the width axis taken from the cached view normal.
        /// </summary>
        public static void DrawLine(double[] StPt, int StArrowType, double[] EndPt, int EndArrowType, float[] ColorData)
        {
            double[] NewLinePoint = new double[3];
            double[] LineDir = new double[3];
            double[] StInScreen = new double[3];
            double[] EndInScreen = new double[3];
            ConvertGlPntToScreenPnt(StPt, StInScreen);
            ConvertGlPntToScreenPnt(EndPt, EndInScreen);
            Vector.FindUnitVector(StPt, EndPt, LineDir);

            double[] xDir = new double[3];
            double[] yDir = new double[3];
            double[] zDir = new double[3];
            GetCurrentTransformation(ref xDir, ref yDir, ref zDir);

            double[] ArrowHeightDir = new double[3];
            Vector.Normalize(ref LineDir);
            // ArrowHeightDir is perpendicular to the view normal and to the line, so the heads lie
            // flat in the screen plane.
            ArrowHeightDir = Vector.Cross(zDir, LineDir);

            if (StArrowType != 0)
            {
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                double[] ArrowSharp = new double[3];
                // The arguments are passed in the order top, bottom, sharp, while the parameters
                // are named top, bottom, sharp in a different order. The arrays are filled as
                // GetArrowPoints names them.
                GetArrowPoints(StPt, ArrowHeightDir, LineDir, ArrowTop, ArrowBottom, ArrowSharp);
                DrawArrowTypes(StArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLinePoint);
                // The caller's StPt is moved to the leader start, so the line begins behind the
                // arrow head.
                StPt[0] = NewLinePoint[0];
                StPt[1] = NewLinePoint[1];
                StPt[2] = NewLinePoint[2];
                ArrowTop = null;
                ArrowBottom = null;
                ArrowSharp = null;
            }
            if (EndArrowType != 0)
            {
                // The direction is flipped so that the end head's base sits 18 px back toward the
                // start.
                LineDir[0] = -1 * LineDir[0];
                LineDir[1] = -1 * LineDir[1];
                LineDir[2] = -1 * LineDir[2];
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                double[] ArrowSharp = new double[3];
                GetArrowPoints(EndPt, ArrowHeightDir, LineDir, ArrowTop, ArrowBottom, ArrowSharp);
                DrawArrowTypes(EndArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLinePoint);
                EndPt[0] = NewLinePoint[0];
                EndPt[1] = NewLinePoint[1];
                EndPt[2] = NewLinePoint[2];
                ArrowTop = null;
                ArrowBottom = null;
                ArrowSharp = null;
            }
            // Both ends may have moved. ColorData must hold four entries, because this line uses
            // its alpha.
            DrawLine(StPt, EndPt, ColorData);
            ArrowHeightDir = null;
            xDir = null;
            yDir = null;
            zDir = null;
            LineDir = null;
            StInScreen = null;
            EndInScreen = null;
            NewLinePoint = null;
        }

        /// <summary>
        /// Draws the arrow head of the given type and returns the point where the leader line should start.
        /// </summary>
        public static void DrawArrowTypes(int arrowType, double[] SharpPoint, double[] TopPoint, double[] BottomPoint, float[] ColorData, ref double[] newLeaderStart)
        {
            // Callers get the tip as the leader start, except for the hollow and triangle types,
            // which override it below.
            if (newLeaderStart == null)
            {
                // A null reference is replaced by a new array, which the ref parameter hands back
                // to the caller.
                newLeaderStart = new double[3];
            }
            newLeaderStart[0] = SharpPoint[0];
            newLeaderStart[1] = SharpPoint[1];
            newLeaderStart[2] = SharpPoint[2];

            // Alpha in ColorData is ignored here, because only RGB is set.
            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            // Unknown codes, and code 0, fall through to the default case. They draw nothing and
            // leave newLeaderStart at the tip.
            switch ((CCEARROWTYPE)arrowType)
            {
                // The vee is drawn open, through the two base corners and the tip.
                case CCEARROWTYPE.DRARINIX_VEE_ARROW:
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                    gl.Vertex3d(SharpPoint[0], SharpPoint[1], SharpPoint[2]);
                    gl.Vertex3d(BottomPoint[0], BottomPoint[1], BottomPoint[2]);
                    gl.End();
                    break;

                case CCEARROWTYPE.DRARINIX_INVERTEDVEE_ARROW:
                    {
                        // The vee is mirrored only along world X by reflecting the base corners
                        // about the tip's X. Other axes are left as they are.
                        double XOffset = TopPoint[0] - SharpPoint[0];
                        gl.Begin(gl._GL_LINE_STRIP);
                        // Example: a tip X of 10 and a top X of 7 give an XOffset of -3, so the
                        // top is drawn at X 13, reflected about the tip.
                        gl.Vertex3d(TopPoint[0] - 2 * XOffset, TopPoint[1], TopPoint[2]);
                        gl.Vertex3d(SharpPoint[0], SharpPoint[1], SharpPoint[2]);
                        gl.Vertex3d(BottomPoint[0] - 2 * XOffset, BottomPoint[1], BottomPoint[2]);
                        gl.End();
                    }
                    break;

                case CCEARROWTYPE.DRARINIX_SOLID_ARROW:
                    // Culling is switched off so the triangle is seen from both sides. It is
                    // enabled again afterward, even if it was off on entry.
                    gl.Disable(gl.GL_CULL_FACE);
                    gl.Begin(gl._GL_TRIANGLES);
                    gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                    gl.Vertex3d(BottomPoint[0], BottomPoint[1], BottomPoint[2]);
                    gl.Vertex3d(SharpPoint[0], SharpPoint[1], SharpPoint[2]);
                    gl.End();
                    gl.Enable(gl.GL_CULL_FACE);
                    break;

                case CCEARROWTYPE.DRARINIX_HOLLOW_ARROW:
                    {
                        double[] TopToBottomDir = new double[3];
                        double[] BaseMidPoint = new double[3];
                        Vector.FindUnitVector(TopPoint, BottomPoint, TopToBottomDir);
                        double BaseLength = Vector.Distance(TopPoint, BottomPoint);
                        Vector.FindEndPoint(TopPoint, BaseLength / 2, TopToBottomDir, BaseMidPoint);
                        // The leader starts at the middle of the base so it does not cross the
                        // hollow outline.
                        newLeaderStart[0] = BaseMidPoint[0];
                        newLeaderStart[1] = BaseMidPoint[1];
                        newLeaderStart[2] = BaseMidPoint[2];
                        BaseMidPoint = null;
                        TopToBottomDir = null;

                        // The outline closes by returning to TopPoint: top, bottom, tip, top.
                        gl.Begin(gl._GL_LINE_STRIP);
                        gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                        gl.Vertex3d(BottomPoint[0], BottomPoint[1], BottomPoint[2]);
                        gl.Vertex3d(SharpPoint[0], SharpPoint[1], SharpPoint[2]);
                        gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                        gl.End();
                    }
                    break;

                case CCEARROWTYPE.DRARINIX_SOLID_TRIANGLE_ARROW:
                case CCEARROWTYPE.DRARINIX_HOLLOW_TRIANGLE_ARROW:
                    {
                        double[] BottomToTopDir = new double[3];
                        double[] TopToBottomDir = new double[3];
                        double[] ToSharpDir = new double[3];
                        double[] FromSharpDir = new double[3];
                        double[] BaseCenter = new double[3];

                        Vector.FindUnitVector(BottomPoint, TopPoint, BottomToTopDir);
                        TopToBottomDir[0] = -1 * BottomToTopDir[0];
                        TopToBottomDir[1] = -1 * BottomToTopDir[1];
                        TopToBottomDir[2] = -1 * BottomToTopDir[2];
                        // Example: with a base 2 units wide, the new rear vertex lies 8 behind the
                        // tip, and the two corners lie 6 either side of the axis and 8 forward,
                        // level with the tip.
                        double BaseLength = Vector.Distance(TopPoint, BottomPoint);
                        // This first BaseCenter is the original base midpoint. It is used only to
                        // find the direction to the tip before it is overwritten below.
                        Vector.FindEndPoint(TopPoint, BaseLength / 2, TopToBottomDir, BaseCenter);
                        Vector.FindUnitVector(BaseCenter, SharpPoint, ToSharpDir);
                        FromSharpDir[0] = -1 * ToSharpDir[0];
                        FromSharpDir[1] = -1 * ToSharpDir[1];
                        FromSharpDir[2] = -1 * ToSharpDir[2];

                        // BaseCenter moves 4 base lengths back from the tip. Top and bottom are
                        // rebuilt 3 base lengths either side of it and then pushed 4 base lengths
                        // forward. The triangle therefore has its wide edge through the tip line
                        // and its point at BaseCenter.
                        Vector.FindEndPoint(SharpPoint, BaseLength * 4, FromSharpDir, BaseCenter);
                        // TopPoint and BottomPoint are written in place, so the caller's arrays
                        // come back holding the enlarged triangle corners.
                        Vector.FindEndPoint(BaseCenter, BaseLength * 3, BottomToTopDir, TopPoint);
                        Vector.FindEndPoint(BaseCenter, BaseLength * 3, TopToBottomDir, BottomPoint);
                        Vector.FindEndPoint(TopPoint, BaseLength * 4, ToSharpDir, TopPoint);
                        Vector.FindEndPoint(BottomPoint, BaseLength * 4, ToSharpDir, BottomPoint);

                        if (arrowType == (int)CCEARROWTYPE.DRARINIX_SOLID_TRIANGLE_ARROW)
                        {
                            gl.Disable(gl.GL_CULL_FACE);
                            gl.Begin(gl._GL_TRIANGLES);
                            gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                            gl.Vertex3d(BottomPoint[0], BottomPoint[1], BottomPoint[2]);
                            gl.Vertex3d(BaseCenter[0], BaseCenter[1], BaseCenter[2]);
                            gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                            gl.End();
                            gl.Enable(gl.GL_CULL_FACE);
                        }
                        else
                        {
                            gl.Begin(gl._GL_LINE_STRIP);
                            gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                            gl.Vertex3d(BottomPoint[0], BottomPoint[1], BottomPoint[2]);
                            gl.Vertex3d(BaseCenter[0], BaseCenter[1], BaseCenter[2]);
                            gl.Vertex3d(TopPoint[0], TopPoint[1], TopPoint[2]);
                            gl.End();
                        }
                        // The leader for both triangle types starts at the rear vertex, not at the
                        // tip.
                        newLeaderStart[0] = BaseCenter[0];
                        newLeaderStart[1] = BaseCenter[1];
                        newLeaderStart[2] = BaseCenter[2];

                        FromSharpDir = null;
                        TopToBottomDir = null;
                        BaseCenter = null;
                        ToSharpDir = null;
                        BottomToTopDir = null;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the width for this one line and then restores the width that was read back before
        /// it.
        /// </summary>
        public static bool DrawLine(double[] StPnt, double[] EndPnt, double Linewidth)
        {
            double[] InitialLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, InitialLineWidth);
            gl.LineWidth((float)Linewidth);
            bool bDrawn = DrawLine(StPnt, EndPnt);
            gl.LineWidth((float)InitialLineWidth[0]);
            InitialLineWidth = null;
            return bDrawn;
        }

        /// <summary>
        /// ColorData must hold four entries. The colour stays set after the call, while the line
        /// width is restored.
        /// </summary>
        public static bool DrawLine(double[] StPnt, double[] EndPnt, double Linewidth, float[] ColorData)
        {
            double[] InitialLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, InitialLineWidth);
            gl.LineWidth((float)Linewidth);
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
            bool bDrawn = DrawLine(StPnt, EndPnt);
            gl.LineWidth((float)InitialLineWidth[0]);
            InitialLineWidth = null;
            return bDrawn;
        }

        /// <summary>
        /// The base line primitive. It makes no m_bSettings check, draws with the colour and width
        /// currently set, and always returns true.
        /// </summary>
        public static bool DrawLine(double[] StPnt, double[] EndPnt)
        {
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(StPnt[0], StPnt[1], StPnt[2]);
            gl.Vertex3d(EndPnt[0], EndPnt[1], EndPnt[2]);
            gl.End();
            return true;
        }

        public static bool DrawLine(double[] StPnt, double[] EndPnt, float[] ColorData)
        {
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
            return DrawLine(StPnt, EndPnt);
        }

        /// <summary>
        /// Projects with the matrices and viewport current at the call, so any push, translate or
        /// scale in effect is included. Window Y grows up from the bottom of the viewport, and with
        /// the default depth range, points inside the view get depths from 0 at the near plane to 1
        /// at the far plane.
        /// </summary>
        public static void ConvertGlPntToScreenPnt(double[] GlPoint, double[] ScreenPoint)
        {
            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelview);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, projection);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
            // The results are written straight into ScreenPoint, which must hold at least three
            // entries.
            glu.Project(GlPoint[0], GlPoint[1], GlPoint[2], modelview, projection, viewport,
                        out ScreenPoint[0], out ScreenPoint[1], out ScreenPoint[2]);
            modelview = null;
            projection = null;
            viewport = null;
        }

        /// <summary>
        /// The inverse of ConvertGlPntToScreenPnt. Feeding back a projected point with its depth
        /// returns the original point up to rounding, which every pixel-offset helper in this class
        /// relies on.
        /// </summary>
        public static void ConvertScreenPntToGlPnt(double[] ScreenPoint, double[] GlPoint)
        {
            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelview);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, projection);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
            glu.UnProject(ScreenPoint[0], ScreenPoint[1], ScreenPoint[2], modelview, projection, viewport,
                          out GlPoint[0], out GlPoint[1], out GlPoint[2]);
            modelview = null;
            projection = null;
            viewport = null;
        }

        /// <summary>
        /// The size is in pixels of the device behind the cached Graphics. MeasureString adds GDI+
        /// default padding, so boxes sized from this result are a little larger than the glyphs.
        /// </summary>
        public static System.Drawing.SizeF GetTextSize(System.Drawing.Font m_font, string m_text)
        {
            return Infragistics.Win.DrawUtility.GetCachedGraphics((Control)null).MeasureString(m_text, m_font);
        }

        /// <summary>
        /// The arrays must hold 16, 16 and 4 entries, which receive the modelview, the projection
        /// and the viewport.
        /// </summary>
        public static void GetGlCurrentMatrixViewPort(double[] ModelwMatrix, double[] ProjMatrix, int[] viewport)
        {
            gl.GetDoublev(gl.MODELVIEW_MATRIX, ModelwMatrix);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, ProjMatrix);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
        }

        /// <summary>
        /// These are the axes cached by SetScreenTransforms or ComputeScreenXYZAxesTransform, not
        /// values read from GL now. They are stale until one of those is called after a view
        /// change. The default is the identity axes.
        /// </summary>
        public static void GetCurrentTransformation(ref double[] x, ref double[] y, ref double[] z)
        {
            // Copies values into the caller's arrays, each of which must hold three entries. The
            // ref parameters are never reassigned.
            for (int i = 0; i < 3; i++)
            {
                x[i] = mXDir[i];
                y[i] = mYDir[i];
                z[i] = mZDir[i];
            }
        }

        /// <summary>
        /// Computes the screen X, Y and Z axes in world coordinates from the inverse of the given matrix.
        /// </summary>
        public static void ComputeScreenXYZAxesTransform(double[] m, ref double[] mXDir, ref double[] mYDir, ref double[] mZDir)
        {
            // The 16 values are read row by row into Matrix. Rows 0 to 2 of the inverse are then
            // taken as the screen X, Y and Z axes in world space.
            double[][] Matrix = new double[4][];
            double[][] Inverse = new double[4][];
            int index = 0;
            for (int i = 0; i < 4; i++)
            {
                Matrix[i] = new double[4];
                Inverse[i] = new double[4];
                for (int j = 0; j < 4; j++)
                {
                    Matrix[i][j] = m[index];
                    index++;
                }
            }
            DRARINIX.MathUtil.Matrix4X4.Invert(Matrix, Inverse);
            mXDir[0] = Inverse[0][0];
            mXDir[1] = Inverse[0][1];
            mXDir[2] = Inverse[0][2];
            mYDir[0] = Inverse[1][0];
            mYDir[1] = Inverse[1][1];
            mYDir[2] = Inverse[1][2];
            mZDir[0] = Inverse[2][0];
            mZDir[1] = Inverse[2][1];
            mZDir[2] = Inverse[2][2];
            // The three rows are normalized, so any scale in the matrix does not change the length
            // of the axes.
            Vector.Normalize(ref mXDir);
            Vector.Normalize(ref mYDir);
            Vector.Normalize(ref mZDir);
            // Assigning null to m only clears the local parameter. The caller's array is
            // untouched.
            m = null;
            Matrix = null;
            Inverse = null;
        }

        /// <summary>
        /// Copies into the cached axes that GetCurrentTransformation hands out, and through it to
        /// ComputeLineEnd and the arrow, plane, leader and dimension helpers. It has to be called
        /// again after each view change.
        /// </summary>
        public static void SetScreenTransforms(double[] XDir, double[] YDir, double[] ZDir)
        {
            for (int i = 0; i < 3; i++)
            {
                mXDir[i] = XDir[i];
                mYDir[i] = YDir[i];
                mZDir[i] = ZDir[i];
            }
        }

        /// <summary>
        /// The plain-arrow overload. Type 0 selects the larger plain size.
        /// </summary>
        public static void Get3DArrowPoints(double[] GlArrowEndPoint, double[] HeightDirection, double[] LenghtDirection,
                                            double[] ArrowTopPoint, double[] ArrowBottomPoint, double[] ArrowSharpPoint)
        {
            Get3DArrowPoints((int)CCEARROWTYPE.DRARINIX_ARROW_NONE, GlArrowEndPoint, HeightDirection, LenghtDirection, ArrowTopPoint, ArrowBottomPoint, ArrowSharpPoint);
        }

        /// <summary>
        /// Sizes are in world units taken from GL3DSpacing. With 0.001, a plain arrow has its base
        /// 0.003 back and a half-width of 0.0005. The hollow and triangle types get a base 0.001
        /// back and a half-width of about 0.000167.
        /// </summary>
        public static void Get3DArrowPoints(int ArrowType, double[] GlArrowEndPoint, double[] HeightDirection, double[] LenghtDirection,
                                            double[] ArrowTopPoint, double[] ArrowBottomPoint, double[] ArrowSharpPoint)
        {
            double[] BaseCenter = new double[3];
            double[] NegHeightDir = new double[3];
            NegHeightDir[0] = -1 * HeightDirection[0];
            NegHeightDir[1] = -1 * HeightDirection[1];
            NegHeightDir[2] = -1 * HeightDirection[2];

            // Only the hollow code and the two triangle codes get the small size. Every other
            // value, unknown ones included, gets the plain size.
            CCEARROWTYPE Type = (CCEARROWTYPE)ArrowType;
            if (Type == CCEARROWTYPE.DRARINIX_HOLLOW_ARROW || Type == CCEARROWTYPE.DRARINIX_SOLID_TRIANGLE_ARROW ||
                Type == CCEARROWTYPE.DRARINIX_HOLLOW_TRIANGLE_ARROW)
            {
                Vector.FindEndPoint(GlArrowEndPoint, GL3DSpacing, LenghtDirection, BaseCenter);
                Vector.FindEndPoint(BaseCenter, GL3DSpacing / 6, HeightDirection, ArrowTopPoint);
                Vector.FindEndPoint(BaseCenter, GL3DSpacing / 6, NegHeightDir, ArrowBottomPoint);
            }
            else
            {
                Vector.FindEndPoint(GlArrowEndPoint, GL3DSpacing * 3, LenghtDirection, BaseCenter);
                Vector.FindEndPoint(BaseCenter, GL3DSpacing * 3 / 6, HeightDirection, ArrowTopPoint);
                Vector.FindEndPoint(BaseCenter, GL3DSpacing * 3 / 6, NegHeightDir, ArrowBottomPoint);
            }
            // The tip is the given end point itself. The base lies along LenghtDirection from it,
            // so that axis must point from the tip toward the tail.
            ArrowSharpPoint[0] = GlArrowEndPoint[0];
            ArrowSharpPoint[1] = GlArrowEndPoint[1];
            ArrowSharpPoint[2] = GlArrowEndPoint[2];
            BaseCenter = null;
            NegHeightDir = null;
        }

        /// <summary>
        /// The default-width overload, which passes m_ArrowWidth, 6 px, as the base width.
        /// </summary>
        public static void GetArrowPoints(double[] GlArrowEndPoint, double[] HeightDirection, double[] LenghtDirection,
                                          double[] ArrowTopPoint, double[] ArrowBottomPoint, double[] ArrowSharpPoint)
        {
            GetArrowPoints(GlArrowEndPoint, HeightDirection, LenghtDirection, ArrowTopPoint, ArrowBottomPoint, ArrowSharpPoint, m_ArrowWidth);
        }

        /// <summary>
        /// The sharp point stays at GlArrowEndPoint. The base lies m_ArrowLength (18) px back along
        /// LenghtDirection on screen, and top and bottom are ArrowWidth/2 px to either side. The
        /// default width of 6 gives plus or minus 3 px.
        /// </summary>
        public static void GetArrowPoints(double[] GlArrowEndPoint, double[] HeightDirection, double[] LenghtDirection,
                                          double[] ArrowTopPoint, double[] ArrowBottomPoint, double[] ArrowSharpPoint, double ArrowWidth)
        {
            double[] EndInScreen = new double[3];
            double[] TopInScreen = new double[3];
            double[] BottomInScreen = new double[3];
            double[] LengthPointInScreen = new double[3];
            double[] HeightPointInScreen = new double[3];
            ConvertGlPntToScreenPnt(GlArrowEndPoint, EndInScreen);

            double[] LengthDirInScreen = new double[3];
            double[] HeightDirInScreen = new double[3];
            LengthDirInScreen[0] = LenghtDirection[0];
            LengthDirInScreen[1] = LenghtDirection[1];
            LengthDirInScreen[2] = LenghtDirection[2];

            double[] LengthPoint = new double[3];
            double[] HeightPoint = new double[3];
            // The 0.005 world steps only serve to find the screen directions of the length and
            // height axes. The result is independent of that step size unless the projection is
            // strongly perspective.
            Vector.FindEndPoint(GlArrowEndPoint, 0.005, LengthDirInScreen, LengthPoint);
            Vector.FindEndPoint(LengthPoint, 0.005, HeightDirection, HeightPoint);
            ConvertGlPntToScreenPnt(LengthPoint, LengthPointInScreen);
            ConvertGlPntToScreenPnt(HeightPoint, HeightPointInScreen);
            // HeightDirInScreen points from the offset height point back to the length point. The
            // top corner therefore falls on the side of the screen opposite to HeightDirection.
            Vector.FindUnitVector(HeightPointInScreen, LengthPointInScreen, HeightDirInScreen);
            // This is the screen direction from the tip to the length step point. A
            // LenghtDirection along the view axis gives a zero vector here, which the arrow
            // callers avoid by checking for that case first.
            Vector.FindUnitVector(EndInScreen, LengthPointInScreen, LengthDirInScreen);
            LengthDirInScreen = VectorMath.VectorNormalise(LengthDirInScreen);
            HeightDirInScreen = VectorMath.VectorNormalise(HeightDirInScreen);

            double[] BaseInScreen = new double[3];
            // Example: a tip at (100,100) with screen length direction (1,0) gives a base at
            // (118,100). With width 6 the corners are at (118,97) and (118,103).
            Vector.FindEndPoint(EndInScreen, m_ArrowLength, LengthDirInScreen, BaseInScreen);
            Vector.FindEndPoint(BaseInScreen, ArrowWidth / 2, HeightDirInScreen, TopInScreen);
            HeightDirInScreen[0] = -1 * HeightDirInScreen[0];
            HeightDirInScreen[1] = -1 * HeightDirInScreen[1];
            HeightDirInScreen[2] = -1 * HeightDirInScreen[2];
            Vector.FindEndPoint(BaseInScreen, ArrowWidth / 2, HeightDirInScreen, BottomInScreen);

            // The tip is converted back from screen space rather than copied, so it can differ
            // from GlArrowEndPoint by rounding.
            ConvertScreenPntToGlPnt(EndInScreen, ArrowSharpPoint);
            ConvertScreenPntToGlPnt(BottomInScreen, ArrowBottomPoint);
            ConvertScreenPntToGlPnt(TopInScreen, ArrowTopPoint);

            EndInScreen = null;
            TopInScreen = null;
            BottomInScreen = null;
            LengthPointInScreen = null;
            HeightPointInScreen = null;
            LengthDirInScreen = null;
            HeightDirInScreen = null;
            BaseInScreen = null;
        }

        /// <summary>
        /// Finds where the screen line from DimScreenStatPnt to DimScreenEndPnt enters and leaves a
        /// text box of the given pixel size centred on its midpoint. Both crossing points are
        /// returned as GL points.
        /// </summary>
        public static void GetTextSplitPoints(double[] DimScreenStatPnt, double[] DimScreenEndPnt, double TextWidth, double TextHeight,
                                              double[] SplitPnt1, double[] SplitPnt2)
        {
            double[] MidPoint = new double[3];
            double[] DimDir = new double[3];
            Vector.FindUnitVector(DimScreenStatPnt, DimScreenEndPnt, DimDir);
            double DimLength = Vector.Distance(DimScreenStatPnt, DimScreenEndPnt);
            Vector.FindEndPoint(DimScreenStatPnt, DimLength / 2, DimDir, MidPoint);

            double[] TextBottomLeft = new double[3];
            double[] TextTopLeft = new double[3];
            // The box corners are placed half the text width to the left of the midpoint and half
            // the height below and above it.
            TextBottomLeft[0] = MidPoint[0] - TextWidth / 2;
            TextBottomLeft[1] = MidPoint[1] - TextHeight / 2;
            TextBottomLeft[2] = MidPoint[2];
            TextTopLeft[0] = MidPoint[0] - TextWidth / 2;
            TextTopLeft[1] = MidPoint[1] + TextHeight / 2;
            TextTopLeft[2] = MidPoint[2];

            double[] BottomLeftDir = new double[3];
            double[] TopLeftDir = new double[3];
            // These two directions point from the box's bottom-left and top-left corners toward
            // its centre.
            Vector.FindUnitVector(TextBottomLeft, MidPoint, BottomLeftDir);
            Vector.FindUnitVector(TextTopLeft, MidPoint, TopLeftDir);

            double[] YAxis = new double[] { 0, 1, 0 };
            // Angles are measured from the screen Y axis. If the line's angle lies between the
            // angles of the text box's bottom-left and top-left corners, the line leaves the box
            // through its left and right sides.
            double DimAngle = Vector.FindAngleBtwn2Vect(YAxis, DimDir);
            double BottomLeftAngle = Vector.FindAngleBtwn2Vect(YAxis, BottomLeftDir);
            double TopLeftAngle = Vector.FindAngleBtwn2Vect(YAxis, TopLeftDir);

            double[] Split1InScreen = new double[3];
            double[] Split2InScreen = new double[3];
            // Example: a horizontal line is 90 degrees from Y. For a 60 by 14 px box the corner
            // directions lie at about 77 and 103 degrees, so the side case applies and the gap is
            // 60 px.
            if (DimAngle > BottomLeftAngle && DimAngle < TopLeftAngle)
            {
                // Line leaves the text through its left/right sides
                Vector.FindEndPoint(DimScreenStatPnt, DimLength / 2 - TextWidth / 2, DimDir, Split1InScreen);
                Vector.FindEndPoint(DimScreenStatPnt, DimLength / 2 + TextWidth / 2, DimDir, Split2InScreen);
            }
            else
            {
                // Line leaves the text through its top/bottom sides
                double HalfGap = Math.Abs(TextHeight / 2 / Math.Cos(DimAngle));
                // Example: a vertical line has a cosine of 1, so HalfGap is half the height and a
                // 14 px text leaves a 14 px gap.
                Vector.FindEndPoint(DimScreenStatPnt, DimLength / 2 - HalfGap, DimDir, Split1InScreen);
                Vector.FindEndPoint(DimScreenStatPnt, DimLength / 2 + HalfGap, DimDir, Split2InScreen);
            }

            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            GetGlCurrentMatrixViewPort(modelview, projection, viewport);
            // The split points are unprojected at the screen depth of the line, which keeps them
            // on the dimension line in world space.
            glu.UnProject(Split1InScreen[0], Split1InScreen[1], Split1InScreen[2], modelview, projection, viewport,
                          out SplitPnt1[0], out SplitPnt1[1], out SplitPnt1[2]);
            glu.UnProject(Split2InScreen[0], Split2InScreen[1], Split2InScreen[2], modelview, projection, viewport,
                          out SplitPnt2[0], out SplitPnt2[1], out SplitPnt2[2]);

            MidPoint = null;
            DimDir = null;
            modelview = null;
            viewport = null;
            projection = null;
            Split1InScreen = null;
            TextBottomLeft = null;
            TextTopLeft = null;
            Split2InScreen = null;
        }

        /// <summary>
        /// Shifts a screen point left and down by the given pixel amounts and unprojects it at the
        /// same depth. Passing half the text size turns a centre point into a bottom-left corner.
        /// </summary>
        public static void GetTextStartPosition(double TextWidthInPixel, double TextHeightInPixel, double[] ScrenTextLoc, double[] GlTextStarPoint)
        {
            double[] TextStartInScreen = new double[3];
            TextStartInScreen[0] = ScrenTextLoc[0] - TextWidthInPixel;
            TextStartInScreen[1] = ScrenTextLoc[1] - TextHeightInPixel;
            TextStartInScreen[2] = ScrenTextLoc[2];

            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            GetGlCurrentMatrixViewPort(modelview, projection, viewport);
            glu.UnProject(TextStartInScreen[0], TextStartInScreen[1], TextStartInScreen[2], modelview, projection, viewport,
                          out GlTextStarPoint[0], out GlTextStarPoint[1], out GlTextStarPoint[2]);
            TextStartInScreen = null;
            modelview = null;
            projection = null;
            viewport = null;
        }

        /// <summary>
        /// Starts overlay drawing: lighting is turned off, blending is turned on with depth ALWAYS,
        /// smoothing is turned on, and then the flag that overlay methods check is set. It is meant
        /// to be paired with GLSettingsOFF.
        /// </summary>
        public static void GlSettingsON()
        {
            LightsOFF();
            BlendON();
            Smoothnes_ON();
            m_bSettings = true;
        }

        /// <summary>
        /// Sets depth GREATER, turns lighting and the three lights back on and switches smoothing
        /// off. These are fixed states, not a restore of whatever was in effect before
        /// GlSettingsON.
        /// </summary>
        public static void GLSettingsOFF()
        {
            BlendOFF();
            LightsON();
            Smoothnes_OFF();
            m_bSettings = false;
        }

        public static void BlendON()
        {
            gl.Enable(gl.BLEND);
            gl.BlendFunc(gl.SRC_ALPHA, gl.ONE_MINUS_SRC_ALPHA);
            // With depth ALWAYS, overlay primitives drawn after this ignore the depth buffer until
            // BlendOFF restores GREATER.
            gl.DepthFunc(gl._GL_ALWAYS);
        }

        /// <summary>
        /// The face, edge and vertex begin helpers use this overload with EQUAL or ALWAYS as the
        /// depth function.
        /// </summary>
        public static void BlendON(int glDepthFun)
        {
            gl.Enable(gl.BLEND);
            gl.BlendFunc(gl.SRC_ALPHA, gl.ONE_MINUS_SRC_ALPHA);
            gl.DepthFunc(glDepthFun);
        }

        public static void BlendOFF()
        {
            // This restores GREATER as the normal depth test, so the scene is drawn with a
            // reversed depth comparison. BlendON switches to ALWAYS so overlays are drawn over
            // geometry whatever their depth.
            gl.DepthFunc(gl.GREATER);
            gl.Disable(gl.BLEND);
        }

        /// <summary>
        /// Enables the lighting switch and three fixed lights. Any other lights the scene uses are
        /// left as they are.
        /// </summary>
        public static void LightsON()
        {
            gl.Enable(gl.LIGHTING);
            gl.Enable(gl.LIGHT0);
            gl.Enable(gl.LIGHT1);
            gl.Enable(gl.LIGHT2);
        }

        public static void LightsOFF()
        {
            gl.Disable(gl.LIGHTING);
            gl.Disable(gl.LIGHT0);
            gl.Disable(gl.LIGHT1);
            gl.Disable(gl.LIGHT2);
        }

        public static void Smoothnes_ON()
        {
            LineSmooth_ON();
            PointSmooth_ON();
        }

        public static void Smoothnes_OFF()
        {
            LineSmooth_OFF();
            PointSmooth_OFF();
        }

        /// <summary>
        /// Line smoothing is requested with the highest-quality hint.
        /// </summary>
        public static void LineSmooth_ON()
        {
            gl.Enable(gl._GL_LINE_SMOOTH);
            gl.Hint(gl._GL_LINE_SMOOTH_HINT, gl._GL_NICEST);
        }

        public static void LineSmooth_OFF()
        {
            gl.Disable(gl._GL_LINE_SMOOTH);
        }

        /// <summary>
        /// Point smoothing is requested with no quality preference.
        /// </summary>
        public static void PointSmooth_ON()
        {
            gl.Enable(gl._GL_POINT_SMOOTH);
            gl.Hint(gl._GL_POINT_SMOOTH_HINT, gl._GL_DONT_CARE);
        }

        public static void PointSmooth_OFF()
        {
            gl.Disable(gl._GL_POINT_SMOOTH);
        }

        /// <summary>
        /// Sets yellow ambient material on both faces. It shows only while lighting is on.
        /// </summary>
        public static void ApplyFaceHighLightProperty()
        {
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 1, 1, 0, 1 });
        }

        /// <summary>
        /// With depth EQUAL, a face drawn again at the same depth passes only where its fragments
        /// already are, so a second pass lands on top of the existing face.
        /// </summary>
        public static void ApplyFaceBeginProperty()
        {
            BlendON(gl.EQUAL);
        }

        /// <summary>
        /// Puts back depth GREATER and switches blending off.
        /// </summary>
        public static void ApplyFaceEndProperty()
        {
            BlendOFF();
        }

        /// <summary>
        /// Edges drawn after this call are unlit, ignore depth, are smoothed and are 1 px wide.
        /// ApplyEdgeEndProperty undoes these steps.
        /// </summary>
        public static void ApplyEdgeBeginProperty()
        {
            LightsOFF();
            BlendON(gl._GL_ALWAYS);
            LineSmooth_ON();
            gl.LineWidth(1);
        }

        /// <summary>
        /// Black is set both as the current colour and as the ambient material, so edges come out
        /// black with lighting on or off.
        /// </summary>
        public static void ApplyEdgeNormalColor()
        {
            gl.LineWidth(1);
            gl.Color4f(0, 0, 0, 1);
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 0, 0, 0, 1 });
        }

        public static void ApplyEdgeHighlightColor()
        {
            gl.Color4f(1, 0, 0, 1);
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 1, 0, 0, 1 });
        }

        public static void ApplyEdgeSelectedColor()
        {
            gl.Color4f(0, 0, 0, 1);
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 0, 0, 0, 1 });
        }

        /// <summary>
        /// Smoothing is turned off, lighting back on, depth GREATER restored, and then the edge
        /// colour is reset to black.
        /// </summary>
        public static void ApplyEdgeEndProperty()
        {
            LineSmooth_OFF();
            LightsON();
            BlendOFF();
            ApplyEdgeNormalColor();
        }

        /// <summary>
        /// Points drawn after this are 6 px, smoothed, unlit and drawn over everything. The 6 px
        /// size stays in effect after ApplyVertexEndProperty, and ResetGlPointSize sets it back to
        /// 1.
        /// </summary>
        public static void ApplyVertexBeginProperty()
        {
            LightsOFF();
            BlendON(gl._GL_ALWAYS);
            PointSmooth_ON();
            gl.PointSize(6);
        }

        public static void ApplyVertexHighlightColor()
        {
            gl.Color4f(1, 0, 0, 1);
        }

        public static void ApplyVertexSelectedColor()
        {
            gl.Color4f(0, 0, 0, 1);
        }

        public static void ApplyVertexEndProperty()
        {
            BlendOFF();
            PointSmooth_OFF();
            LightsON();
        }

        /// <summary>
        /// Draws bitmap text at a GL point using the lists built by Set2DTextStyle, with the colour
        /// that is current.
        /// </summary>
        public static void DisplayString(double[] StringLoc, string Text)
        {
            // Each character code is used as an offset from m_2DListBase, so the text must be
            // single-byte and the 2D lists must exist.
            gl.PushAttrib(gl._GL_LIST_BIT);
            // Pushing and popping the list attribute keeps the caller's list base intact.
            gl.ListBase(m_2DListBase);
            // The raster position goes through the current matrices. If it falls outside the view,
            // it is invalid and no glyphs are drawn.
            gl.RasterPos3d(StringLoc[0], StringLoc[1], StringLoc[2]);
            gl.CallLists(Text.Length, gl._GL_UNSIGNED_BYTE, Text);
            gl.PopAttrib();
        }

        /// <summary>
        /// Draws an "X" axis label at the given location.
        /// </summary>
        public static void GenXList(double[] Location)
        {
            double[] BottomLeft = new double[3];
            double[] BottomRight = new double[3];
            double[] TopRight = new double[3];
            double[] TopLeft = new double[3];
            double[] BottomLeftInScreen = new double[3];
            double[] BottomRightInScreen = new double[3];
            double[] TopRightInScreen = new double[3];
            double[] TopLeftInScreen = new double[3];
            ConvertGlPntToScreenPnt(Location, BottomLeftInScreen);
            // The 12 by 16 px box starts 3 px left of and 8 px below the location. The X is
            // therefore centred vertically but sits mostly to the right of the point.
            BottomLeftInScreen[0] -= 3;
            BottomLeftInScreen[1] -= 8;
            BottomRightInScreen[0] = BottomLeftInScreen[0] + 12;
            BottomRightInScreen[1] = BottomLeftInScreen[1];
            BottomRightInScreen[2] = BottomLeftInScreen[2];
            TopLeftInScreen[0] = BottomLeftInScreen[0];
            TopLeftInScreen[1] = BottomLeftInScreen[1] + 16;
            TopLeftInScreen[2] = BottomLeftInScreen[2];
            TopRightInScreen[0] = TopLeftInScreen[0] + 12;
            TopRightInScreen[1] = TopLeftInScreen[1];
            TopRightInScreen[2] = TopLeftInScreen[2];
            ConvertScreenPntToGlPnt(BottomLeftInScreen, BottomLeft);
            ConvertScreenPntToGlPnt(BottomRightInScreen, BottomRight);
            ConvertScreenPntToGlPnt(TopRightInScreen, TopRight);
            ConvertScreenPntToGlPnt(TopLeftInScreen, TopLeft);

            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            // The label is drawn 2 px wide in the current colour, with no m_bSettings check. The
            // old width is read back and restored afterward.
            gl.LineWidth(2);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(BottomLeft[0], BottomLeft[1], BottomLeft[2]);
            gl.Vertex3d(TopRight[0], TopRight[1], TopRight[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(BottomRight[0], BottomRight[1], BottomRight[2]);
            gl.Vertex3d(TopLeft[0], TopLeft[1], TopLeft[2]);
            gl.End();
            gl.LineWidth((float)r_fLineWidth[0]);

            BottomLeft = null;
            BottomRight = null;
            TopRight = null;
            TopLeft = null;
            BottomLeftInScreen = null;
            BottomRightInScreen = null;
            TopRightInScreen = null;
            TopLeftInScreen = null;
        }

        /// <summary>
        /// Draws a "Y" axis label at the given location.
        /// </summary>
        public static void GenYList(double[] Location)
        {
            double[] StemBottom = new double[3];
            double[] StemTop = new double[3];
            double[] LeftArmEnd = new double[3];
            double[] RightArmEnd = new double[3];
            double[] LocationInScreen = new double[3];
            double[] StemBottomInScreen = new double[3];
            double[] StemTopInScreen = new double[3];
            double[] LeftArmInScreen = new double[3];
            double[] RightArmInScreen = new double[3];
            ConvertGlPntToScreenPnt(Location, LocationInScreen);
            // The 6 px shift here and the 6 px added back below cancel out, so the stem stays at
            // the location's X.
            LocationInScreen[0] -= 6;
            StemBottomInScreen[0] = LocationInScreen[0] + 6;
            StemBottomInScreen[1] = LocationInScreen[1];
            StemBottomInScreen[2] = LocationInScreen[2];
            StemTopInScreen[0] = LocationInScreen[0] + 6;
            StemTopInScreen[1] = LocationInScreen[1] + 8;
            StemTopInScreen[2] = LocationInScreen[2];
            LeftArmInScreen[0] = StemTopInScreen[0] - 6;
            LeftArmInScreen[1] = StemTopInScreen[1] + 8;
            LeftArmInScreen[2] = StemTopInScreen[2];
            RightArmInScreen[0] = StemTopInScreen[0] + 6;
            RightArmInScreen[1] = StemTopInScreen[1] + 8;
            RightArmInScreen[2] = StemTopInScreen[2];
            ConvertScreenPntToGlPnt(StemBottomInScreen, StemBottom);
            ConvertScreenPntToGlPnt(StemTopInScreen, StemTop);
            ConvertScreenPntToGlPnt(LeftArmInScreen, LeftArmEnd);
            ConvertScreenPntToGlPnt(RightArmInScreen, RightArmEnd);

            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(2);
            gl.Begin(gl._GL_LINE_STRIP);
            // The stem rises 8 px from the location. The arms go 8 px further up and 6 px to each
            // side.
            gl.Vertex3d(RightArmEnd[0], RightArmEnd[1], RightArmEnd[2]);
            gl.Vertex3d(StemTop[0], StemTop[1], StemTop[2]);
            gl.Vertex3d(StemBottom[0], StemBottom[1], StemBottom[2]);
            gl.End();
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(StemTop[0], StemTop[1], StemTop[2]);
            gl.Vertex3d(LeftArmEnd[0], LeftArmEnd[1], LeftArmEnd[2]);
            gl.End();
            gl.LineWidth((float)r_fLineWidth[0]);

            StemBottom = null;
            StemTop = null;
            LeftArmEnd = null;
            RightArmEnd = null;
            StemBottomInScreen = null;
            StemTopInScreen = null;
            LeftArmInScreen = null;
            RightArmInScreen = null;
            LocationInScreen = null;
        }

        /// <summary>
        /// Draws a "Z" axis label at the given location.
        /// </summary>
        public static void GenZList(double[] Location)
        {
            double[] BottomLeft = new double[3];
            double[] BottomRight = new double[3];
            double[] TopRight = new double[3];
            double[] TopLeft = new double[3];
            double[] BottomLeftInScreen = new double[3];
            double[] BottomRightInScreen = new double[3];
            double[] TopRightInScreen = new double[3];
            double[] TopLeftInScreen = new double[3];
            ConvertGlPntToScreenPnt(Location, BottomLeftInScreen);
            // A 10 by 13 px box, offset 5 px left of and below the location.
            BottomLeftInScreen[0] -= 5;
            BottomLeftInScreen[1] -= 5;
            BottomRightInScreen[0] = BottomLeftInScreen[0] + 10;
            BottomRightInScreen[1] = BottomLeftInScreen[1];
            BottomRightInScreen[2] = BottomLeftInScreen[2];
            TopLeftInScreen[0] = BottomLeftInScreen[0];
            TopLeftInScreen[1] = BottomLeftInScreen[1] + 13;
            TopLeftInScreen[2] = BottomLeftInScreen[2];
            TopRightInScreen[0] = BottomLeftInScreen[0] + 10;
            TopRightInScreen[1] = BottomLeftInScreen[1] + 13;
            TopRightInScreen[2] = BottomLeftInScreen[2];
            ConvertScreenPntToGlPnt(BottomLeftInScreen, BottomLeft);
            ConvertScreenPntToGlPnt(BottomRightInScreen, BottomRight);
            ConvertScreenPntToGlPnt(TopRightInScreen, TopRight);
            ConvertScreenPntToGlPnt(TopLeftInScreen, TopLeft);

            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(2);
            // The strip goes top-left, top-right, bottom-left, bottom-right, which draws the Z in
            // one pass.
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(TopLeft[0], TopLeft[1], TopLeft[2]);
            gl.Vertex3d(TopRight[0], TopRight[1], TopRight[2]);
            gl.Vertex3d(BottomLeft[0], BottomLeft[1], BottomLeft[2]);
            gl.Vertex3d(BottomRight[0], BottomRight[1], BottomRight[2]);
            gl.End();
            gl.LineWidth((float)r_fLineWidth[0]);

            BottomLeft = null;
            BottomRight = null;
            TopRight = null;
            TopLeft = null;
            BottomLeftInScreen = null;
            BottomRightInScreen = null;
            TopRightInScreen = null;
            TopLeftInScreen = null;
        }

        /// <summary>
        /// Returns the world distance covered by the given screen offset in pixels.
        /// </summary>
        public static double GetRealDistance(int dx, int dy)
        {
            // Example: in an orthographic view where 100 px covers 2 world units, dx 50 with dy 0
            // returns 1.
            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelview);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, projection);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
            double[] OriginPoint = new double[3];
            double[] OffsetPoint = new double[3];
            // Both points are unprojected at depth 0 from window origin (0,0), so the result is
            // the world length of the pixel offset on the near plane.
            glu.UnProject(0, 0, 0, modelview, projection, viewport, out OriginPoint[0], out OriginPoint[1], out OriginPoint[2]);
            glu.UnProject(dx, dy, 0, modelview, projection, viewport, out OffsetPoint[0], out OffsetPoint[1], out OffsetPoint[2]);
            return Vector.Distance(OriginPoint, OffsetPoint);
        }

        /// <summary>
        /// Builds a ray through a mouse point, running from the far plane toward the near plane. pt
        /// is in client coordinates with Y growing downward.
        /// </summary>
        public static void GetPickingRay(System.Drawing.Point pt, out PickingRay ray, double[] ViewPortCent)
        {
            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelview);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, projection);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
            double[] FarPoint = new double[3];
            double[] RayDir = new double[3];
            // Windows mouse Y grows downward and GL window Y grows upward, so Y is flipped against
            // the viewport height. Window depth 1 gives the far point and depth 0 the near point.
            glu.UnProject(pt.X, viewport[3] - pt.Y, 1, modelview, projection, viewport, out FarPoint[0], out FarPoint[1], out FarPoint[2]);
            glu.UnProject(pt.X, viewport[3] - pt.Y, 0, modelview, projection, viewport, out RayDir[0], out RayDir[1], out RayDir[2]);
            // The direction runs from the far point toward the near point, so the ray points back
            // at the viewer. It is normalized to unit length.
            RayDir = Vector.Subtract(RayDir, FarPoint);
            Vector.Normalize(ref RayDir);
            // The ray origin is shifted by ViewPortCent, while the direction is used as
            // unprojected.
            FarPoint = VectorMath.VectorAdd(FarPoint, ViewPortCent);

            // The origin and the direction are copied component by component into a new
            // PickingRay.
            ray = new PickingRay();
            ray.ptX = FarPoint[0];
            ray.ptY = FarPoint[1];
            ray.ptZ = FarPoint[2];
            ray.dirX = RayDir[0];
            ray.dirY = RayDir[1];
            ray.dirZ = RayDir[2];
        }

        /// <summary>
        /// origin is in GL window coordinates, counted from the bottom-left of the framebuffer.
        /// </summary>
        public static System.Drawing.Bitmap GLCaptureScreen(System.Drawing.Point origin, int rect_width, int rect_height, ref byte[] pPixelData, ref GCHandle frameHandle)
        {
            // Pixels are read as BGRA bytes into pPixelData. frameHandle must be a pinned handle
            // on that same array, because the Bitmap wraps that memory instead of copying it.
            gl.ReadPixels(origin.X, origin.Y, rect_width, rect_height, GL_BGRA_EXT, gl._GL_UNSIGNED_BYTE, pPixelData);
            IntPtr PixelAddress = frameHandle.AddrOfPinnedObject();
            // The stride is 4 bytes per pixel times the width, so pPixelData needs at least 4 *
            // width * height bytes. The array must stay pinned for as long as the Bitmap is used.
            System.Drawing.Bitmap Capture = new System.Drawing.Bitmap(rect_width, rect_height, 4 * rect_width,
                                                                      System.Drawing.Imaging.PixelFormat.Format32bppRgb, PixelAddress);
            // GL returns rows bottom-up, and this rotate-plus-flip amounts to a vertical flip that
            // turns the image upright.
            Capture.RotateFlip(RotateFlipType.Rotate180FlipX);
            return Capture;
        }

        public static void DisplayVertex(int vertexID, float[] color)
        {
            // The colour is applied as ambient material only, so it shows only while lighting is
            // on.
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, color);
            // vertexID must name an existing list. It is cast to an unsigned id.
            gl.CallList((uint)vertexID);
        }

        /// <summary>
        /// The colour is set both as ambient material and as the current colour. The list is then
        /// drawn unlit, and lighting is turned back on whatever its state was before.
        /// </summary>
        public static void DisplayEdge(int edgeID, float[] color)
        {
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, color);
            gl.Color4f(color[0], color[1], color[2], 1);
            LightsOFF();
            gl.CallList((uint)edgeID);
            LightsON();
        }

        /// <summary>
        /// Draws a 2 px point, black when color is null. The point size is left at 2 afterward.
        /// </summary>
        public static void DisplayVertex(double[] point, float[] color)
        {
            LightsOFF();
            gl.PointSize(2);
            gl.Begin(gl._GL_POINTS);
            gl.Color3f(0, 0, 0);
            if (color != null)
            {
                gl.Color3f(color[0], color[1], color[2]);
            }
            gl.Vertex3d(point[0], point[1], point[2]);
            gl.End();
            LightsON();
        }

        /// <summary>
        /// Blending is enabled without setting a blend function, so the function left by earlier
        /// calls applies.
        /// </summary>
        public static void StartEdgeTransparent()
        {
            LightsOFF();
            gl.Enable(gl.BLEND);
            gl.Enable(gl._GL_LINE_SMOOTH);
        }

        public static void EndEdgeTransparent()
        {
            LightsON();
            gl.Disable(gl.BLEND);
            gl.Disable(gl._GL_LINE_SMOOTH);
        }

        /// <summary>
        /// The orange used here is the same value that EdgeSelectClr returns.
        /// </summary>
        public static void ApplyEdgeSelectProperty()
        {
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, EdgeSelectClr());
            gl.Color4f(1, 0.7f, 0, 1);
        }

        public static void ApplyEdgeHighlightProperty()
        {
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, EdgeHighLightClr());
            gl.Color4f(1, 0, 0, 1);
        }

        /// <summary>
        /// Each colour helper returns a new array, so callers may change it without affecting later
        /// calls.
        /// </summary>
        public static float[] EdgeHighLightClr()
        {
            return new float[] { 1, 0, 0, 1 };
        }

        public static float[] EdgeSelectClr()
        {
            return new float[] { 1, 0.7f, 0, 1 };
        }

        public static float[] EdgeSelectClrForTools()
        {
            return new float[] { 0, 0, 0, 1 };
        }

        public static float[] FaceHighLightClr()
        {
            return new float[] { 1, 1, 0, 1 };
        }

        public static float[] FaceSelectClr()
        {
            return new float[] { 1, 0, 0, 1 };
        }

        public static float[] VertexHighLightClr()
        {
            return new float[] { 1, 0, 0, 1 };
        }

        public static float[] VertexSelectClr()
        {
            return new float[] { 0, 0, 0, 1 };
        }

        /// <summary>
        /// Computes arc start and end points along both reference directions at a fixed screen distance from the center.
        /// </summary>
        public static void ComputeArcStartEndPoint(double[] CenterPoint, double[] RefDirection1, double[] RefDirection2, int NoPixel,
                                                   double[] ArcStartPoint, double[] ArcEndPoint)
        {
            double[] CenterInScreen = new double[3];
            double[] RefPoint = new double[3];
            double[] RefPointInScreen = new double[3];
            double[] DirInScreen = new double[3];
            double[] StartInScreen = new double[3];
            double[] EndInScreen = new double[3];
            // A zero or negative count is replaced by the default just below.
            int Pixels = 0;
            // A pixel count of zero or less falls back to 25 px.
            if (NoPixel <= 0)
            {
                Pixels = 25;
            }
            else
            {
                Pixels = NoPixel;
            }

            ConvertGlPntToScreenPnt(CenterPoint, CenterInScreen);
            // Stepping 10 world units along the reference direction and projecting the result
            // gives that direction's screen direction.
            Vector.FindEndPoint(CenterPoint, 10, RefDirection1, RefPoint);
            ConvertGlPntToScreenPnt(RefPoint, RefPointInScreen);
            Vector.FindUnitVector(CenterInScreen, RefPointInScreen, DirInScreen);
            Vector.Normalize(ref DirInScreen);
            // The point is Pixels pixels from the centre on screen, at the centre's depth.
            Vector.FindEndPoint(CenterInScreen, Pixels, DirInScreen, StartInScreen);
            ConvertScreenPntToGlPnt(StartInScreen, ArcStartPoint);

            Vector.FindEndPoint(CenterPoint, 10, RefDirection2, RefPoint);
            ConvertGlPntToScreenPnt(RefPoint, RefPointInScreen);
            Vector.FindUnitVector(CenterInScreen, RefPointInScreen, DirInScreen);
            Vector.Normalize(ref DirInScreen);
            Vector.FindEndPoint(CenterInScreen, Pixels, DirInScreen, EndInScreen);
            ConvertScreenPntToGlPnt(EndInScreen, ArcEndPoint);

            // Both points are pulled back to the smaller of the two world radii, so the arc has a
            // single radius along both reference directions.
            double Radius = Vector.Distance(ArcStartPoint, CenterPoint);
            if (Radius > Vector.Distance(ArcEndPoint, CenterPoint))
            {
                Radius = Vector.Distance(ArcEndPoint, CenterPoint);
            }
            // The final points are Radius along each reference direction in world units. They are
            // exactly Radius from the centre only when those directions are unit vectors.
            Vector.FindEndPoint(CenterPoint, Radius, RefDirection1, ArcStartPoint);
            Vector.FindEndPoint(CenterPoint, Radius, RefDirection2, ArcEndPoint);

            CenterInScreen = null;
            RefPoint = null;
            RefPointInScreen = null;
            DirInScreen = null;
            StartInScreen = null;
            EndInScreen = null;
        }

        /// <summary>
        /// The default colour array is red and holds three entries, which the inner overloads read
        /// only up to index 2.
        /// </summary>
        public static void DrawDimensionArc(double[] CenterPoint, double[] ArcStartPoint, double[] ArcEndPoint,
                                            System.Collections.ArrayList PointsList, bool WithArrow)
        {
            float[] ColorData = new float[3];
            ColorData[0] = 1;
            ColorData[1] = 0;
            ColorData[2] = 0;
            DrawDimensionArc(CenterPoint, ArcStartPoint, ArcEndPoint, PointsList, ColorData, WithArrow);
        }

        public static void DrawDimensionArc(double[] CenterPoint, double[] ArcStartPoint, double[] ArcEndPoint,
                                            System.Collections.ArrayList PointsList, float[] ColorData, bool WithArrow)
        {
            if (WithArrow)
            {
                // Both ends get solid arrows when WithArrow is true, and no arrows otherwise.
                DrawDimensionArc(CenterPoint, ArcStartPoint, (int)CCEARROWTYPE.DRARINIX_SOLID_ARROW, ArcEndPoint,
                                 (int)CCEARROWTYPE.DRARINIX_SOLID_ARROW, PointsList, ColorData);
                return;
            }
            DrawDimensionArc(CenterPoint, ArcStartPoint, (int)CCEARROWTYPE.DRARINIX_ARROW_NONE, ArcEndPoint,
                             (int)CCEARROWTYPE.DRARINIX_ARROW_NONE, PointsList, ColorData);
        }

        /// <summary>
        /// Draws the arc strip from PointsList, then a start head at the list's first point and an
        /// end head at its last point. The arc axis is derived from the two radii.
        /// </summary>
        public static void DrawDimensionArc(double[] CenterPoint, double[] ArcStartPoint, int StArrowType, double[] ArcEndPoint,
                                            int EndArrowType, System.Collections.ArrayList PointsList, float[] ColorData)
        {
            double[] ArcAxis = new double[3];
            double[] StartDir = new double[3];
            double[] EndDir = new double[3];
            StartDir = Vector.Subtract(ArcStartPoint, CenterPoint);
            Vector.Normalize(ref StartDir);
            EndDir = Vector.Subtract(ArcEndPoint, CenterPoint);
            Vector.Normalize(ref EndDir);
            // ArcAxis is normal to the arc's plane, so head widths built from it lie in that
            // plane. When the two radii point in opposite directions, as for a half circle, the
            // cross product is zero.
            ArcAxis = VectorMath.VectorCross(StartDir, EndDir);
            Vector.Normalize(ref ArcAxis);

            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
            // A null list still issues an empty begin and end pair. GetArrowForArc then ignores
            // the null list, leaving the head arrays at the origin.
            gl.Begin(gl._GL_LINE_STRIP);
            if (PointsList != null)
            {
                for (int i = 0; i < PointsList.Count; i++)
                {
                    double[] ArcPoint = new double[3];
                    ArcPoint = (double[])PointsList[i];
                    gl.Vertex3d(ArcPoint[0], ArcPoint[1], ArcPoint[2]);
                    ArcPoint = null;
                }
            }
            gl.End();

            double[] NewLeaderStart = new double[3];
            if (StArrowType != 0)
            {
                double[] ArrowSharp = new double[3];
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                // An ArrowType of 1 puts the head at the first point of the list. Any other value
                // puts it at the last point.
                GetArrowForArc(PointsList, 1, ArcAxis, ArrowTop, ArrowBottom, ArrowSharp);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
                gl.Disable(gl.GL_CULL_FACE);
                DrawArrowTypes(StArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLeaderStart);
                gl.Enable(gl.GL_CULL_FACE);
                ArrowSharp = null;
                ArrowTop = null;
                ArrowBottom = null;
            }
            if (EndArrowType != 0)
            {
                double[] ArrowSharp = new double[3];
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                // Type 0 asks for the head at the last point of the list.
                GetArrowForArc(PointsList, 0, ArcAxis, ArrowTop, ArrowBottom, ArrowSharp);
                DrawArrowTypes(EndArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLeaderStart);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
                gl.Disable(gl.GL_CULL_FACE);
                gl.Enable(gl.GL_CULL_FACE);
                ArrowSharp = null;
                ArrowTop = null;
                ArrowBottom = null;
            }
            NewLeaderStart = null;
            StartDir = null;
            EndDir = null;
            ArcAxis = null;
        }

        /// <summary>
        /// The same drawing as the overload above, except that ArcAxis is taken as given instead of
        /// being derived from the end points.
        /// </summary>
        public static void DrawDimensionArc(int StArrowType, int EndArrowType, double[] ArcAxis, System.Collections.ArrayList PointsList, float[] ColorData)
        {
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
            gl.Begin(gl._GL_LINE_STRIP);
            if (PointsList != null)
            {
                for (int i = 0; i < PointsList.Count; i++)
                {
                    double[] ArcPoint = (double[])PointsList[i];
                    gl.Vertex3d(ArcPoint[0], ArcPoint[1], ArcPoint[2]);
                }
            }
            gl.End();

            double[] NewLeaderStart = new double[3];
            if (StArrowType != 0)
            {
                double[] ArrowSharp = new double[3];
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                GetArrowForArc(PointsList, 1, ArcAxis, ArrowTop, ArrowBottom, ArrowSharp);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
                gl.Disable(gl.GL_CULL_FACE);
                DrawArrowTypes(StArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLeaderStart);
                gl.Enable(gl.GL_CULL_FACE);
            }
            if (EndArrowType != 0)
            {
                double[] ArrowSharp = new double[3];
                double[] ArrowTop = new double[3];
                double[] ArrowBottom = new double[3];
                GetArrowForArc(PointsList, 0, ArcAxis, ArrowTop, ArrowBottom, ArrowSharp);
                DrawArrowTypes(EndArrowType, ArrowSharp, ArrowTop, ArrowBottom, ColorData, ref NewLeaderStart);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], 1);
                gl.Disable(gl.GL_CULL_FACE);
                gl.Enable(gl.GL_CULL_FACE);
            }
            NewLeaderStart = null;
        }

        /// <summary>
        /// Computes the arrow head points at the start (ArrowType 1) or end (otherwise) of an arc.
        /// </summary>
        public static void GetArrowForArc(System.Collections.ArrayList PointsCollection, int ArrowType, double[] ArcAxis,
                                          double[] ArrowTopPoint, double[] ArrowBottomPoint, double[] ArrowSharpPoint)
        {
            // A null or empty list leaves the three output arrays unchanged.
            if (PointsCollection == null || PointsCollection.Count <= 0)
            {
                return;
            }

            double[] FirstInScreen = new double[3];
            double[] LastInScreen = new double[3];
            ConvertGlPntToScreenPnt((double[])PointsCollection[0], FirstInScreen);
            ConvertGlPntToScreenPnt((double[])PointsCollection[PointsCollection.Count - 1], LastInScreen);

            // Arc too short on screen: collapse the arrow to the arc end point
            if (Vector.Distance(FirstInScreen, LastInScreen) <= (m_ArrowLength - 3) * 2)
            {
                // The threshold is (18 - 3) × 2 = 30 px. An arc whose ends lie 30 px apart or
                // closer gets a head collapsed to a single point.
                double[] ArcEnd;
                if (ArrowType == 1)
                {
                    ArcEnd = (double[])PointsCollection[0];
                }
                else
                {
                    ArcEnd = (double[])PointsCollection[PointsCollection.Count - 1];
                }
                for (int i = 0; i < 3; i++)
                {
                    ArrowTopPoint[i] = ArrowBottomPoint[i] = ArrowSharpPoint[i] = ArcEnd[i];
                }
                FirstInScreen = null;
                LastInScreen = null;
                return;
            }

            double[] SharpPoint = new double[3];
            double[] SharpInScreen = new double[3];
            double[] BasePoint = new double[3];
            double[] BaseInScreen = new double[3];
            if (ArrowType == 1)
            {
                SharpPoint = (double[])PointsCollection[0];
                ConvertGlPntToScreenPnt(SharpPoint, SharpInScreen);
                for (int i = 1; i < PointsCollection.Count; i++)
                {
                    ConvertGlPntToScreenPnt((double[])PointsCollection[i], BaseInScreen);
                    // The base is the first arc point more than 18-5 = 13 px from the tip on
                    // screen.
                    if (Vector.Distance(BaseInScreen, SharpInScreen) - (m_ArrowLength - 5) > 0.001)
                    {
                        BasePoint = (double[])PointsCollection[i];
                        break;
                    }
                }
            }
            else
            {
                SharpPoint = (double[])PointsCollection[PointsCollection.Count - 1];
                ConvertGlPntToScreenPnt(SharpPoint, SharpInScreen);
                // The end case walks backward from the last point and stops before reaching index
                // 0.
                for (int i = PointsCollection.Count - 1; i > 0; i--)
                {
                    ConvertGlPntToScreenPnt((double[])PointsCollection[i], BaseInScreen);
                    if (Vector.Distance(BaseInScreen, SharpInScreen) - (m_ArrowLength - 5) > 0.001)
                    {
                        BasePoint = (double[])PointsCollection[i];
                        break;
                    }
                }
            }

            // ArrowDir runs from the tip to the chosen base point along the chord, not along the
            // arc's tangent.
            double[] ArrowDir = Vector.Subtract(BasePoint, SharpPoint);
            Vector.Normalize(ref ArrowDir);
            double[] HeightDir = Vector.Cross(ArcAxis, ArrowDir);
            Vector.Normalize(ref HeightDir);
            double[] HeightPoint = new double[3];
            // A 0.005 world step across the arc, projected, gives the on-screen width direction at
            // the base.
            Vector.FindEndPoint(BasePoint, 0.005, HeightDir, HeightPoint);
            double[] HeightPointInScreen = new double[3];
            ConvertGlPntToScreenPnt(HeightPoint, HeightPointInScreen);
            // BaseInScreen still holds the projection of the chosen base point, because the loop
            // breaks right after projecting it.
            double[] HeightDirInScreen = Vector.Subtract(HeightPointInScreen, BaseInScreen);
            Vector.Normalize(ref HeightDirInScreen);

            double[] TopInScreen = new double[3];
            // The integer division gives (6-2)/2 = 2 px half-width, so arc arrows are narrower
            // than line arrows.
            Vector.FindEndPoint(BaseInScreen, (m_ArrowWidth - 2) / 2, HeightDirInScreen, TopInScreen);
            double[] BottomInScreen = new double[3];
            double[] NegHeightDirInScreen = new double[3];
            NegHeightDirInScreen[0] = HeightDirInScreen[0] * -1;
            NegHeightDirInScreen[1] = HeightDirInScreen[1] * -1;
            NegHeightDirInScreen[2] = HeightDirInScreen[2] * -1;
            Vector.FindEndPoint(BaseInScreen, (m_ArrowWidth - 2) / 2, NegHeightDirInScreen, BottomInScreen);

            ConvertScreenPntToGlPnt(TopInScreen, ArrowTopPoint);
            ConvertScreenPntToGlPnt(BottomInScreen, ArrowBottomPoint);
            // The tip is copied exactly from the arc point, not converted back from the screen.
            ArrowSharpPoint[0] = SharpPoint[0];
            ArrowSharpPoint[1] = SharpPoint[1];
            ArrowSharpPoint[2] = SharpPoint[2];

            SharpPoint = null;
            SharpInScreen = null;
            BasePoint = null;
            BaseInScreen = null;
            ArrowDir = null;
            HeightDir = null;
            HeightPoint = null;
            HeightPointInScreen = null;
            HeightDirInScreen = null;
            TopInScreen = null;
            BottomInScreen = null;
            NegHeightDirInScreen = null;
            FirstInScreen = null;
            LastInScreen = null;
        }

        /// <summary>
        /// Plane Normal has to be certified that its not Null/Zero/ fccGetCutBackPlaneNormal....
        /// </summary>
        public static bool DrawPlane(double[] l_dStartPoint, double[] l_dDirection, double[] l_dRefDirection,
                                     double l_dWidth, float[] RGBA, float LineWidth, bool bDrawFace, float[] plfcRGBA)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            // A null start or direction returns false, after the m_bSettings check.
            if ((l_dStartPoint == null) || (l_dDirection == null) || (l_dRefDirection == null))
            {
                return false;
            }

            // First Find the plane direction.
            double[] HeightDir = new double[3];
            double[] p1 = new double[3], p2 = new double[3], p3 = new double[3], p4 = new double[3];
            double[] p1s = new double[3], p2s = new double[3];

            // First make sure directions are Unit Vectors.
            Vector.Normalize(ref l_dDirection);
            Vector.Normalize(ref l_dRefDirection);
            //Compute HeightDir
            HeightDir = Vector.Cross(l_dDirection, l_dRefDirection);

            // The width is in screen pixels, with a fallback of 25. The outline is a square 2w
            // wide and 2w high centred on l_dStartPoint.
            if (l_dWidth <= 0)
            {
                l_dWidth = 25;
            }

            // p1 is w pixels along the reference direction on screen. Each edge is foreshortened
            // by ComputeLineEnd, so a plane tilted away from the viewer shows narrower.
            ComputeLineEnd(l_dStartPoint, l_dRefDirection, (int)Math.Abs(l_dWidth), p1);
            for (int i = 0; i < 3; i++)
            {
                // The reference direction is reversed in the array held by l_dRefDirection, the
                // same array the caller passed in unless Normalize replaced it.
                l_dRefDirection[i] = l_dRefDirection[i] * -1;
            }
            ComputeLineEnd(l_dStartPoint, l_dRefDirection, (int)Math.Abs(l_dWidth), p2); //-w,0,0
            ComputeLineEnd(p1, HeightDir, (int)Math.Abs(l_dWidth), p3); //0,w,0
            ComputeLineEnd(p2, HeightDir, (int)Math.Abs(l_dWidth), p4); //-w,w,0

            for (int i = 0; i < 3; i++)
            {
                HeightDir[i] = HeightDir[i] * -1;
            }
            // p1s and p2s mirror p3 and p4 to the other side of the line through p1 and p2, which
            // gives the fourth and third corners of the square.
            ComputeLineEnd(p1, HeightDir, (int)Math.Abs(l_dWidth), p1s);
            ComputeLineEnd(p2, HeightDir, (int)Math.Abs(l_dWidth), p2s);

            if (bDrawFace == true)
            {
                ////Draw the Plane
                if (plfcRGBA.GetLength(0) == 4)
                {
                    gl.Color4f(plfcRGBA[0], plfcRGBA[1], plfcRGBA[2], plfcRGBA[3]);
                }
                else
                {
                    gl.Color4f(1, 1, 0, 0.75f);
                }

                gl.Disable(gl.GL_CULL_FACE);
                gl.Begin(gl.QUADS);
                gl.Vertex3d(p2s[0], p2s[1], p2s[2]);
                gl.Vertex3d(p4[0], p4[1], p4[2]);
                gl.Vertex3d(p3[0], p3[1], p3[2]);
                gl.Vertex3d(p1s[0], p1s[1], p1s[2]);
                gl.End();
                gl.Enable(gl.GL_CULL_FACE);
            }//Face drawing

            // RGBA must hold four entries. The outline is drawn at LineWidth and the previous
            // width is restored afterward.
            gl.Color4f(RGBA[0], RGBA[1], RGBA[2], RGBA[3]);

            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(LineWidth);

            DrawLine(p3, p4);
            DrawLine(p4, p2s);
            DrawLine(p2s, p1s);
            DrawLine(p1s, p3);

            gl.LineWidth((float)r_fLineWidth[0]);

            r_fLineWidth = null;
            p3 = null; p4 = null; p1s = null; p2s = null;
            p1 = null; p2 = null;
            HeightDir = null;
            return true;
        }//Drawplane End

        /// <summary>
        /// Draws a stippled axis l_dWidth pixels long, 25 when the value is zero or less,
        /// foreshortened by ComputeLineEnd.
        /// </summary>
        public static bool DrawAxis(double[] l_dLocation, double[] l_dNormal, int l_dWidth, float[] RGBA, float LineWidth)
        {
            if (m_bSettings != true)
                return m_bSettings;

            double[] p2 = new double[3];
            if (l_dWidth <= 0)
                l_dWidth = 25;

            // The line width is set around DrawAxisLine and then restored.
            ComputeLineEnd(l_dLocation, l_dNormal, l_dWidth, p2);
         
            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
          
            gl.LineWidth(LineWidth);
            DrawAxisLine(l_dLocation, p2, RGBA);
            gl.LineWidth((float)r_fLineWidth[0]);
            r_fLineWidth = null;
            p2 = null;
            return true;
        }

        public static bool DrawCoordinate(double[] l_dLocation, double[] l_dNormal, double[] l_dRefDirection,
                                            int l_Length, float[] XAxisClr, float[] YAxisClr, float[] ZAxisClr,
                                            float LineWidth, bool bNeedHead)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }
            double[] YAxis = new double[3];
            // The Y axis is normal cross reference, so the three arrows form a right-handed frame
            // when the inputs are perpendicular unit vectors.
            YAxis = Vector.Cross(l_dNormal, l_dRefDirection);
            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(LineWidth);

            // The first arrow, along l_dNormal, takes ZAxisClr. The buffer is then reused for the
            // X and Y colours.
            float[] XAxisColor = new float[] { ZAxisClr[0], ZAxisClr[1], ZAxisClr[2], ZAxisClr[3] };
            // Each DrawArrow call checks m_bSettings and the view-axis case itself. An axis
            // pointing at the viewer is skipped without affecting the other two.
            DrawArrow(l_dLocation, l_dNormal, bNeedHead, l_Length, XAxisColor);

            XAxisColor[0] = XAxisClr[0]; XAxisColor[1] = XAxisClr[1];
            XAxisColor[2] = XAxisClr[2]; XAxisColor[3] = XAxisClr[3];
            DrawArrow(l_dLocation, l_dRefDirection, bNeedHead, l_Length, XAxisColor);


            XAxisColor[0] = YAxisClr[0]; XAxisColor[1] = YAxisClr[1];
            XAxisColor[2] = YAxisClr[2]; XAxisColor[3] = YAxisClr[3];
            DrawArrow(l_dLocation, YAxis, bNeedHead, l_Length, XAxisColor);

            gl.LineWidth((float)r_fLineWidth[0]);

            r_fLineWidth = null;
            return true;
        }

        /// <summary>
        /// Packs a text frame into a 16-entry row-major array. Draw3DAnnotationNotes, the PMI
        /// symbol helpers and Draw3DLine read this layout.
        /// </summary>
        public static void Set3DTextTransfMatrix(double[] txtPos, double[] refDir1, double[] refDir2, double[] normalDir, ref double[] glTransformation)
        {
            // A null array is allocated and handed back through the ref parameter. Otherwise the
            // caller's array is overwritten in place.
            if (glTransformation == null)
                glTransformation = new double[16];

            glTransformation[0] = refDir1[0]; glTransformation[4] = refDir1[1]; glTransformation[8] = refDir1[2];
            glTransformation[1] = refDir2[0]; glTransformation[5] = refDir2[1]; glTransformation[9] = refDir2[2];
            glTransformation[2] = normalDir[0]; glTransformation[6] = normalDir[1]; glTransformation[10] = normalDir[2];
            // Each axis is stored down a column (entries 0/4/8, 1/5/9, 2/6/10) and the position in
            // entries 3/7/11, which is a row-major layout. Entries 12 to 14 are zero.
            glTransformation[3] = txtPos[0]; glTransformation[7] = txtPos[1]; glTransformation[11] = txtPos[2];
            glTransformation[12] = glTransformation[13] = glTransformation[14] = 0; glTransformation[15] = 1;
        }//Set3DTextTransfMatrix

        /// <summary>
        /// Draws text through DisplayFont inside the text frame, optionally turned in the plane
        /// toward TextDirection, and returns the length DisplayFont reports. The modelview is left
        /// as it was on entry.
        /// </summary>
        public static double Draw3DAnnotationNotes(double[] Location, double[] glTransformation, double[] TextDirection, IEsFont DisplayFont)
        {
            double stringLength = 0;
            if (DisplayFont != null)
            {
                bool bSetTransMatrx = false;
                // This translation is applied to the current matrix without a push, so it depends
                // on the opposite translation at the end.
                gl.Translatef((float)Location[0], (float)Location[1], (float)Location[2]);

                if (glTransformation != null)
                {
                    double[] GlTransformColumWise = new double[glTransformation.Length];
                    GetColumnMajorMatrixWithotTranslation(glTransformation, ref GlTransformColumWise);
                    // SetGLTransformationMatrix pushes the matrix stack. The two pops below must
                    // match the one or two pushes made here, or the stack becomes unbalanced.
                    SetGLTransformationMatrix(GlTransformColumWise);
                    GlTransformColumWise = null;
                }

                if (TextDirection != null)
                {
                    double[] zDir = new double[3];
                    // A non-null TextDirection needs a non-null glTransformation, because the
                    // plane axes are read from it.
                    double[] XAxis = new double[3] { glTransformation[0], glTransformation[4], glTransformation[8] };
                    zDir[0] = glTransformation[2]; zDir[1] = glTransformation[6]; zDir[2] = glTransformation[10];
                    double Angle = Vector.FindAngleBtwn2Vect(XAxis, TextDirection);
                    // A result of -1 from FindAngleBtwn2Vect is treated as no rotation.
                    if (Angle == -1)
                        Angle = 0;
                    double[] Normal2ZDirAndXAxis = new double[3];
                    Normal2ZDirAndXAxis = Vector.Cross(XAxis, TextDirection);
                    Vector.Normalize(ref Normal2ZDirAndXAxis);
                    if (Vector.Dot(new Vector(zDir), new Vector(Normal2ZDirAndXAxis)) == -1 && Vector.FindAngleBtwn2Vect(zDir, Normal2ZDirAndXAxis) >= Math.PI)
                    {
                        // When the turn runs against the plane normal, the angle is mapped to 2*pi
                        // minus the angle so the rotation goes the other way round.
                        Angle = (Math.PI * 2) - Angle;
                    }
                    Normal2ZDirAndXAxis = null;
                    zDir = null;
                    XAxis = null;
                    if (Angle > 0)
                    {
                        bSetTransMatrx = true;
                        // A rotation about the local Z axis by Angle, written column-major. The
                        // first column (cos, sin) turns local X toward local Y.
                        SetGLTransformationMatrix(new double[]{Math.Cos(Angle),Math.Sin(Angle),0,0,
                                                                Math.Sin(Angle)*-1,Math.Cos(Angle),0,0,
                                                                0,0,1,0,
                                                                0,0,0,1});                   
                    }
                }

                // StartFontDisplay runs with the frame and the rotation in effect. Its return
                // value is passed back as the string length.
                stringLength = DisplayFont.StartFontDisplay();

                // The pops run in reverse order of the pushes: the rotation first, then the frame.
                if (bSetTransMatrx && TextDirection != null)
                    SetGLCurrentMatrix();
                if (glTransformation != null)
                    SetGLCurrentMatrix();

                // The translation made on entry is undone after the pops, which leaves the
                // modelview as it was.
                gl.Translatef((float)(-1 * Location[0]), (float)(-1 * Location[1]), (float)(-1 * Location[2]));
            }
            return stringLength;
        }//Draw3DAnnotationNotes End

        /// <summary>
        /// Uses the same placement as the font overload, but draws Text with the outline glyphs,
        /// scaled to twice GL3DTextHeight and coloured with Color. Null or empty text draws nothing
        /// and returns 0.
        /// </summary>
        public static double Draw3DAnnotationNotes(double[] Location, float[] Color, string Text, double[] glTransformation, double[] TextDirection)
        {
            double stringLength = 0;
            if (Text != null && Text.Length > 0)
            {
                bool bSetTransMatrx = false;
                gl.Translatef((float)Location[0], (float)Location[1], (float)Location[2]);

                if (glTransformation != null)
                {
                    double[] GlTransformColumWise = new double[glTransformation.Length];
                    GetColumnMajorMatrixWithotTranslation(glTransformation, ref GlTransformColumWise);
                    SetGLTransformationMatrix(GlTransformColumWise);
                    GlTransformColumWise = null;
                }
                if (TextDirection != null)
                {
                    double[] zDir = new double[3];
                    double[] XAxis = new double[3] { glTransformation[0], glTransformation[4], glTransformation[8] };
                    zDir[0] = glTransformation[2]; zDir[1] = glTransformation[6]; zDir[2] = glTransformation[10];
                    double Angle = Vector.FindAngleBtwn2Vect(XAxis, TextDirection);
                    if (Angle == -1)
                        Angle = 0;
                    double[] Normal2ZDirAndXAxis = new double[3];
                    Normal2ZDirAndXAxis = Vector.Cross(XAxis, TextDirection);
                    Vector.Normalize(ref Normal2ZDirAndXAxis);
                    if (Vector.Dot(new Vector(zDir), new Vector(Normal2ZDirAndXAxis)) == -1 && Vector.FindAngleBtwn2Vect(zDir, Normal2ZDirAndXAxis) >= Math.PI)
                    {
                        Angle = (Math.PI * 2) - Angle;
                    }
                    Normal2ZDirAndXAxis = null;
                    zDir = null;
                    XAxis = null;
                    if (Angle > 0)
                    {
                        bSetTransMatrx = true;
                        SetGLTransformationMatrix(new double[]{Math.Cos(Angle),Math.Sin(Angle),0,0,
                                                                Math.Sin(Angle)*-1,Math.Cos(Angle),0,0,
                                                                0,0,1,0,
                                                                0,0,0,1});                   
                    }
                }

                gl.Color4f(Color[0], Color[1], Color[2], Color[3]);
                // Glyphs are built at font size, so this scale sets their world height. A height
                // of 0.003 gives a scale of 0.006.
                float TextSX = (float)(GL3DTextHeight * 2), TextSY = (float)(GL3DTextHeight * 2), TextSZ = (float)(GL3DTextHeight * 2);
                SetTextScale(TextSX, TextSY, TextSZ);
                stringLength = Display3DString(Location, Text);
                // The reciprocal scale undoes the scale without a push. GL3DTextHeight must be
                // non-zero here, which SetGlTextSize enforces.
                SetTextScale(1.0f / TextSX, 1.0f / TextSY, 1.0f / TextSZ);

                if (bSetTransMatrx && TextDirection != null)
                    SetGLCurrentMatrix();
                if (glTransformation != null)
                    SetGLCurrentMatrix();

                gl.Translatef((float)(-1 * Location[0]), (float)(-1 * Location[1]), (float)(-1 * Location[2]));
            }
            return stringLength;
        }//Draw3DAnnotationNotes End

        /// <summary>
        /// This transposes the row-major layout into GL's column-major order. The translation cells
        /// 12 to 14 come from input entries 12 to 14, which Set3DTextTransfMatrix leaves at zero,
        /// so no translation reaches GL. Translation is applied separately with Translatef.
        /// </summary>
        private static void GetColumnMajorMatrixWithotTranslation(double[] glTransformation, ref double[] glColumTransformation)
        {
            // Both arrays must hold at least 16 entries. A null on either side leaves the output
            // untouched.
            if (glTransformation != null && glColumTransformation != null)
            {
                glColumTransformation[0] = glTransformation[0];
                glColumTransformation[1] = glTransformation[4];
                glColumTransformation[2] = glTransformation[8];
                // Input entry 12 is zero for matrices built by Set3DTextTransfMatrix, so this
                // column-major entry carries no translation.
                glColumTransformation[3] = glTransformation[12];

                glColumTransformation[4] = glTransformation[1];
                glColumTransformation[5] = glTransformation[5];
                glColumTransformation[6] = glTransformation[9];
                glColumTransformation[7] = glTransformation[13];

                glColumTransformation[8] = glTransformation[2];
                glColumTransformation[9] = glTransformation[6];
                glColumTransformation[10] = glTransformation[10];
                glColumTransformation[11] = glTransformation[14];

                glColumTransformation[12] = 0;
                glColumTransformation[13] = 0;
                glColumTransformation[14] = 0;
                glColumTransformation[15] = glTransformation[15];
            }
        }

        /// <summary>
        /// Draws bitmap text at Location's raster position in the given colour. The glyph size
        /// comes from the font built by Set2DTextStyle. There is no m_bSettings check, and false is
        /// returned only for null or empty text.
        /// </summary>
        public static bool DrawAnnotationNotes(double[] Location, System.Drawing.Font CurntFont, float[] Color, string Text)
        {
            if (Text != null && Text.Length > 0)
            {
                gl.Color4f(Color[0], Color[1], Color[2], Color[3]);
                DisplayString(Location, Text);
                return true;
            }
            return false;
        }

        #region PMI Backup up Till 23-Nov-2007
       
        /// <summary>
        /// Draws a closed square whose side is two thirds of the symbol width, going Location, +X,
        /// +X+Y, +Y and back. With width 0.003 the side is 0.002.
        /// </summary>
        public static void DrawPMISymbolSquareness(double[] Location, float[] ColorData, double[] glTransformation, double Angle)
        {
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] Pnt3 = new double[3];

            // The clone keeps the caller's matrix unchanged. Angle is applied only when it is
            // positive, so zero and negative angles leave the frame as given.
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                // ApplyAngle4TransformationMatrix replaces glTrans with a new array, so the clone
                // made above is dropped in that case.
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            // Offsets are taken along the rotated frame's X and Y axes.
            TransFormPointThroPlane(Location, glTrans, (2 * GL3DSymbolWidth) / 3, 0, 0, ref Pnt1);
            TransFormPointThroPlane(Location, glTrans, 0, (2 * GL3DSymbolWidth) / 3, 0, ref Pnt2);
            TransFormPointThroPlane(Pnt2, glTrans, (2 * GL3DSymbolWidth) / 3, 0, 0, ref Pnt3);

            gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(Location[0], Location[1], Location[2]);
            gl.Vertex3d(Pnt1[0], Pnt1[1], Pnt1[2]);
            gl.Vertex3d(Pnt3[0], Pnt3[1], Pnt3[2]);
            gl.Vertex3d(Pnt2[0], Pnt2[1], Pnt2[2]);
            gl.Vertex3d(Location[0], Location[1], Location[2]);
            gl.End();
            Pnt2 = null;
            Pnt1 = null;
            Pnt3 = null;
            glTrans = null;
        }//DrawPMISymbolSquareness End
        /// <summary>
        /// Draws a closed parallelogram. Its base is two thirds of the width along X, and its side
        /// runs at 1 radian with the X and Y parts scaled by width and height.
        /// </summary>
        public static void DrawPMISymbolFlatness(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] Pnt3 = new double[3];
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            TransFormPointThroPlane(Location, glTrans, (2 * GL3DSymbolWidth) / 3, 0, 0, ref Pnt1);
            // Pnt2 is the side's top point. Pnt3 repeats the base offset from it to close the
            // shape.
            TransFormPointThroPlane(Location, glTrans, ((2 * GL3DSymbolWidth) / 3) * Math.Cos(1), ((2 * GL3DSymbolHeight) / 3) * Math.Sin(1), 0, ref Pnt2);
            TransFormPointThroPlane(Pnt2, glTrans, (2 * GL3DSymbolWidth) / 3, 0, 0, ref Pnt3);

            gl.Color3f(Color[0], Color[1], Color[2]);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(Location[0], Location[1], Location[2]);
            gl.Vertex3d(Pnt1[0], Pnt1[1], Pnt1[2]);
            gl.Vertex3d(Pnt3[0], Pnt3[1], Pnt3[2]);
            gl.Vertex3d(Pnt2[0], Pnt2[1], Pnt2[2]);
            gl.Vertex3d(Location[0], Location[1], Location[2]);
            gl.End();
            Pnt2 = null;
            Pnt1 = null;
            Pnt3 = null;
            glTrans = null;
        }//DrawPMISymbolFlatness End
        /// <summary>
        /// A plus of size w: a horizontal bar at height w/2 from X 0 to w, and a vertical bar at X
        /// w/2 from Y 0 to w.
        /// </summary>
        public static void DrawPMISymbolPlusMark(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] Pnt3 = new double[3];
            double[] Pnt4 = new double[3];
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }


            TransFormPointThroPlane(Location, glTrans, 0, GL3DSymbolWidth / 2, 0, ref Pnt1);
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 2, 0, 0, ref Pnt3);
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth, GL3DSymbolWidth / 2, 0, ref Pnt2);
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 2, GL3DSymbolWidth, 0, ref Pnt4);

            gl.Color3f(Color[0], Color[1], Color[2]);
            GlUtility.DrawLine(Pnt1, Pnt2);
            GlUtility.DrawLine(Pnt3, Pnt4);
            Pnt2 = null;
            Pnt1 = null;
            Pnt3 = null;
            Pnt4 = null;
            glTrans = null;
        }//DrawPMISymbolPlusMark End


        /// <summary>
        /// Three horizontal bars: a full-width bar at half height, and two shorter ones from a
        /// quarter to three quarters of the width at a quarter and three quarters of the height.
        /// </summary>
        public static void DrawPMISymbolSymmetry(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] Pnt3 = new double[3];
            double[] Pnt4 = new double[3];
            double[] Pnt5 = new double[3];
            double[] Pnt6 = new double[3];
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            TransFormPointThroPlane(Location, glTrans, 0, GL3DSymbolHeight / 2, 0, ref Pnt1);
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth, GL3DSymbolHeight / 2, 0, ref Pnt2);
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 4, GL3DSymbolHeight / 4, 0, ref Pnt3);
            TransFormPointThroPlane(Location, glTrans, (3 * GL3DSymbolWidth) / 4, GL3DSymbolHeight / 4, 0, ref Pnt4);
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 4, (3 * GL3DSymbolHeight) / 4, 0, ref Pnt5);
            TransFormPointThroPlane(Location, glTrans, (3 * GL3DSymbolWidth) / 4, (3 * GL3DSymbolHeight) / 4, 0, ref Pnt6);

            gl.Color3f(Color[0], Color[1], Color[2]);
            GlUtility.DrawLine(Pnt3, Pnt4);
            GlUtility.DrawLine(Pnt1, Pnt2);
            GlUtility.DrawLine(Pnt5, Pnt6);
            Pnt2 = null;
            Pnt1 = null;
            Pnt3 = null;
            Pnt4 = null;
            Pnt5 = null;
            Pnt6 = null;
            glTrans = null;
        }//DrawPMISymbolSymmetry End

        /// <summary>
        /// Draws a diagonal stroke from Location to three-eighths of the box, plus a closed
        /// triangle through Pnt2, Pnt4 and Pnt3. X offsets use the text width and Y offsets the
        /// symbol height.
        /// </summary>
        public static void DrawPMISymbolCircularRunout(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] Pnt3 = new double[3];
            double[] Pnt4 = new double[3];
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            // With the defaults, Pnt1 lies 0.00075 along X and 0.001125 along Y.
            TransFormPointThroPlane(Location, glTrans, (3 * GL3DTextWidth) / 8, (3 * GL3DSymbolHeight) / 8, 0, ref Pnt1);
            TransFormPointThroPlane(Location, glTrans, (3 * GL3DTextWidth) / 4, (3 * GL3DSymbolHeight) / 4, 0, ref Pnt2);
            TransFormPointThroPlane(Location, glTrans, GL3DTextWidth / 4, GL3DSymbolHeight / 2, 0, ref Pnt3);
            TransFormPointThroPlane(Location, glTrans, GL3DTextWidth / 2, GL3DSymbolHeight / 4, 0, ref Pnt4);


            gl.Color3f(Color[0], Color[1], Color[2]);
            GlUtility.DrawLine(Location, Pnt1);
            GlUtility.DrawLine(Pnt2, Pnt4);
            GlUtility.DrawLine(Pnt4, Pnt3);
            GlUtility.DrawLine(Pnt3, Pnt2);
            Pnt1 = null;
            Pnt2 = null;
            Pnt3 = null;
            Pnt4 = null;
            glTrans = null;
        }//DrawPMISymbolCircularRunout end

        /// <summary>
        /// Returns a new array holding a GL point offset from Location on screen by half the text
        /// height.
        /// </summary>
        public static double[] GetPMITextSizeCentre(double[] Location, System.Drawing.SizeF TextSize)
        {
            double[] txtInScreen = new double[3];
            double[] OffSetInGl = new double[3];
            double[] ScreenOffSet = new double[3];
            ConvertGlPntToScreenPnt(Location, txtInScreen);
            // Half the text height is used for both X and Y, so the point is offset diagonally on
            // screen.
            ScreenOffSet[0] = TextSize.Height / 2 + txtInScreen[0];
            ScreenOffSet[1] = TextSize.Height / 2 + txtInScreen[1];
            ScreenOffSet[2] = txtInScreen[2];
            ConvertScreenPntToGlPnt(ScreenOffSet, OffSetInGl);
            txtInScreen = null;
            return OffSetInGl;
        }
        //GetPMITextSizeCentre End

        public static void DrawPMISymbolTotalRunout(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            // This offset is along world X, not along the symbol plane, and the angle is not
            // applied to it.
            double[] tempPt1 = new double[3];
            tempPt1[0] = Location[0] + (GL3DTextWidth / 2.5);
            tempPt1[1] = Location[1];
            tempPt1[2] = Location[2];

            // Draws the runout symbol twice, 0.8 text widths apart (0.0008 with width 0.002), then
            // a line joining the two origins in Color.
            DrawPMISymbolCircularRunout(Location, Color, glTransformation, Angle);
            DrawPMISymbolCircularRunout(tempPt1, Color, glTransformation, Angle);

            // Draw Line to connect
            GlUtility.DrawLine(Location, tempPt1);

            tempPt1 = null;
        }//DrawPMISymbolTotalRunout End
        /// <summary>
        /// An inverted T: a base of full width along X, and a stem at its middle of full symbol
        /// height.
        /// </summary>
        public static void DrawPMISymbolPerpendicularity(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            double[] TempPnt1 = new double[3];
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 2, 0, 0, ref TempPnt1);

            double[] TempPnt2 = new double[3];
            TransFormPointThroPlane(TempPnt1, glTrans, GL3DSymbolWidth / 2, 0, 0, ref TempPnt2);

            double[] TempPnt3 = new double[3];
            TransFormPointThroPlane(TempPnt1, glTrans, 0, GL3DSymbolHeight, 0, ref TempPnt3);

            gl.Color3f(Color[0], Color[1], Color[2]);
            DrawLine(Location, TempPnt2);
            DrawLine(TempPnt1, TempPnt3);
            TempPnt1 = null;
            TempPnt2 = null;
            TempPnt3 = null;
            glTrans = null;
        }//DrawPMISymbolPerpendicularity End

        /// <summary>
        /// Two strokes from Location: one along X of full width, and one to (w, h/2), which is
        /// about 27 degrees above it when width and height are equal.
        /// </summary>
        public static void DrawPMISymbolAngularity(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            double[] VertPnt = new double[3];
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth, 0, 0, ref VertPnt);
            double[] incliPnt = new double[3];
            // incliPnt shares VertPnt's X offset and adds half the height along Y.
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth, GL3DSymbolHeight / 2, 0, ref incliPnt);

            gl.Color3f(Color[0], Color[1], Color[2]);
            DrawLine(Location, VertPnt);
            DrawLine(Location, incliPnt);
            incliPnt = null;
            VertPnt = null;
            glTrans = null;
        }//DrawPMISymbolAngularity End
        /// <summary>
        /// Returns Second Empty Circle Center
        /// </summary>
        public static double[] DrawPMISymbolCylinderCity(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            double[] TempPnt2 = new double[3];

            // The returned point is computed but not drawn, so the caller can place a second
            // element there.
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolHeight * Math.Cos(1), (GL3DSymbolHeight / 2) * Math.Sin(1), 0, ref TempPnt2);

            // The drawing itself is the parallelism symbol at the same location and angle.
            DrawPMISymbolParallelism(Location, Color, glTransformation, Angle);

            glTrans = null;
            return TempPnt2;
        }//DrawPMISymbolCylinderCity End

        /// <summary>
        /// Two parallel strokes at 1 radian from X, each of symbol-height length.
        /// </summary>
        public static void DrawPMISymbolParallelism(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] pt2 = new double[3];
            double[] pt3 = new double[3];
            double[] TempPnt1 = new double[3];
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            TransFormPointThroPlane(Location, glTrans, GL3DSymbolHeight * Math.Cos(1), GL3DSymbolHeight * Math.Sin(1), 0, ref pt2);
            TempPnt1[0] = pt2[0];
            TempPnt1[1] = Location[1];
            TempPnt1[2] = Location[2];
            // TempPnt1 takes pt2's world X with Location's world Y and Z, so the gap between the
            // strokes is measured along world X.
            TransFormPointThroPlane(TempPnt1, glTrans, GL3DSymbolHeight * Math.Cos(1), GL3DSymbolHeight * Math.Sin(1), 0, ref pt3);
            gl.Color3f(Color[0], Color[1], Color[2]);
            DrawLine(Location, pt2);
            DrawLine(TempPnt1, pt3);
            pt3 = null;
            pt2 = null;
            TempPnt1 = null;
            glTrans = null;
        }//DrawPMISymbolParallelism End

        /// <summary>
        /// A single stroke of full symbol height, drawn at half the width.
        /// </summary>
        public static void DrawPMISymbolVerticalLine(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            double[] TempPnt1 = new double[3];
            TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 2, 0, 0, ref TempPnt1);
            double[] TempPnt2 = new double[3];
            TransFormPointThroPlane(TempPnt1, glTrans, 0, GL3DSymbolHeight, 0, ref TempPnt2);

            gl.Color3f(Color[0], Color[1], Color[2]);
            GlUtility.DrawLine(TempPnt1, TempPnt2);
            TempPnt1 = null;
            TempPnt2 = null;
            glTrans = null;
        }//DrawPMISymbolVerticalLine End

        /// <summary>
        /// TransformedPoint may be the same array as Point, because each output coordinate reads
        /// only the matching input coordinate. GlTransformation must hold 16 entries.
        /// </summary>
        public static void TransFormPointThroPlane(double[] Point, double[] GlTransformation, double XoffSet, double YoffSet,
                                                   double ZoffSet, ref double[] TransformedPoint)
        {
            double[,] glMatrix = null;
            ConvertOneDimToTwoDim(GlTransformation, ref glMatrix);

            // The X offset moves along row 0 (refDir1), the Y offset along row 1 (refDir2) and the
            // Z offset along row 2 (the normal). For example, XoffSet 0.002 moves the point 0.002
            // along refDir1.
            TransformedPoint[0] = Point[0] + glMatrix[0, 0] * XoffSet + glMatrix[1, 0] * YoffSet + glMatrix[2, 0] * ZoffSet;
            TransformedPoint[1] = Point[1] + glMatrix[0, 1] * XoffSet + glMatrix[1, 1] * YoffSet + glMatrix[2, 1] * ZoffSet;
            TransformedPoint[2] = Point[2] + glMatrix[0, 2] * XoffSet + glMatrix[1, 2] * YoffSet + glMatrix[2, 2] * ZoffSet;
            glMatrix = null;
        }//TransFormPointThroPlane End

        /// <summary>
        /// The result is always a freshly allocated array, and the matrix passed in is not changed.
        /// </summary>
        public static void ApplyAngle4TransformationMatrix(double Angle, double[] TransformationMatrix,
                                                           ref double[] AngleAppliedTransformation)
        {
            if (TransformationMatrix != null)
            {
                if (AngleAppliedTransformation != null)
                {
                    AngleAppliedTransformation = null;
                }

                double[,] TransMatrix = new double[4, 4];
                double[,] AngleTrans = new double[4, 4];
                double[,] Product = new double[4, 4];

                AngleTrans[0, 0] = Math.Cos(Angle);
                AngleTrans[0, 1] = Math.Sin(Angle);
                AngleTrans[0, 2] = 0;
                AngleTrans[0, 3] = 0;

                AngleTrans[1, 0] = Math.Sin(Angle) * -1;
                AngleTrans[1, 1] = Math.Cos(Angle);
                AngleTrans[1, 2] = 0;
                AngleTrans[1, 3] = 0;

                AngleTrans[2, 0] = 0;
                AngleTrans[2, 1] = 0;
                AngleTrans[2, 2] = 1;
                AngleTrans[2, 3] = 0;

                AngleTrans[3, 0] = 0;
                AngleTrans[3, 1] = 0;
                AngleTrans[3, 2] = 0;
                AngleTrans[3, 3] = 1;
                //Convert One dimensional vector to two dimensional array
                ConvertOneDimToTwoDim(TransformationMatrix, ref TransMatrix);
                // Row 0 of the product is cos*row0 + sin*row1. The symbol X axis is therefore
                // turned by Angle toward refDir2 inside the plane, and the normal row is
                // unchanged. For 90 degrees, X becomes refDir2.
                MathUtil.Matrix4X4.Product(AngleTrans, TransMatrix, ref Product);
                // The product is converted back in the same column-wise order that
                // ConvertOneDimToTwoDim used, so the result keeps the input's layout.
                ConvertTwoDimToOneDim(Product, ref AngleAppliedTransformation);
                TransMatrix = null;
                Product = null;
            }//if(TransformationMatrix!=null) end
        }//ApplyAngle4TransformationMatrix End

        /// <summary>
        /// Draws a full-width line along X and, above it, a vee opening to the right with arms of
        /// full width at plus and minus 30 degrees. A null Location draws nothing.
        /// </summary>
        public static void DrawPMISymbolLessthanOrEqual(double[] Location, float[] ColorData, double[] glTransformation, double Angle)
        {

            if (Location != null)
            {
                double[] Pnt1 = new double[3];
                double[] Pnt2 = new double[3];
                double[] Pnt3 = new double[3];
                double[] Pnt4 = new double[3];

                double[] glTrans = new double[glTransformation.Length];
                glTrans = (double[])glTransformation.Clone();
                if (Angle > 0)
                {
                    ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
                }

                TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth, 0, 0, ref Pnt1);
                TransFormPointThroPlane(Location, glTrans, 0, GL3DSpacing / 2, 0, ref Pnt2);
                TransFormPointThroPlane(Pnt2, glTrans, 0, GL3DSymbolHeight / 2, 0, ref Pnt2);
                // With the defaults the vertex is 0.002 up, and the lower arm ends 0.0005 above
                // the underline.
                TransFormPointThroPlane(Pnt2, glTrans, GL3DSymbolWidth * Math.Cos(30 * Math.PI / 180), GL3DSymbolWidth * Math.Sin(30 * Math.PI / 180), 0, ref Pnt3);
                TransFormPointThroPlane(Pnt2, glTrans, GL3DSymbolWidth * Math.Cos(330 * Math.PI / 180), GL3DSymbolWidth * Math.Sin(330 * Math.PI / 180), 0, ref Pnt4);
                gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                DrawLine(Location, Pnt1);
                DrawLine(Pnt2, Pnt3);
                DrawLine(Pnt2, Pnt4);
                Pnt4 = null;
                Pnt3 = null;
                Pnt2 = null;
                Pnt1 = null;
                glTrans = null;
            }
        }//DrawPMISymbolLessthanOrEqual End

        /// <summary>
        /// Draws a plus spanning X 0 to w/2, with the vertical stroke at w/4 rising h/2 from a
        /// quarter of the spacing up. Both strokes are 2 px wide.
        /// </summary>
        public static void DrawPMISymbolPlus(double[] Location, float[] ColorData, double[] glTransformation, double Angle)
        {
            if (Location != null)
            {
                double[] Pnt1 = new double[3];
                double[] Pnt2 = new double[3];
                double[] Pnt3 = new double[3];
                double[] Pnt4 = new double[3];

                double[] glTrans = new double[glTransformation.Length];
                glTrans = (double[])glTransformation.Clone();
                if (Angle > 0)
                {
                    ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
                }

                TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 4, 0, 0, ref Pnt2);
                TransFormPointThroPlane(Pnt2, glTrans, 0, GL3DSpacing / 4, 0, ref Pnt2);
                TransFormPointThroPlane(Pnt2, glTrans, 0, GL3DSymbolHeight / 2, 0, ref Pnt1);
                TransFormPointThroPlane(Pnt2, glTrans, 0, GL3DSymbolHeight / 4, 0, ref Pnt3);
                // The horizontal bar starts back at X 0 and sits halfway up the vertical stroke.
                TransFormPointThroPlane(Pnt3, glTrans, GL3DSymbolWidth / 4 * -1, 0, 0, ref Pnt3);
                TransFormPointThroPlane(Pnt3, glTrans, GL3DSymbolWidth / 2, 0, 0, ref Pnt4);
                gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                DrawLine(Pnt2, Pnt1, 2);
                DrawLine(Pnt3, Pnt4, 2);
                glTrans = null;
                Pnt3 = null;
                Pnt4 = null;
                Pnt2 = null;
                Pnt1 = null;
            }
        }//DrawPMISymbolPlus End

        /// <summary>
        /// Draws a bar from w/4 to 3w/4 along X at Location's height, 2 px wide.
        /// </summary>
        public static void DrawPMISymbolMinus(double[] Location, float[] ColorData, double[] glTransformation, double Angle)
        {
            if (Location != null)
            {
                double[] Pnt1 = new double[3];
                double[] Pnt2 = new double[3];

                double[] glTrans = new double[glTransformation.Length];
                glTrans = (double[])glTransformation.Clone();
                if (Angle > 0)
                {
                    ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
                }

                TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 4, 0, 0, ref Pnt1);
                TransFormPointThroPlane(Pnt1, glTrans, GL3DSymbolWidth / 2, 0, 0, ref Pnt2);
                gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                DrawLine(Pnt1, Pnt2, 2);
                glTrans = null;
                Pnt2 = null;
                Pnt1 = null;
            }
        }//DrawPMISymbolMinus end

        /// <summary>
        /// Draws a minus raised by half the spacing, then a plus shifted right by a quarter of the
        /// width from that raised point.
        /// </summary>
        public static void DrawPMISymbolPlusOrMinus(double[] Location, float[] ColorData, double[] glTransformation, double Angle)
        {
            if (Location != null)
            {
                double[] glTrans = new double[glTransformation.Length];
                glTrans = (double[])glTransformation.Clone();
                if (Angle > 0)
                {
                    ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
                }

                // Location is moved in place, so the caller's array ends up shifted by both
                // offsets after the call.
                TransFormPointThroPlane(Location, glTrans, 0, GL3DSpacing / 2, 0, ref Location);
                DrawPMISymbolMinus(Location, ColorData, glTransformation, Angle);
                // The shifts use the rotated frame. The inner calls apply Angle to their own
                // copies of the unrotated matrix, so all the parts share one orientation.
                TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth / 4, 0, 0, ref Location);
                DrawPMISymbolPlus(Location, ColorData, glTransformation, Angle);
                glTrans = null;
            }
        }//DrawPMISymbolPlusOrMinus End

        /// <summary>
        /// The mirror of the less-or-equal sign: the vertex sits above the right end of the
        /// underline, and the arms at 150 and 210 degrees open to the left.
        /// </summary>
        public static void DrawPMISymbolGreaterthanOrEqual(double[] Location, float[] ColorData, double[] glTransformation, double Angle)
        {
            if (Location != null)
            {
                double[] Pnt1 = new double[3];
                double[] Pnt2 = new double[3];
                double[] Pnt3 = new double[3];
                double[] Pnt4 = new double[3];

                double[] glTrans = new double[glTransformation.Length];
                glTrans = (double[])glTransformation.Clone();
                if (Angle > 0)
                {
                    ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
                }

                TransFormPointThroPlane(Location, glTrans, GL3DSymbolWidth, 0, 0, ref Pnt1);
                TransFormPointThroPlane(Pnt1, glTrans, 0, GL3DSpacing / 2, 0, ref Pnt2);
                TransFormPointThroPlane(Pnt2, glTrans, 0, GL3DSymbolHeight / 2, 0, ref Pnt2);
                // Both arms are one full width long, measured from the vertex back toward
                // Location's side.
                TransFormPointThroPlane(Pnt2, glTrans, GL3DSymbolWidth * Math.Cos(150 * Math.PI / 180), GL3DSymbolWidth * Math.Sin(150 * Math.PI / 180), 0, ref Pnt3);
                TransFormPointThroPlane(Pnt2, glTrans, GL3DSymbolWidth * Math.Cos(210 * Math.PI / 180), GL3DSymbolWidth * Math.Sin(210 * Math.PI / 180), 0, ref Pnt4);
                gl.Color3f(ColorData[0], ColorData[1], ColorData[2]);
                DrawLine(Location, Pnt1);
                DrawLine(Pnt2, Pnt3);
                DrawLine(Pnt2, Pnt4);
                Pnt4 = null;
                Pnt3 = null;
                Pnt2 = null;
                Pnt1 = null;
                glTrans = null;
            }

        }//DrawPMISymbolGreaterthanOrEqual END

        /// <summary>
        /// Draws a single stroke of full width at half the symbol height.
        /// </summary>
        public static void DrawPMISymbolStraightness(double[] Location, float[] Color, double[] glTransformation, double Angle)
        {
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();

            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }


            TransFormPointThroPlane(Location, glTrans, 0, GL3DSymbolHeight / 2, 0, ref Pnt1);
            TransFormPointThroPlane(Pnt1, glTrans, GL3DSymbolWidth, 0, 0, ref Pnt2);
            gl.Color3f(Color[0], Color[1], Color[2]);
            DrawLine(Pnt1, Pnt2);
            Pnt2 = null;
            Pnt1 = null;
            glTrans = null;
        }//DrawPMISymbolStraightness END
        /// <summary>
        /// This is the inverse of ConvertOneDimToTwoDim, so a round trip keeps element order. Any
        /// existing output array is replaced, not filled.
        /// </summary>
        public static void ConvertTwoDimToOneDim(double[,] InputMatrix, ref double[] OutPutMatrix)
        {
            if (InputMatrix != null)
            {
                if (OutPutMatrix != null)
                {
                    OutPutMatrix = null;
                }
                // n is the square root of the element count, 4 for a 4 by 4 input.
                double temp = Math.Sqrt((double)InputMatrix.Length);

                OutPutMatrix = new double[((int)temp * (int)temp)];

                int index = 0;
                for (int i = 0; i < (int)temp; i++)
                {
                    for (int j = 0; j < (int)temp; j++)
                    {
                        // The input is read down each column, matching the fill order of
                        // ConvertOneDimToTwoDim.
                        OutPutMatrix[index++] = InputMatrix[j, i];
                    }
                }
            }//if(InputMatrix!=null) End
        }//ConvertTwoDimToOneDim End
        /// <summary>
        /// The length must be a perfect square (16 for a 4x4), or the output is null and callers
        /// that index it will throw.
        /// </summary>
        public static void ConvertOneDimToTwoDim(double[] InputMatrix, ref double[,] OutPutMatrix)
        {
            if (InputMatrix != null)
            {
                double temp = Math.Sqrt((double)InputMatrix.Length);
                // Only a whole-number root passes: 16 gives 4 and 9 gives 3, while 12 fails and
                // yields null.
                if ((temp - Math.Ceiling(temp)) == 0)
                {

                    OutPutMatrix = new double[(int)temp, (int)temp];

                    int index = 0;
                    for (int i = 0; i < (int)temp; i++)
                    {
                        for (int j = 0; j < (int)temp; j++)
                        {
                            // Element k goes to row k % n and column k / n. So row 0 holds input
                            // entries 0, 4, 8 and 12, which is the first axis in
                            // Set3DTextTransfMatrix.
                            OutPutMatrix[j, i] = InputMatrix[index++];
                        }
                    }
                }
                else
                {
                    OutPutMatrix = null;
                }
            }//if(InputMatrix!=null)End
            else
            {
                OutPutMatrix = null;
            }
        }//ConvertOneDimToTwoDim END
        /// <summary>
        /// Draws PointList as one open strip in Color. Entries must be three-value double arrays,
        /// and a closed circle needs its first point repeated at the end.
        /// </summary>
        public static void DrawPMISymbolCircularity(double[] Location, float[] Color, System.Collections.ArrayList PointList)
        {
            gl.Color3f(Color[0], Color[1], Color[2]);
            gl.Begin(gl._GL_LINE_STRIP);
            if (PointList != null)
            {
                for (int i = 0; i < PointList.Count; i++)
                {
                    double[] temp = new double[3];
                    temp = ((double[])PointList[i]);
                    gl.Vertex3d(temp[0], temp[1], temp[2]);
                    temp = null;
                }
            }
            gl.End();
        }//DrawPMISymbolCircularity End
        /// <summary>
        /// Draws the same strip as DrawPMISymbolCircularity, with line stipple enabled.
        /// </summary>
        public static void DrawPMISymbolStripCircularity(double[] Location, float[] Color, System.Collections.ArrayList PointList)
        {
            gl.Color3f(Color[0], Color[1], Color[2]);
            gl.Enable(gl._GL_LINE_STIPPLE);
            // The stipple pattern stays set after stippling is disabled below.
            gl.LineStipple(1, 0x000F);
            gl.Begin(gl._GL_LINE_STRIP);

            if (PointList != null)
            {
                for (int i = 0; i < PointList.Count; i++)
                {
                    double[] temp = new double[3];
                    temp = ((double[])PointList[i]);
                    gl.Vertex3d(temp[0], temp[1], temp[2]);
                    temp = null;
                }
            }
            gl.End();
            gl.Disable(gl._GL_LINE_STIPPLE);

        }//DrawPMISymbolStripCircularity End

        /// <summary>
        /// Draws the circle points plus a slash from 4 radians to 1 radian at 5/3 of Radius. The
        /// slash therefore overshoots a circle of that radius centred on Location.
        /// </summary>
        public static void DrawPMISymbolDiameter(double[] Location, float[] Color, double Radius,
                                                 double[] glTransformation, double Angle, System.Collections.ArrayList PointList)
        {

            double[] glTrans = new double[glTransformation.Length];
            glTrans = (double[])glTransformation.Clone();
            if (Angle > 0)
            {
                ApplyAngle4TransformationMatrix(Angle, glTransformation, ref glTrans);
            }

            // The circle itself comes from the caller's point list, not from Radius.
            DrawPMISymbolCircularity(Location, Color, PointList);

            // Example: a Radius of 0.0015 puts both slash ends 0.0025 from Location.
            double offset = (Radius / 3) * 5;
            double[] Pnt4 = new double[3];
            TransFormPointThroPlane(Location, glTrans, offset * Math.Cos(1), offset * Math.Sin(1), 0, ref Pnt4);

            double[] Pnt1 = new double[3];
            TransFormPointThroPlane(Location, glTrans, offset * Math.Cos(4), offset * Math.Sin(4), 0, ref Pnt1);

            DrawLine(Pnt1, Pnt4);
            Pnt4 = null;
            Pnt1 = null;
            glTrans = null;
        }//DrawPMISymbolDiameter End

        /// <summary>
        /// Fills the triangle with the current colour and makes no m_bSettings check. Culling is
        /// left enabled afterward.
        /// </summary>
        public static void DrawArrowHead(double[] SharpPoint, double[] ArrowTopPoint, double[] ArrowBottomPoint)
        {
            gl.Disable(gl.GL_CULL_FACE);
            gl.Begin(gl._GL_TRIANGLES);
            gl.Vertex3d(ArrowTopPoint[0], ArrowTopPoint[1], ArrowTopPoint[2]);
            gl.Vertex3d(ArrowBottomPoint[0], ArrowBottomPoint[1], ArrowBottomPoint[2]);
            gl.Vertex3d(SharpPoint[0], SharpPoint[1], SharpPoint[2]);
            gl.End();
            gl.Enable(gl.GL_CULL_FACE);
        }//DrawArrowHead End

        #endregion
        #endregion  //Stage-1 ENd
        #region Stage-2:Open GL World and Camera Setting.

        /// <summary>
        /// Creates a New Display list in Open GL View Port.
        /// </summary>
        public static void CreateNewList(uint ListId)
        {
            // Compiles without executing. GL calls made until EndList are recorded into ListId.
            gl.NewList(ListId, gl.COMPILE);
        }

        /// <summary>
        /// End of the Created GL List.
        /// </summary>
        public static void EndList()
        {
            // Closes the list opened by CreateNewList. Each CreateNewList needs one matching call.
            gl.EndList();
        }

        /// <summary>
        /// To call GL list
        /// </summary>
        public static void CallList(uint ListID)
        {
            gl.CallList(ListID);
        }

        /// <summary>
        /// checks whether the list is id of any list in OpenGl World.
        /// </summary>
        public static bool IsGLList(uint listId)
        {
            // Returns whether listId currently names a display list.
            return gl.IsList(listId);
        }

        /// <summary>
        /// Delete the Gl List....
        /// </summary>
        public static void DeleteGLList(uint listId)
        {
            // Ids that are not lists are ignored.
            if (IsGLList(listId))
            {
                gl.DeleteLists(listId, 1);
            }
        }

        /// <summary>
        /// To Delete list And its Id
        /// </summary>
        /// <param name="list">List Number</param>
        /// <param name="range">Usually one, how many to delete in a row</param>
        public static void DelGLListAndId(uint list, int range)
        {

            // The unique id is released only for a single-list delete, and even when no GL list
            // exists for it.
            if (range == 1)
                UniqueIDGenerator.DeleteUniqueId((int)list);

            if (!IsGLList(list))
                return;
            // With a range above 1, only the first id is checked before the whole run is deleted.
            gl.DeleteLists(list, range);
        }

        public static bool SetGLTransformationMatrix(double[] transMatrix)
        {
            // A null matrix pushes nothing, so a caller must not pop after a null matrix.
            if (transMatrix == null)
                return false;
            gl.PushMatrix();
            // Each call pushes the matrix stack once and must be paired with SetGLCurrentMatrix.
            gl.MultMatrixd(transMatrix);    //1-World , 2-Camera, 3-Local.
            return true;
        }

        public static bool SetGLCurrentMatrix()
        {
            // Pops without any check. Every call must match an earlier push.
            gl.PopMatrix();
            return true;
        }

        /// <summary>
        /// A null colour gives green, and alpha is always 1.
        /// </summary>
        public static bool SetTesselationColor(float[] Color)
        {
            if (Color == null)
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { 0, 1, 0, 1 });
            else
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { Color[0], Color[1], Color[2], 1 });
            return true;
        }

        /// <summary>
        /// Fan Strip is used to Display the TriangleStrips
        /// </summary>
        public static bool DrawFanStrip(List<float> Vertex, List<float> Normal, List<int> VertexIndices, List<int> NormalIndices)
        {
            int index1, index2, index;
            double[] pt1 = new double[3];
            double[] pt2 = new double[3];
            double[] cross = new double[3];
            // Per-vertex normals are used only when both index lists match in length. Otherwise
            // normals are built from the geometry.
            if (VertexIndices != null && VertexIndices.Count > 0 && NormalIndices != null && NormalIndices.Count == VertexIndices.Count)
            {
                gl.Begin(gl._GL_TRIANGLE_FAN);
                // handling normals simple case
                //first vertex of face
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    // Indices count vertices, not floats. Each one is multiplied by 3 to reach its
                    // XYZ triple.
                    index = VertexIndices[i] * 3;
                    int iForNormal = NormalIndices[i] * 3;   //normal x, normal y, normal z
                    gl.Normal3f(Normal[iForNormal], Normal[iForNormal + 1], Normal[iForNormal + 2]);
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();
                return true;
            }

            //Handling when normals are not present, we need to compute normals if required later
            if (VertexIndices != null && VertexIndices.Count > 0)
            {
                gl.Begin(gl._GL_TRIANGLE_FAN);
                int index0 = VertexIndices[0] * 3;
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    index = VertexIndices[i] * 3;
                    // Without normals, the face normal is built from vertex 0 and its fan
                    // neighbours. It is sent at vertex 0 and again from vertex 3 on, and vertices
                    // 1 and 2 reuse vertex 0's normal. At least three indices are needed.
                    if (i == 0 || i > 2)
                    {
                        if (i == 0)
                        {
                            index1 = VertexIndices[1] * 3;
                            index2 = VertexIndices[2] * 3;
                        }
                        else
                        {
                            // For i = 4 the normal comes from the triangle 0, 3, 4 and is sent
                            // just before vertex 4.
                            index1 = VertexIndices[i - 1] * 3;
                            index2 = index;
                        }
                        pt1[0] = Vertex[index1] - Vertex[index0];
                        pt1[1] = Vertex[index1 + 1] - Vertex[index0 + 1];
                        pt1[2] = Vertex[index1 + 2] - Vertex[index0 + 2];
                        pt2[0] = Vertex[index2] - Vertex[index0];
                        pt2[1] = Vertex[index2 + 1] - Vertex[index0 + 1];
                        pt2[2] = Vertex[index2 + 2] - Vertex[index0 + 2];
                        cross = VectorMath.VectorCross(pt1, pt2);
                        cross = VectorMath.VectorNormalise(cross);
                        gl.Normal3d(cross[0], cross[1], cross[2]);

                    }
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();
                return true;
            }
            return false;
        }
        public static bool DrawTriangeStripNew(List<float> Vertex, List<float> Normal, List<int> VertexIndices, List<int> NormalIndices)
        {
            if (VertexIndices != null && VertexIndices.Count > 0 && NormalIndices != null && NormalIndices.Count == VertexIndices.Count)
            {
                // The vertices are copied into contiguous arrays with sequential indices, because
                // the strip is drawn with DrawElements over the gathered copy.
                float[] vertexarr = new float[VertexIndices.Count * 3];
                float[] normalarr = new float[VertexIndices.Count * 3];
                uint[] verteindx = new uint[VertexIndices.Count];

                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    int vertindex = VertexIndices[i] * 3;
                    int normindex = NormalIndices[i] * 3;   //normal x, normal y, normal z

                    vertexarr[i * 3] = Vertex[vertindex];
                    vertexarr[i * 3 + 1] = Vertex[vertindex + 1];
                    vertexarr[i * 3 + 2] = Vertex[vertindex + 2];

                    normalarr[i * 3] = Normal[normindex];
                    normalarr[i * 3 + 1] = Normal[normindex + 1];
                    normalarr[i * 3 + 2] = Normal[normindex + 2];

                    // The sequential indices 0 to n-1 make DrawElements read the copies in the
                    // same order as the original index list.
                    verteindx[i] = (uint)i;
                }
                gl.EnableClientState(gl._GL_VERTEX_ARRAY);
                gl.VertexPointer(3, gl._GL_FLOAT, 0, vertexarr);
                gl.EnableClientState(gl._GL_NORMAL_ARRAY);
                gl.NormalPointer(gl._GL_FLOAT, 0, normalarr);
                gl.DrawElements(gl._GL_TRIANGLE_STRIP, VertexIndices.Count, gl._GL_UNSIGNED_INT, verteindx);
                // Client arrays are switched off again so later immediate-mode drawing is not
                // affected.
                gl.DisableClientState(gl._GL_VERTEX_ARRAY);
                gl.DisableClientState(gl._GL_NORMAL_ARRAY);
                return true;
            }
            // Without matching normals this variant draws nothing and returns false, unlike
            // DrawTriangeStrip.
            return false;
        }

        /// <summary>
        /// Triangle Strip is used to Display the TriangleStrips
        /// </summary>
        public static bool DrawTriangeStrip(List<float> Vertex, List<float> Normal, List<int> VertexIndices, List<int> NormalIndices)
        {
            // Uses per-vertex normals when both index lists match in length. Otherwise each normal
            // is computed from the strip's own vertices.
            if (VertexIndices != null && VertexIndices.Count > 0 && NormalIndices != null && NormalIndices.Count == VertexIndices.Count)
            {
                gl.Begin(gl._GL_TRIANGLE_STRIP);
                // handling normals simple case
                int iNormalUsed = -1;

                //first vertex of face
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    int index = VertexIndices[i] * 3;
                    int iForNormal = NormalIndices[i] * 3;   //normal x, normal y, normal z

                    // A normal is sent only when its index changes, because GL keeps the current
                    // normal for the following vertices.
                    if (iNormalUsed != iForNormal)
                    {
                        gl.Normal3f(Normal[iForNormal], Normal[iForNormal + 1], Normal[iForNormal + 2]);
                        iNormalUsed = iForNormal;
                    }
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();
                return true;
            }
            if (VertexIndices != null && VertexIndices.Count > 0)
            {
                gl.Begin(gl._GL_TRIANGLE_STRIP);
                //first vertex of face
                double[] pt1 = new double[3];
                double[] pt2 = new double[3];
                double[] cross = new double[3];
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    int index = VertexIndices[i] * 3;
                    int index1, index2, index0;
                    // Odd and even triangles of a strip wind in opposite directions. The two
                    // neighbours are swapped on odd steps so the computed normals face the same
                    // way.
                    if (i == 0 || i > 2)
                    {
                        index0 = index;
                        if (i == 0)
                        {
                            index1 = VertexIndices[1] * 3;
                            index2 = VertexIndices[2] * 3;
                        }
                        else
                            if ((i % 2) == 0)
                            {
                                // For i = 4 the normal uses vertices 4, 2, 3. For i = 5 it uses 5,
                                // 4, 3. Vertices 1 and 2 keep vertex 0's normal.
                                index1 = VertexIndices[i - 2] * 3;
                                index2 = VertexIndices[i - 1] * 3;
                            }
                            else
                            {
                                index1 = VertexIndices[i - 1] * 3;
                                index2 = VertexIndices[i - 2] * 3;
                            }

                        pt1[0] = Vertex[index1] - Vertex[index0];
                        pt1[1] = Vertex[index1 + 1] - Vertex[index0 + 1];
                        pt1[2] = Vertex[index1 + 2] - Vertex[index0 + 2];
                        pt2[0] = Vertex[index2] - Vertex[index0];
                        pt2[1] = Vertex[index2 + 1] - Vertex[index0 + 1];
                        pt2[2] = Vertex[index2 + 2] - Vertex[index0 + 2];
                        cross = VectorMath.VectorCross(pt1, pt2);
                        cross = VectorMath.VectorNormalise(cross);
                        gl.Normal3d(cross[0], cross[1], cross[2]);
                    }
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Quad strip is used to Display PolygonStrips
        /// </summary>
        public static bool DrawPolyStrip(List<float> Vertex, List<float> Normal, List<int> VertexIndices, List<int> NormalIndices)
        {
            // Uses per-vertex normals when the index lists match in length. Otherwise normals are
            // computed from each quad's vertices.
            if (VertexIndices != null && VertexIndices.Count > 0 && NormalIndices != null && NormalIndices.Count == VertexIndices.Count)
            {
                gl.Begin(gl._GL_QUAD_STRIP);
                // handling normals simple case
                int iNormalUsed = -1;

                //first vertex of face
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    int index = VertexIndices[i] * 3;
                    int iForNormal = NormalIndices[i] * 3;   //normal x, normal y, normal z

                    if (iNormalUsed != iForNormal)
                    {
                        gl.Normal3f(Normal[iForNormal], Normal[iForNormal + 1], Normal[iForNormal + 2]);
                        iNormalUsed = iForNormal;
                    }
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();
                return true;
            }
            if (VertexIndices != null && VertexIndices.Count > 0)
            {
                gl.Begin(gl._GL_QUAD_STRIP);
                //first vertex of face
                double[] pt1 = new double[3];
                double[] pt2 = new double[3];
                double[] cross = new double[3];
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    int index = VertexIndices[i] * 3;
                    int index1, index2, index0;
                    // Quad strips advance two vertices per quad, so normals are recomputed from
                    // vertex 4 onward.
                    if (i == 0 || (i / 2 >= 2))
                    {
                        index0 = index;
                        if (i == 0)
                        {
                            index1 = VertexIndices[1] * 3;
                            index2 = VertexIndices[2] * 3;
                        }
                        else
                        {
                            // For i = 4 the normal uses vertices 4, 2, 3, and every later vertex
                            // gets its own normal.
                            index1 = VertexIndices[i - 2] * 3;
                            index2 = VertexIndices[i - 1] * 3;
                        }
                        pt1[0] = Vertex[index1] - Vertex[index0];
                        pt1[1] = Vertex[index1 + 1] - Vertex[index0 + 1];
                        pt1[2] = Vertex[index1 + 2] - Vertex[index0 + 2];
                        pt2[0] = Vertex[index2] - Vertex[index0];
                        pt2[1] = Vertex[index2 + 1] - Vertex[index0 + 1];
                        pt2[2] = Vertex[index2 + 2] - Vertex[index0 + 2];
                        cross = VectorMath.VectorCross(pt1, pt2);
                        cross = VectorMath.VectorNormalise(cross);
                        gl.Normal3d(cross[0], cross[1], cross[2]);
                    }
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Indexes XYZ triples like the strip methods do. The colour is set inside the begin and
        /// end pair.
        /// </summary>
        public static bool DrawLineStrip(List<float> Vertex, List<int> VertexIndices, float[] colordata=null)
        {
            if (Vertex != null && VertexIndices != null)
            {
                gl.Begin(gl._GL_LINE_STRIP);
                if(colordata==null)
                {
                    // With no colour given, the strip is drawn black.
                    colordata= new float[3];
                }
                gl.Color3fv(colordata);
                for (int i = 0; i < VertexIndices.Count; i++)
                {
                    int index = VertexIndices[i] * 3;
                    // Each index is multiplied by 3 to reach the vertex's XYZ triple in the flat
                    // list.
                    gl.Vertex3f(Vertex[index], Vertex[index + 1], Vertex[index + 2]);
                }
                gl.End();
                return true;
            }
            return false;
        }

        public static bool DrawLineStrip(List<float> VerticesPoint)
        {
            if (VerticesPoint != null && VerticesPoint.Count > 0)
            {
                int noVertices = VerticesPoint.Count;
                gl.Begin(gl._GL_LINE_STRIP);
                // The list must hold whole XYZ triples, or the last read runs past the end.
                for (int i = 0; i < noVertices; i += 3)
                {
                    gl.Vertex3f(VerticesPoint[i], VerticesPoint[i + 1], VerticesPoint[i + 2]);
                }
                gl.End();
                return true;
            }
            return false;
        }

        /// <summary>
        /// uses: Stip(Line) & fan(Face)rendering
        /// </summary>
        public static bool SetStripColor(float Red, float Green, float Blue, float alpha = 1)
        {
            // Only the ambient material is set, so the colour shows through lighting. Alpha
            // defaults to 1.
            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, new float[] { Red, Green, Blue, alpha });
            return true;
        }
        /// <summary>
        /// uses: Stip(Line) & fan(Face)rendering
        /// </summary>
        public static bool SetStripColor(double Red, double Green, double Blue)
        {
            return SetStripColor((float)Red, (float)Green, (float)Blue, 1.0f);
        }

        /// <summary>
        /// Push the Given Value into Name Search list.
        /// </summary>
        public static void GlPushName(uint NameTag)
        {
            // Entries on the name stack matter only in selection mode.
            gl.PushName(NameTag);
        }
        public static void GlPopName()
        {
            gl.PopName();
        }

        /// <summary>
        /// Draws the face list as outlines: unlit, without culling, in WireFrameColor at 1.4 px. It
        /// then resets fill mode, back-face culling, width 1 and lighting.
        /// </summary>
        public static void RenderWireFrameMode(uint GlFaceList, float[] WireFrameColor)
        {
            LightsOFF();
            gl.Disable(gl.GL_CULL_FACE);
            gl.Color3f(WireFrameColor[0], WireFrameColor[1], WireFrameColor[2]);
            gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_LINE);
            gl.LineWidth(1.40F);
            gl.CallList(GlFaceList);
            gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_FILL);
            gl.CullFace(gl.BACK);
            gl.Enable(gl.GL_CULL_FACE);

            gl.LineWidth(1);
            LightsON();
        }

        public static void RenderHiddenLineRemoveMode(uint GlFaceList, uint GlEdgeList)
        {
            // When GlEdgeList is not a list, the face list is drawn instead in line mode.
            bool bEdgeList = true;
            uint ListNo = GlEdgeList;
            if (!IsGLList(GlEdgeList))
            {
                bEdgeList = false;
                ListNo = GlFaceList;
            }

            // The faces are drawn with colour writes off so they fill only the depth buffer. The
            // edges then pass the GREATER test only where no face covers them.
            gl.ColorMask(false, false, false, false);
            gl.CallList(GlFaceList);
            gl.ColorMask(true, true, true, true);

            LightsOFF();
            gl.CullFace(gl.BACK);
            // Without an edge list, the face list is drawn in line mode instead.
            if (!bEdgeList)
            {
                gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_LINE);
            }
            // The depth function is left at GREATER on return.
            gl.DepthFunc(gl.GREATER);

            gl.Color3f(0, 0, 0);
            gl.LineWidth(1.40F);
            gl.CallList(ListNo);
            if (!bEdgeList)
            {
                gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_FILL);
            }
            gl.LineWidth(1);
            LightsON();
        }

        public static void RenderHiddenLineWithGrayMode(uint GlFaceList, uint GlEdgeList)
        {
            bool bHaveEdgeList = true;
            uint ListNo = GlEdgeList;
            if (!IsGLList(GlEdgeList))        //edge List not found
            {
                ListNo = GlFaceList;
                bHaveEdgeList = false;
            }

            // This offset applies only to polygons rasterized as lines, so it affects the face
            // list in line mode and not edge lists made of line primitives.
            gl.Enable(gl._GL_POLYGON_OFFSET_LINE);
            if (!bHaveEdgeList)
            {
                gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_LINE);
            }

            LightsOFF();
            // The offset moves the hidden-line pass off the faces. After the depth clear, the
            // normal hidden-line pass draws the visible edges over it.
            gl.PolygonOffset(-2, -2);
            // The background setting picks a dark dotted style, and otherwise plain light grey is
            // used. Stippling is turned off again only in the first case.
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                gl.LineStipple(1, 0x9249);
                gl.Enable(gl._GL_LINE_STIPPLE);
                gl.LineWidth(0.3F);
                gl.Color3f(0.2F, 0.2F, 0.2F);
            }
            else
            {
                gl.Color3f(0.7F, 0.7F, 0.7F);
            }
            gl.CallList(ListNo);
            if (!bHaveEdgeList)
            {
                gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_FILL);
            }
            LightsON();
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                gl.Disable(gl._GL_LINE_STIPPLE);
            }
            gl.Disable(gl._GL_POLYGON_OFFSET_LINE);

            // The -1, -1 offset is left set for later passes.
            gl.PolygonOffset(-1, -1);
            // The depth buffer is cleared so the following pass tests visible edges afresh.
            gl.Clear(DRARINIX.OpenGL.gl.DEPTH_BUFFER_BIT);
            RenderHiddenLineRemoveMode(GlFaceList, GlEdgeList);
        }

        /// <summary>
        /// Does nothing unless the silhouette id is a list. The faces are drawn only into the depth
        /// buffer before the edges.
        /// </summary>
        public static void RenderSillohuteEdge(uint GlFaceList, uint GlSilHouteEdgeList)
        {
            if (!IsGLList(GlSilHouteEdgeList))
                return;
            gl.ColorMask(false, false, false, false);
            gl.CallList(GlFaceList);
            gl.ColorMask(true, true, true, true);

            LightsOFF();
            gl.CullFace(gl.BACK);
            gl.DepthFunc(gl.GREATER);

            gl.Color3f(0, 0, 0);
            gl.LineWidth(1.40F);
            gl.CallList(GlSilHouteEdgeList);
            gl.LineWidth(1);
            LightsON();
        }

        /// <summary>
        /// Draws visible silhouette edges black, then hidden ones grey or dotted. The depth
        /// function is left at LESS on return.
        /// </summary>
        public static void RenderSillohuteEdgeHiddenGrayMode(uint GlFaceList, uint GlSilHouteEdgeList)
        {
            if (!IsGLList(GlSilHouteEdgeList))
                return;
            gl.ColorMask(false, false, false, false);
            gl.CallList(GlFaceList);
            gl.ColorMask(true, true, true, true);

            LightsOFF();
            gl.DepthFunc(gl.GREATER);

            gl.Color3f(0, 0, 0);
            gl.LineWidth(1.40F);
            gl.CallList(GlSilHouteEdgeList);
            gl.LineWidth(1);

            // The second pass with LESS draws the edges that the first pass rejected, in grey or
            // stippled.
            gl.DepthFunc(gl._GL_LESS);
            // The grey or dotted style follows the same background setting that
            // RenderHiddenLineWithGrayMode uses.
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                gl.LineStipple(1, 0x9249);
                gl.Enable(gl._GL_LINE_STIPPLE);
                gl.LineWidth(0.3F);
                gl.Color3f(0.2F, 0.2F, 0.2F);
            }
            else
            {
                gl.Color3f(0.7F, 0.7F, 0.7F);
            }
            gl.CallList(GlSilHouteEdgeList);
            gl.LineWidth(1);
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                gl.Disable(gl._GL_LINE_STIPPLE);
            }
            LightsON();
        }
        #region 3D Text...
        /// <summary>
        /// Builds outline glyph lists for the font in the given device context. m_3DListBase must
        /// already be set, and the rendering context must be current on that device context. A null
        /// font becomes a bold font 3.5 mm high.
        /// </summary>
        public static void Set3DTextStyle(int currentDC, System.Drawing.Font RequiredFont)
        {
            if (RequiredFont == null)
            {
                RequiredFont = new System.Drawing.Font("Courier New", 3.5f, System.Drawing.FontStyle.Bold,
                                     System.Drawing.GraphicsUnit.Millimeter);
            }
            // A new metrics array replaces any earlier one, so lengths follow the font used most
            // recently.
            m_glypFloat = new wgl.GLYPHMETRICSFLOAT[256];
            // The handle from ToHfont is selected into the device context for the glyph build.
            Windows.SelectObject(currentDC, RequiredFont.ToHfont());

            // Glyphs 0 to 255 become outline display lists starting at m_3DListBase, with zero
            // extrusion, so each character is a flat polygon. The metrics array is kept for
            // GlStringLength.
            wgl.UseFontOutlines((IntPtr)currentDC, 0, 255, m_3DListBase, 0.0f, 0f, WGL_FONT_POLYGONS, m_glypFloat);
        }

        /// <summary>
        /// Builds bitmap glyph lists at m_2DListBase. A null font becomes a 10 point regular font.
        /// </summary>
        public static void Set2DTextStyle(int currentDC, System.Drawing.Font RequiredFont)
        {
            if (RequiredFont == null)
            {
                RequiredFont = new System.Drawing.Font("Arial", 10.0f, System.Drawing.FontStyle.Regular);
            }
            Windows.SelectObject(currentDC, RequiredFont.ToHfont());

            // Glyphs 0 to 255 become bitmap lists at m_2DListBase. DisplayString depends on this
            // having run on the current context.
            wgl.UseFontBitmaps((IntPtr)currentDC, 0, 255, m_2DListBase);
        }

        /// <summary>
        /// Multiplies the current matrix. Callers undo it with reciprocal values, as
        /// Draw3DAnnotationNotes does.
        /// </summary>
        public static void SetTextScale(float x, float y, float z)
        {
            gl.Scalef(x, y, z);
        }

        /// <summary>
        /// Switches the list base to the 3D lists and leaves it there, unlike DisplayString, which
        /// pushes the list attribute.
        /// </summary>
        public static double Display3DString(double[] StringLoc, string Text)
        {
            gl.ListBase(m_3DListBase);
            gl.Disable(DRARINIX.OpenGL.gl.GL_CULL_FACE);
            // The length is computed before drawing, from the stored glyph advances scaled to
            // world units.
            double stringLength = GlUtility.GlStringLength(Text);
            gl.CallLists(Text.Length, gl._GL_UNSIGNED_BYTE, Text);
            gl.Enable(DRARINIX.OpenGL.gl.GL_CULL_FACE);
            return stringLength;
        }

        public static double GlStringLength(string Text)
        {
            // Example: 4 glyphs with an advance of 0.6 at height 0.003 give 4 × 0.6 × 0.006 =
            // 0.0144.
            double StringLength = 0;
            if (Text != null)
            {
                for (int i = 0; i < Text.Length; i++)
                {
                    // Only characters up to 0xFF have glyph metrics. Others add nothing to the
                    // length. Set3DTextStyle must have run first, or m_glypFloat is null.
                    if (Text[i] <= 0xff)
                        StringLength = StringLength + (m_glypFloat[(int)Text[i]].gmfCellIncX * GL3DTextHeight * 2);
                }
            }
            return StringLength;
        }

        public static double GlStringWidth(string Text)
        {
            double StringWidth = 0;
            if (Text != null)
            {
                for (int i = 0; i < Text.Length; i++)
                {
                    if (Text[i] <= 0xff)
                    {
                        // This returns the widest single glyph advance, not the sum of the
                        // advances.
                        if ((m_glypFloat[(int)Text[i]].gmfCellIncX * GL3DTextHeight * 2) > StringWidth)
                            StringWidth = (m_glypFloat[(int)Text[i]].gmfCellIncX * GL3DTextHeight * 2);
                    }
                }
            }
            return StringWidth;
        }

        public static void SetSolidFaceProperty()
        {
            // Counter-clockwise front faces with back-face culling assume closed solids with
            // consistent winding.
            gl.FrontFace(gl._GL_CCW);
            gl.CullFace(gl.BACK);
            gl.Enable(gl.GL_CULL_FACE); // possible only for Solids
            gl.Disable(gl._GL_NORMALIZE);
        }

        /// <summary>
        /// A null colour keeps the current colour. pointList must not be null and must hold
        /// double[3] entries.
        /// </summary>
        public static void DrawPolyLineData(System.Collections.ArrayList pointList, float[] color)
        {
            if (color != null)
                gl.Color4f(color[0], color[1], color[2], color[3]);
            gl.Begin(gl._GL_LINE_STRIP);
            for (int i = 0; i < pointList.Count; i++)
            {
                gl.Vertex3dv((double[])pointList[i]);
            }
            gl.End();
        }

        /// <summary>
        /// Same as calling Set2DTextStyle with its default font.
        /// </summary>
        public static void Setup2DText(int currentDC)
        {
            Set2DTextStyle(currentDC, new System.Drawing.Font("Arial", 10.0f, System.Drawing.FontStyle.Regular));
        }

        /// <summary>
        /// Same as calling Set3DTextStyle with its default font.
        /// </summary>
        public static void Setup3DText(int currentDC)
        {
            Set3DTextStyle(currentDC, new System.Drawing.Font("Courier New", 3.5f, System.Drawing.FontStyle.Bold,
                      System.Drawing.GraphicsUnit.Millimeter));
        }

        public static void SetGlTextSize(double Width)
        {
            // Zero, negative or near-zero widths fall back to 0.003. Spacing is half the width, so
            // 0.004 gives a spacing of 0.002.
            if (Width <= 0 || (Width - 0) < 0.000000001)
            {
                Width = 0.003;
            }
            // Afterward, the text size and both symbol sizes all equal Width.
            GL3DTextHeight = Width;
            GL3DTextWidth = Width;
            GL3DSymbolHeight = GL3DTextWidth;
            GL3DSymbolWidth = GL3DTextWidth;
            GL3DSpacing = GL3DTextWidth / 2;
        }

        /// <summary>
        /// Reads the depth under a mouse point and unprojects it to a world point. The model is
        /// shifted by -ViewPortTrans only for the duration of the call.
        /// </summary>
        public static void GetGl3dPickPosition(int ScreenX, int ScreenY, double[] ViewPortTrans, ref double[] Gl3dPosition)
        {
            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];

            int[] iState = new int[1];
            // The depth function in effect is saved so it can be restored at the end.
            gl.GetIntegerv(gl._GL_DEPTH_FUNC, iState);

            gl.Enable(DRARINIX.OpenGL.gl.DEPTH_TEST);
            gl.DepthFunc(gl.GREATER);

            gl.MatrixMode(gl.MODELVIEW);
            gl.PushMatrix();
            if (ViewPortTrans != null)
                gl.Translated(-ViewPortTrans[0], -ViewPortTrans[1], -ViewPortTrans[2]);       //translate viewpoint to center of model
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelview);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, projection);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);

            // The front buffer holds the last shown frame. The back buffer is read only when the
            // front read returns zero.
            gl.ReadBuffer(gl.FRONT);
            gl.DepthRange(0.0, 1.0);
            float[] depth = new float[4];
            // GL reads rows from the bottom of the viewport, so the Windows-style ScreenY is
            // flipped first.
            int invertedy = (viewport[3] - ScreenY);
            // Only one pixel is requested, but the buffer holds four floats. The smaller of the
            // first two entries is kept as the candidate depth.
            gl.ReadPixels(ScreenX, invertedy, 1, 1, gl._GL_DEPTH_COMPONENT, gl._GL_FLOAT, depth);
            float zval = depth[0];
            if (zval > depth[1])
                zval = depth[1];
            // A depth of exactly zero from the front buffer makes the code read again from the
            // back buffer, this time a 2x2 block into the same buffer.
            if (zval == 0)
            {
                gl.ReadBuffer(gl.BACK);
                gl.ReadPixels(ScreenX, invertedy, 2, 2, gl._GL_DEPTH_COMPONENT, gl._GL_FLOAT, depth);
            }
            // The depth used for unprojecting is always depth[0] after the optional re-read. The
            // smaller value picked above is not used past this point.
            zval = depth[0];
            glu.UnProject(ScreenX, invertedy, zval,
                               modelview, projection, viewport,
                               out Gl3dPosition[0], out Gl3dPosition[1], out Gl3dPosition[2]);
            modelview = null;
            projection = null;
            viewport = null;

            // The pop undoes the temporary translation, so the caller's modelview is unchanged.
            gl.PopMatrix();
            // The depth function saved on entry is restored. The depth test enabled above stays
            // enabled.
            gl.DepthFunc(iState[0]);
        }

        /// <summary>
        /// This overload takes ScreenY and Depth as given and does no Y flip. The caller must pass
        /// window coordinates with Y up.
        /// </summary>
        public static void GetGl3dPickPosition(int ScreenX, int ScreenY, float Depth, double[] ViewPortTrans, ref double[] Gl3dPosition)
        {
            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];

            int[] iState = new int[1];
            gl.GetIntegerv(gl._GL_DEPTH_FUNC, iState);

            gl.MatrixMode(gl.MODELVIEW);
            gl.PushMatrix();
            if (ViewPortTrans != null)
                gl.Translated(-ViewPortTrans[0], -ViewPortTrans[1], -ViewPortTrans[2]);       //translate viewpoint to center of model
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelview);
            gl.GetDoublev(gl._GL_PROJECTION_MATRIX, projection);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);

            // Depth is a window depth in the viewport's range, 0 at the near plane to 1 at the far
            // plane by default.
            glu.UnProject(ScreenX, ScreenY, Depth,
                          modelview, projection, viewport,
                          out Gl3dPosition[0], out Gl3dPosition[1], out Gl3dPosition[2]);
            modelview = null;
            projection = null;
            viewport = null;

            gl.PopMatrix();
            gl.DepthFunc(iState[0]);
        }

        /// <summary>
        /// Draws a 3D leader from the given location with the text placed at the leader end.
        /// </summary>
        public static bool Draw3DAnnotationTextBoxWithLeader(double[] LeaderLocation, double dTxtHeight, string TextToDispaly,
                                                             double[] LeaderReference, bool IsWithPoint)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            // LeaderEndPoint receives the shelf end from Draw3DLeader and is then moved to the
            // text anchor.
            double[] LeaderEndPoint = new double[3];
            double[] XDir = new double[3];
            XDir[0] = LeaderReference[0];
            XDir[1] = LeaderReference[1];
            XDir[2] = LeaderReference[2];
            double[] YDir = new double[3];
            double[] ZDir = new double[3];
            double[] glTransformation = new double[16];
            double[] BendPoint = new double[3];
            double[] HorizontalEnd = new double[3];

            // The bend is 5 text heights along the reference direction. The shelf then runs 5 text
            // heights along world X, which becomes the text's X axis.
            Vector.FindEndPoint(LeaderLocation, GL3DTextHeight * 5, XDir, BendPoint);
            HorizontalEnd[0] = BendPoint[0] + GL3DTextHeight * 5;
            HorizontalEnd[1] = BendPoint[1];
            HorizontalEnd[2] = BendPoint[2];
            // XDir becomes world X. YDir starts as the direction from the leader start to the
            // shelf end.
            Vector.FindUnitVector(BendPoint, HorizontalEnd, XDir);
            Vector.Normalize(ref XDir);
            Vector.FindUnitVector(LeaderLocation, HorizontalEnd, YDir);
            // Z is X crossed with that direction, and Y is rebuilt as Z crossed with X, giving an
            // orthonormal frame with X along the shelf. A LeaderReference along world X makes this
            // cross product zero.
            ZDir = Vector.Cross(XDir, YDir);
            Vector.Normalize(ref ZDir);
            YDir = Vector.Cross(ZDir, XDir);
            Vector.Normalize(ref YDir);

            // The frame is stored in the same row-major layout that Set3DTextTransfMatrix
            // produces.
            glTransformation[0] = XDir[0];
            glTransformation[4] = XDir[1];
            glTransformation[8] = XDir[2];
            glTransformation[1] = YDir[0];
            glTransformation[5] = YDir[1];
            glTransformation[9] = YDir[2];
            glTransformation[2] = ZDir[0];
            glTransformation[6] = ZDir[1];
            glTransformation[10] = ZDir[2];
            glTransformation[3] = LeaderLocation[0];
            glTransformation[7] = LeaderLocation[1];
            glTransformation[11] = LeaderLocation[2];
            glTransformation[12] = 0;
            glTransformation[13] = 0;
            glTransformation[14] = 0;
            glTransformation[15] = 1;

            double[] r_fLineWidth = new double[1];
            gl.GetDoublev(gl._GL_LINE_WIDTH, r_fLineWidth);
            gl.LineWidth(1.5f);
            // Draw3DLeader writes the shelf end into LeaderEndPoint and moves the caller's
            // LeaderLocation in place to behind its vee head.
            Draw3DLeader(LeaderLocation, dTxtHeight, glTransformation, LeaderEndPoint, LeaderReference, IsWithPoint);
            gl.LineWidth((float)r_fLineWidth[0]);
            r_fLineWidth = null;

            // A positive height resizes all 3D text and symbol sizes for everyone. The call after
            // drawing sets them again, using 0.003 for zero or negative heights.
            if (dTxtHeight > 0)
            {
                SetGlTextSize(dTxtHeight);
            }
            YDir[0] = -1 * YDir[0];
            YDir[1] = -1 * YDir[1];
            YDir[2] = -1 * YDir[2];
            // The text anchor is lowered by half a text height below the shelf end.
            Vector.FindEndPoint(LeaderEndPoint, dTxtHeight / 2, YDir, LeaderEndPoint);
            // The text is black and turned toward XDir. Since XDir equals the frame's X axis, the
            // angle is 0 and no extra rotation is pushed.
            Draw3DAnnotationNotes(LeaderEndPoint, new float[] { 0, 0, 0, 1 }, TextToDispaly, glTransformation, XDir);
            SetGlTextSize(dTxtHeight);

            LeaderEndPoint = null;
            glTransformation = null;
            XDir = null;
            YDir = null;
            ZDir = null;
            BendPoint = null;
            HorizontalEnd = null;
            return true;
        }

        /// <summary>
        /// Draws a vee-headed leader to a bend point and then a horizontal shelf. The shelf end is
        /// returned in LeaderEndPoint.
        /// </summary>
        public static bool Draw3DLeader(double[] LeaderLocation, double GlTextHeight, double[] glTransformation, double[] LeaderEndPoint,
                                        double[] LeaderReference, bool IsWithPoint)
        {
            if (m_bSettings != true)
            {
                return m_bSettings;
            }

            double[] BendPoint = new double[3];
            // The bend lies 3.5 text heights along the reference and the shelf is 5 text heights
            // long. For a text height of 0.003 these are 0.0105 and 0.015.
            Vector.FindEndPoint(LeaderLocation, GlTextHeight * 3.5, LeaderReference, BendPoint);
            // The shelf runs along world X, whatever the frame is.
            LeaderEndPoint[0] = BendPoint[0] + GlTextHeight * 5;
            LeaderEndPoint[1] = BendPoint[1];
            LeaderEndPoint[2] = BendPoint[2];

            // Draw3DLine moves LeaderLocation in place to the leader start behind the vee, so the
            // optional point below is drawn there.
            Draw3DLine(LeaderLocation, (int)CCEARROWTYPE.DRARINIX_VEE_ARROW, BendPoint, (int)CCEARROWTYPE.DRARINIX_ARROW_NONE,
                       glTransformation, new float[] { 1, 0, 0, 1 });
            // Both segments are red. glTransformation supplies only the view normal used for the
            // head.
            Draw3DLine(BendPoint, (int)CCEARROWTYPE.DRARINIX_ARROW_NONE, LeaderEndPoint, (int)CCEARROWTYPE.DRARINIX_ARROW_NONE,
                       glTransformation, new float[] { 1, 0, 0, 1 });
            if (IsWithPoint)
            {
                DrawPoint(LeaderLocation);
            }
            BendPoint = null;
            return true;
        }
        #endregion 3D Text
        #endregion  Stage-2 End
    }
}
