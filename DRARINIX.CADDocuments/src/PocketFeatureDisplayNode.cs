/*
 * Builds and draws OpenGL dimension annotations for a cylindrical or rectangular pocket feature of
 * a CAD document. The constructor reads the feature's parameters, divides them by the document's
 * linear unit factor, and maps the position through the owning file's cumulative transform and the
 * feature plane matrix. It then derives anchor points along view-based and feature-based
 * directions and formats display strings in the document's display units. Those strings must exist
 * before ComputePocketFeatureDisplayParams runs, because each dimension arrow takes its text when
 * it is created. Draw records the arrows, the pocket axis and the extension lines into a GL
 * display list keyed by m_NodeID, which ReDraw replays; ClearDimensionArrowsGlList discards the
 * arrows so the next Draw rebuilds them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DRARINIX.MelveTor;
using DRARINIX.CybeLor;
using DRARINIX.MathUtil;
using Infragistics.Win.UltraWinTree;
using DRARINIX.DisplayUtility;
using System.Windows.Media.Media3D;
using DRARINIX.EnSuiteUIUtility;
using System.Resources;


namespace DRARINIX.CADDocuments
{
    public class PocketFeatureDisplayNode : DisplayItemNode, IDisplayTreeNode
    {
        /// <summary>
        /// Feature whose type, parameters, plane matrix and parent file transform are read; the
        /// parameterless constructor leaves it null and computes no geometry.
        /// </summary>
        private FeatureItemNode m_FeatNode;
        private CADDocumentBase m_cadDoc;
        
        private string strPocketType = string.Empty;
        /// <summary>
        /// Document linear unit conversion factor; raw feature lengths and the position are divided
        /// by it, while UpdatePocketParameters uses its own local display factor for the text.
        /// </summary>
        private double convfactor = 1.0;
        /// <summary>
        /// Text size for every arrow; ComputePocketFeatureDisplayParams replaces it with one
        /// eightieth of the model bounding-box diagonal, or a quarter of the diameter or length
        /// when that is smaller.
        /// </summary>
        private double m_dDimTextSize = 0.003;
        private char diameterSymbol;

        /// <summary>
        /// Unit vector along the line through DimStartPnt and DimEndPnt; stays null for pocket
        /// types other than cylinder and rectangular.
        /// </summary>
        private double[] Diamdirection;
        private double[] PocketPosition = new double[3];
        private double[] PocketDirection = new double[3];
        /// <summary>
        /// Feature's horizontal centerline direction; the rectangular length is laid out along it.
        /// </summary>
        private double[] HorCentLineDirection = new double[3];
        /// <summary>
        /// Direction across the pocket used to place the cylinder diameter points, derived from the
        /// current view in ComputeDiamXDirection.
        /// </summary>
        private double[] XDirection = new double[3];
        /// <summary>
        /// Rectangular width direction, the cross product of HorCentLineDirection and
        /// PocketDirection; null for cylinders, which ComputeFloorRadiusDisplayParams checks.
        /// </summary>
        private double[] Width_Direction;

        /// <summary>
        /// Held in radians after conversion from degrees; zero means no taper, and every taper step
        /// is skipped.
        /// </summary>
        private double taperAngle = 0.0;
        private double pocketDepth = 0.0;
        private double pocketDiameter = 0.0;
        private double pocketLength = 0.0;
        private double pocketWidth = 0.0;
        private double floorRadius = 0.0;
        private double cornerRadius = 0.0;

        /// <summary>
        /// Extent left at the pocket floor after the taper: the minor diameter for cylinders, the
        /// reduced length for rectangles.
        /// </summary>
        private double taperMinorDiameter = 0.0;
        /// <summary>
        /// Width left at the floor after the taper; equals taperMinorDiameter for cylinders.
        /// </summary>
        private double taperbottomWidth = 0.0;

        /// <summary>
        /// Dimension texts filled by UpdatePocketParameters; each stays empty when its value is not
        /// positive.
        /// </summary>
        private string strPocketDiameter = string.Empty;
        private string strPocketDepth = string.Empty;
        private string strPocketLength = string.Empty;
        private string strPocketWidth = string.Empty;
        private string strFloorRadius = string.Empty;
        private string strCornerRadius = string.Empty;
        private string strTaperAngle = string.Empty;

        /// <summary>
        /// Ends of the diameter or length dimension, on either side of PocketPosition.
        /// </summary>
        private double[] DimStartPnt;
        private double[] DimEndPnt;
        /// <summary>
        /// Depth dimension line, starting half a diameter or length beyond DimEndPnt and running
        /// one depth along PocketDirection.
        /// </summary>
        private double[] depthDimStartPnt;
        private double[] depthDimEndPnt;
        private double[] widthDimStartPnt;
        private double[] widthDimEndPnt;
        private double[] CornerRadiusStPnt;
        private double[] CornerRadiusEndPnt;
        /// <summary>
        /// Floor-level ends of the tapered profile, set only by ComputeTaperAngleParameters.
        /// </summary>
        private double[] TaperMinorDiamStPnt;
        private double[] TaperMinorDiamEndPnt;
        private double[] FloorRadiusStPnt;
        private double[] FloorRadiusEndPnt;

        /// <summary>
        /// Arrows built by ComputePocketFeatureDisplayParams; Draw takes null diameter and length
        /// arrows as the sign to rebuild them.
        /// </summary>
        private DRARINIXDimensionArrow pocketdiamArrow;
        private DRARINIXDimensionArrow pocketdepthArrow;
        private DRARINIXDimensionArrow pocketlengthArrow;
        private DRARINIXDimensionArrow pocketwidthArrow;
        private DRARINIXDimensionArrow cornerradiusArrow;
        private DRARINIXDimensionArrow floorradiusArrow;

        /// <summary>
        /// Only an ID is assigned; no feature or document is set, so no geometry, strings or arrows
        /// are computed.
        /// </summary>
        public PocketFeatureDisplayNode()
        {
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        public PocketFeatureDisplayNode(FeatureItemNode featNode_in, CADDocumentBase cadDoc)
        {
            m_FeatNode = featNode_in;
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            m_cadDoc = cadDoc;
            // Must be read before GetPocketFeatureDetails, which divides every raw length and the
            // position by it.
            convfactor = CCECADDocumentUtilities.GetLinearUnitConversionFactor(m_cadDoc);
            diameterSymbol = Convert.ToChar(0x00D8);
            // Order matters: GetPocketFeatureDetails fills the dimension strings that the arrows
            // created by ComputePocketFeatureDisplayParams take as their text.
            GetPocketFeatureDetails();
            ComputePocketFeatureDisplayParams();
        }
     
        #region IDisplayTreeNode Members

        /// <summary>
        /// Replays the display list recorded by Draw under m_NodeID; nothing is recomputed.
        /// </summary>
        public void ReDraw()
        {
            GlUtility.CallList(m_NodeID);
        }

        public void Draw()
        {
            // Rebuilds the arrows after ClearDimensionArrowsGlList has nulled them; the check
            // needs a positive diameter or length, so a pocket with neither gets no arrows here.
            if ((pocketDiameter > 0 || pocketLength > 0) && pocketdiamArrow == null && pocketlengthArrow == null)
            {
                ComputePocketFeatureDisplayParams();
            }
            // A list already recorded under this ID is deleted before a fresh one is opened under
            // the same ID.
            if (GlUtility.IsGLList(m_NodeID) == true)
            {
                GlUtility.DeleteGLList(m_NodeID);
            }
            GlUtility.CreateNewList(m_NodeID);
            
            // Each arrow emits its own geometry inside this list, so ReDraw replays them together
            // with the axis lines.
            if (pocketdiamArrow != null)
            {
                pocketdiamArrow.ShowDimensionArrow();
            }

            if (pocketdepthArrow != null)
            {
                pocketdepthArrow.ShowDimensionArrow();
            }

            if (pocketlengthArrow != null)
            {
                pocketlengthArrow.ShowDimensionArrow();
            }
            if (pocketwidthArrow != null)
            {
                pocketwidthArrow.ShowDimensionArrow();
            }

            if (cornerradiusArrow != null)
            {
                cornerradiusArrow.ShowDimensionArrow();
            }

            // The axis, extension and taper lines are drawn only for a positive depth, because
            // their offsets are scaled from it.
            if (pocketDepth > 0)
            {
                DrawAxis();
            }
            GlUtility.EndList();
        }

        /// <summary>
        /// Required by IDisplayTreeNode; draws nothing for this node.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {

        }

        public uint NODE_DRAW_GLLIST
        {
            get { return m_NodeID; }
        }

        #endregion

        /// <summary>
        /// Runs the parameter steps in dependency order: the type picks the parser, PocketDirection
        /// feeds ComputeDiamXDirection, XDirection places the cylinder points, Diamdirection comes
        /// from those points and is needed by the taper step, and the strings come last from the
        /// final values.
        /// </summary>
        private void GetPocketFeatureDetails()
        {
            if (m_FeatNode != null)
            {
                strPocketType = m_FeatNode.GetPocketType();
                GetPocketFeatureParameters();
                ComputeDiamXDirection();
                // Types other than cylinder and rectangular leave all dimension points null, so
                // Diamdirection stays unset as well.
                switch (strPocketType.ToLower())
                {
                    case "cylinder":
                        ComputeCylindricalPocketParameters();
                        break;
                    case "rectangular":
                        ComputeRectangularPocketParameters();
                        break;
                }
                if (DimStartPnt != null && DimEndPnt != null)
                {
                    Diamdirection = new double[3];
                    Vector.FindUnitVector(DimStartPnt, DimEndPnt, Diamdirection);
                    Vector.Normalize(ref Diamdirection);
                }
                
                // Taper points start at DimStartPnt and run along Diamdirection, so both must be
                // set above.
                if (taperAngle > 0)
                {
                    ComputeTaperAngleParameters();
                }
                
                UpdatePocketParameters();
            }
        }

        /// <summary>
        /// Reads the typed parameter set for the pocket, divides lengths by convfactor and converts
        /// the taper from degrees to radians; for example 30 degrees becomes 30 × π / 180 ≈ 0.5236.
        /// </summary>
        private void GetPocketFeatureParameters()
        {
            EsTransfMatrix transfMat = GetTransfMatrixObj();
            SortedList slstTags = m_FeatNode.GetPropertiesAsList();
            switch (strPocketType.ToLower())
            {
                case "cylinder":
                    CylindricalPocket cylParam = CylindricalPocket.GetCylPocketParameters(slstTags);
                    pocketDiameter = cylParam.Diameter / convfactor;
                    pocketDepth = cylParam.Depth / convfactor;
                    taperAngle = (cylParam.TaperAngle * (Math.PI)) / 180;
                    floorRadius = cylParam.FloorRadius / convfactor;

                    PocketPosition = cylParam.Position;
                    PocketDirection = cylParam.Direction;
                    HorCentLineDirection = cylParam.HorCenterlineDirection;
                    break;
                case "rectangular":
                    RectangularPocket rectangularPocket = RectangularPocket.GetRectPocketParameters(slstTags);
                    pocketDepth = rectangularPocket.Depth / convfactor;
                    taperAngle = (rectangularPocket.TaperAngle * (Math.PI)) / 180;
                    floorRadius = rectangularPocket.FloorRadius / convfactor;
                    cornerRadius = rectangularPocket.CornerRadius / convfactor;
                    pocketLength = rectangularPocket.RecPocketLength / convfactor;
                    pocketWidth = rectangularPocket.RecPocketWidth / convfactor;

                    PocketPosition = rectangularPocket.Position;
       
                    PocketDirection = rectangularPocket.Direction;
                    HorCentLineDirection = rectangularPocket.HorCenterlineDirection;                  
                    break;
            }
            // The position is scaled first and then mapped by the combined file and plane matrix;
            // the directions are not passed through that matrix.
            PocketPosition[0] = PocketPosition[0] / convfactor;
            PocketPosition[1] = PocketPosition[1] / convfactor;
            PocketPosition[2] = PocketPosition[2] / convfactor;
            PocketPosition = transfMat.TransformPoint(PocketPosition);

            // In an assembly the directions are mapped by the part's cumulative transform; outside
            // an assembly they are used as read.
            if (m_cadDoc.IsAssembly())
            {
                EsTransfMatrix part2AsmTransfmat = new EsTransfMatrix(((((m_FeatNode.OriginalParent as EntityItemNode).Parent)) as FileItemNode).GetTransformation_Cum());
                PocketDirection = part2AsmTransfmat.TransformVector(PocketDirection);
                HorCentLineDirection = part2AsmTransfmat.TransformVector(HorCentLineDirection);
            }
        }

        /// <summary>
        /// Combines the owning file's cumulative transform with the feature's plane matrix,
        /// requested at convfactor scale, into one 4×4 matrix. The feature's original parent must
        /// be an EntityItemNode whose parent is a FileItemNode.
        /// </summary>
        private EsTransfMatrix GetTransfMatrixObj()
        {
            double[,] transfMat_cum = ((((m_FeatNode.OriginalParent as EntityItemNode).Parent)) as FileItemNode).GetTransformation_Cum();
            double[,] transfMat_plane = new double[4, 4];
            double[,] outArr = new double[4, 4];
            m_FeatNode.GetPlaneMatrix(ref transfMat_plane, convfactor);
            Matrix4X4.Product(transfMat_cum, transfMat_plane, ref outArr);
            return new EsTransfMatrix(outArr);
        }

        /// <summary>
        /// Picks a direction perpendicular to PocketDirection for laying out the cylinder diameter
        /// points, based on the x and up vectors from GlUtility's current transformation.
        /// </summary>
        private void ComputeDiamXDirection()
        {
            #region To compute the Dimension x Direction
                        
            double[] xDir = new double[3];
            double[] upVecotr = new double[3];
            double[] upCrossDir = new double[3];
            GlUtility.GetCurrentTransformation(ref xDir, ref upVecotr, ref upCrossDir);

            // The double cross product (x × P) × P gives a vector perpendicular to P in the plane
            // of x and P; it is undefined when x is parallel to P, so the up vector is used
            // instead. For P = (0,0,1) and x = (1,0,0): x × P = (0,-1,0), and (0,-1,0) × (0,0,1) =
            // (-1,0,0).
            if (!Vector.IsParallel(PocketDirection, xDir))
            {
                double[] vector1 = Vector.Cross(xDir, PocketDirection);
                Vector.Normalize(ref vector1);
                XDirection = Vector.Cross(vector1, PocketDirection);
                Vector.Normalize(ref XDirection);
            }
            else
            {
                XDirection = upVecotr;
            }
            #endregion
        }

        /// <summary>
        /// Places the diameter ends half a diameter either side of PocketPosition along XDirection
        /// and starts the depth line half a diameter beyond DimEndPnt. With the position at the
        /// origin, XDirection (1,0,0) and diameter 10: DimStartPnt (5,0,0), DimEndPnt (-5,0,0),
        /// depthDimStartPnt (-10,0,0), and depthDimEndPnt is that point moved one depth along
        /// PocketDirection.
        /// </summary>
        private void ComputeCylindricalPocketParameters()
        {
            DimStartPnt = new double[3];
            DimEndPnt = new double[3];
            depthDimStartPnt = new double[3];
            depthDimEndPnt = new double[3];
            
            Vector.FindEndPoint(PocketPosition, pocketDiameter * 0.5, XDirection, DimStartPnt);
            Vector.FindEndPoint(PocketPosition, -pocketDiameter * 0.5, XDirection, DimEndPnt);            
            Vector.FindEndPoint(DimEndPnt, -pocketDiameter * 0.5, XDirection, depthDimStartPnt);
            Vector.FindEndPoint(depthDimStartPnt, pocketDepth, PocketDirection, depthDimEndPnt);            
        }

        /// <summary>
        /// Same layout along HorCentLineDirection using the length: for length 40, DimStartPnt is
        /// at -20, DimEndPnt at +20 and depthDimStartPnt at +40 along the centerline. Width points
        /// sit ±width/2 along HorCentLineDirection × PocketDirection, e.g. ±10 for width 20.
        /// </summary>
        private void ComputeRectangularPocketParameters()
        {
            
            #region Compute end Points
            DimStartPnt = new double[3];
            DimEndPnt = new double[3];
            depthDimStartPnt = new double[3];
            depthDimEndPnt = new double[3];
            widthDimStartPnt = new double[3];
            widthDimEndPnt = new double[3];
            
            Vector.FindEndPoint(PocketPosition, -pocketLength * 0.5, HorCentLineDirection, DimStartPnt);
            Vector.FindEndPoint(PocketPosition, pocketLength * 0.5, HorCentLineDirection, DimEndPnt);
            Vector.FindEndPoint(DimEndPnt, pocketLength * 0.5, HorCentLineDirection, depthDimStartPnt);
            Vector.FindEndPoint(depthDimStartPnt, pocketDepth, PocketDirection, depthDimEndPnt);
                        
            // Kept in Width_Direction for the corner-radius and floor-radius placement.
            double[] vector1 = Vector.Cross(HorCentLineDirection, PocketDirection);
            Width_Direction = vector1;
            
            Vector.FindEndPoint(PocketPosition, -pocketWidth * 0.5, vector1, widthDimStartPnt);
            Vector.FindEndPoint(PocketPosition, pocketWidth * 0.5, vector1, widthDimEndPnt);
            #endregion
        }

        /// <summary>
        /// Each side of the pocket narrows by depth × tan(taper) at the floor. For depth 10 and 5
        /// degrees (0.0873 rad), tan ≈ 0.0875 gives 0.875 per side, so a diameter of 20 becomes
        /// 18.25; a rectangle reduces its length and width the same way.
        /// </summary>
        private void ComputeTaperAngleParameters()
        {
            double taperWidth =  pocketDepth * Math.Tan(taperAngle);
            if (strPocketType.ToLower() == "cylinder")
            {
                taperMinorDiameter = taperbottomWidth = pocketDiameter - (taperWidth * 2);
            }
            else if (strPocketType.ToLower() == "rectangular")
            {
                taperMinorDiameter = pocketLength - (taperWidth * 2);
                taperbottomWidth = pocketWidth - (taperWidth * 2);
            }

            #region compute Minor diameter points
            double[] Aligntaper = new double[3];
            TaperMinorDiamStPnt = new double[3];
            TaperMinorDiamEndPnt = new double[3];

            // The floor start point is DimStartPnt moved in by one side's taper along
            // Diamdirection and then one depth along PocketDirection; the end point lies the
            // reduced extent further along Diamdirection.
            Vector.FindEndPoint(DimStartPnt, taperWidth, Diamdirection, Aligntaper);
            Vector.FindEndPoint(Aligntaper, pocketDepth, PocketDirection, TaperMinorDiamStPnt);
            Vector.FindEndPoint(TaperMinorDiamStPnt, taperMinorDiameter, Diamdirection, TaperMinorDiamEndPnt);
            #endregion
        }

        /// <summary>
        /// Formats each positive value as a rounded number plus unit. The local convfactor is the
        /// document's display factor and hides the field; the lengths held after division by the
        /// linear factor are multiplied by it. For depth 2.5, factor 10 and precision 1, the text
        /// is "25", a space and the unit.
        /// </summary>
        private void UpdatePocketParameters()
        {
            double convfactor = m_cadDoc.GetDisplayConverFactor();
            string displayunit = m_cadDoc.GetDocumentDisplayUnitAsString();
            double angleConverfactor = m_cadDoc.GetAngularDisplayConverFactor();
            string angleUnit = m_cadDoc.GetDocumentDisplayAngularUnitAsString();
            int precession = m_cadDoc.GetDocumentPrecession();
            
            if (pocketDepth > 0)
            {
                double depth = Math.Round(pocketDepth * convfactor, precession);
                strPocketDepth = depth.ToString() + " " + displayunit;
            }
            if (pocketDiameter > 0)
            {
                double diameter = Math.Round(pocketDiameter * convfactor, precession);
                // Only the diameter text carries diameterSymbol in front.
                strPocketDiameter = diameterSymbol.ToString() + " " + diameter.ToString() + " " + displayunit;
            }
            if (pocketLength > 0)
            {
                double pocketlength = Math.Round(pocketLength * convfactor, precession);
                strPocketLength = pocketlength.ToString() + " " + displayunit;
            }
            if (pocketWidth > 0)
            {
                double pocketwidth = Math.Round(pocketWidth * convfactor, precession);
                strPocketWidth = pocketwidth.ToString() + " " + displayunit;
            }
            if (floorRadius > 0)
            {
                double floorrad = Math.Round(floorRadius * convfactor, precession);
                strFloorRadius = floorrad.ToString() + " " + displayunit;
            }
            if (cornerRadius > 0)
            {
                double cornerrad = Math.Round(cornerRadius * convfactor, precession);
                strCornerRadius = cornerrad.ToString() + " " + displayunit;
            }
            // taperAngle at this point is the radian value set in GetPocketFeatureParameters.
            if (taperAngle > 0)
            {
                double taper = Math.Round(taperAngle * angleConverfactor, precession);
                strTaperAngle = taper.ToString() + " " + angleUnit;
            }
            
        }
        
        /// <summary>
        /// Sizes the text and builds one arrow for each positive dimension; when both diameter and
        /// length are zero only the text size is computed. Example: a bounding-box diagonal of 400
        /// gives 400 / 80 = 5; a diameter of 12 gives a whisker of 3, which is smaller, so the text
        /// size becomes 3.
        /// </summary>
        private void ComputePocketFeatureDisplayParams()
        {
            // The first tree node's bounding box stands for the model size; the tree must hold at
            // least one node of type DRARINIXTreeNode.
            Box3D boundingBox = (m_cadDoc.GetTree().Nodes[0] as DRARINIXTreeNode).GetNodeBoundingBox();
            m_dDimTextSize = Vector.Distance(new double[] { boundingBox.xmax, boundingBox.ymax, boundingBox.zmax }, new double[] { boundingBox.xmin, boundingBox.ymin, boundingBox.zmin }) / 80;
           
            if (pocketDiameter > 0 || pocketLength > 0)
            {
                #region Compute the dimarrow Total Bounding Box Diagonal
                double whiskerLen = 0.003;
                // Diameter takes priority over length when both are positive.
                if (pocketDiameter > 0)
                {
                    whiskerLen = pocketDiameter / 4.0;
                }
                else
                {
                    if (pocketLength > 0)
                    {
                        whiskerLen = pocketLength / 4.0;
                    }
                }
                
                if (whiskerLen < m_dDimTextSize)
                    m_dDimTextSize = whiskerLen;
                #endregion

                if (pocketDiameter > 0)
                {
                    ComputePocketDiameterDisplayParams();
                }
                if (pocketLength > 0)
                {
                    ComputePocketLengthDisplayParams();
                }
                if (pocketDepth > 0)
                {
                    ComputePocketDepthDisplayParams();
                }
                if (pocketWidth > 0)
                {
                    ComputePocketWidthDisplayParams();
                }
                if (cornerRadius > 0)
                {
                    ComputeCornerRadiusDisplayParams();
                }
                if (floorRadius > 0)
                {
                    ComputeFloorRadiusDisplayParams();
                }
            }
        }

        /// <summary>
        /// Diameter arrow joins DimStartPnt and DimEndPnt moved half the depth against
        /// PocketDirection, away from the floor, with -PocketDirection as its vertical direction.
        /// </summary>
        private void ComputePocketDiameterDisplayParams()
        {
            double[] dimVerDir2 = new double[3];
            dimVerDir2[0] = -PocketDirection[0];
            dimVerDir2[1] = -PocketDirection[1];
            dimVerDir2[2] = -PocketDirection[2];
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];            
            Vector.FindEndPoint(DimStartPnt, -pocketDepth * 0.5, PocketDirection, pnt1);
            Vector.FindEndPoint(DimEndPnt, -pocketDepth * 0.5, PocketDirection, pnt2);
            pocketdiamArrow = CreateDimensionArrow(pnt1, pnt2, dimVerDir2, strPocketDiameter, DRARINIXDimensionArrow.DimensionLineType.DIAMETER);
        }

        /// <summary>
        /// Depth arrow runs from depthDimStartPnt one full depth along PocketDirection with
        /// Diamdirection as its vertical direction; the start is cloned so the stored point is not
        /// shared with the arrow.
        /// </summary>
        private void ComputePocketDepthDisplayParams()
        {
            double[] dimVerDir2;
            dimVerDir2 = Diamdirection;
            double[] pnt1 = depthDimStartPnt.Clone() as double[];
            double[] pnt2 = new double[3];
            Vector.FindEndPoint(pnt1, pocketDepth, PocketDirection, pnt2);
            pocketdepthArrow = CreateDimensionArrow(pnt1, pnt2, dimVerDir2, strPocketDepth, DRARINIXDimensionArrow.DimensionLineType.DIAMETER); 
        }

        /// <summary>
        /// Same placement as the diameter arrow, used for the rectangular length because
        /// DimStartPnt and DimEndPnt then lie along the centerline.
        /// </summary>
        private void ComputePocketLengthDisplayParams()
        {
            double[] dimVerDir2 = new double[3];
            dimVerDir2[0] = -PocketDirection[0];
            dimVerDir2[1] = -PocketDirection[1];
            dimVerDir2[2] = -PocketDirection[2];
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            Vector.FindEndPoint(DimStartPnt, -pocketDepth * 0.5, PocketDirection, pnt1);
            Vector.FindEndPoint(DimEndPnt, -pocketDepth * 0.5, PocketDirection, pnt2);
            pocketlengthArrow = CreateDimensionArrow(pnt1, pnt2, dimVerDir2, strPocketLength, DRARINIXDimensionArrow.DimensionLineType.DIAMETER);
        }

        /// <summary>
        /// Width arrow is moved back three quarters of the length along HorCentLineDirection, past
        /// the DimStartPnt end; for length 40 that is 30 from the centre, 10 beyond the end.
        /// </summary>
        private void ComputePocketWidthDisplayParams()
        {
            double[] dimVerDir2 = new double[3];
            dimVerDir2[0] = -PocketDirection[0];
            dimVerDir2[1] = -PocketDirection[1];
            dimVerDir2[2] = -PocketDirection[2];
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            Vector.FindEndPoint(widthDimStartPnt, -pocketLength * 0.75, HorCentLineDirection, pnt1);
            Vector.FindEndPoint(widthDimEndPnt, -pocketLength * 0.75, HorCentLineDirection, pnt2);
            pocketwidthArrow = CreateDimensionArrow(pnt1, pnt2, dimVerDir2, strPocketWidth, DRARINIXDimensionArrow.DimensionLineType.DIAMETER);            
        }

        /// <summary>
        /// Finds a point on one corner arc for the radius arrow. Starting from DimEndPnt, it moves
        /// across by half the width minus the radius, then back along the centerline by the radius,
        /// reaching the point one radius in from the corner on both axes. For width 8 and radius 1
        /// the cross offset is 3; the arc point is then taken at 45 degrees.
        /// </summary>
        private void ComputeCornerRadiusDisplayParams()
        {
            #region compute arc end points
            CornerRadiusStPnt = new double[3];
            CornerRadiusEndPnt = DimEndPnt.Clone() as double[];
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            double[] dimVerDir2 = new double[3];
            dimVerDir2[0] = -PocketDirection[0];
            dimVerDir2[1] = -PocketDirection[1];
            dimVerDir2[2] = -PocketDirection[2];

            double offset = pocketWidth * 0.5 - cornerRadius;
            Vector.FindEndPoint(CornerRadiusEndPnt, offset, Width_Direction, CornerRadiusEndPnt);

            Vector.FindEndPoint(CornerRadiusEndPnt, -cornerRadius, HorCentLineDirection, CornerRadiusStPnt);
            CornerRadiusEndPnt = MelveTor.PMI.PMIUtilities.GetPointOnArc(CornerRadiusStPnt, Math.PI / 4, cornerRadius, HorCentLineDirection, Width_Direction);
            #endregion
            // Arrow ends are moved a fifth of the depth against PocketDirection; the corner
            // extension lines reach 0.3 of the depth, past them.
            Vector.FindEndPoint(CornerRadiusStPnt, -pocketDepth * 0.2, PocketDirection, pnt1);
            Vector.FindEndPoint(CornerRadiusEndPnt, -pocketDepth * 0.2, PocketDirection, pnt2);
            cornerradiusArrow = CreateDimensionArrow(pnt1, pnt2, dimVerDir2, strCornerRadius, DRARINIXDimensionArrow.DimensionLineType.RADIUS);        
        }

        /// <summary>
        /// Places the floor-radius arrow at the floor on the DimEndPnt side. The side axis is
        /// Width_Direction for rectangles, otherwise Diamdirection × PocketDirection. The floor
        /// point comes from the tapered end point, the width-offset floor corner, or the plain
        /// floor below DimEndPnt, in that priority.
        /// </summary>
        private void ComputeFloorRadiusDisplayParams()
        {
            #region Filllet end points
            FloorRadiusStPnt = new double[3];
            FloorRadiusEndPnt = new double[3];
            double[] Aligntaper = new double[3];
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            double[] dimVerDir2 = new double[3];
            dimVerDir2[0] = -PocketDirection[0];
            dimVerDir2[1] = -PocketDirection[1];
            dimVerDir2[2] = -PocketDirection[2];
            double[] ptOn90deg;

            if (Width_Direction != null)
            {
                ptOn90deg = Width_Direction;
            }
            else
            {
                ptOn90deg = Vector.Cross(Diamdirection, PocketDirection);
            }

            if (taperAngle > 0 && taperMinorDiameter > 0)
            {
                Aligntaper = TaperMinorDiamEndPnt.Clone() as double[];
                Vector.FindEndPoint(Aligntaper, -taperbottomWidth * 0.5, ptOn90deg, pnt2);
            }
            else if (pocketWidth > 0)
            {
                Vector.FindEndPoint(DimEndPnt, -pocketWidth * 0.5, ptOn90deg, Aligntaper);
                Vector.FindEndPoint(Aligntaper, pocketDepth, PocketDirection, pnt2);
            }
            else if (pocketDiameter > 0)
            {
                Vector.FindEndPoint(DimEndPnt, pocketDepth, PocketDirection, pnt2);
            }

            // Stepping back one radius along Diamdirection, and for a taper or width one radius
            // along the side axis, gives a point one radius in from the floor corner; the arc
            // point is taken at -45 degrees for rectangles and 0 for cylinders.
            Vector.FindEndPoint(pnt2, -floorRadius, Diamdirection, FloorRadiusStPnt);
            if (taperAngle > 0 || pocketWidth > 0)
            {
                Vector.FindEndPoint(FloorRadiusStPnt, floorRadius, ptOn90deg, FloorRadiusStPnt);
            }
            double rad = -Math.PI / 4;
            if (strPocketType.ToLower() == "cylinder")
            {
                rad = 0;
            }

            FloorRadiusEndPnt = MelveTor.PMI.PMIUtilities.GetPointOnArc(FloorRadiusStPnt, rad, floorRadius, Diamdirection, ptOn90deg);

            #endregion
            // Arrow ends are moved one radius against PocketDirection.
            Vector.FindEndPoint(FloorRadiusStPnt, -floorRadius, PocketDirection, pnt1);
            Vector.FindEndPoint(FloorRadiusEndPnt, -floorRadius, PocketDirection, pnt2);
            floorradiusArrow = CreateDimensionArrow(pnt1, pnt2, dimVerDir2, strFloorRadius, DRARINIXDimensionArrow.DimensionLineType.RADIUS);
        }

        /// <summary>
        /// Configures an arrow in opaque black with extension lines and hidden end points, then
        /// computes and draws it at once, so text and text size must be set before this call;
        /// reassigning the string fields afterwards does not change it.
        /// </summary>
        private DRARINIXDimensionArrow CreateDimensionArrow(double[] dim_StartPnt, double[] dim_EndPnt, double[] dDimVerDir, string str_Dimension, DRARINIXDimensionArrow.DimensionLineType dimensionLineType)
        {
            DRARINIXDimensionArrow arrow = new DRARINIXDimensionArrow(m_cadDoc, dim_StartPnt, dim_EndPnt, dDimVerDir);
            arrow.NeedExtensionLine = true;
            arrow.DimTextSize = m_dDimTextSize;
            arrow.DimensionText = str_Dimension;
            arrow.DimensionType = dimensionLineType;
            arrow.ShowDimEndPoints = false;
            arrow.DimDisplayPreference = DRARINIXDimensionArrow.DimensionDisplayPreference.GLDISPLAY;
            double[] color = new double[4] { 0, 0, 0, 1 };
            arrow.DimensionColor = color;
            arrow.DimEndPtColor = color;
            arrow.DimTextColor = color;
            arrow.ComputeDimensionParams();
            arrow.DrawDimensionDisplayItem();
            return arrow; 
        }

        /// <summary>
        /// Releases every arrow, nulls the fields so the next Draw rebuilds them, and deletes this
        /// node's display list.
        /// </summary>
        public void ClearDimensionArrowsGlList()
        {
            ClearDimensionArrow(pocketdiamArrow);
            ClearDimensionArrow(pocketdepthArrow);
            ClearDimensionArrow(pocketlengthArrow);
            ClearDimensionArrow(pocketwidthArrow);
            ClearDimensionArrow(cornerradiusArrow);
            ClearDimensionArrow(floorradiusArrow);
            pocketdiamArrow = null;
            pocketdepthArrow = null;
            pocketlengthArrow = null;
            pocketwidthArrow = null;
            cornerradiusArrow = null;
            floorradiusArrow = null;
            if (GlUtility.IsGLList(m_NodeID))
            {
                GlUtility.DeleteGLList(m_NodeID);
            }
        }

        /// <summary>
        /// Clears the arrow's own GL list before releasing it; a null arrow is ignored.
        /// </summary>
        private void ClearDimensionArrow(DRARINIXDimensionArrow dimArrow)
        {
            if (dimArrow != null)
            {
                dimArrow.ClearGlList();  
                dimArrow.ReleaseMemory();
                dimArrow = null;
            }
        }
           
        /// <summary>
        /// Draws the red axis from the pocket position one depth along PocketDirection, then each
        /// applicable set of extension lines, all between GlSettingsON and GLSettingsOFF.
        /// </summary>
        private void DrawAxis()
        {
            #region To Draw the small axis line
            double[] offSetPnt;
            offSetPnt = new double[3];
            Vector.FindEndPoint(PocketPosition, pocketDepth, PocketDirection, offSetPnt);
           
                                    
            GlUtility.GlSettingsON();
            GlUtility.DrawAxisLine(PocketPosition, offSetPnt, new float[4] { 1.0f, 0.0f, 0.0f, 1.0f });
            if (pocketDiameter > 0 || pocketLength > 0)
            {
                DrawPocketDiameterExtensionLines();
            }
            if (pocketDepth > 0)
            {
                DrawPocketDepthExtensionLines();
            }
            if (pocketWidth > 0)
            {
                DrawPocketWidthExtensionLines();
            }
            if (cornerRadius > 0)
            {
                DrawCornerRadiusExtensinLines();
            }
            if (taperAngle > 0)
            {
                DrawTaperAngle();
            }
            GlUtility.GLSettingsOFF();
            #endregion
        }

        /// <summary>
        /// Extension lines run from the dimension ends 0.55 of the depth against PocketDirection,
        /// slightly past the arrow's 0.5 offset.
        /// </summary>
        private void DrawPocketDiameterExtensionLines()
        {
            #region Extension and extended extension lines for the PocketDiameter
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            Vector.FindEndPoint(DimStartPnt, -pocketDepth * 0.55, PocketDirection, pnt1);
            Vector.FindEndPoint(DimEndPnt, -pocketDepth * 0.55, PocketDirection, pnt2);           
            GlUtility.DrawLine(DimStartPnt, pnt1, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            GlUtility.DrawLine(DimEndPnt, pnt2, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            
            #endregion
        }

        /// <summary>
        /// Draws a line from DimEndPnt 0.6 of the diameter (or length) along Diamdirection, and a
        /// floor-level line ending one depth below that point; with a taper the floor line starts
        /// at TaperMinorDiamEndPnt instead of below DimEndPnt.
        /// </summary>
        private void DrawPocketDepthExtensionLines()
        {
            #region Extensions line on pocket depth
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            double[] pnt3 = new double[3];
            Vector.FindEndPoint(DimEndPnt, pocketDepth, PocketDirection, pnt1);
           
            if (pocketDiameter > 0)
            {
                Vector.FindEndPoint(DimEndPnt, pocketDiameter * 0.6, Diamdirection, pnt2);
            }
            else if (pocketLength > 0)
            {
                Vector.FindEndPoint(DimEndPnt, pocketLength * 0.6, Diamdirection, pnt2);
            }
            Vector.FindEndPoint(pnt2, pocketDepth, PocketDirection, pnt3);
            GlUtility.DrawLine(DimEndPnt, pnt2, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            if (taperMinorDiameter > 0)
            {
                GlUtility.DrawLine(TaperMinorDiamEndPnt, pnt3, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            }
            else
            {
                GlUtility.DrawLine(pnt1, pnt3, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            }
            #endregion
        }

        /// <summary>
        /// Extension lines run from the width ends back 0.85 of the length along
        /// HorCentLineDirection, beyond the width arrow's 0.75 offset.
        /// </summary>
        private void DrawPocketWidthExtensionLines()
        {
            #region Pocket width Extenstion Lines
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            double[] pnt3 = new double[3];
            double[] pnt4 = new double[3];
            
            Vector.FindEndPoint(widthDimStartPnt, -pocketLength * 0.85, HorCentLineDirection, pnt1);
            Vector.FindEndPoint(widthDimEndPnt, -pocketLength * 0.85, HorCentLineDirection, pnt2);
            Vector.FindEndPoint(pnt1, -pocketDepth * 0.9, PocketDirection, pnt3);
            Vector.FindEndPoint(pnt2, -pocketDepth * 0.9, PocketDirection, pnt4);
           
            GlUtility.DrawLine(widthDimStartPnt, pnt1, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            GlUtility.DrawLine(widthDimEndPnt, pnt2, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
           
            #endregion
        }

        /// <summary>
        /// Lines from both corner-arc points 0.3 of the depth against PocketDirection, past the
        /// arrow's 0.2 offset.
        /// </summary>
        private void DrawCornerRadiusExtensinLines()
        {
            #region Corner radius ExtensionLines
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            Vector.FindEndPoint(CornerRadiusStPnt, -pocketDepth * 0.3, PocketDirection, pnt1);
            Vector.FindEndPoint(CornerRadiusEndPnt, -pocketDepth * 0.3, PocketDirection, pnt2);
            GlUtility.DrawLine(CornerRadiusStPnt, pnt1, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            GlUtility.DrawLine(CornerRadiusEndPnt, pnt2, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            #endregion
        }

        /// <summary>
        /// Lines from both floor-radius points 1.05 radii against PocketDirection, slightly beyond
        /// the arrow's one-radius offset.
        /// </summary>
        private void DrawFloorRadiusExtensionLines()
        {
            #region Floor radius Extension Lines
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            Vector.FindEndPoint(FloorRadiusStPnt, -floorRadius * 1.05, PocketDirection, pnt1);
            Vector.FindEndPoint(FloorRadiusEndPnt, -floorRadius * 1.05, PocketDirection, pnt2);
            GlUtility.DrawLine(FloorRadiusStPnt, pnt1, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            GlUtility.DrawLine(FloorRadiusEndPnt, pnt2, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });

            #endregion
        }

        /// <summary>
        /// Draws the taper angle as an arc between the two slanted walls plus its text. taperpnt
        /// and taperpnt1 point from the floor ends toward the rim ends, extLen is the wall's slant
        /// length, and pnt1 and pnt2 extend the walls that far beyond the rim. The arc is computed
        /// about the floor centre pnt4 through pnt1 and pnt2, oriented by dim_inPlane1_VerDir and
        /// Diamdirection.
        /// </summary>
        private void DrawTaperAngle()
        {
            #region taper extension lines and Arc parameters
            double[] taperpnt;
            double[] taperpnt1;
            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            double[] pnt4 = new double[3];
            taperpnt = new double[3];
            taperpnt1 = new double[3];
            Vector.FindUnitVector(TaperMinorDiamStPnt, DimStartPnt, taperpnt);
            Vector.Normalize(ref taperpnt);
            Vector.FindUnitVector(TaperMinorDiamEndPnt, DimEndPnt, taperpnt1);
            Vector.Normalize(ref taperpnt1);
            double extLen = Vector.Distance(TaperMinorDiamStPnt, DimStartPnt);
            double[] norDirection = new double[3];
            // norDirection points from the depth line's floor end back to its top, opposite
            // PocketDirection.
            Vector.FindUnitVector(depthDimEndPnt, depthDimStartPnt, norDirection);
            Vector.FindEndPoint(DimStartPnt, extLen, taperpnt, pnt1);
            Vector.FindEndPoint(DimEndPnt, extLen, taperpnt1, pnt2);
            Vector.FindEndPoint(PocketPosition, pocketDepth, PocketDirection, pnt4);
            double[] dimUpdir = Vector.Cross(Diamdirection, norDirection);
            double[] dim_inPlane1_VerDir = new double[3];
            dim_inPlane1_VerDir[0] = -dimUpdir[0];
            dim_inPlane1_VerDir[1] = -dimUpdir[1];
            dim_inPlane1_VerDir[2] = -dimUpdir[2];
            ArrayList arcPt = Drivers.PsUtility.ArcComputePolyLine(pnt4, pnt1, pnt2, dim_inPlane1_VerDir, Diamdirection);
            // Nothing is drawn when the arc computation returns no points.
            if (arcPt.Count > 0)
            {
                GlUtility.DrawDimensionArc(3, 3, dim_inPlane1_VerDir, arcPt, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                double[] pnt = new double[3];
                double[] pnt5 = new double[3];
                double[] pnt6 = new double[3];
                Vector.FindEndPoint(DimStartPnt, extLen * 1.15, taperpnt, pnt);
                Vector.FindEndPoint(DimEndPnt, extLen * 1.15, taperpnt1, pnt5);
                // Walls are extended to 1.15 of extLen so the arc ends at pnt1 and pnt2 fall on
                // these lines.
                GlUtility.DrawLine(DimStartPnt, pnt, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                GlUtility.DrawLine(DimEndPnt, pnt5, 1.00, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                // Text anchor: 1.5 slant lengths from DimStartPnt along norDirection, then 0.35 of
                // the diameter or length along Diamdirection.
                Vector.FindEndPoint(DimStartPnt, extLen * 1.5, norDirection, pnt6);
                if (pocketDiameter > 0)
                {
                    Vector.FindEndPoint(pnt6, pocketDiameter * 0.35, Diamdirection, pnt6);
                }
                else if (pocketLength > 0)
                {
                    Vector.FindEndPoint(pnt6, pocketLength * 0.35, Diamdirection, pnt6);
                }

                double[] transfMat=null;
                // The text frame is built from Diamdirection, norDirection and their cross
                // product, so the angle text lies in the same plane as the arc.
                GlUtility.Set3DTextTransfMatrix(pnt6, Diamdirection, norDirection, dimUpdir, ref transfMat);
                GlUtility.SetGlTextSize(m_dDimTextSize);
                GlUtility.Draw3DAnnotationNotes(pnt6, new float[] { 0.0f, 0.0f, 0.0f, 1.0f }, strTaperAngle, transfMat,Diamdirection);
            }

            #endregion
        }
    }
}
