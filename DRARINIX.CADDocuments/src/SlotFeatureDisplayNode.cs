/*
 * Builds and draws the dimension annotations for one slot feature (ball, dovetail, rectangle, T or
 * U) in an OpenGL display list. The constructor reads the feature's parameters, converts lengths
 * by the document's linear factor and moves the slot centre into model space. It then computes the
 * slot's end points and formats each positive dimension as rounded text with its unit. Next it
 * creates one dimension arrow per dimension, all sized from the model's bounding box. Draw later
 * replays those arrows, then adds the red axis line, the extension lines and the dovetail angle
 * arc into a list keyed by m_NodeID, which ReDraw calls back.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Infragistics.Win.UltraWinTree;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.Drivers;
using DRARINIX.DisplayUtility;
using DRARINIX.MelveTor;
using DRARINIX.CybeLor;
using DRARINIX.MathUtil;

namespace DRARINIX.CADDocuments
{
    public class SlotFeatureDisplayNode : DisplayItemNode, IDisplayTreeNode
    {
        #region Local Data
        /// <summary>
        /// Feature whose slot type, property list and plane matrix feed every computed value; it is
        /// null only after the parameterless constructor.
        /// </summary>
        FeatureItemNode m_FeatNode;
        
        /// <summary>
        /// Supplies unit factors, display units, precision, the model tree for text sizing and the
        /// assembly check.
        /// </summary>
        CADDocumentBase m_cadDoc;
        char diameterSymbol;

        /// <summary>
        /// Placeholder text height, always replaced by ComputeSlotFeatureDisParams before any arrow
        /// is created.
        /// </summary>
        double m_dDimTextSize = 0.003;
        /// <summary>
        /// Slot dimensions in model units after division by convfactor; a value of 0 means the slot
        /// type does not supply it, and each display step checks for &gt; 0.
        /// </summary>
        double slotLength = 0;
        double slotDepth = 0;
        double slotWidth = 0;
        /// <summary>
        /// Dovetail angle in radians, set only for the "dovetail" type; for example 60 degrees is
        /// stored as about 1.0472.
        /// </summary>
        double slotDoveTailAngle = 0;
        double tSlotTopWidth=0;
        double tSlotBottomWidth=0;
        double tSlotTopDepth=0;
        double tSlotBottomDepth=0;

        /// <summary>
        /// Geometry shared by every Compute and Draw method: the slot centre in model space, unit
        /// directions along the slot and into its depth, and the two end points along the slot
        /// axis.
        /// </summary>
        double[] slotCenterPnt = new double[3];
        double[] slotLengthDirection = new double[3];
        double[] slotDepthDirection = new double[3];
        double[] slotDepthOppDirection = new double[3];
        double[] SlotStPnt = new double[3];
        double[] SlotEndPnt = new double[3];

        /// <summary>
        /// Display strings built by UpdateSlotFeatureParams; each stays empty when its value is not
        /// positive.
        /// </summary>
        string strSlotType = string.Empty;
        string strSlotDepth = string.Empty;
        string strSlotWidth = string.Empty;
        string strSlotLength = string.Empty;
        string strTSlotTopDepth = string.Empty;
        string strTSlotBottomDepth = string.Empty;
        string strTSlotTopWidth = string.Empty;
        string strTSlotBottomWidth = string.Empty;
        string strSlotDoveTailAngle = string.Empty;

        /// <summary>
        /// Divisor applied to raw feature lengths and centre coordinates; it defaults to 1.0 when
        /// the parameterless constructor is used.
        /// </summary>
        double convfactor = 1.0;
        /// <summary>
        /// Arrows are null until the matching Compute method runs, and Draw and DrawExtensionLines
        /// skip any that stay null.
        /// </summary>
        DRARINIXDimensionArrow slotLengthArrow;
        DRARINIXDimensionArrow slotDepthArrow;
        DRARINIXDimensionArrow slotWidthArrow;
        DRARINIXDimensionArrow slotTopDepthArrow;
        DRARINIXDimensionArrow slotTopWidthArrow;
        #endregion

        #region Constructor

        /// <summary>
        /// Only assigns a display list ID; no feature or document is set, so no arrows exist and
        /// Draw records only an empty list.
        /// </summary>
        public SlotFeatureDisplayNode()
        {

            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// The steps run in a fixed order: convfactor must be set before the parameters are divided
        /// by it, and the details and strings must exist before arrows are created from them.
        /// </summary>
        public SlotFeatureDisplayNode(FeatureItemNode featNode_in, CADDocumentBase cadDoc)
        {
            m_FeatNode = featNode_in;

            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            
            m_cadDoc = cadDoc;

            convfactor = CCECADDocumentUtilities.GetLinearUnitConversionFactor(m_cadDoc);
            
            diameterSymbol = Convert.ToChar(0x00D8);

            GetSlotFeatureDetails();

            ComputeSlotFeatureDisParams();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Replays whatever Draw last recorded under m_NodeID without recomputing any geometry.
        /// </summary>
        public void ReDraw()
        {
            GlUtility.CallList(m_NodeID);
        }

        /// <summary>
        /// Deletes any list already stored under m_NodeID so the list can be rebuilt from scratch;
        /// the arrows are emitted first, then the axis and helper lines.
        /// </summary>
        public void Draw()
        {
            if (GlUtility.IsGLList(m_NodeID))
            {
                GlUtility.DeleteGLList(m_NodeID);
            }

            GlUtility.CreateNewList(m_NodeID);

            if (slotLengthArrow != null)
            {
                slotLengthArrow.ShowDimensionArrow();
            }
            if (slotDepthArrow != null)
            {
                slotDepthArrow.ShowDimensionArrow();
            }
            if (slotWidthArrow != null)
            {
                slotWidthArrow.ShowDimensionArrow();
            }
            if (slotTopDepthArrow != null)
            {
                slotTopDepthArrow.ShowDimensionArrow();
            }

            if (slotTopWidthArrow != null)
            {
                slotTopWidthArrow.ShowDimensionArrow();
            }
            // The dovetail angle on its own does not trigger DrawAxis, so the angle arc is drawn
            // only when at least one linear dimension is positive.
            if (slotLength > 0 || slotWidth > 0 || slotDepth > 0 || tSlotTopDepth > 0 || tSlotBottomDepth>0 || tSlotTopWidth > 0 || tSlotBottomWidth > 0)
            {
                DrawAxis();
            }

            GlUtility.EndList();
        }

        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {

        }

        public UInt32 NODE_DRAW_GLLIST { get { return m_NodeID; } }

        /// <summary>
        /// Frees the display list without clearing the arrow objects, so a later Draw can rebuild
        /// the list from them.
        /// </summary>
        public void ClearDimensionArrowsGlList()
        {
            if (GlUtility.IsGLList(m_NodeID))
            {
                GlUtility.DeleteGLList(m_NodeID);
            }
        }

        #endregion

        #region Local Methods


        /// <summary>
        /// Start and end points are computed only for the five known types, compared
        /// case-insensitively; an unknown type keeps SlotStPnt and SlotEndPnt at the origin but
        /// still builds its strings.
        /// </summary>
        private void GetSlotFeatureDetails()
        {
            if (m_FeatNode != null)
            {
                strSlotType = m_FeatNode.GetSlotType();
                GetSlotFeatureParameters();
                switch (strSlotType.ToLower())
                {
                    case "ball":
                    case "dovetail":
                    case "rectangle":
                    case "t":
                    case "u":
                        ComputeSlotStartAndEndPnt();
                        break;
                    default:
                        break;
                }
                UpdateSlotFeatureParams();
            }
        }

        /// <summary>
        /// Reads the dimensions for the slot type and converts them. The centre is scaled, then
        /// moved by the part's combined transform, and the depth direction is copied from the
        /// feature's vertical reference. For an unlisted type the dimensions stay 0, the centre
        /// starts at zero before it is transformed, and both depth directions are zero vectors.
        /// </summary>
        private void GetSlotFeatureParameters()
        {

            EsTransfMatrix EsTransfMatrixObj = GetTransfMatrixObj();

            SortedList slotFeatParams = m_FeatNode.GetPropertiesAsList();

            double[] planeVerticalDir = new double[3];

            switch (strSlotType.ToLower())
            {
                case "ball":
                case "dovetail":
                case "rectangle":
                case "u":
                    SimpleSlot SimpleSlotObj = SimpleSlot.GetSlotParameters(slotFeatParams);

                    // Each raw length is divided by convfactor; for example a depth of 25.4 with a
                    // factor of 25.4 becomes 1.0.
                    slotDepth = SimpleSlotObj.Depth/ convfactor;
                    slotLength = SimpleSlotObj.Length / convfactor;
                    slotWidth = SimpleSlotObj.Width / convfactor;
                    slotCenterPnt = SimpleSlotObj.Center;
                    slotLengthDirection = SimpleSlotObj.HorizontalRefDirection;
                    planeVerticalDir = SimpleSlotObj.VerticalRefDirection;

                    if (strSlotType.ToLower() == "dovetail")
                    {
                        // Converts degrees to radians because the later Math.Tan, Sin and Cos
                        // calls expect radians.
                        slotDoveTailAngle = SimpleSlotObj.slotAngle * System.Math.PI / 180;
                    }
                    break;

                case "t":
                    TSlot TSlotObj = TSlot.GetTSlotParameters(slotFeatParams);

                    // A T slot has no single depth or width; it carries separate top and bottom
                    // depths and widths, so slotDepth and slotWidth stay 0 for it.
                    slotLength = TSlotObj.Length/ convfactor;
                    slotCenterPnt = TSlotObj.Center;
                    slotLengthDirection = TSlotObj.HorizontalRefDirection;
                    planeVerticalDir = TSlotObj.VerticalRefDirection;
                    tSlotTopWidth = TSlotObj.tSlotTopWidth / convfactor;
                    tSlotBottomWidth = TSlotObj.tSlotBottomWidth / convfactor;
                    tSlotTopDepth = TSlotObj.tSlotTopDepth / convfactor;
                    tSlotBottomDepth = TSlotObj.tSlotBottomDepth / convfactor;

                    break;
                default:
                    break;
            }
            // The centre is scaled in place, using the same convfactor as the lengths, before the
            // transform is applied.
            slotCenterPnt[0] = slotCenterPnt[0] / convfactor;
            slotCenterPnt[1] = slotCenterPnt[1] / convfactor;
            slotCenterPnt[2] = slotCenterPnt[2] / convfactor;
            slotCenterPnt = EsTransfMatrixObj.TransformPoint(slotCenterPnt);
            
            slotDepthDirection[0] = planeVerticalDir[0];
            slotDepthDirection[1] = planeVerticalDir[1];
            slotDepthDirection[2] = planeVerticalDir[2];

            // The opposite direction points out of the slot, toward the opening, and is where most
            // dimension lines are offset.
            slotDepthOppDirection[0] = -slotDepthDirection[0];
            slotDepthOppDirection[1] = -slotDepthDirection[1];
            slotDepthOppDirection[2] = -slotDepthDirection[2];

            // In an assembly only the depth direction and its opposite are rotated by the parent's
            // cumulative transform; the length direction is left as read.
            if (m_cadDoc.IsAssembly())
            {
                // The cast with as gives null when OriginalParent is not an EntityItemNode, and
                // reading Parent on that null throws.
                FileItemNode parentDoc = (FileItemNode)(m_FeatNode.OriginalParent as EntityItemNode).Parent;
                EsTransfMatrix parentDocCumTransMatrix = new EsTransfMatrix(parentDoc.GetTransformation_Cum());
                slotDepthDirection = parentDocCumTransMatrix.TransformVector(slotDepthDirection);
                slotDepthOppDirection[0] = -slotDepthDirection[0];
                slotDepthOppDirection[1] = -slotDepthDirection[1];
                slotDepthOppDirection[2] = -slotDepthDirection[2];
            }
        }

        /// <summary>
        /// Multiplies the parent document's cumulative matrix by the feature's plane matrix, which
        /// is requested with the same convfactor. The result is one transform that takes the scaled
        /// centre into model coordinates.
        /// </summary>
        private EsTransfMatrix GetTransfMatrixObj()
        {
            EntityItemNode partItem = ((EntityItemNode)m_FeatNode.OriginalParent);
            FileItemNode parentDoc = (FileItemNode)(partItem).Parent;
         
            double[,] partDocCumTransMatrix = parentDoc.GetTransformation_Cum();
            double[,] partDocPlaneMatTransMatrix = new double[4, 4];
            m_FeatNode.GetPlaneMatrix(ref partDocPlaneMatTransMatrix, convfactor);

            double[,] TotalTransformation = new double[4, 4];
            Matrix4X4.Product(partDocCumTransMatrix, partDocPlaneMatTransMatrix, ref TotalTransformation);
            return new EsTransfMatrix(TotalTransformation);
        }

        /// <summary>
        /// Places the two end points half a span on each side of the centre. The span is the length
        /// along the length direction, or failing that the width (or T bottom width) across the
        /// slot. For example, a length of 40 puts the points 20 each way. A T slot is first shifted
        /// down by tSlotTopDepth, so its points lie at the top of the lower section.
        /// </summary>
        private void ComputeSlotStartAndEndPnt()
        {
            double SlotDepth = 0;
            double[] SlotDir = new double[3];
            // The cross product of length and depth gives the across-slot direction, used for
            // slots measured by width only.
            double[] PerpendicularDirection = Vector.Cross(slotLengthDirection, slotDepthDirection);
            
            if (slotLength > 0)
            {
                SlotDepth = slotLength;
                SlotDir = slotLengthDirection;
            }
            else if (slotWidth > 0)
            {
                SlotDepth = slotWidth;
                SlotDir = PerpendicularDirection;
            }
            else if (strSlotType.ToLower() == "t" && tSlotBottomWidth > 0)
            {
                SlotDepth = tSlotBottomWidth;
                SlotDir = PerpendicularDirection;
            }

            // If no span was found, SlotDepth is 0 and SlotDir is a zero vector, so both points
            // collapse onto the (possibly shifted) centre.
            if (strSlotType.ToLower() == "t")
            {
                double[] pnt = new double[3];
                Vector.FindEndPoint(slotCenterPnt, tSlotTopDepth, slotDepthDirection, pnt);
                Vector.FindEndPoint(pnt, (SlotDepth * 0.5), SlotDir, SlotStPnt);
                Vector.FindEndPoint(pnt, (-SlotDepth * 0.5), SlotDir, SlotEndPnt);
            }
            else
            {
                Vector.FindEndPoint(slotCenterPnt, (SlotDepth * 0.5), SlotDir, SlotStPnt);
                Vector.FindEndPoint(slotCenterPnt, (-SlotDepth * 0.5), SlotDir, SlotEndPnt);
            }
        }

        /// <summary>
        /// Converts each positive model value to display units, rounds it to the document precision
        /// and appends the unit string. For example, 12.3456 with a factor of 1 and a precision of
        /// 2 gives "12.35" followed by a space and the unit. The angle uses the angular factor and
        /// unit instead.
        /// </summary>
        private void UpdateSlotFeatureParams()
        {
            double convFactor = m_cadDoc.GetDisplayConverFactor();
            string strLinearUnit = m_cadDoc.GetDocumentDisplayUnitAsString();
            double angularConvFactor = m_cadDoc.GetAngularDisplayConverFactor();
            string AngularUnit = m_cadDoc.GetDocumentDisplayAngularUnitAsString();

            int compPrecesion = m_cadDoc.GetDocumentPrecession();

            if (slotLength > 0)
            {
          
                double slotLengthDisValue = System.Math.Round((slotLength) * convFactor, compPrecesion);
                strSlotLength = slotLengthDisValue + " " + strLinearUnit;
            }

            if (slotDepth > 0)
            {
              
                double slotDepthDisplayValue = System.Math.Round((slotDepth) * convFactor, compPrecesion);
                strSlotDepth = slotDepthDisplayValue + " " + strLinearUnit;
            }

            if (slotWidth > 0)
            {
           
                double slotWidthDisplayValue = System.Math.Round((slotWidth) * convFactor, compPrecesion);
                strSlotWidth = slotWidthDisplayValue + " " + strLinearUnit;
            }

            if (tSlotTopDepth>0)
            {
                double slottSlotTopDepthDisplayValue = Math.Round(tSlotTopDepth * convFactor, compPrecesion);
                strTSlotTopDepth = slottSlotTopDepthDisplayValue + " " + strLinearUnit;
            }

            if (tSlotBottomDepth > 0)
            {
                double slottSlotBottomDepthDisplayValue = Math.Round(tSlotBottomDepth * convFactor, compPrecesion);
                strTSlotBottomDepth = slottSlotBottomDepthDisplayValue + " " + strLinearUnit;
            }

            if (tSlotBottomWidth > 0)
            {
                double slottSlotBottomWidthDisplayValue = Math.Round(tSlotBottomWidth * convFactor, compPrecesion);
                strTSlotBottomWidth = slottSlotBottomWidthDisplayValue + " " + strLinearUnit;
            }

            if (tSlotTopWidth > 0)
            {
                double slottSlotTopWidthDisplayValue = Math.Round(tSlotTopWidth * convFactor, compPrecesion);
                strTSlotTopWidth = slottSlotTopWidthDisplayValue + " " + strLinearUnit;
            }

            if (slotDoveTailAngle>0)
            { 
                double slotDoveTailAngleValue = System.Math.Round((slotDoveTailAngle) * angularConvFactor, compPrecesion);
                strSlotDoveTailAngle = slotDoveTailAngleValue + " " + AngularUnit;
            }
        }

        /// <summary>
        /// Sets the text height to one eightieth of the bounding-box diagonal of the first tree
        /// node, capped at a quarter of the slot width. For example, a diagonal of 400 gives 5, but
        /// a width of 12 lowers it to 3. The arrows are then built in a fixed order, and each arrow
        /// copies the text size that is current at the moment it is created.
        /// </summary>
        private void ComputeSlotFeatureDisParams()
        {
            Box3D partModelBBox = ((DRARINIXTreeNode)m_cadDoc.GetTree().Nodes[0]).GetNodeBoundingBox();
            m_dDimTextSize = Vector.Distance(new double[] { partModelBBox.xmax, partModelBBox.ymax, partModelBBox.zmax }, new double[] { partModelBBox.xmin, partModelBBox.ymin, partModelBBox.zmin }) / 80;

            if (slotWidth > 0)
            {
                double textSize = slotWidth / 4;
                if (textSize < m_dDimTextSize)
                {
                    m_dDimTextSize = textSize;
                }
            }
            else if (tSlotBottomWidth > 0)
            {
                double textSize = tSlotBottomWidth / 4;
                if (textSize < m_dDimTextSize)
                {
                    m_dDimTextSize = textSize;
                }
            }

            if (slotLength > 0)
            {
                ComputeSlotLengthDisplayParams();
            }

            if(slotDepth>0 || tSlotBottomDepth>0 || tSlotTopDepth>0)
            {
                ComputeSlotDepthDisplayParams();
            }

            if (slotWidth > 0 || tSlotTopWidth > 0 || tSlotBottomWidth > 0)
            {
                ComputeSlotWidthDisplayParams();
            }
            if (tSlotTopDepth>0)
            {
                computeSlotTopDepthDisplayParams();
            }
            if (tSlotTopWidth>0)
            {
                ComputeSlotTopWidthDisplayParams();
            }
        }

        /// <summary>
        /// Lifts both end points out of the slot along the opposite depth direction: by 0.3 ×
        /// depth, or by 3 × top depth for a T slot. The arrow is passed end first and start second.
        /// </summary>
        private void ComputeSlotLengthDisplayParams()
        {
            double[] slotDimStPnt = new double[3];
            double[] slotDimEndPnt = new double[3];
            if (strSlotType.ToLower() == "t")
            {
                Vector.FindEndPoint(SlotStPnt, (tSlotTopDepth * 3), slotDepthOppDirection, slotDimStPnt);
                Vector.FindEndPoint(SlotEndPnt, (tSlotTopDepth * 3), slotDepthOppDirection, slotDimEndPnt);
            }
            else
            {
                Vector.FindEndPoint(SlotStPnt, (slotDepth * 0.3), slotDepthOppDirection, slotDimStPnt);
                Vector.FindEndPoint(SlotEndPnt, (slotDepth * 0.3), slotDepthOppDirection, slotDimEndPnt);
            }

            slotLengthArrow = CreateDimensionArrow(slotDimEndPnt, slotDimStPnt, slotDepthOppDirection, strSlotLength);
        }

        /// <summary>
        /// Places the depth arrow beside the slot at a base point offset from SlotStPnt, then spans
        /// the depth along the depth direction. When neither a length nor a width is positive, no
        /// arrow is created and slotDepthArrow stays null.
        /// </summary>
        private void ComputeSlotDepthDisplayParams()
        {
            double[] dim_StartPnt = new double[3];
            double[] dim_EndPnt = new double[3];

            double[] PerpendicularDirection = Vector.Cross(slotLengthDirection, slotDepthDirection);
            
            if (strSlotType.ToLower() == "t")
            {
                // For a T slot only the lower section's depth is shown here; the top depth gets
                // its own arrow from computeSlotTopDepthDisplayParams.
                if (slotLength>0)
                {
                    Vector.FindEndPoint(SlotStPnt, (slotLength * 0.3), slotLengthDirection, dim_StartPnt);
                }
                else if(tSlotBottomWidth > 0)
                {
                    Vector.FindEndPoint(SlotStPnt, (tSlotBottomWidth * 2), PerpendicularDirection, dim_StartPnt);
                }
                Vector.FindEndPoint(dim_StartPnt, tSlotBottomDepth, slotDepthDirection, dim_EndPnt);
              
                if (slotLength > 0)
                {
                    slotDepthArrow = CreateDimensionArrow(dim_StartPnt, dim_EndPnt, slotLengthDirection, strTSlotBottomDepth);
                }
                else if (tSlotBottomWidth > 0)
                {
                    slotDepthArrow = CreateDimensionArrow(dim_StartPnt, dim_EndPnt, PerpendicularDirection, strTSlotBottomDepth);
                }
               
            }
            else
            {
                // For a dovetail, the arrow is moved sideways by twice the horizontal run of the
                // sloped wall, depth / tan(angle). For example, a depth of 10 at 60 degrees gives
                // a run of about 5.77, so the shift is about 11.55. The start point is then
                // brought back to the opening level.
                if (slotDoveTailAngle>0)
                {
                    double AdjacentLength = slotDepth / System.Math.Tan(slotDoveTailAngle);

                    Vector.FindEndPoint(SlotStPnt, slotDepth, slotDepthDirection,dim_EndPnt);
                    
                    if (slotLength > 0)
                    {
                        Vector.FindEndPoint(dim_EndPnt, AdjacentLength * 2, slotLengthDirection, dim_EndPnt);
                    }
                    else if(slotWidth>0)
                        Vector.FindEndPoint(dim_EndPnt, AdjacentLength * 2, PerpendicularDirection, dim_EndPnt);
                    Vector.FindEndPoint(dim_EndPnt, slotDepth, slotDepthOppDirection, dim_StartPnt);
                    
                }
                else if (slotLength>0)
                {
                    Vector.FindEndPoint(SlotStPnt, (slotLength * 0.3), slotLengthDirection, dim_StartPnt);
                }
                else if(slotWidth>0)
                {
                    Vector.FindEndPoint(SlotStPnt, (slotWidth * 2), PerpendicularDirection, dim_StartPnt);
                }
                // This line runs for the dovetail case as well and recomputes dim_EndPnt from
                // dim_StartPnt, so both cases end with a vertical span of slotDepth.
                Vector.FindEndPoint(dim_StartPnt, slotDepth, slotDepthDirection, dim_EndPnt);
                
                if(slotLength > 0)
                {
                    slotDepthArrow = CreateDimensionArrow(dim_StartPnt, dim_EndPnt, slotLengthDirection, strSlotDepth);
                }
                else if(slotWidth > 0)
                {
                    slotDepthArrow = CreateDimensionArrow(dim_StartPnt, dim_EndPnt, PerpendicularDirection, strSlotDepth);
                }
            }
        }

        /// <summary>
        /// A T slot's width arrow measures the bottom width and sits at the full top-plus-bottom
        /// depth, pushed a further 0.8 × bottom depth along the depth direction. Other slots
        /// measure the full width at the centre, lifted 0.85 × depth out of the slot.
        /// </summary>
        private void ComputeSlotWidthDisplayParams()
        {
            double[] dim_StartPnt = new double[3];
            double[] dim_EndPnt = new double[3];
            double[] temp_StartPnt = new double[3];
            double[] temp_EndPnt = new double[3];
            double[] PerpendicularDirection = Vector.Cross(slotLengthDirection, slotDepthDirection);
            
            if (strSlotType.ToLower() == "t")
            {
                double[] tempPnt = new double[3];

                Vector.FindEndPoint(slotCenterPnt, (tSlotTopDepth+tSlotBottomDepth), slotDepthDirection, tempPnt);

                Vector.FindEndPoint(tempPnt, (tSlotBottomWidth * 0.5), PerpendicularDirection, dim_StartPnt);
                Vector.FindEndPoint(tempPnt, (-tSlotBottomWidth * 0.5), PerpendicularDirection, dim_EndPnt);

                Vector.FindEndPoint(dim_StartPnt, (tSlotBottomDepth*0.8), slotDepthDirection, temp_StartPnt);
                Vector.FindEndPoint(dim_EndPnt, (tSlotBottomDepth*0.8), slotDepthDirection, temp_EndPnt);
      
                slotWidthArrow = CreateDimensionArrow(temp_EndPnt, temp_StartPnt, slotDepthOppDirection, strTSlotBottomWidth);
            }
            else
            {
                Vector.FindEndPoint(slotCenterPnt, (slotWidth * 0.5), PerpendicularDirection, dim_StartPnt);
                Vector.FindEndPoint(slotCenterPnt, (-slotWidth * 0.5), PerpendicularDirection, dim_EndPnt);

                Vector.FindEndPoint(dim_StartPnt, (slotDepth*0.85), slotDepthOppDirection, temp_StartPnt);
                Vector.FindEndPoint(dim_EndPnt, (slotDepth*0.85), slotDepthOppDirection, temp_EndPnt);
                
                slotWidthArrow = CreateDimensionArrow(temp_EndPnt, temp_StartPnt, slotDepthOppDirection, strSlotWidth);
            }
        }

        /// <summary>
        /// Places the top-depth arrow beside the slot, offset from the centre by 0.8 of a derived
        /// top length. For example, length 50, bottom width 20 and top depth 5 give 50 - (20 - 5) =
        /// 35, so the offset is -28 along the slot. With no length, 1.5 × top width is used across
        /// the slot instead.
        /// </summary>
        private void computeSlotTopDepthDisplayParams()
        {
            double[] tempPnt = new double[3];
            double[] dim_EndPnt = new double[3];
            // Cloned so that replacing SlotDimDir below does not touch the shared
            // slotLengthDirection array.
            double[] SlotDimDir = (double[])slotLengthDirection.Clone();
            double slotBottomWidth = tSlotBottomWidth - tSlotTopDepth;
            double tSlotTopLength = slotLength - slotBottomWidth;

            if (slotLength == 0)
            {
                tSlotTopLength = tSlotTopWidth * 1.5;
                SlotDimDir = Vector.Cross(slotLengthDirection, slotDepthDirection);
            }

            Vector.FindEndPoint(slotCenterPnt, -tSlotTopLength * 0.8, SlotDimDir, tempPnt);
            
            Vector.FindEndPoint(tempPnt, tSlotTopDepth, slotDepthDirection, dim_EndPnt);

            slotTopDepthArrow = CreateDimensionArrow(tempPnt, dim_EndPnt, SlotDimDir, strTSlotTopDepth);
        }

        /// <summary>
        /// Spans the top width across the slot centre, lifted by 0.7 × top depth toward the
        /// opening.
        /// </summary>
        private void ComputeSlotTopWidthDisplayParams()
        {
            double[] dim_StartPnt = new double[3];
            double[] dim_EndPnt = new double[3];
            double[] PerpendicularDirection = Vector.Cross(slotLengthDirection, slotDepthDirection);


            Vector.FindEndPoint(slotCenterPnt, tSlotTopWidth * 0.5, PerpendicularDirection, dim_StartPnt);
            Vector.FindEndPoint(slotCenterPnt, -tSlotTopWidth * 0.5, PerpendicularDirection, dim_EndPnt);

            Vector.FindEndPoint(dim_StartPnt, tSlotTopDepth * 0.7, slotDepthOppDirection, dim_StartPnt);
            Vector.FindEndPoint(dim_EndPnt, tSlotTopDepth * 0.7, slotDepthOppDirection, dim_EndPnt);
   
            slotTopWidthArrow = CreateDimensionArrow(dim_EndPnt, dim_StartPnt, slotDepthOppDirection, strTSlotTopWidth);
        }

        /// <summary>
        /// Draws the dovetail angle as an arc with two legs and a text label. A is found by going
        /// down the slot depth from SlotEndPnt and back by the run adj = depth × cos / sin. For
        /// example, a depth of 10 at 60 degrees gives hyp ≈ 11.55 and adj ≈ 5.77. The arc radius is
        /// hyp/2, the legs extend to 0.65 × hyp, and nothing is drawn when the arc yields no
        /// points.
        /// </summary>
        private void DrawAngle()
        {

            if (slotDoveTailAngle>0 && slotDepth>0)
            {
                double[] A = new double[3];
                double[] B = new double[3];
                double[] C = new double[3];
                double[] ArcEndPnt = new double[3];

                double[] CirClePnt1 = new double[3];

                double slotDepthValue = slotDepth;
                double sindoveTailAngle = System.Math.Sin(slotDoveTailAngle);
                double cosdoveTailAngle = System.Math.Cos(slotDoveTailAngle);
                double hyp = slotDepthValue / sindoveTailAngle;
                double adj = cosdoveTailAngle * hyp;
                double[] direction = slotLengthDirection;

                // A slot measured by width only is dimensioned across the slot, matching the
                // direction used for its end points.
                if (slotLength == 0)
                {
                    direction = Vector.Cross(slotLengthDirection,slotDepthDirection);
                }
                Vector.FindEndPoint(SlotEndPnt, slotDepthValue, slotDepthDirection, C);
         
                Vector.FindEndPoint(C, -adj, direction , A);

                // CirClePnt1 is the unit direction from A toward SlotEndPnt, the second ray of the
                // angle.
                Vector.FindUnitVector(A,SlotEndPnt , CirClePnt1);
                
                Vector.FindEndPoint(A, (hyp * 0.5), direction, B);
                Vector.FindEndPoint(A, (hyp * 0.5), CirClePnt1, ArcEndPnt);
                
                double[] DimNormal = Vector.Cross(direction, slotDepthDirection);

                ArrayList arcPoints = PsUtility.ArcComputePolyLine(A, ArcEndPnt, B, DimNormal, direction);
                if (arcPoints.Count > 0)
                {
                    GlUtility.DrawDimensionArc(3, 3, DimNormal, arcPoints, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });

                    double[] PnT2 = new double[3];
                    double[] PnT1 = new double[3];

                    Vector.FindEndPoint(A, (hyp*0.65), CirClePnt1, PnT2);

                    Vector.FindEndPoint(A, (hyp * 0.65), direction, PnT1);

                    GlUtility.DrawLine(A, PnT2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });

                    GlUtility.DrawLine(A, PnT1, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });

                    double[] TextStPnt = new double[3];
                
                    Vector.FindEndPoint(ArcEndPnt, (hyp*0.2), direction, TextStPnt);

                    double[] GLtransformMatrix = null;
                    // Builds the text orientation from the dimension direction, the outward depth
                    // direction and the arc normal so that the label lies in the arc's plane.
                    GlUtility.Set3DTextTransfMatrix(TextStPnt, direction, slotDepthOppDirection, DimNormal, ref GLtransformMatrix);

                    GlUtility.SetGlTextSize(m_dDimTextSize);
                    GlUtility.Draw3DAnnotationNotes(TextStPnt, new float[] { 0.0f, 0.0f, 0.0f, 1.0f }, strSlotDoveTailAngle, GLtransformMatrix, direction);
                }
            }
        }

        /// <summary>
        /// Every arrow gets the same settings: the DIAMETER line type, extension lines on, end
        /// markers off, black colour and the current text size. The properties are set before
        /// ComputeDimensionParams, and the arrow is drawn once here on creation.
        /// </summary>
        private DRARINIXDimensionArrow CreateDimensionArrow(double[] dim_StartPnt, double[] dim_EndPnt,double[] dDimVerDir, string str_Dimension)
        {
            DRARINIXDimensionArrow drarinixDimensionArrow = new DRARINIXDimensionArrow(m_cadDoc, dim_StartPnt, dim_EndPnt, dDimVerDir);

            drarinixDimensionArrow.NeedExtensionLine = true;
            drarinixDimensionArrow.DimTextSize = m_dDimTextSize;
            drarinixDimensionArrow.DimensionText = str_Dimension;
            drarinixDimensionArrow.DimensionType = DRARINIXDimensionArrow.DimensionLineType.DIAMETER;
            drarinixDimensionArrow.ShowDimEndPoints = false;
            drarinixDimensionArrow.DimDisplayPreference = DRARINIXDimensionArrow.DimensionDisplayPreference.GLDISPLAY;

            double[] dimensionColor = new double[] { 0, 0, 0, 1 };
            drarinixDimensionArrow.DimensionColor = dimensionColor;
            drarinixDimensionArrow.DimEndPtColor = dimensionColor;
            drarinixDimensionArrow.DimTextColor = dimensionColor;

            
            drarinixDimensionArrow.ComputeDimensionParams();

            drarinixDimensionArrow.DrawDimensionDisplayItem();
          
            return drarinixDimensionArrow;
        }

        /// <summary>
        /// The axis, extension lines and angle are bracketed by the GL settings calls; the arrows
        /// are drawn earlier in Draw, outside this bracket.
        /// </summary>
        private void DrawAxis()
        {
            GlUtility.GlSettingsON();

            DrawAxisLine();

            DrawExtensionLines();
           
            DrawAngle();
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Draws a red line from the centre down the full slot depth, using top plus bottom depth
        /// for a T slot.
        /// </summary>
        private void DrawAxisLine()
        {
            double[] endPnt = new double[3];
            if (strSlotType.ToLower()=="t")
            {
                double SlotDepth = tSlotTopDepth + tSlotBottomDepth;
                Vector.FindEndPoint(slotCenterPnt, SlotDepth, slotDepthDirection, endPnt);
            }
            else
            {
                Vector.FindEndPoint(slotCenterPnt, slotDepth, slotDepthDirection, endPnt);
            }
          
            GlUtility.DrawAxisLine(slotCenterPnt, endPnt, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
        }

        /// <summary>
        /// Draws a pair of thin black guide lines for each existing arrow, linking the slot
        /// geometry to that arrow. Each line stops a little past its arrow: 0.45 against 0.3 for
        /// length and depth, 3.2 against 3 for the T length, 0.95 against 0.85 for width, and 2.25
        /// against 2 for width-based depth.
        /// </summary>
        private void DrawExtensionLines()
        {
            double[] PerpendicularDirection = Vector.Cross(slotLengthDirection, slotDepthDirection);

            if (slotLengthArrow != null)
            {
                double[] DimensionStartPnt = new double[3];
                double[] DimensionEndPnt = new double[3];
                
                if (strSlotType.ToLower()=="t")
                {
                    Vector.FindEndPoint(SlotStPnt, (tSlotTopDepth * 3.2), slotDepthOppDirection, DimensionStartPnt);
                    Vector.FindEndPoint(SlotEndPnt, (tSlotTopDepth * 3.2), slotDepthOppDirection, DimensionEndPnt);

                    GlUtility.DrawLine(SlotStPnt, DimensionStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                    GlUtility.DrawLine(SlotEndPnt, DimensionEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                }
                else
                {
                    Vector.FindEndPoint(SlotStPnt, (slotDepth * 0.45), slotDepthOppDirection, DimensionStartPnt);
                    Vector.FindEndPoint(SlotEndPnt, (slotDepth * 0.45), slotDepthOppDirection, DimensionEndPnt);

                    GlUtility.DrawLine(SlotStPnt, DimensionStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                    GlUtility.DrawLine(SlotEndPnt, DimensionEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                }
            }

            if (slotDepthArrow != null)
            {
                double[] DimensionStartPnt = new double[3];
                double[] DepthStartPnt = new double[3];
                double[] DepthEndPnt = new double[3];
                if (strSlotType.ToLower() == "t")
                {
                    if (slotLength > 0)
                    {
                        Vector.FindEndPoint(SlotStPnt, (slotLength * 0.5), slotLengthDirection, DimensionStartPnt); 
                    }
                    else if (tSlotBottomWidth > 0)
                    {
                        Vector.FindEndPoint(SlotStPnt, (tSlotBottomWidth*2.25), PerpendicularDirection, DimensionStartPnt);
                    }
                    // DepthEndPnt is at the lower-section depth below SlotStPnt and DepthStartPnt
                    // is the same depth below the offset point, so the second line marks the
                    // bottom level.
                    Vector.FindEndPoint(SlotStPnt, tSlotBottomDepth, slotDepthDirection, DepthEndPnt);
                    Vector.FindEndPoint(DimensionStartPnt, tSlotBottomDepth, slotDepthDirection, DepthStartPnt);

                    GlUtility.DrawLine(SlotStPnt, DimensionStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                    GlUtility.DrawLine(DepthStartPnt, DepthEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                }
                else
                {
                    // The dovetail guides reuse the run depth / tan(angle) so that they meet the
                    // depth arrow placed by ComputeSlotDepthDisplayParams.
                    if (slotDoveTailAngle > 0)
                    {
                        double AdjacentLength = slotDepth / System.Math.Tan(slotDoveTailAngle);

                        Vector.FindEndPoint(SlotStPnt, slotDepth, slotDepthDirection,DepthEndPnt);
                        
                        if (slotLength>0)
                        {
                            Vector.FindEndPoint(DepthEndPnt, AdjacentLength, slotLengthDirection, DepthEndPnt);
                            Vector.FindEndPoint(DepthEndPnt, AdjacentLength + AdjacentLength * 0.2, slotLengthDirection, DepthStartPnt);
                        }
                        else if(slotWidth>0)
                        {
                            Vector.FindEndPoint(DepthEndPnt, AdjacentLength, PerpendicularDirection, DepthEndPnt);
                            Vector.FindEndPoint(DepthEndPnt, AdjacentLength + AdjacentLength * 0.2, PerpendicularDirection, DepthStartPnt);
                        }
                        Vector.FindEndPoint(DepthStartPnt, slotDepth, slotDepthOppDirection, DimensionStartPnt);
                      
                    }
                    else
                    {
                        if (slotLength > 0)
                        {
                            Vector.FindEndPoint(SlotStPnt, (slotLength * 0.45), slotLengthDirection, DimensionStartPnt);
                        }
                        else if (slotWidth > 0)
                        {
                            Vector.FindEndPoint(SlotStPnt, (slotWidth * 2.25), PerpendicularDirection, DimensionStartPnt);
                        }

                        Vector.FindEndPoint(SlotStPnt, slotDepth, slotDepthDirection, DepthEndPnt);
                        Vector.FindEndPoint(DimensionStartPnt, slotDepth, slotDepthDirection, DepthStartPnt);
                    }
                    GlUtility.DrawLine(SlotStPnt, DimensionStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                    GlUtility.DrawLine(DepthStartPnt, DepthEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                }
            }
            if (slotTopDepthArrow != null)
            {
                // Derives its guide span from the top width rather than the top depth used by
                // computeSlotTopDepthDisplayParams. For example, a length of 50 with widths of 20
                // and 10 gives 40, which starts the lines at -20 and extends them a further 0.95 ×
                // 40. With no length, the span is the top width measured across the slot.
                double slotBottomWidth = tSlotBottomWidth - tSlotTopWidth;
                double tSlotTopLength = slotLength - slotBottomWidth;
                double[] TDepthStPnt = new double[3];
                double[] TDepthEndPnt = new double[3];
                double[] DepthStartPnt = new double[3];
                double[] DepthEndPnt = new double[3];

                double[] SlotDimDir = (double[])slotLengthDirection.Clone();

                if (slotLength == 0)
                {
                    tSlotTopLength = tSlotTopWidth;
                    SlotDimDir = (double[])PerpendicularDirection.Clone();
                }

                Vector.FindEndPoint(slotCenterPnt, -tSlotTopLength * 0.5, SlotDimDir, TDepthStPnt);
                Vector.FindEndPoint(TDepthStPnt, tSlotTopDepth, slotDepthDirection, TDepthEndPnt);
                Vector.FindEndPoint(TDepthStPnt, -tSlotTopLength * 0.95, SlotDimDir, DepthStartPnt);
                Vector.FindEndPoint(TDepthEndPnt, -tSlotTopLength * 0.95, SlotDimDir, DepthEndPnt);

                
                GlUtility.DrawLine(TDepthStPnt, DepthStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                GlUtility.DrawLine(TDepthEndPnt, DepthEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            }
            if (slotTopWidthArrow != null)
            {
                double[] TWidthStPnt = new double[3];
                double[] TWidthEndPnt = new double[3];
                double[] DimensionStartPnt = new double[3];
                double[] DimensionEndPnt = new double[3];

                // Guides rise from each edge of the top width, at ± half the width, by 0.85 × top
                // depth toward the opening.
                Vector.FindEndPoint(slotCenterPnt, tSlotTopWidth/2, PerpendicularDirection, TWidthStPnt);
                Vector.FindEndPoint(slotCenterPnt, -tSlotTopWidth/2, PerpendicularDirection, TWidthEndPnt);

                {
                    Vector.FindEndPoint(TWidthStPnt, (tSlotTopDepth * 0.85), slotDepthOppDirection, DimensionStartPnt);
                    Vector.FindEndPoint(TWidthEndPnt, (tSlotTopDepth * 0.85), slotDepthOppDirection, DimensionEndPnt);

                    GlUtility.DrawLine(TWidthStPnt, DimensionStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                    GlUtility.DrawLine(TWidthEndPnt, DimensionEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                }
            }
            if (slotWidthArrow != null)
            {
                double[] DimensionStartPnt = new double[3];
                double[] DimensionEndPnt = new double[3];
                double[] DepthStartPnt = new double[3];
                double[] DepthEndPnt = new double[3];

                // For a T slot the guides start at the bottom-width edges at full depth and run
                // 0.9 × bottom depth along the depth direction. Other slots go from the width
                // edges up to 0.95 × depth toward the opening.
                if (strSlotType.ToLower() == "t")
                {
                    double[] tempPnt = new double[3];

                    Vector.FindEndPoint(slotCenterPnt, tSlotTopDepth+tSlotBottomDepth, slotDepthDirection, tempPnt);

                    Vector.FindEndPoint(tempPnt, tSlotBottomWidth * 0.5, PerpendicularDirection, DimensionStartPnt);
                    Vector.FindEndPoint(tempPnt, -tSlotBottomWidth * 0.5, PerpendicularDirection, DimensionEndPnt);

                    Vector.FindEndPoint(DimensionStartPnt, tSlotBottomDepth * 0.9, slotDepthDirection, DepthStartPnt);
                    Vector.FindEndPoint(DimensionEndPnt, tSlotBottomDepth * 0.9, slotDepthDirection, DepthEndPnt);
                }
                else
                {
                    Vector.FindEndPoint(slotCenterPnt, slotWidth * 0.5, PerpendicularDirection, DimensionStartPnt);
                  
                    Vector.FindEndPoint(slotCenterPnt, -slotWidth * 0.5, PerpendicularDirection, DimensionEndPnt);

                    Vector.FindEndPoint(DimensionStartPnt, (slotDepth*0.95), slotDepthOppDirection, DepthStartPnt);
                    Vector.FindEndPoint(DimensionEndPnt, (slotDepth*0.95), slotDepthOppDirection, DepthEndPnt);
                }
                
                GlUtility.DrawLine(DimensionStartPnt, DepthStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
                GlUtility.DrawLine(DimensionEndPnt, DepthEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            }
        }
        #endregion
    }
}
