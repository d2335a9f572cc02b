/*
 * Draws an 8-cornered bounding box in OpenGL, with an X-Y-Z axis triad at one corner and a
 * dimension label along each axis, and it computes the box's edge lengths and area or volume. Each
 * constructor stores the 8 corners, picks the corner that projects lowest on screen as the anchor,
 * and orients the axis directions. Each later BoxReDraw call refreshes the cached dimension
 * strings when the document's precision or unit factor has changed. It then draws the edges, the
 * triad and the labels, all from that anchor corner. The shared state is the corner list, the
 * anchor index and the three direction arrays, which the setup and drawing methods all read and
 * rewrite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.OpenGL;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DisplayUtility
{
    public class BoundingBoxDisplay : IDisposable
    {
        private ArrayList m_BBoxVectors = new ArrayList();
        /// <summary>
        /// Corner order matters throughout: 0-3 form one face and 4-7 the opposite face, with
        /// corner i+4 joined by an edge to corner i. The edge drawing and GetConnectedPointsIndex
        /// both depend on this layout, and both index up to 7, so the list needs 8 entries.
        /// </summary>
        private List<EsPoint> m_BBoxPoints = new List<EsPoint>(8);
        private string m_StrDirX, m_StrDirY, m_StrDirZ, m_strVolume, m_sPartVolume;
        private string[] BBoxXYZValues;
        /// <summary>
        /// Dimensions whose absolute value is at or below this are treated as zero, which turns the
        /// box into a flat rectangle whose size is reported in square units. A hundredth of it is
        /// also the tolerance for the anti-parallel test in AlignCoOrdinateDirectionsToBBox.
        /// </summary>
        private double m_dBBoxTolValue = 1e-8;
        private double m_dDiagonalLength;
        /// <summary>
        /// Distance along each axis direction from the anchor corner to the point where a dimension
        /// label is placed; the triad arrows themselves are drawn with 50.
        /// </summary>
        private const int m_iArrowPixels = 65;
        /// <summary>
        /// Index into m_BBoxPoints of the anchor corner, the one with the smallest projected screen
        /// Y, where the triad and labels are drawn.
        /// </summary>
        private int m_iBottomPtIndex;
        private double m_dOriginalTextWidth;
        private double m_dPartVolume;
        private double m_dBoxVolume;
        private DottedLineParams m_DottedLnParam;
        private double m_dTransparency;
        private double m_OldConvtFact;
        private int m_OldPrecession;
        /// <summary>
        /// Start as the world axes and are rewritten in place, first by
        /// AlignCoOrdinateDirectionsToBBox and then by GetBottomEdgeVectors each time the values
        /// are recomputed.
        /// </summary>
        private double[] m_DirX = new double[] { 1, 0, 0 };
        private double[] m_DirY = new double[] { 0, 1, 0 };
        private double[] m_DirZ = new double[] { 0, 0, 1 };
        private ICADDocument cadDoc;
        /// <summary>
        /// Applied to the corners only by the Box3D constructor; corners passed in as a list are
        /// used as they are.
        /// </summary>
        private EsTransfMatrix mCumulativeTranf = new EsTransfMatrix();
        private bool m_bNeedBoxDisplay = true;
        /// <summary>
        /// Starts true so the first draw always computes the dimension strings; GetBoundBoxInfo
        /// clears it, and after that only a change in precision or conversion factor triggers a
        /// recompute.
        /// </summary>
        private bool m_bIsValuesModified = true;

        /// <summary>
        /// Set Tolerance Value used for Box Display
        /// </summary>
        public double BBoxTolValue
        {
            get { return m_dBBoxTolValue; }
            set { m_dBBoxTolValue = value; }
        }

        /// <summary>
        /// Set Line properties should not be null.
        /// </summary>
        public DottedLineParams EdgeLineType
        {
            // The getter is private; when no line style has been set, the edges are drawn as solid
            // red lines instead of dotted ones.
            private get { return m_DottedLnParam; }
            set { m_DottedLnParam = value; }
        }

        public double BoundingBoxVolume
        {
            // Stays 0 until GetBoundBoxInfo has run, which happens on the first BoxReDraw; for a
            // flat box it holds an area rather than a volume.
            get { return m_dBoxVolume; }
        }

        /// <summary>
        /// Get/ Set Flag to specify whether Bounding Box needs to be drawn or not.
        /// </summary>
        public bool NeedBoxDisplay
        {
            get { return m_bNeedBoxDisplay; }
            set { m_bNeedBoxDisplay = value; }
        }

        public string[] BoundingBoxXYZValues
        {
            get
            {
                // A new array is built on every call; an entry is null before the first draw or
                // when that dimension fell within BBoxTolValue.
                BBoxXYZValues = new string[3];
                BBoxXYZValues[0] = m_StrDirX;
                BBoxXYZValues[1] = m_StrDirY;
                BBoxXYZValues[2] = m_StrDirZ;
                return BBoxXYZValues;
            }
        }

        /// <summary>
        /// Set the box diagonal length to calculate text height scale
        /// </summary>
        public double BOXDIAGONAL
        {
            get { return m_dDiagonalLength; }
            set { m_dDiagonalLength = value; }
        }

        public double BoxTransparency
        {
            get { return m_dTransparency; }
            set { m_dTransparency = value; }
        }

        public double CONVT_FACT
        {
            get
            {
                // Falls back to 1 (no scaling) when no document was given.
                double ConvtFact = 1;
                if (cadDoc != null)
                    ConvtFact = cadDoc.GetDisplayConverFactor();
                return ConvtFact;
            }
        }

        public int BoxDimPrecession
        {
            get
            {
                // Falls back to 3 decimal places when no document was given.
                int Precession = 3;
                if (cadDoc != null)
                    Precession = cadDoc.GetDocumentPrecession();
                return Precession;
            }

        }

        public BoundingBoxDisplay(Box3D boundingBox, EsTransfMatrix boxTransfMat, ICADDocument doc, Double diagLength)
        {
            cadDoc = doc;
            BOXDIAGONAL = diagLength;
            // The matrix must be set before ObtainBBoxPoints, because that method transforms the
            // corners with it.
            mCumulativeTranf = boxTransfMat;
            //Get 8 Points of BBoxPoints
            m_BBoxPoints = ObtainBBoxPoints(boundingBox);

            // The anchor corner must be found before the directions are aligned, because alignment
            // measures every corner from the anchor.
            if (m_BBoxPoints != null)
            {
                GetBtmCoOrdinateLocation();
                //Align Co-Ordinate Directions to possible best bounding Box
                AlignCoOrdinateDirectionsToBBox();
            }
        }

        public BoundingBoxDisplay(List<EsPoint> boxPoints, EsTransfMatrix boxTransfMat, ICADDocument doc, Double diagLength)
        {
            cadDoc = doc;
            BOXDIAGONAL = diagLength;
            mCumulativeTranf = boxTransfMat;
            // The list is stored by reference, not copied, and it is not transformed by
            // boxTransfMat.
            m_BBoxPoints = boxPoints;
            if (m_BBoxPoints != null)
            {
                GetBtmCoOrdinateLocation();
                //Align Co-Ordinate Directions to possible best bounding Box
                AlignCoOrdinateDirectionsToBBox();
            }
        }

        #region Display Bounding Box
        private void DrawExtentsArrow()
        {
            // With no corners there is nothing to anchor to, so the whole draw is skipped; this
            // also makes redraw a no-op after DeleteData has nulled the list.
            if (m_BBoxPoints == null || m_BBoxPoints.Count < 1)
                return;

            //Draw Mesh Dimension if Values are modified
            GetBoundBoxInfo();

            // GetBoundBoxInfo must run first, since the triad and labels below use the directions
            // and strings it refreshes.
            if (EdgeLineType == null)
                DrawBBoxEdges();
            else
                DrawBBoxDottedEdges();
            DrawBoundingBoxCoOrdinateAxis();
            DrawDimensionText();
        }

        /// <summary>
        /// Redraw the Bounding box if necessary.
        /// </summary>
        public void BoxReDraw()
        {
            // Each call recomputes the cached text only when needed, but it always reissues every
            // GL draw call.
            DrawExtentsArrow();
        }

        /// <summary>
        /// Draw BoundingBox Edges
        /// </summary>
        private void DrawBBoxEdges()
        {
            double[] BVertex0, BVertex1, BVertex2,
                BVertex3, BVertex4, BVertex5,
                BVertex6, BVertex7;

            // Needs all 8 corners; a shorter list given to the list constructor would make these
            // indexers throw.
            BVertex0 = m_BBoxPoints[0].coord;
            BVertex1 = m_BBoxPoints[1].coord;
            BVertex2 = m_BBoxPoints[2].coord;
            BVertex3 = m_BBoxPoints[3].coord;
            BVertex4 = m_BBoxPoints[4].coord;
            BVertex5 = m_BBoxPoints[5].coord;
            BVertex6 = m_BBoxPoints[6].coord;
            BVertex7 = m_BBoxPoints[7].coord;

            // RGBA values, so this is opaque red.
            float[] lineColor = { 1f, 0f, 0f, 1f };
            GlUtility.GlSettingsON();
            // Four edges around the face made of corners 0-3.
            GlUtility.DrawLine(BVertex0, BVertex1, lineColor);
            GlUtility.DrawLine(BVertex1, BVertex2, lineColor);
            GlUtility.DrawLine(BVertex2, BVertex3, lineColor);
            GlUtility.DrawLine(BVertex3, BVertex0, lineColor);
            // Four edges around the opposite face made of corners 4-7.
            GlUtility.DrawLine(BVertex4, BVertex5, lineColor);
            GlUtility.DrawLine(BVertex5, BVertex6, lineColor);
            GlUtility.DrawLine(BVertex6, BVertex7, lineColor);
            GlUtility.DrawLine(BVertex7, BVertex4, lineColor);
            // Four connecting edges, each joining corner i to corner i+4.
            GlUtility.DrawLine(BVertex0, BVertex4, lineColor);
            GlUtility.DrawLine(BVertex3, BVertex7, lineColor);
            GlUtility.DrawLine(BVertex2, BVertex6, lineColor);
            GlUtility.DrawLine(BVertex1, BVertex5, lineColor);
            GlUtility.GLSettingsOFF();
            lineColor = null;
        }

        /// <summary>
        /// Draw BoundingBox Edges
        /// </summary>
        private void DrawBBoxDottedEdges()
        {
            // Guards direct calls; DrawExtentsArrow already routes a null style to the solid-edge
            // method.
            if (EdgeLineType == null)
            {
                DrawBBoxEdges();
                return;
            }
            double[] BVertex0, BVertex1, BVertex2,
                BVertex3, BVertex4, BVertex5,
                BVertex6, BVertex7;

            BVertex0 = m_BBoxPoints[0].coord;
            BVertex1 = m_BBoxPoints[1].coord;
            BVertex2 = m_BBoxPoints[2].coord;
            BVertex3 = m_BBoxPoints[3].coord;
            BVertex4 = m_BBoxPoints[4].coord;
            BVertex5 = m_BBoxPoints[5].coord;
            BVertex6 = m_BBoxPoints[6].coord;
            BVertex7 = m_BBoxPoints[7].coord;

            GlUtility.GlSettingsON();
            GlUtility.DrawDottedLine(BVertex0, BVertex1, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex1, BVertex2, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex2, BVertex3, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex3, BVertex0, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex4, BVertex5, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex5, BVertex6, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex6, BVertex7, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex7, BVertex4, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex0, BVertex4, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex3, BVertex7, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex2, BVertex6, EdgeLineType, 1);
            GlUtility.DrawDottedLine(BVertex1, BVertex5, EdgeLineType, 1);
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Sets the BottomPoint Index to its default state.
        /// </summary>
        private void ResetBtmPoint()
        {
            m_iBottomPtIndex = 0;
        }

        /// <summary>
        /// Summary: Get BoundingBox Points
        /// </summary>
        private List<EsPoint> ObtainBBoxPoints(Box3D l_BoundingBox)
        {
            // Built in the fixed order that GetConnectedPointsIndex relies on: the first four have
            // xmax and the last four repeat them with xmin. Corners 0 and 1 differ only in y, and
            // corners 0 and 3 differ only in z.
            List<EsPoint> l_BBoxPoints = new List<EsPoint>(8);
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmax, l_BoundingBox.ymax, l_BoundingBox.zmin));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmax, l_BoundingBox.ymin, l_BoundingBox.zmin));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmax, l_BoundingBox.ymin, l_BoundingBox.zmax));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmax, l_BoundingBox.ymax, l_BoundingBox.zmax));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmin, l_BoundingBox.ymax, l_BoundingBox.zmin));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmin, l_BoundingBox.ymin, l_BoundingBox.zmin));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmin, l_BoundingBox.ymin, l_BoundingBox.zmax));
            l_BBoxPoints.Add(new EsPoint(l_BoundingBox.xmin, l_BoundingBox.ymax, l_BoundingBox.zmax));

            // The corners are mapped through mCumulativeTranf, so the box can show up rotated in
            // world space even though it is built from axis-aligned extents.
            l_BBoxPoints = TransformBoxPoint(l_BBoxPoints);
            return l_BBoxPoints;
        }

        /// <summary>
        /// Transform Box Points based on TransformationMatrix
        /// </summary>
        private List<EsPoint> TransformBoxPoint(List<EsPoint> BBoxPoints)
        {
            List<EsPoint> TransformedPtArray = new List<EsPoint>(8);
            // Reads exactly 8 points, so the input must have at least 8.
            for (int indx = 0; indx < 8; indx++)
                TransformedPtArray.Add(this.mCumulativeTranf.Transform(BBoxPoints[indx]));

            return TransformedPtArray;
        }

        /// <summary>
        /// Used to draw a X-Y-Z Co-Ordinate info display at
        /// the bottom point of the bounding box.
        /// </summary>
        private void DrawBoundingBoxCoOrdinateAxis()
        {
            // The index check guards against a list that became shorter than the stored anchor
            // index.
            if (m_BBoxPoints.Count < 1 || m_iBottomPtIndex > m_BBoxPoints.Count - 1)
                return;

            Single LineWidth = 1.5f;

            double[] ArrowStart;

            ArrowStart = new double[3];
            // Copied into a new array so the GL calls get a separate buffer, not the corner's own
            // coordinate array.
            ArrowStart[0] = m_BBoxPoints[m_iBottomPtIndex].X;
            ArrowStart[1] = m_BBoxPoints[m_iBottomPtIndex].Y;
            ArrowStart[2] = m_BBoxPoints[m_iBottomPtIndex].Z;
            GlUtility.GlSettingsON();

            // Set after GlSettingsON so the 1.5-pixel width applies to the three arrows.
            gl.LineWidth(LineWidth);
            Single[] lineColor = { 0, 0, 1, 1 };
            // The same array is recoloured before each arrow: X red, Y green, Z blue, drawn along
            // the current direction arrays.
            int ArrowPixel = 50;
            lineColor[0] = 1; lineColor[1] = 0; lineColor[2] = 0;
            GlUtility.DrawArrow(ArrowStart, m_DirX, true, ArrowPixel, lineColor); //Red-X
            lineColor[0] = 0; lineColor[1] = 1; lineColor[2] = 0;
            GlUtility.DrawArrow(ArrowStart, m_DirY, true, ArrowPixel, lineColor); //Green-Y
            lineColor[0] = 0; lineColor[1] = 0; lineColor[2] = 1;
            GlUtility.DrawArrow(ArrowStart, m_DirZ, true, ArrowPixel, lineColor); //Blue-Z

            // Marks the anchor corner with an opaque black, smoothed point of size 8.
            GlUtility.PointSmooth_ON();
            GlUtility.DrawPoint(ArrowStart, new Single[] { 0f, 0f, 0f, 1f }, 8f);
            GlUtility.PointSmooth_OFF();

            double[] WinPos = new double[3];
            GlUtility.ConvertGlPntToScreenPnt(ArrowStart, WinPos);
            WinPos[1] -= ArrowPixel;

            String boxVolume = "";
            if (m_strVolume != null && m_strVolume != "")
                boxVolume = m_strVolume;
            if (m_sPartVolume != null && m_sPartVolume != "" && m_dPartVolume > 0)
                boxVolume += "\n" +  m_sPartVolume;
            else
                WinPos[1] += 25.0f;
            GlUtility.ConvertScreenPntToGlPnt(WinPos, WinPos);
            GlUtility.GLSettingsOFF();

            ArrowStart = null; WinPos = null;
        }

        /// <summary>
        /// Creates and draws a text denoting the dimension of Box
        /// </summary>
        private void DrawDimensionText()
        {
            // Uses the same anchor guard as the triad, so labels are drawn only when there is a
            // valid anchor corner.
            if (m_BBoxPoints.Count < 1 || m_iBottomPtIndex > m_BBoxPoints.Count - 1)
                return;

            GlUtility.GlSettingsON();
            // The current text setting is saved so the box-scaled size below is only temporary.
            m_dOriginalTextWidth = GlUtility.GL3DTextWidth;
            // Text size scales with the box diagonal; for example a diagonal of 140 gives 140 / 70
            // = 2. A diagonal of zero or less keeps the current size.
            if (BOXDIAGONAL > 0)
                GlUtility.SetGlTextSize(BOXDIAGONAL / 70);
            Draw3DTextinHorizontalDirection();
            // Restores the saved setting, so text drawn elsewhere is not affected by this box's
            // size.
            GlUtility.SetGlTextSize(m_dOriginalTextWidth);

            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Draw 3D text in horizontal direction
        /// </summary>
        private void Draw3DTextinHorizontalDirection()
        {
            //Compute Horizontal Points in World Co-Ordinates
            double[] BasePoint = m_BBoxPoints[m_iBottomPtIndex].coord;
            // The labels pair with the arrows: X with m_DirX, and so on. A null string (a
            // dimension within tolerance) is still passed through.
            DrawDimTextinHorizontalDir(m_DirX, BasePoint, m_StrDirX);
            DrawDimTextinHorizontalDir(m_DirY, BasePoint, m_StrDirY);
            DrawDimTextinHorizontalDir(m_DirZ, BasePoint, m_StrDirZ);
        }

        private void DrawDimTextinHorizontalDir(double[] dir, double[] btmPoint, String dirTxt)
        {
            double[] Window_Center = new double[3],
                Yin = new double[3], Zin = new double[3], winPointTemp1 = new double[3],
                winPointTemp2 = new double[3], tempScreenPts = new double[3];

            // Projects the anchor corner and a point 0.1 along dir to the screen, to find which
            // way that axis runs on screen.
            GlUtility.ConvertGlPntToScreenPnt(btmPoint, winPointTemp1);
            //Get Potential Horizontal point 
            Vector.FindEndPoint(btmPoint, 0.1, dir, tempScreenPts);
            GlUtility.ConvertGlPntToScreenPnt(tempScreenPts, winPointTemp2);
            double[] potentialHorDir = new double[3];
            // The depth is zeroed so the direction is measured only in the screen plane.
            winPointTemp1[2] = winPointTemp2[2] = 0.0;
            Vector.FindUnitVector(winPointTemp1, winPointTemp2, potentialHorDir);

            // Fills the three vectors from the current GL transformation; Window_Center is later
            // used as the text baseline direction and Yin as the up direction.
            GlUtility.GetCurrentTransformation(ref Window_Center, ref Yin, ref Zin);

            // Angles from the on-screen axis direction to screen +X, -X and +Y; the smallest
            // decides where the label goes.
            double textXAngle = Vector.FindAngleBtwn2Vect(potentialHorDir, new double[] { 1, 0, 0 });
            double textNegXAngle = Vector.FindAngleBtwn2Vect(potentialHorDir, new double[] { -1, 0, 0 });
            double textYAngle = Vector.FindAngleBtwn2Vect(potentialHorDir, new double[] { 0, 1, 0 });

            winPointTemp1 = null; winPointTemp2 = null; tempScreenPts = null;

            List<double> tempOrder = new List<double>(3);
            tempOrder.Add(textXAngle); tempOrder.Add(textNegXAngle); tempOrder.Add(textYAngle);
            // After sorting, tempOrder[0] is the smallest angle. The branches test the +X angle
            // first, so on a tie it wins. For example, an axis pointing straight down has equal
            // angles to +X and -X, and takes the +X placement.
            tempOrder.Sort();

            //Get Starting Point For Text!!!
            double[] ArrowEndPoint = new double[3], StartPt = new double[3];
            // Anchor point m_iArrowPixels along the axis from the anchor corner; ArrowEndPoint is
            // then overwritten with the final text start.
            GlUtility.ComputeLineEnd(btmPoint, dir, m_iArrowPixels, ArrowEndPoint);
            // Axis runs rightward: the text is moved down half its height so it is centred on the
            // axis line, then right by one space so it starts just past the anchor.
            if (tempOrder[0] == textXAngle)
            {
                Vector.FindEndPoint(ArrowEndPoint, GlUtility.GL3DTextHeight / -2, Yin, StartPt);
                Vector.FindEndPoint(StartPt, GlUtility.GlStringLength(" "), Window_Center, ArrowEndPoint);
            }
            else if (tempOrder[0] == textNegXAngle)
            {
                // Axis runs leftward: after the same half-height drop, the text is moved left by
                // its full length plus a space, so it ends just before the anchor.
                Vector.FindEndPoint(ArrowEndPoint, GlUtility.GL3DTextHeight / -2, Yin, StartPt);
                Vector.FindEndPoint(StartPt, -1 * GlUtility.GlStringLength(dirTxt + " "), Window_Center, ArrowEndPoint);
            }
            else
            {
                // Axis runs mostly vertically: the text is raised half its height and moved back
                // by half its length, so it is centred above the anchor.
                Vector.FindEndPoint(ArrowEndPoint, GlUtility.GL3DTextHeight / 2, Yin, StartPt);
                Vector.FindEndPoint(StartPt, -1 * GlUtility.GlStringLength(dirTxt) / 2, Window_Center, ArrowEndPoint);
            }

            tempOrder.Clear(); tempOrder = null;
            StartPt = null;

            //Prepare and Align Transformation matrix along Text Vector Direction
            double[] t3Vector = new double[16]; //three Vector's Transformation Matrix
            // Builds a 16-value matrix at the text start, aligned with the screen vectors, so the
            // 3D text faces the viewer.
            GlUtility.Set3DTextTransfMatrix(ArrowEndPoint, Window_Center, Yin, Zin, ref t3Vector);
            // Window_Center is passed as the direction vector, so the text runs along the screen
            // baseline, not along the box edge.
            SetDimensionTextToEdge(ArrowEndPoint, Window_Center, dirTxt, t3Vector);
            t3Vector = null;
            ArrowEndPoint = null;
            Window_Center = null; Yin = null; Zin = null;
        }

        /// <summary>
        /// Used to draw a 3D text string to point along a particular direction
        /// </summary>
        /// <param name="txtStartPt"></param>
        /// <param name="dimStr"></param>
        /// <param name="dirVec"></param>
        private void SetDimensionTextToEdge(double[] txtStartPt, double[] dirVec,
            String dimStr, double[] glTransformation)
        {
            // Copied so the annotation call gets its own array and not the caller's point.
            double[] TextStart = new double[3];
            TextStart[0] = txtStartPt[0];
            TextStart[1] = txtStartPt[1];
            TextStart[2] = txtStartPt[2];
            Single[] lineColor = { 0f, 0f, 0f, 1f };
            // The text is drawn in opaque black using the prepared transformation.
            GlUtility.Draw3DAnnotationNotes(TextStart, lineColor, dimStr, glTransformation, dirVec);
            TextStart = null; lineColor = null;
        }

        /// <summary>
        /// Provides Bounding Box Details
        /// </summary>
        /// <returns>Returns true if values are modified; else false</returns>
        private bool GetBoundBoxInfo()
        {
            // Returns false without changes when the anchor is invalid. It also returns false when
            // neither precision nor conversion factor has changed since the last computation and
            // the modified flag is clear.
            if (m_BBoxPoints == null || m_BBoxPoints.Count < 1 || m_iBottomPtIndex > m_BBoxPoints.Count - 1)
                return false;
            //Return if values are same.
            //Needed to update values when a new object comes into the view
            //But the flag is not set.
            if (m_OldPrecession == BoxDimPrecession && m_OldConvtFact == CONVT_FACT && (!m_bIsValuesModified))
                return false;
            //Values to be recomputed.
            m_OldPrecession = BoxDimPrecession;
            // The current settings are recorded first, so the next call can tell whether anything
            // has changed.
            m_OldConvtFact = CONVT_FACT;

            double XBoundingBoxDim = 0, YBoundingBoxDim = 0, ZBoundingBoxDim = 0;
            double[] Vector1 = new double[3];
            double[] Vector2 = new double[3];
            double[] Vector3 = new double[3];

            // Replaces the axis directions with unit vectors along the three edges that meet at
            // the anchor corner, so the arrows follow the box's own edges.
            GetBottomEdgeVectors(ref m_DirX, ref m_DirY, ref m_DirZ);
            VerifyVectors(ref Vector1, ref Vector2, ref Vector3);

            //Using selected point compute a point at max distance
            //and find a vector direction
            int[] ConnectedPointsIndex = new int[3];
            // Index 0 of the result feeds the X dimension, 1 the Y and 2 the Z, the same order
            // GetBottomEdgeVectors uses for m_DirX, m_DirY and m_DirZ. This keeps each label on
            // the edge its arrow follows.
            GetConnectedPointsIndex(m_iBottomPtIndex, ref ConnectedPointsIndex);
            int iNextIndex = ConnectedPointsIndex[0];
            int iPrevIndex = ConnectedPointsIndex[1];
            int iDownIndex = ConnectedPointsIndex[2];
            // Edge length times the display factor; for example an edge of 3 with a factor of 2 is
            // reported as 6. Which box axis each edge measures depends on the corner: at corner 0,
            // the X edge runs in y and the Y edge in z.
            XBoundingBoxDim = getBoxDimension(m_BBoxPoints[m_iBottomPtIndex],
                m_BBoxPoints[iNextIndex]) * CONVT_FACT;
            YBoundingBoxDim = getBoxDimension(m_BBoxPoints[m_iBottomPtIndex],
                m_BBoxPoints[iPrevIndex]) * CONVT_FACT;
            ZBoundingBoxDim = getBoxDimension(m_BBoxPoints[m_iBottomPtIndex],
                m_BBoxPoints[iDownIndex]) * CONVT_FACT;
            // Unlike CONVT_FACT and BoxDimPrecession, this call has no null fallback, so a
            // document is needed by the time values are computed.
            string DocUnit = cadDoc.GetDocumentDisplayUnitAsString();
            // All strings are reset, so any dimension that falls within tolerance below stays null
            // and is drawn without text.
            m_StrDirX = null; m_StrDirZ = null; m_StrDirY = null; m_strVolume = null;
            // A dimension within tolerance is forced to exactly 0, which is what the flat-box
            // branches below test for.
            if (Math.Abs(YBoundingBoxDim - 0) > this.BBoxTolValue)
                m_StrDirY = UnitConvert.GetRoundedValueAsString(YBoundingBoxDim, BoxDimPrecession) + " " + DocUnit;
            else
                YBoundingBoxDim = 0;

            if (Math.Abs(XBoundingBoxDim - 0) > this.BBoxTolValue)
                m_StrDirX = UnitConvert.GetRoundedValueAsString(XBoundingBoxDim, BoxDimPrecession) + " " + DocUnit;
            else
                XBoundingBoxDim = 0;

            if (Math.Abs(ZBoundingBoxDim - 0) > this.BBoxTolValue)
                m_StrDirZ = UnitConvert.GetRoundedValueAsString(ZBoundingBoxDim, BoxDimPrecession) + " " + DocUnit;
            else
                ZBoundingBoxDim = 0;

            // Volume scales with the cube of the length factor; for example a factor of 2
            // multiplies the part volume by 8.
            if (m_dPartVolume > 0)
                m_sPartVolume = UnitConvert.GetRoundedValueAsString(m_dPartVolume * Math.Pow(CONVT_FACT, 3),
                    BoxDimPrecession) + " cubic " + cadDoc.GetDocumentDisplayUnitAsString();

            double boxVol = 0;
            // If any one dimension is zero, the box is flat, so the product of the other two is
            // reported as an area. For example X=2, Y=0, Z=3 gives "6 square" units. Y is tested
            // first, so with two zero dimensions this branch gives 0.
            if (YBoundingBoxDim == 0)
            {
                boxVol = XBoundingBoxDim * ZBoundingBoxDim;
                m_strVolume = UnitConvert.GetRoundedValueAsString(boxVol, BoxDimPrecession) + " square " + DocUnit;
            }
            else if (XBoundingBoxDim == 0)
            {
                boxVol = YBoundingBoxDim * ZBoundingBoxDim;
                m_strVolume = UnitConvert.GetRoundedValueAsString(boxVol, BoxDimPrecession) + " square " + DocUnit;
            }
            else if (ZBoundingBoxDim == 0)
            {
                boxVol = YBoundingBoxDim * XBoundingBoxDim;
                m_strVolume = UnitConvert.GetRoundedValueAsString(boxVol, BoxDimPrecession) + " square " + DocUnit;
            }
            else
            {
                // With all three dimensions nonzero, the result is a true volume; for example 2, 3
                // and 4 give 24 cubic units.
                boxVol = YBoundingBoxDim * XBoundingBoxDim * ZBoundingBoxDim;
                m_strVolume = UnitConvert.GetRoundedValueAsString(boxVol, BoxDimPrecession) + " cubic " + DocUnit;
            }
            m_dBoxVolume = boxVol;

            // Clearing the flag makes later draws reuse these strings until precision or
            // conversion factor changes.
            m_bIsValuesModified = false;
            return true;
        }

        /// <summary>
        /// Finds the distance between 2 points on the BoundingBox
        /// </summary>
        private double getBoxDimension(EsPoint StartPoint, EsPoint EndPoint)
        {
            // Straight-line distance between the two corners, in model units before any display
            // conversion.
            return Vector.Distance(StartPoint.coord, EndPoint.coord);
        }

        /// <summary>
        /// Example: 4th Point index - (0,7,5)  are the connected Points
        /// </summary>
        /// <param name="ptIndex">Starting Point Index</param>
        /// <param name="cntdPtsIndex">Integer Array of atleast three elements</param>
        private void GetConnectedPointsIndex(int ptIndex, ref int[] cntdPtsIndex)
        {
            // An index outside 0-7 leaves the caller's array unchanged; a zero-filled array from
            // the caller would then send all three lookups to corner 0.
            if (ptIndex > 7 || ptIndex < 0)
                return;

            // A new array replaces the caller's, which is why the parameter is passed by ref.
            cntdPtsIndex = new int[3];

            /**** Vertices and Points numbering.
            *** 0      1      2      3      4      5      6      7
            **** BVertex0, BVertex1, BVertex2, BVertex3, BVertex4, BVertex5, BVertex6, BVertex7
            **/
            switch (ptIndex)
            {
                // Each row lists the three corners that share an edge with ptIndex, matching the
                // 12 edges that DrawBBoxEdges draws; for example corner 0 connects to 1 and 3 on
                // its own face and to 4 on the opposite face.
                case 0: cntdPtsIndex[0] = 1; cntdPtsIndex[1] = 3; cntdPtsIndex[2] = 4; break;
                case 1: cntdPtsIndex[0] = 5; cntdPtsIndex[1] = 2; cntdPtsIndex[2] = 0; break;
                case 2: cntdPtsIndex[0] = 3; cntdPtsIndex[1] = 1; cntdPtsIndex[2] = 6; break;
                case 3: cntdPtsIndex[0] = 7; cntdPtsIndex[1] = 0; cntdPtsIndex[2] = 2; break;
                case 4: cntdPtsIndex[0] = 0; cntdPtsIndex[1] = 7; cntdPtsIndex[2] = 5; break;
                case 5: cntdPtsIndex[0] = 4; cntdPtsIndex[1] = 6; cntdPtsIndex[2] = 1; break;
                case 6: cntdPtsIndex[0] = 2; cntdPtsIndex[1] = 5; cntdPtsIndex[2] = 7; break;
                case 7: cntdPtsIndex[0] = 6; cntdPtsIndex[1] = 4; cntdPtsIndex[2] = 3; break;
                default: return;
            }
        }

        /// <summary>
        /// Compute the unit direction vectors along the edges connected to the bottom point
        /// </summary>
        /// <param name="dirVec1">Direction towards the first connected point</param>
        /// <param name="dirVec2">Direction towards the second connected point</param>
        /// <param name="dirVec3">Direction towards the third connected point</param>
        private void GetBottomEdgeVectors(ref double[] dirVec1, ref double[] dirVec2, ref double[] dirVec3)
        {
            // Called with ref to the m_DirX/Y/Z fields, so the results go straight into the
            // directions that the triad and labels use.
            if (m_BBoxPoints.Count < 1 || m_iBottomPtIndex > m_BBoxPoints.Count - 1)
                return;
            //m_BBoxPoints[m_iBottomPtIndex] is the BOTTOM_POINT
            int[] connectedPointsIndex = new int[3];
            GetConnectedPointsIndex(m_iBottomPtIndex, ref connectedPointsIndex);

            // A zero-length edge (a flat box) skips the write, so that direction keeps whatever it
            // held before.
            if (Vector.Distance(m_BBoxPoints[m_iBottomPtIndex].coord,
                m_BBoxPoints[connectedPointsIndex[0]].coord) > 0)
            {
                Vector.FindUnitVector(m_BBoxPoints[m_iBottomPtIndex].coord,
                    m_BBoxPoints[connectedPointsIndex[0]].coord, dirVec1);
                // Normalize is applied only when FindUnitVector did not already give a unit
                // vector; being passed by ref, it may replace the array.
                if (!VectorMath.IsUnitVector(dirVec1))
                    Vector.Normalize(ref dirVec1);
            }

            if (Vector.Distance(m_BBoxPoints[m_iBottomPtIndex].coord,
                m_BBoxPoints[connectedPointsIndex[1]].coord) > 0)
            {
                Vector.FindUnitVector(m_BBoxPoints[m_iBottomPtIndex].coord,
                    m_BBoxPoints[connectedPointsIndex[1]].coord, dirVec2);
                if (!VectorMath.IsUnitVector(dirVec2))
                    Vector.Normalize(ref dirVec2);
            }

            if (Vector.Distance(m_BBoxPoints[m_iBottomPtIndex].coord,
                m_BBoxPoints[connectedPointsIndex[2]].coord) > 0)
            {
                Vector.FindUnitVector(m_BBoxPoints[m_iBottomPtIndex].coord,
                    m_BBoxPoints[connectedPointsIndex[2]].coord, dirVec3);
                if (!VectorMath.IsUnitVector(dirVec3))
                    Vector.Normalize(ref dirVec3);
            }

            connectedPointsIndex = null;
        }

        /// <summary>
        /// Compute 3rd Vector if one of the vectors is zero; if 2 are zero retun false
        /// </summary>
        /// <param name="vec1">Vector passed as a reference</param>
        /// <param name="vec2">Vector passed as a reference</param>
        /// <param name="vec3">Vector passed as a reference</param>
        /// <returns>Flag specifying if Vectors need modification</returns>
        private bool VerifyVectors(ref double[] vec1, ref double[] vec2, ref double[] vec3)
        {
            // A zero first vector is rebuilt as the cross product of the other two, which is
            // perpendicular to both; if either of those is also zero, no third direction can be
            // derived.
            if (Vector.IsZeroVector(vec1))
            {
                if (Vector.IsZeroVector(vec2) || Vector.IsZeroVector(vec3))
                    return false;
                else
                    vec1 = Vector.Cross(vec2, vec3);
            }
            // Same rule for the second vector, using the first (possibly just rebuilt) and the
            // third.
            if (Vector.IsZeroVector(vec2))
            {
                if (Vector.IsZeroVector(vec1) || Vector.IsZeroVector(vec3))
                    return false;
                else
                    vec2 = Vector.Cross(vec1, vec3);
            }
            // The third vector is rebuilt from the other two; here the method returns false only
            // when both of them are zero.
            if (Vector.IsZeroVector(vec3))
            {
                if (Vector.IsZeroVector(vec2) && Vector.IsZeroVector(vec1))
                    return false;
                else
                    vec3 = Vector.Cross(vec2, vec1);
            }
            // Reaching here means every zero vector has been replaced.
            return true;
        }

        /// <summary>
        /// Set Directions for X-Y-Z in World co-ordinates based on BoundingBoxPoints
        /// with Respect to Bottom point.
        /// </summary>
        private void AlignCoOrdinateDirectionsToBBox()
        {
            double[] BottomPoint = new double[3];
            // Skipped when the anchor index is outside the list.
            if (m_BBoxPoints.Count < 1 || m_iBottomPtIndex > m_BBoxPoints.Count - 1)
                return;
            BottomPoint = m_BBoxPoints[m_iBottomPtIndex].coord;
            // Each corner is checked against the anchor. A current axis that points directly away
            // from some corner is reversed, so the triad points into the box. With an identity
            // transform and the anchor on the xmax face, corner i+4 lies in -X, so X becomes (-1,
            // 0, 0).
            foreach (EsPoint BoxPoint in m_BBoxPoints)
            {
                double[] MaxPointyMostDir = new double[3];
                // Unit direction from the anchor corner to this corner.
                Vector.FindUnitVector(BottomPoint, BoxPoint.coord, MaxPointyMostDir);
                // The tolerance is a hundredth of BBoxTolValue (1e-10 by default). Only one axis
                // can flip per corner, in X, Y, Z priority.
                if (Vector.AreVectorsAntiParallel(m_DirX, MaxPointyMostDir, m_dBBoxTolValue / 100) == true)
                {
                    m_DirX[0] = m_DirX[0] * -1;
                    m_DirX[1] = m_DirX[1] * -1;
                    m_DirX[2] = m_DirX[2] * -1;
                }
                else if (Vector.AreVectorsAntiParallel(m_DirY, MaxPointyMostDir, m_dBBoxTolValue / 100) == true)
                {
                    m_DirY[0] = m_DirY[0] * -1;
                    m_DirY[1] = m_DirY[1] * -1;
                    m_DirY[2] = m_DirY[2] * -1;
                }
                else if (Vector.AreVectorsAntiParallel(m_DirZ, MaxPointyMostDir, m_dBBoxTolValue / 100) == true)
                {
                    m_DirZ[0] = m_DirZ[0] * -1;
                    m_DirZ[1] = m_DirZ[1] * -1;
                    m_DirZ[2] = m_DirZ[2] * -1;
                }
            }
        }

        /// <summary>
        /// Get the lowest point of array.
        /// </summary>
        private void GetBtmCoOrdinateLocation()
        {
            // Depends on the projection that is current in GL when it is called; in the
            // constructors, this is the view active at construction time.
            if (m_BBoxPoints.Count < 1)
                return;

            int minPointIndex = 0;
            double[] winPoints = new double[3]; //2+Z
            // The first corner's projected position is the starting minimum, so the loop begins at
            // index 1.
            GlUtility.ConvertGlPntToScreenPnt(m_BBoxPoints[0].coord, winPoints);
            // A corner replaces the current minimum only with a strictly smaller projected Y, so
            // on a tie the lower index stays as the anchor.
            for (int indx = 1; indx < m_BBoxPoints.Count; indx++)
            {
                double[] winPoints1 = new double[3]; //2+Z
                GlUtility.ConvertGlPntToScreenPnt(m_BBoxPoints[indx].coord, winPoints1);
                //Near the bottom
                if (winPoints1[1] < winPoints[1])
                {
                    winPoints[0] = winPoints1[0];
                    winPoints[1] = winPoints1[1];
                    winPoints[2] = winPoints1[2];
                    minPointIndex = indx;
                }
            }
            // This anchor stays fixed for the object's lifetime, because nothing else in the class
            // calls this method again.
            m_iBottomPtIndex = minPointIndex;
            winPoints = null;
        } //End of GetBtmCoOrdinateLocation

        /// <summary>
        /// Destructor of the Bounding Box
        /// </summary>
        public void DeleteData()
        {
            // After this the corner list is null, so BoxReDraw returns at once; the properties and
            // direction arrays must not be used afterwards.
            if (m_BBoxVectors != null)
            {
                m_BBoxVectors.Clear();
                m_BBoxVectors = null;
            }
            if (m_BBoxPoints != null)
            {
                m_BBoxPoints.Clear();
                m_BBoxPoints = null;
            }
            BBoxXYZValues = null;
            // The direction arrays are nulled too, so any later call that reads them would fail.
            m_DirX = null; m_DirY = null; m_DirZ = null;
            mCumulativeTranf = null;
            m_DottedLnParam = null;
        }
        #region IDisposable Members
        /// <summary>
        /// Implemented explicitly, so Dispose is reachable only through an IDisposable reference or
        /// a using statement; it does the same cleanup as DeleteData.
        /// </summary>
        void IDisposable.Dispose()
        {
            DeleteData();
        }
        #endregion
        #endregion
    }
}
