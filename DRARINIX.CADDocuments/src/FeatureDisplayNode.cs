/*
 * Builds and replays an OpenGL display list that annotates one hole feature of a CAD model with
 * dimension arrows, extension lines, a red axis line and angle arcs. The constructor reads the
 * feature's properties by hole type, divides lengths by the document's linear conversion factor,
 * converts angles from degrees to radians, moves the centre into world space, derives the rim and
 * offset points and formats the label strings. ComputeHoleFeatureParams then sizes the text and
 * builds a DRARINIXDimensionArrow for each positive value. Draw records the list under m_NodeID by
 * replaying those arrows and drawing the matching extension lines, and ReDraw calls the recorded
 * list. ClearDimensionArrowsGlList frees the arrows and the list and sets bArrowsCleared, so the
 * next Draw rebuilds the arrows first; advanced holes keep a per-element property map and stack
 * their elements end to end along the axis.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using DRARINIX.CybeLor;
using DRARINIX.DisplayUtility;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using Infragistics.Win.UltraWinTree;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// This class stores the properties for the hole feature display node
    /// </summary>
    public class FeatureDisplayNode :DisplayItemNode, IDisplayTreeNode 
    {

        /// <summary>
        /// The centre of the slot end on the -SlotDirection side, set by ComputeSlotHoleCenterPnt
        /// one full slot length back from the shifted HoleCenterPnt; it stays null when the feature
        /// has no Slot Length property.
        /// </summary>
        private double[] slotCenterPnt2;
        /// <summary>
        /// Unit direction along the slot, parsed from the Slot Direction property; null unless that
        /// property exists, and only slot code paths read it.
        /// </summary>
        private double[] SlotDirection;
        /// <summary>
        /// Main hole diameter in model units after division by convfactor; taper and tapered tap
        /// holes may overwrite it with a derived or thread diameter.
        /// </summary>
        private double diameter;
        #region Private Variables
        /// <summary>
        /// Hole Feature Node
        /// </summary>
        private FeatureItemNode m_FeatNode;

        /// <summary>
        /// Hole type from the feature node; every comparison lowercases it, and the
        /// Contains("slot") checks match the plain, counterbore and countersunk slot variants
        /// alike.
        /// </summary>
        private String strholeType = String.Empty;
        /// <summary>
        /// World-space centre of the hole opening; for slot types ComputeSlotHoleCenterPnt moves it
        /// half a slot length along SlotDirection to one slot end.
        /// </summary>
        private double[] HoleCenterPnt = new double[3];
        /// <summary>
        /// Axis direction into the material: depths are measured along it from the opening, and its
        /// negation (opdim in several methods) offsets dimensions above the opening.
        /// </summary>
        private double[] HoleDirection = new double[3];
        /// <summary>
        /// Main hole depth in model units; besides dimensioning it, many layout offsets are fixed
        /// fractions of it, so a zero depth collapses those offsets.
        /// </summary>
        private double depth;
        private double CBdiameter;
        private double CBdepth;
        private double CSdiameter;
        private double CSangle;
        private double CSdepth;
        private double SPFdiameter;
        private double SPFdepth;
        private double slotLength;
        /// <summary>
        /// Text height for every label; this starting value is replaced in ComputeHoleFeatureParams
        /// before any arrow is built.
        /// </summary>
        private double m_dDimTextSize = 0.003;
        private double CDdiameter;
        private double CDdepth;
        private double CDangle;
        /// <summary>
        /// Taper angle in radians (converted from degrees when read); used with depth to derive the
        /// missing taper diameter.
        /// </summary>
        private double Taperangle;
        private double TaperMinordiameter;
        private double BottomAngle;
        /// <summary>
        /// Anchor of a taper as read from the hole parameters; "bottom" means the given diameter is
        /// the minor one.
        /// </summary>
        private string AnchorType = string.Empty;
        /// <summary>
        /// Bottom shape from the Bottom Type property; only the value "bottom v" leads to a
        /// bottom-angle drawing and changes some offsets.
        /// </summary>
        private string BottomType = string.Empty;
        private double ThreadDepth;
        /// <summary>
        /// Linear unit factor from the document; every length read from the properties is divided
        /// by it, and it is also passed to the plane matrix.
        /// </summary>
        private double convfactor = 1.0;
        /// <summary>
        /// Raw hole centre as returned by the type parser, scaled by convfactor in
        /// GetHoleFeatureParameters before it is transformed into HoleCenterPnt.
        /// </summary>
        private double[] holecenter = new double[3];
        /// <summary>
        /// Midpoint of a slot, kept before HoleCenterPnt is moved to a slot end; the slot axis and
        /// slot angle drawings start from it, and it keeps its zero initial value without a Slot
        /// Length property.
        /// </summary>
        private double[] SlotHoleCenterPnt = new double[3];

        /// <summary>
        /// Prefixed to every diameter label; set only by the feature constructor.
        /// </summary>
        private char diameterSymbol;
        /// <summary>
        /// Radial unit direction perpendicular to the axis; every rim point lies half a diameter
        /// along or against it, and slots replace it with the reversed SlotDirection.
        /// </summary>
        private double[] XDirection;

        
        /// <summary>
        /// Main rims at the opening (half a diameter along and against XDirection), the unit
        /// direction from start to end rim, and the main depth arrow's top and bottom points; all
        /// set at the end of GetFeatureDetails.
        /// </summary>
        double[] DiamStartPnt;
        double[] DiamEndPnt;
        double[] Diamdirection;
        double[] depthdimStPnt;
        double[] depthdimEndPnt;

        /// <summary>
        /// Counterbore rims and the main depth arrow start 1.75 counterbore diameters from the
        /// axis; null unless ComputeCounterBoreHoleParameters ran.
        /// </summary>
        double[] CBDiamStartPnt;
        double[] CBDiamEndPnt;
        double[] CBdepthStPnt;

        /// <summary>
        /// Countersink rims and depth arrow start, laid out like the counterbore points; null
        /// unless ComputeCounterSunkHoleParameters ran.
        /// </summary>
        double[] CSDiamStartPnt;
        double[] CSDiamEndPnt;
        double[] CSdepthStPnt;

        /// <summary>
        /// Counterdrill rims and depth arrow start, laid out like the counterbore points; null
        /// unless ComputeCounterDrillHoleParameters ran.
        /// </summary>
        double[] CDDiamStartPnt;
        double[] CDDiamEndPnt;
        double[] CDdepthStPnt;

        /// <summary>
        /// Minor diameter rims at the hole bottom, one main depth along the axis; set by the taper
        /// steps only when the minor diameter is not negative.
        /// </summary>
        double[] TaperMinorDiamStartPnt;
        double[] TaperMinorDiamEndPnt;

        /// <summary>
        /// Start of the main depth arrow for tapered taps, 1.75 main diameters out on the end side.
        /// </summary>
        double[] ThreaddepthStPnt;

        /// <summary>
        /// Spotface rims and depth arrow start, laid out like the counterbore points.
        /// </summary>
        double[] SPFDiamStartPnt;
        double[] SPFDiamEndPnt;
        double[] SPFdepthStPnt;

        /// <summary>
        /// Radii used for slot radius dimensions, half the main, counterbore or countersink
        /// diameter; they stay zero for non-slot types.
        /// </summary>
        private double slotRadius=0.0;
        private double CBSlotRadius =0;
        private double CSSlotRadius =0;

        private CADDocumentBase m_cadDoc;

        /// <summary>
        /// One arrow per simple dimension, built in ComputeHoleFeatureParams when its value is
        /// positive; a field left null means that dimension is not shown, and Draw skips it.
        /// </summary>
        DRARINIXDimensionArrow diamArrow = null;
        DRARINIXDimensionArrow depthArrow = null;
        DRARINIXDimensionArrow slotLengthArrow = null;
        DRARINIXDimensionArrow CBdiamArrow = null;
        DRARINIXDimensionArrow CBdepthArrow = null;
        DRARINIXDimensionArrow CSdiamArrow = null;
        DRARINIXDimensionArrow CSdepthArrow = null;
        DRARINIXDimensionArrow CDdiamArrow = null;
        DRARINIXDimensionArrow CDdepthArrow = null;
        DRARINIXDimensionArrow TaperMinordiamArrow = null;
        DRARINIXDimensionArrow SPFdiamArrow = null;
        DRARINIXDimensionArrow SPFdepthArrow = null;
        DRARINIXDimensionArrow ThreaddepthArrow = null;

        /// <summary>
        /// All arrows of an advanced hole, rebuilt as a new list on each
        /// ComputeAdvanceHoleDisplayParams call.
        /// </summary>
        List<DRARINIXDimensionArrow> AdvHoleDimArrowDic;
        /// <summary>
        /// Set by ClearDimensionArrowsGlList and reset by Draw once the arrows are rebuilt.
        /// </summary>
        bool bArrowsCleared = false;
        /// <summary>
        /// Advanced-hole elements keyed by names like "Near Side Element 1"; each value maps
        /// normalised property names to values in model units (angles in radians) stored as
        /// current-culture strings.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> AdvholeElementsdic;
        #endregion
        #region String variables
        /// <summary>
        /// Formatted labels, filled by UpdateDiaAndDepthValues only for positive values; the rest
        /// stay empty.
        /// </summary>
        string strDiameter = string.Empty;
        string strDepth = string.Empty;
        string strCBDiameter = string.Empty;
        string strCBDepth = string.Empty;
        string strCSDiameter = string.Empty;
        string strCSDepth = string.Empty;
        string strCSAngle = string.Empty;
        string strCDDepth = string.Empty;
        string strCDDiameter = string.Empty;
        string strCDAngle = string.Empty;
        string strTaperMinordiameter = string.Empty;
        string strTaperAngle = string.Empty;
        string strBottomAngle = string.Empty;
        string strSPFDiameter = string.Empty;
        string strSPFDepth = string.Empty;
        string strSlotLength = string.Empty;
        string strThreadDepth = string.Empty;
        string strSlotRadius = string.Empty;
        string strCBSlotRadius = string.Empty;
        string strCSSlotRadius = string.Empty;
        #endregion

        #region Constructors
       /// <summary>
        /// constructor
        /// </summary>
        public FeatureDisplayNode() 
        {
            // Assigns only a fresh list id: with no feature node or document every size stays
            // zero, every arrow null and no point or label is computed.
            m_NodeID = (uint)DRARINIX.EnSuiteUIUtility.UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="featNode_in"></param>
        public FeatureDisplayNode(FeatureItemNode featNode_in,CADDocumentBase cadDoc) 
        {
            // The order matters: convfactor must be known before GetFeatureDetails divides lengths
            // by it, and ComputeHoleFeatureParams reads the points, directions and labels that
            // GetFeatureDetails leaves.
            m_FeatNode = featNode_in;
            m_NodeID = (uint)DRARINIX.EnSuiteUIUtility.UniqueIDGenerator.GetUniqueTag();
            m_cadDoc = cadDoc;
            convfactor = CCECADDocumentUtilities.GetLinearUnitConversionFactor(m_cadDoc);
           // Set before GetFeatureDetails because UpdateDiaAndDepthValues, called at its end,
           // writes it in front of every diameter label.
           diameterSymbol = Convert.ToChar(216);
           GetFeatureDetails();
           ComputeHoleFeatureParams();
        }
        #endregion

        #region MemberFunctions
       /// <summary>
        /// This method used to Redraw glList
        /// </summary>
        public void ReDraw()
        {
            GlUtility.CallList(m_NodeID);
        }

      /// <summary>
      /// This method used to Draw Dimension of holes
      /// </summary>
        public void Draw()
        {
            // Arrows released by ClearDimensionArrowsGlList are built again before they are replayed.
            if (bArrowsCleared)
            {
                // Recomputing also resets the text size from the bounding box and rebuilds each
                // arrow that was built before, since the sizes that selected it have not changed.
                ComputeHoleFeatureParams();
                bArrowsCleared = false;
            }
            // An existing list under this id is deleted so the recording below starts empty under
            // the same id that ReDraw and NODE_DRAW_GLLIST use.
            if (GlUtility.IsGLList(m_NodeID))
            {
                GlUtility.DeleteGLList(m_NodeID);
            }
             GlUtility.CreateNewList(m_NodeID);
             // Each arrow is replayed between CreateNewList and EndList, so its output becomes
             // part of this node's list together with the lines drawn below.
             if(diamArrow !=null)
                 diamArrow.ShowDimensionArrow();
             if(depthArrow !=null)
                 depthArrow.ShowDimensionArrow();
             if (slotLengthArrow != null)
                 slotLengthArrow.ShowDimensionArrow();
             if (CBdiamArrow != null)
                 CBdiamArrow.ShowDimensionArrow();
             if (CBdepthArrow != null)
                 CBdepthArrow.ShowDimensionArrow();
             if (CSdiamArrow != null)
                 CSdiamArrow.ShowDimensionArrow();
             if (CSdepthArrow != null)
                 CSdepthArrow.ShowDimensionArrow();
             if (CDdiamArrow != null)
                 CDdiamArrow.ShowDimensionArrow();
             if (CDdepthArrow != null)
                 CDdepthArrow.ShowDimensionArrow();
             if (TaperMinordiamArrow != null)
                 TaperMinordiamArrow.ShowDimensionArrow();
             if (ThreaddepthArrow != null)
                 ThreaddepthArrow.ShowDimensionArrow();
             if (SPFdiamArrow != null)
                 SPFdiamArrow.ShowDimensionArrow();
             if (SPFdepthArrow != null)
                 SPFdepthArrow.ShowDimensionArrow();
             // Only advanced holes fill this list; for other hole types it stays null.
             if (AdvHoleDimArrowDic != null && AdvHoleDimArrowDic.Count >0)
             {
                 foreach (DRARINIXDimensionArrow dimArrow in AdvHoleDimArrowDic)
                 {
                     dimArrow.ShowDimensionArrow();
                 }
             }

            // Needs a positive main diameter and at least one positive main, counterbore,
            // countersunk or spotface depth; a counterdrill or thread depth alone does not
            // qualify, so a counterdrill hole with main depth 0 gets arrows but no axis or
            // extension lines.
            if (this.diameter > 0 && (this.depth >0 || this.CBdepth > 0 || this.CSdepth > 0 || this.SPFdepth >0))
                DrawAxis();

            // Advanced holes draw their own axis over the summed element depths inside
            // DrawAdvancedHoleExtensionLines.
            if (this.AdvholeElementsdic != null && this.AdvholeElementsdic.Count>0)
                DrawAdvancedHoleExtensionLines();

            GlUtility.EndList();

        }

        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
        }

        /// <summary>
        /// This method used to get GLList of holes
        /// </summary>
        public uint NODE_DRAW_GLLIST
        {
            // Returns the id under which Draw records and ReDraw replays the list; it comes from
            // UniqueIDGenerator in the constructor and never changes.
            get 
            {
            return m_NodeID;
            }
        }

       


        #endregion

        /// <summary>
        /// Draws the red axis from the opening to the bottom, then the extension lines and angle
        /// arcs that belong to the arrows from ComputeHoleFeatureParams, each only when its values
        /// are positive; the whole sequence sits between GlSettingsON and GLSettingsOFF.
        /// </summary>
        private void DrawAxis()
        {
             double[] AxisEndpoint = new double[3];

            // HoleCenterPnt was moved to a slot end, so for slots the axis starts at
            // SlotHoleCenterPnt, the slot midpoint.
            if (this.strholeType.ToLower().Contains("slot"))
                Vector.FindEndPoint(this.SlotHoleCenterPnt, this.depth, this.HoleDirection, AxisEndpoint);
            else
                Vector.FindEndPoint(this.HoleCenterPnt, this.depth, this.HoleDirection, AxisEndpoint);
            
            GlUtility.GlSettingsON();
            if (this.strholeType.ToLower().Contains("slot"))
                GlUtility.DrawAxisLine(this.SlotHoleCenterPnt,AxisEndpoint, new float[] { 1.0f, 0.0f, 0.0f, 1f });
            else
                GlUtility.DrawAxisLine(this.HoleCenterPnt, AxisEndpoint, new float[] { 1.0f, 0.0f, 0.0f, 1f });

            // Slots show a radius dimension instead of a diameter arrow, so no diameter extension
            // lines are drawn for them.
            if (!this.strholeType.ToLower().Contains("slot"))
                this.DrawDiameterExtensionLines();
            this.DrawDepthExtensionLines();
            this.DrawSlotLengthExtensionLines();

            // Each angle drawing needs positive values for the quantities its geometry divides by
            // or measures along.
            if (this.CSangle >0 && this.CSdepth>0)
                this.DrawCounterSunkAngle();
            if (this.CDangle > 0 && this.CDdepth > 0)
                this.DrawCounterDrillAngle();
            // TaperMinordiameter >= 0 also accepts zero, so a taper or drill hole whose minor
            // diameter came out as zero still gets its taper arc when Taperangle is positive.
            if (this.Taperangle > 0 && this.TaperMinordiameter >= 0)
                DrawTaperAngle();
            if (!string.IsNullOrEmpty(this.BottomType) && this.BottomAngle >0)
                DrawBottomAngle();

            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Draws the short lines parallel to the axis that carry each diameter arrow's ends back to
        /// the rims; their lengths are fixed fractions of depth that reach slightly past where
        /// ComputeDiameterDisplayParams and the secondary diameter methods placed the arrows.
        /// </summary>
        private void DrawDiameterExtensionLines()
        {
            // With a secondary diameter the main diameter arrow is placed 1.25 depth into the
            // hole, so these lines run from the bottom rims at 1.0 depth to 1.3 depth. Example:
            // depth 10 gives lines from 10 to 13 along the axis, passing the arrow at 12.5.
            if (CBdiameter > 0 || CSdiameter >0 || CDdiameter >0 || SPFdiameter >0)
            {
                double[] diamstpnt = new double[3];
                double[] diamendpnt = new double[3];
                double[] diamstpnt2 = new double[3];
                double[] diamendpnt2 = new double[3];
                Vector.FindEndPoint(this.DiamStartPnt, this.depth, HoleDirection, diamstpnt);
                Vector.FindEndPoint(this.DiamEndPnt, this.depth, HoleDirection, diamendpnt);
                Vector.FindEndPoint(this.DiamStartPnt, this.depth * 1.3, HoleDirection, diamstpnt2);
                Vector.FindEndPoint(this.DiamEndPnt, this.depth * 1.3, HoleDirection, diamendpnt2);

                GlUtility.DrawLine(diamstpnt, diamstpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(diamendpnt, diamendpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            double[] diamstpnt3 = new double[3];
            double[] diamendpnt3 = new double[3];
            // Only the first positive secondary diameter, in the order counterbore, countersunk,
            // counterdrill, spotface, gets lines above the opening; 0.55 depth against
            // HoleDirection passes its arrow at 0.5 depth.
            if (CBdiameter > 0)
            {
                Vector.FindEndPoint(this.CBDiamStartPnt, -this.depth * 0.55, HoleDirection, diamstpnt3);
                Vector.FindEndPoint(this.CBDiamEndPnt, -this.depth * 0.55, HoleDirection, diamendpnt3);
                GlUtility.DrawLine(this.CBDiamStartPnt, diamstpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(this.CBDiamEndPnt, diamendpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (CSdiameter > 0)
            {
                Vector.FindEndPoint(this.CSDiamStartPnt, -this.depth * 0.55, HoleDirection, diamstpnt3);
                Vector.FindEndPoint(this.CSDiamEndPnt, -this.depth * 0.55, HoleDirection, diamendpnt3);
                GlUtility.DrawLine(this.CSDiamStartPnt, diamstpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(this.CSDiamEndPnt, diamendpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (CDdiameter > 0)
            {
                Vector.FindEndPoint(this.CDDiamStartPnt, -this.depth * 0.55, HoleDirection, diamstpnt3);
                Vector.FindEndPoint(this.CDDiamEndPnt, -this.depth * 0.55, HoleDirection, diamendpnt3);
                GlUtility.DrawLine(this.CDDiamStartPnt, diamstpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(this.CDDiamEndPnt, diamendpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (SPFdiameter > 0)
            {
                Vector.FindEndPoint(this.SPFDiamStartPnt, -this.depth * 0.55, HoleDirection, diamstpnt3);
                Vector.FindEndPoint(this.SPFDiamEndPnt, -this.depth * 0.55, HoleDirection, diamendpnt3);
                GlUtility.DrawLine(this.SPFDiamStartPnt, diamstpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(this.SPFDiamEndPnt, diamendpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else
            {
                // Without a secondary diameter the lines go upward: 0.55 depth by default, 0.9 for
                // a drill shallower than two diameters, 0.3 for a simple hole or a deeper drill
                // without a bottom V, against arrow offsets of 0.5, 0.85 and 0.25. Example: drill
                // depth 6, diameter 4 has ratio 1.5, so the lines are 5.4 long.
                Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.55, HoleDirection, diamstpnt3);
                Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.55, HoleDirection, diamendpnt3);
                if (this.strholeType.ToLower() == "drill" && ((this.depth / this.diameter) < 2))
                {
                    Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.90, HoleDirection, diamstpnt3);
                    Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.90, HoleDirection, diamendpnt3);
                    
                }
                else if (this.strholeType.ToLower() == "simple" || this.strholeType.ToLower()== "drill")
                {
                    if (this.BottomType.ToLower() != "bottom v")
                    {
                        Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.3, HoleDirection, diamstpnt3);
                        Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.3, HoleDirection, diamendpnt3);
                    }
                }
                
                GlUtility.DrawLine(this.DiamStartPnt, diamstpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(this.DiamEndPnt, diamendpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            // The minor rims lie at the hole bottom and their arrow sits 0.5 depth further along
            // HoleDirection, so these lines run 0.55 depth downward from those rims.
            if (this.TaperMinordiameter >0)
            {
                Vector.FindEndPoint(this.TaperMinorDiamStartPnt, this.depth * 0.55, HoleDirection, diamstpnt3);
                Vector.FindEndPoint(this.TaperMinorDiamEndPnt, this.depth * 0.55, HoleDirection, diamendpnt3);
                GlUtility.DrawLine(this.TaperMinorDiamStartPnt, diamstpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(this.TaperMinorDiamEndPnt, diamendpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
        }
        /// <summary>
        /// Draws the lines along Diamdirection that tie the depth arrows' ends to the hole. The
        /// first branch that applies, in the order counterbore, countersunk, counterdrill,
        /// spotface, thread, plain depth, picks the rims used, the same order
        /// ComputeDepthDisplayParams uses to pick the main depth arrow's start point.
        /// </summary>
        private void DrawDepthExtensionLines()
        {
            double[] depthpnt = new double[3];
            double[] depthpnt2 = new double[3];
            double[] depthpnt3 = new double[3];
            // depthpnt is the bottom rim on the DiamEndPnt side; each branch joins it to
            // depthpnt3, where the main depth arrow ends.
            Vector.FindEndPoint(this.DiamEndPnt, this.depth, HoleDirection, depthpnt);

            // Example: counterbore diameter 10 puts its rim 5 from the axis; depthpnt2 reaches 5 +
            // 14 = 19, past the main depth arrow at 1.75 × 10 = 17.5 and the counterbore depth
            // arrow at 5 + 7.5 = 12.5, while the line at the counterbore floor runs from the rim
            // to 5 + 9 = 14.
            if (this.CBdepth > 0)
            {
                double[] cbDepthPnt = new double[3];
                double[] cbDepthPnt2 = new double[3];
                Vector.FindEndPoint(this.CBDiamEndPnt, this.CBdiameter * 1.4, this.Diamdirection, depthpnt2);
                Vector.FindEndPoint(depthpnt2, this.depth, HoleDirection, depthpnt3);
                Vector.FindEndPoint(this.CBDiamEndPnt, this.CBdepth, HoleDirection, cbDepthPnt);
                Vector.FindEndPoint(cbDepthPnt, this.CBdiameter * 0.9, this.Diamdirection, cbDepthPnt2);
                GlUtility.DrawLine(this.CBDiamEndPnt, depthpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(cbDepthPnt, cbDepthPnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(depthpnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (this.CSdepth > 0)
            {
                double[] csDepthPnt = new double[3];
                double[] csDepthPnt2 = new double[3];
                double[] csDepthPnt3 = new double[3];
                Vector.FindEndPoint(this.CSDiamEndPnt, this.CSdiameter * 1.4, this.Diamdirection, depthpnt2);
                Vector.FindEndPoint(depthpnt2, this.depth, HoleDirection, depthpnt3);
                Vector.FindEndPoint(this.CSDiamEndPnt, this.CSdepth, HoleDirection, csDepthPnt);
                Vector.FindEndPoint(csDepthPnt, this.CSdiameter * 0.9, this.Diamdirection, csDepthPnt2);
                // The countersink floor line starts on the main bore at CSdepth rather than at the
                // countersink rim, because at that depth the cone has narrowed to the main
                // diameter.
                Vector.FindEndPoint(this.DiamEndPnt, this.CSdepth, this.HoleDirection, csDepthPnt3);
                GlUtility.DrawLine(this.CSDiamEndPnt, depthpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(csDepthPnt3, csDepthPnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(depthpnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (this.CDdepth > 0)
            {
                double[] cdDepthPnt = new double[3];
                double[] cdDepthPnt2 = new double[3];
                Vector.FindEndPoint(this.CDDiamEndPnt, this.CDdiameter * 1.4, this.Diamdirection, depthpnt2);
                Vector.FindEndPoint(depthpnt2, this.depth, HoleDirection, depthpnt3);
                Vector.FindEndPoint(this.CDDiamEndPnt, this.CDdepth, HoleDirection, cdDepthPnt);
                Vector.FindEndPoint(cdDepthPnt, this.CDdiameter * 0.9, this.Diamdirection, cdDepthPnt2);
                GlUtility.DrawLine(this.CDDiamEndPnt, depthpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(cdDepthPnt, cdDepthPnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(depthpnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (this.SPFdepth > 0)
            {
                double[] spfDepthPnt = new double[3];
                double[] spfDepthPnt2 = new double[3];
                Vector.FindEndPoint(this.SPFDiamEndPnt, this.SPFdiameter * 1.4, this.Diamdirection, depthpnt2);
                Vector.FindEndPoint(depthpnt2, this.depth, HoleDirection, depthpnt3);
                Vector.FindEndPoint(this.SPFDiamEndPnt, this.SPFdepth, HoleDirection, spfDepthPnt);
                Vector.FindEndPoint(spfDepthPnt, this.SPFdiameter * 0.9, this.Diamdirection, spfDepthPnt2);
                GlUtility.DrawLine(this.SPFDiamEndPnt, depthpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(spfDepthPnt, spfDepthPnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(depthpnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (this.ThreadDepth > 0)
            {
                // Thread holes take their offsets from the main diameter, matching
                // ThreaddepthStPnt at 1.75 diameters and the thread depth arrow at 0.75 diameter
                // beyond the rim.
                double[] tDepthPnt = new double[3];
                double[] tDepthPnt2 = new double[3];
                Vector.FindEndPoint(this.DiamEndPnt, this.diameter * 1.4, this.Diamdirection, depthpnt2);
                Vector.FindEndPoint(depthpnt2, this.depth, HoleDirection, depthpnt3);
                Vector.FindEndPoint(this.DiamEndPnt, this.ThreadDepth, this.HoleDirection, tDepthPnt);
                Vector.FindEndPoint(tDepthPnt, this.diameter * 0.9, this.Diamdirection, tDepthPnt2);
                GlUtility.DrawLine(this.DiamEndPnt, depthpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(tDepthPnt, tDepthPnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(depthpnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else if (this.depth > 0)
            {
                // Plain depth: the line reaches 0.6 diameter past the rim, or 1.6 for a bottom-V
                // drill, simple or standard hole, just beyond depthdimStPnt at 0.5 or 1.35
                // diameters past the rim. Example: diameter 4 puts the rim 2 from the axis, the
                // arrow at 4 and the line end at 4.4.
                Vector.FindEndPoint(this.DiamEndPnt, this.diameter * 0.6, this.Diamdirection, depthpnt2);
                if (this.strholeType.ToLower() == "drill" || this.strholeType.ToLower() == "simple" || this.strholeType.ToLower() == "standard")
                {
                    if (this.BottomType.ToLower() == "bottom v")
                        Vector.FindEndPoint(this.DiamEndPnt, this.diameter * 1.6, this.Diamdirection, depthpnt2);
                }
                Vector.FindEndPoint(depthpnt2, this.depth, HoleDirection, depthpnt3);
                GlUtility.DrawLine(this.DiamEndPnt, depthpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(depthpnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            // Joins the minor rim on the DiamEndPnt side to the end of the bottom line, linking
            // the narrower bottom to the depth arrow.
            if(this.TaperMinordiameter >0)
            {
                GlUtility.DrawLine(this.TaperMinorDiamEndPnt, depthpnt3, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
        }
        private void DrawSlotLengthExtensionLines()
        {
            // The arrow exists only when slotLength is positive, which needs the Slot Length
            // property, and slotCenterPnt2 is set in that same step.
            if (this.slotLengthArrow != null)
            {
                double[] slotlenstpnt = new double[3];
                double[] slotlenendpnt = new double[3];
                double uplenthk = this.depth * 0.35;
                if (this.depth < 0.02)
                    uplenthk = this.depth * 1.2;
                if (string.IsNullOrEmpty(this.BottomType) && this.strholeType.ToLower() == "slot")
                    uplenthk = this.depth * 0.25;
                Vector.FindEndPoint(this.slotCenterPnt2, -uplenthk * 1.1, this.HoleDirection, slotlenstpnt);
                Vector.FindEndPoint(this.HoleCenterPnt, -uplenthk * 1.1, this.HoleDirection, slotlenendpnt);
                GlUtility.DrawLine(slotCenterPnt2, slotlenstpnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(HoleCenterPnt, slotlenendpnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
        }
        /// <summary>
        /// Draws the countersink angle: an arc between the two cone walls extended past the
        /// countersink rims, short lines along the walls, and the angle label. The wall directions
        /// run from where the cone meets the bore at CSdepth up to each countersink rim, so points
        /// measured from the rims along them lie above and outside the hole.
        /// </summary>
        private void DrawCounterSunkAngle()
        {
            double[] slotBottomPnt = new double[3];
            double[] holecenterendpnt = new double[3];
            // A copy, because the countersunk slot branch moves the start point to the far slot
            // end while the field must keep the round-hole rim.
            double[] CSDiameterStartPnt = this.CSDiamStartPnt.Clone() as double[];
            Vector.FindEndPoint(this.DiamStartPnt, this.CSdepth, this.HoleDirection, slotBottomPnt);
            // For a countersunk slot the start wall is taken at the slot end on the -SlotDirection
            // side: half the slot length plus half the bore diameter from the midpoint at CSdepth,
            // and half the slot length plus half the countersink diameter at the top. Example:
            // slot length 20, diameter 6, countersink 12 gives 13 and 16.
            if (this.strholeType.ToLower() == ("countersunk slot"))
            {
                Vector.FindEndPoint(this.SlotHoleCenterPnt, this.CSdepth, this.HoleDirection, slotBottomPnt);
                Vector.FindEndPoint(slotBottomPnt, -this.slotLength * 0.5, this.SlotDirection, slotBottomPnt);
                Vector.FindEndPoint(slotBottomPnt, -this.diameter * 0.5, this.SlotDirection, slotBottomPnt);
                Vector.FindEndPoint(this.SlotHoleCenterPnt, -this.slotLength * 0.5, this.SlotDirection, CSDiameterStartPnt);
                Vector.FindEndPoint(CSDiameterStartPnt, -this.CSdiameter * 0.5, this.SlotDirection, CSDiameterStartPnt);
            }
            // For slots the DiamEndPnt side is already the +SlotDirection slot end, since those
            // rims were computed from the shifted centre with XDirection opposite to
            // SlotDirection.
            Vector.FindEndPoint(this.DiamEndPnt, this.CSdepth, this.HoleDirection, holecenterendpnt);
            double[] slotdim1 = new double[3];
            double[] slotdim2 = new double[3];
            Vector.FindUnitVector(slotBottomPnt, CSDiameterStartPnt, slotdim1);
            Vector.Normalize(ref slotdim1);
            Vector.FindUnitVector(holecenterendpnt, CSDiamEndPnt, slotdim2);
            Vector.Normalize(ref slotdim2);
            // dim, 0.6 depth, is how far past each rim the arc ends; the wall lines stop at 1.125
            // times that so they cross the arc.
            double dim = this.depth * 0.6;
            double[] depthdimdir = new double[3];
            // depthdimdir points from the bottom of the depth arrow back to its top, that is
            // against HoleDirection; it orients the arc plane and the label.
            Vector.FindUnitVector(this.depthdimEndPnt, this.depthdimStPnt, depthdimdir);

            double[] slotDimStPnt = new double[3];
            double[] slotDimEndPnt = new double[3];
            Vector.FindEndPoint(CSDiameterStartPnt, dim, slotdim1, slotDimStPnt);
            Vector.FindEndPoint(CSDiamEndPnt, dim, slotdim2, slotDimEndPnt);
            double[] arcCenter = new double[3];
            // The arc is centred on the axis 1.5 × CSdepth into the hole, or below the slot
            // midpoint for slots, beyond the end of the cone.
            Vector.FindEndPoint(this.HoleCenterPnt, this.CSdepth * 1.5, this.HoleDirection, arcCenter);
            if (this.strholeType.ToLower() == "countersunk slot")
                Vector.FindEndPoint(this.SlotHoleCenterPnt, this.CSdepth * 1.5, this.HoleDirection, arcCenter);
            // The negated cross product of the rim direction and the upward direction is normal to
            // the plane holding both, so the arc lies in the plane of the diameter and the axis.
            double[] arcRefVector = Vector.Cross(this.Diamdirection, depthdimdir);
            double[] arcPlnNrml = new double[3];
            arcPlnNrml[0] = -arcRefVector[0];
            arcPlnNrml[1] = -arcRefVector[1];
            arcPlnNrml[2] = -arcRefVector[2];
            ArrayList parray = PsUtility.ArcComputePolyLine(arcCenter, slotDimStPnt, slotDimEndPnt, arcPlnNrml, this.Diamdirection);
            // An empty point list from ArcComputePolyLine skips the arc, the wall lines and the
            // label together.
            if (parray.Count > 0)
            {
                GlUtility.DrawDimensionArc(3, 3, arcPlnNrml, parray, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                double[] slotDimStpnt2 = new double[3];
                double[] slotDimEndpnt2 = new double[3];
                Vector.FindEndPoint(CSDiameterStartPnt, dim * 1.125, slotdim1, slotDimStpnt2);
                Vector.FindEndPoint(CSDiamEndPnt, dim * 1.125, slotdim2, slotDimEndpnt2);
                GlUtility.DrawLine(CSDiameterStartPnt, slotDimStpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(CSDiamEndPnt, slotDimEndpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                double[] dimstrpoint = new double[3];
                // The label sits 5% beyond the arc radius in the upward direction from the arc
                // centre, then 0.2 × CSdiameter back along Diamdirection, oriented by the three
                // directions that define the arc plane.
                double radius = Vector.Distance(arcCenter, slotDimStPnt);
                Vector.FindEndPoint(arcCenter, radius * 1.05, depthdimdir, dimstrpoint);
                Vector.FindEndPoint(dimstrpoint, -this.CSdiameter * 0.2, this.Diamdirection, dimstrpoint);
                double[] mTransferMAtrix = null;
                GlUtility.Set3DTextTransfMatrix(dimstrpoint, this.Diamdirection, depthdimdir, arcRefVector, ref mTransferMAtrix);
                GlUtility.SetGlTextSize(this.m_dDimTextSize);
                GlUtility.Draw3DAnnotationNotes(dimstrpoint, new float[] { 0.0f, 0.0f, 0.0f, 1f }, this.strCSAngle, mTransferMAtrix, this.Diamdirection);
            }
        }
        /// <summary>
        /// Draws the counterdrill cone angle. newcountersunkdepth is the depth where the cone below
        /// the counterdrill bore narrows to the main diameter: radial step over tan(half angle)
        /// plus CDdepth. Example: CDdiameter 10, diameter 6, CDangle 90° in radians give 2 /
        /// tan(45°) = 2, plus CDdepth 3 = 5.
        /// </summary>
        private void DrawCounterDrillAngle()
        {
            double newcountersunkdepth = (this.CDdiameter - this.diameter) / 2.0f / Math.Tan(this.CDangle * 0.5f) + this.CDdepth;
            double[] slotBottomPnt = new double[3];
            Vector.FindEndPoint(this.DiamStartPnt, newcountersunkdepth, this.HoleDirection, slotBottomPnt);
            double[] holecenterendpnt = new double[3];
            Vector.FindEndPoint(this.DiamEndPnt, newcountersunkdepth, this.HoleDirection, holecenterendpnt);
            double[] slotbotpnt = new double[3];
            double[] holecenterendpnt1 = new double[3];
            // slotbotpnt and holecenterendpnt1 are the counterdrill rims at CDdepth, where the
            // cone begins; the wall directions run from the bore points at the cone's end up to
            // them.
            Vector.FindEndPoint(this.CDDiamStartPnt, this.CDdepth, this.HoleDirection, slotbotpnt);
            Vector.FindEndPoint(this.CDDiamEndPnt, this.CDdepth, this.HoleDirection, holecenterendpnt1);

            double[] slotdim1 = new double[3];
            double[] slotdim2 = new double[3];

            Vector.FindUnitVector(slotBottomPnt, slotbotpnt, slotdim1);
            Vector.Normalize(ref slotdim1);
            Vector.FindUnitVector(holecenterendpnt, holecenterendpnt1, slotdim2);
            Vector.Normalize(ref slotdim2);
            // dim and dim2 are equal: arc ends lie 1.5 × 0.65 depth past the rims along the walls,
            // the wall lines run to 1.65 × and the label sits 1.75 × upward from the start rim.
            // Example: depth 20 gives 19.5, 21.45 and 22.75.
            double dim = this.depth * 0.65;
            double dim2 = this.depth * 0.65;
            double[] depthdimdir = new double[3];
            Vector.FindUnitVector(this.depthdimEndPnt, this.depthdimStPnt, depthdimdir);

            double[] slotDimStPnt = new double[3];
            double[] slotDimEndPnt = new double[3];
            Vector.FindEndPoint(slotbotpnt, dim * 1.50, slotdim1, slotDimStPnt);
            Vector.FindEndPoint(holecenterendpnt1, dim2 * 1.50, slotdim2, slotDimEndPnt);
            double[] arcCenter = new double[3];
            // Unlike the countersink arc, this arc is centred on the axis at the depth where the
            // cone meets the bore.
            Vector.FindEndPoint(this.HoleCenterPnt, newcountersunkdepth, this.HoleDirection, arcCenter);
            double[] arcRefVector = Vector.Cross(this.Diamdirection, depthdimdir);
            double[] arcPlnNrml = new double[3];
            arcPlnNrml[0] = -arcRefVector[0];
            arcPlnNrml[1] = -arcRefVector[1];
            arcPlnNrml[2] = -arcRefVector[2];
            ArrayList parray = PsUtility.ArcComputePolyLine(arcCenter, slotDimStPnt, slotDimEndPnt, arcPlnNrml, this.Diamdirection);
            if (parray.Count > 0)
            {
                GlUtility.DrawDimensionArc(3, 3, arcPlnNrml, parray, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                double[] slotDimEndpnt = new double[3];
                double[] slotDimEndpnt2 = new double[3];
                Vector.FindEndPoint(slotbotpnt, dim * 1.65, slotdim1, slotDimEndpnt);
                Vector.FindEndPoint(holecenterendpnt1, dim2 * 1.65, slotdim2, slotDimEndpnt2);
                GlUtility.DrawLine(slotbotpnt, slotDimEndpnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(holecenterendpnt1, slotDimEndpnt2, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                double[] dimstrpoint = new double[3];
                Vector.FindEndPoint(slotbotpnt, dim * 1.75, depthdimdir, dimstrpoint);
                double[] mTransferMAtrix = null;
                GlUtility.Set3DTextTransfMatrix(dimstrpoint, this.Diamdirection, depthdimdir, arcRefVector, ref mTransferMAtrix);
                GlUtility.SetGlTextSize(this.m_dDimTextSize);
                GlUtility.Draw3DAnnotationNotes(dimstrpoint, new float[] { 0.0f, 0.0f, 0.0f, 1f }, this.strCDAngle, mTransferMAtrix, this.Diamdirection);

            }
        
        }
        /// <summary>
        /// Draws the taper angle between the walls of a tapered hole, using directions from each
        /// bottom (minor) rim up to the matching top rim.
        /// </summary>
        private void DrawTaperAngle()
        {
            double[] slotdim1 = new double[3];
            double[] slotdim2 = new double[3];
            Vector.FindUnitVector(this.TaperMinorDiamStartPnt, this.DiamStartPnt, slotdim1);
            Vector.Normalize(ref slotdim1);
            Vector.FindUnitVector(this.TaperMinorDiamEndPnt, this.DiamEndPnt, slotdim2);
            Vector.Normalize(ref slotdim2);
            double[] depthdimdir = new double[3];
            Vector.FindUnitVector(this.depthdimEndPnt, this.depthdimStPnt, depthdimdir);
            
            double depth1 = this.depth;
            if (this.depth < this.diameter)
                depth1 = this.diameter * 5;

            double[] slotDimStPnt = new double[3];
            double[] slotDimEndPnt = new double[3];
            // The arc ends are measured from the top rims, continuing the taper walls upward
            // beyond the opening.
            Vector.FindEndPoint(DiamStartPnt, depth1 * 0.25, slotdim1, slotDimStPnt);
            Vector.FindEndPoint(DiamEndPnt, depth1 * 0.25, slotdim2, slotDimEndPnt);
            double[] arcCenter = new double[3];
            Vector.FindEndPoint(this.HoleCenterPnt, depth1 * 0.5, this.HoleDirection, arcCenter);
            double[] arcRefVector = Vector.Cross(this.Diamdirection, depthdimdir);
            double[] arcPlnNrml = new double[3];
            arcPlnNrml[0] = -arcRefVector[0];
            arcPlnNrml[1] = -arcRefVector[1];
            arcPlnNrml[2] = -arcRefVector[2];
            ArrayList parray = PsUtility.ArcComputePolyLine(arcCenter, slotDimStPnt, slotDimEndPnt, arcPlnNrml, this.Diamdirection);
            if (parray.Count > 0)
            {
                GlUtility.DrawDimensionArc(3, 3, arcPlnNrml, parray, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                double taperLen = this.depth;
                if (this.depth < this.diameter)
                    taperLen = this.diameter * 4.65;
                double[] taperstp = new double[3];
                double[] taperendp = new double[3];
                Vector.FindEndPoint(DiamStartPnt, taperLen * 0.285, slotdim1, taperstp);
                Vector.FindEndPoint(DiamEndPnt, taperLen * 0.285, slotdim2, taperendp);
                GlUtility.DrawLine(DiamStartPnt, taperstp, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                GlUtility.DrawLine(DiamEndPnt, taperendp, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                double taperLen1 = this.depth;
                if (this.depth < this.diameter)
                    taperLen1 = this.diameter * 4.0;
                // This local depthdimStPnt hides the field of the same name; the field is left
                // unchanged.
                double[] depthdimStPnt = new double[3];
                Vector.FindEndPoint(DiamStartPnt, taperLen1 * 0.35, depthdimdir, depthdimStPnt);
                Vector.FindEndPoint(depthdimStPnt, this.diameter * 0.25, Diamdirection, depthdimStPnt);
                double[] mTransferMAtrix = null;
                GlUtility.Set3DTextTransfMatrix(depthdimStPnt, this.Diamdirection, depthdimdir, arcRefVector, ref mTransferMAtrix);
                GlUtility.SetGlTextSize(this.m_dDimTextSize);
                GlUtility.Draw3DAnnotationNotes(depthdimStPnt, new float[] { 0.0f, 0.0f, 0.0f, 1f }, this.strTaperAngle, mTransferMAtrix, this.Diamdirection);

            }
        }
        /// <summary>
        /// Draws the cone angle of a V-shaped bottom. SlotDim is the cone height from the bottom
        /// plane to the apex, radius over tan(half angle); for example diameter 10 and 90° in
        /// radians give 5 / 1 = 5. Only the bottom type "bottom v" draws anything; other bottom
        /// types produce no output.
        /// </summary>
        private void DrawBottomAngle()
        {
            double[] botdim1 = new double[3];
            double[] botdim2 = new double[3];
            double[] arcCenter = new double[3];
            double SlotDim = this.diameter * 0.5 / Math.Tan(this.BottomAngle * 0.5);
            // For slots the apex lies under the slot midpoint (slotCenterPnt2 moved forward half
            // the slot length) and the cone radius runs from the midpoint to the outer slot end.
            // Example: slot length 20 and diameter 6 give a radius of 10 + 3 = 13.
            if (this.strholeType.ToLower().Contains("slot"))
            {
                double tmplength = this.slotLength * 0.5;
                Vector.FindEndPoint(this.slotCenterPnt2, tmplength, this.SlotDirection, botdim2);
                Vector.FindEndPoint(botdim2, this.depth, this.HoleDirection, arcCenter);
                SlotDim = (tmplength + this.diameter * 0.5) / Math.Tan(this.BottomAngle * 0.5);
            }
            else
                Vector.FindEndPoint(this.HoleCenterPnt, this.depth, this.HoleDirection, botdim1);

            double[] slotpnt3 = new double[3];
            double[] slotpnt4 = new double[3];
            // A positive taper minor diameter replaces the cone base: the minor rims become the
            // wall ends and the height uses the minor radius; slotpnt3 and slotpnt4 then refer to
            // the field arrays and are only read.
            if (TaperMinordiameter>0)
            {
                slotpnt3 = TaperMinorDiamStartPnt;
                slotpnt4 = TaperMinorDiamEndPnt;
                SlotDim = TaperMinordiameter * 0.5 / Math.Tan(this.BottomAngle * 0.5);
                
            }
            else if (this.strholeType.ToLower().Contains("slot"))
            {
                // For slots the two rims are the outer slot ends at the bottom: slotCenterPnt2
                // moved a further radius against SlotDirection, and DiamEndPnt, which already lies
                // a radius past the shifted centre along SlotDirection.
                Vector.FindEndPoint(this.slotCenterPnt2, -this.diameter * 0.5, this.SlotDirection, slotpnt3);
                Vector.FindEndPoint(slotpnt3, this.depth, this.HoleDirection, slotpnt3);
                Vector.FindEndPoint(this.DiamEndPnt, this.depth, this.HoleDirection, slotpnt4);
            }
            else
            {
                Vector.FindEndPoint(this.DiamStartPnt, this.depth, this.HoleDirection, slotpnt3);
                Vector.FindEndPoint(this.DiamEndPnt, this.depth, this.HoleDirection, slotpnt4);
                
            }
                
            


            // depthdimdir points from the bottom back toward the opening: from the bottom centre
            // botdim1 for round holes, from arcCenter under the slot midpoint for slots.
            double[] depthdimdir = new double[3];
            if (this.strholeType.ToLower().Contains("slot"))
                Vector.FindUnitVector(arcCenter, botdim2, depthdimdir);
            else
                Vector.FindUnitVector(botdim1, HoleCenterPnt, depthdimdir);

            double[] arcRefVector = Vector.Cross(this.Diamdirection, depthdimdir);
            double[] bottomAngleTextPnt = new double[3];
            if (this.BottomType.ToLower() == "bottom v")
            {
                double[] slotBotApex = new double[3];
                if (this.strholeType.ToLower().Contains("slot"))
                    Vector.FindEndPoint(arcCenter, SlotDim, this.HoleDirection, slotBotApex);
                else
                    Vector.FindEndPoint(botdim1, SlotDim, this.HoleDirection, slotBotApex);
                double[] slotdim10 = new double[3];
                double[] slotdim20 = new double[3];
                Vector.FindUnitVector(slotBotApex, slotpnt3, slotdim10);
                Vector.Normalize(ref slotdim10);
                Vector.FindUnitVector(slotBotApex, slotpnt4, slotdim20);
                Vector.Normalize(ref slotdim20);
                // Slotvtdim is one wall's length from apex to rim; slots place arc ends, wall
                // lines and label at 0.15, 0.2 and the apex-to-line-end distance, round holes at
                // 2.5, 2.65 and 3.25 wall lengths, the label measured upward from the start rim.
                double Slotvtdim = Vector.Distance(slotBotApex, slotpnt3);

                double[] slotDimStPnt = new double[3];
                double[] slotDimEndPnt = new double[3];
                if (this.strholeType.ToLower().Contains("slot"))
                {
                    Vector.FindEndPoint(slotpnt3, Slotvtdim * 0.15, slotdim10, slotDimStPnt);
                    Vector.FindEndPoint(slotpnt4, Slotvtdim * 0.15, slotdim20, slotDimEndPnt);
                }
                else
                {
                    Vector.FindEndPoint(slotpnt3, Slotvtdim * 2.5, slotdim10, slotDimStPnt);
                    Vector.FindEndPoint(slotpnt4, Slotvtdim * 2.5, slotdim20, slotDimEndPnt);
                }
                    
                double[] arcPlnNrml = new double[3];
                arcPlnNrml[0] = -arcRefVector[0];
                arcPlnNrml[1] = -arcRefVector[1];
                arcPlnNrml[2] = -arcRefVector[2];
                // The arc is centred on the apex, so it spans the angle between the two walls.
                ArrayList parray = PsUtility.ArcComputePolyLine(slotBotApex, slotDimStPnt, slotDimEndPnt, arcPlnNrml, this.Diamdirection);
                if (parray.Count > 0)
                {
                    GlUtility.DrawDimensionArc(3, 3, arcPlnNrml, parray, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                    double[] slotPnt = new double[3];
                    double[] slotEndPnt = new double[3];
                    if (this.strholeType.ToLower().Contains("slot"))
                    {
                        Vector.FindEndPoint(slotpnt3, Slotvtdim * 0.2, slotdim10, slotPnt);
                        Vector.FindEndPoint(slotpnt4, Slotvtdim * 0.2, slotdim20, slotEndPnt);
                        double depthlt = Vector.Distance(slotBotApex, slotPnt);
                        Vector.FindEndPoint(slotBotApex, depthlt, depthdimdir, bottomAngleTextPnt);
                        Vector.FindEndPoint(bottomAngleTextPnt, -this.diameter * 0.30, this.Diamdirection, bottomAngleTextPnt);
                    }
                    else
                    {
                        Vector.FindEndPoint(slotpnt3, Slotvtdim * 2.65, slotdim10, slotPnt);
                        Vector.FindEndPoint(slotpnt4, Slotvtdim * 2.65, slotdim20, slotEndPnt);
                        Vector.FindEndPoint(slotpnt3, Slotvtdim * 3.25, depthdimdir, bottomAngleTextPnt);
                    }
                    
                    GlUtility.DrawLine(slotpnt3, slotPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                    GlUtility.DrawLine(slotpnt4, slotEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                    double[] mTransferMAtrix = null;
                    GlUtility.Set3DTextTransfMatrix(bottomAngleTextPnt, this.Diamdirection, depthdimdir, arcRefVector, ref mTransferMAtrix);
                    GlUtility.SetGlTextSize(this.m_dDimTextSize);
                    GlUtility.Draw3DAnnotationNotes(bottomAngleTextPnt, new float[] { 0.0f, 0.0f, 0.0f, 1f }, this.strBottomAngle, mTransferMAtrix, this.Diamdirection);

                }
            }
        }
        /// <summary>
        /// Draws, for each advanced-hole element, the extension lines that match the arrows from
        /// ComputeAdvanceHoleDisplayParams, then one axis over the summed depths. Both methods walk
        /// the same unchanged dictionary and advance AdvanceDepth and countval identically, so
        /// element positions and alternating sides agree.
        /// </summary>
        private void DrawAdvancedHoleExtensionLines()
        {
            // AdvanceDepth is where the current element begins along the axis, the sum of the
            // depths before it. Example: depths 5 then 8 place the second element at 5 and end the
            // axis at 13.
            double AdvanceDepth = 0.0;
            // countval numbers only the elements with a positive depth; odd and even values put
            // their depth lines on opposite sides.
            int countval = 1;
            GlUtility.GlSettingsON();
            
            foreach (KeyValuePair< string, Dictionary<string,string>> elementdic in this.AdvholeElementsdic)
            {
                string elementName = elementdic.Key;
                Dictionary<string, string> propertiesdict = elementdic.Value;
                double AdvHolediam = 0;
                double AdvHoledepth = 0;
                double AdvHoleTapMinordiameter = 0.0;
                double AdvHoleTapAngle = 0.0;
                double AdvHoleCSangle = 0.0;
                double AdvHoleCDangle = 0.0;
                double AdvHoleBottomangle =0.0;
                string advHoleanchorType = string.Empty;
                string advHolebottomType = string.Empty;
                string ElementOrientationType = string.Empty;
                GetAdvHoleDiamAndDepthValues(propertiesdict,ref  AdvHolediam, ref  AdvHoledepth, ref AdvHoleCSangle, ref AdvHoleCDangle, ref  AdvHoleTapMinordiameter,
                                                ref  AdvHoleTapAngle, ref  advHoleanchorType, ref  advHolebottomType, ref  AdvHoleBottomangle,ref ElementOrientationType);

                double[] AdvHoleCenterPnt = this.HoleCenterPnt.Clone() as double[];
                if (AdvanceDepth > 0)
                    Vector.FindEndPoint(AdvHoleCenterPnt, AdvanceDepth, this.HoleDirection, AdvHoleCenterPnt);

                // A far-side element is referenced at its far end: its centre moves a further
                // element depth, and its depth lines run back toward the opening. Example: after
                // 13, a far-side element of depth 4 is referenced at 17 and spans 13 to 17.
                if (elementName.Contains("Far Side"))
                    Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleCenterPnt);

                // Diameter lines need a positive diameter; an element whose type supplied none,
                // such as an unlisted type without a Diameter key, skips them.
                if (AdvHolediam > 0)
                    this.DrawAdvHoleDiamExtLines(elementName, AdvHoleCenterPnt, AdvHolediam, AdvHoledepth, ElementOrientationType);
                if (AdvHoleTapMinordiameter > 0)
                    DrawAdvHoleTaperMinorDiamExtLines(elementName, AdvHoleCenterPnt, AdvHoleTapMinordiameter,AdvHoledepth,ElementOrientationType);

                // Bottom angles need both a bottom type and a positive angle; the cone height is
                // the element radius over tan(half angle), using the taper minor radius when the
                // element has one.
                if (!string.IsNullOrEmpty(advHolebottomType) && AdvHoleBottomangle > 0)
                {
                    double[] AdvHoleBottomPnt = new double[3];
                    Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleBottomPnt);

                    double BottomVdepth = (AdvHolediam * 0.5) / Math.Tan(AdvHoleBottomangle * 0.5);
                    // The element angle is kept in radians, so the label converts it with the
                    // document's angular factor and rounds to the document precision. Example:
                    // 1.5708 rad, a factor of 57.2958 and precision 2 give 90.
                    double angleconvfactor = m_cadDoc.GetAngularDisplayConverFactor();
                    double tmpAdvHoleBottomAngle = System.Math.Round(AdvHoleBottomangle * angleconvfactor, m_cadDoc.GetDocumentPrecession());
                    string AdvHoleBottomAngleStr = tmpAdvHoleBottomAngle.ToString() + " " + m_cadDoc.GetDocumentDisplayAngularUnitAsString();
                    if (AdvHoleTapMinordiameter > 0)
                    {
                        BottomVdepth = (AdvHoleTapMinordiameter * 0.5) / Math.Tan(AdvHoleBottomangle * 0.5);
                        DrawAdvHoleBottomAngle(AdvHoleBottomPnt,AdvHoleTapMinordiameter,BottomVdepth,advHolebottomType,AdvHoleBottomAngleStr);
                    }
                    else
                        DrawAdvHoleBottomAngle(AdvHoleBottomPnt, AdvHolediam, BottomVdepth, advHolebottomType,AdvHoleBottomAngleStr);

                }

                if (AdvHoledepth >0)
                {
                    DrawAdvHoleDepthExtLines(elementName,countval, AdvHoleCenterPnt, AdvHolediam, AdvHoledepth);
                    countval++;
                }

            // Every element advances the position by its depth, including elements whose depth
            // lines were skipped.
            AdvanceDepth += AdvHoledepth;
        }
            // The single axis runs from the opening centre to the end of the last element, in the
            // same red as the other hole types' axes.
            double[] AxisEndPnt = new double[3];
            Vector.FindEndPoint(this.HoleCenterPnt, AdvanceDepth, this.HoleDirection, AxisEndPnt);
            GlUtility.DrawAxisLine(this.HoleCenterPnt,AxisEndPnt, new float[] { 1.0f, 0.0f, 0.0f, 1f });
            GlUtility.GLSettingsOFF();
        }
        private void DrawAdvHoleDiamExtLines(string ElementName, double[] AdvHoleCenterPnt, double AdvHolediameter, double AdvHoledepth, string ElementOrientationType)
        {
            double[] AdvHoleDiamStPnt = new double[3];
            // An element oriented to the far side has its rims at its far end, one element depth
            // further along the axis.
            if (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "far side")
                Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleDiamStPnt);
            else
                AdvHoleDiamStPnt = AdvHoleCenterPnt.Clone() as double[];

            double[] AdvHoleDiamStartPnt = new double[3];
            double[] AdvHoleDiamEndPnt = new double[3];
            Vector.FindEndPoint(AdvHoleDiamStPnt, AdvHolediameter * 0.5, this.XDirection, AdvHoleDiamStartPnt);
            Vector.FindEndPoint(AdvHoleDiamStPnt, -AdvHolediameter * 0.5, this.XDirection, AdvHoleDiamEndPnt);


            double ExtLinedepth = -AdvHoledepth * 1.30;
            if (AdvHoledepth > AdvHolediameter * 2)
                ExtLinedepth = -AdvHolediameter * 1.30;


            if (ElementName.Contains("Far Side") || (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "far side"))
                ExtLinedepth = AdvHolediameter * 0.8;

            double[] AdvHoleDiamEndPnt11 = new double[3];
            double[] AdvHoleDiamEndPnt12 = new double[3];
            Vector.FindEndPoint(AdvHoleDiamStartPnt, ExtLinedepth * 0.75, this.HoleDirection, AdvHoleDiamEndPnt11);
            Vector.FindEndPoint(AdvHoleDiamEndPnt, ExtLinedepth * 0.75, this.HoleDirection, AdvHoleDiamEndPnt12);

            GlUtility.DrawLine(AdvHoleDiamStartPnt, AdvHoleDiamEndPnt11, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            GlUtility.DrawLine(AdvHoleDiamEndPnt, AdvHoleDiamEndPnt12, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });

        }
        /// <summary>
        /// Draws the lines for a taper element's minor diameter. A near-side orientation puts the
        /// minor rims at the element's far end, otherwise at its reference point; lines run 65% of
        /// the depth along HoleDirection, reversed for the far side, past the arrow placed at 50%.
        /// </summary>
        private void DrawAdvHoleTaperMinorDiamExtLines(string ElementName, double[] AdvHoleCenterPnt, double AdvHoleTapMinordiameter, double AdvHoledepth, string ElementOrientationType)
        {
            double[] AdvHoleTapMinorDiamStartPnt = new double[3];
            double[] AdvHoleTapMinorDiamEndPnt = new double[3];
            double[] AdvHoleTapMinorDiamStPnt = new double[3];
            if (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "near side")
                Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleTapMinorDiamStPnt);
            else
                AdvHoleTapMinorDiamStPnt = AdvHoleCenterPnt.Clone() as double[];
            Vector.FindEndPoint(AdvHoleTapMinorDiamStPnt, AdvHoleTapMinordiameter * 0.5, this.XDirection, AdvHoleTapMinorDiamStartPnt);
            Vector.FindEndPoint(AdvHoleTapMinorDiamStPnt, -AdvHoleTapMinordiameter * 0.5, this.XDirection, AdvHoleTapMinorDiamEndPnt);

            double ExtLinedepth = AdvHoledepth;
            if (ElementName.Contains("Far Side") || (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "far side"))
                ExtLinedepth = -AdvHoledepth;

            double[] AdvHoleTapMinorDiamEndPnt11 = new double[3];
            double[] AdvHoleTapMinorDiamEndPnt12 = new double[3];
            Vector.FindEndPoint(AdvHoleTapMinorDiamStartPnt, ExtLinedepth * 0.65, this.HoleDirection, AdvHoleTapMinorDiamEndPnt11);
            Vector.FindEndPoint(AdvHoleTapMinorDiamEndPnt, ExtLinedepth * 0.65, this.HoleDirection, AdvHoleTapMinorDiamEndPnt12);

            GlUtility.DrawLine(AdvHoleTapMinorDiamStartPnt, AdvHoleTapMinorDiamEndPnt11, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            GlUtility.DrawLine(AdvHoleTapMinorDiamEndPnt, AdvHoleTapMinorDiamEndPnt12, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
        }
        /// <summary>
        /// Draws the two lines joining an element's depth arrow to its rims at the element's top
        /// and bottom. The offset grows by 5% of the diameter per counted element and alternates
        /// sides, odd counts along -XDirection. Example: diameter 4, count 1: lines reach 4.4 on
        /// the negative side, past the arrow at 4.2; count 2 puts lines at +4.6 and the arrow at
        /// +4.4.
        /// </summary>
        private void DrawAdvHoleDepthExtLines(string ElementName, int elementCnt, double[] AdvHoleCenterPnt, double AdvHolediameter, double AdvHoledepth)
        {
            double[] AdvHoleDepthstPnt1 = new double[3];
            double[] AdvHoleDepthstPnt2 = new double[3];
            Vector.FindEndPoint(AdvHoleCenterPnt, AdvHolediameter * 0.5, this.XDirection, AdvHoleDepthstPnt1);
            Vector.FindEndPoint(AdvHoleCenterPnt, -AdvHolediameter * 0.5, this.XDirection, AdvHoleDepthstPnt2);

            double extlinlen = AdvHolediameter * (1.05 + elementCnt * 0.05);
            if ((elementCnt % 2) != 0)
                extlinlen = -extlinlen;
            double extLendepth = AdvHoledepth;
            // Far-side elements are referenced at their far end, so the lines run back against
            // HoleDirection.
            if (ElementName.Contains("Far Side"))
            {
                extLendepth = -extLendepth;
            }
            double[] AdvHoleextlinstpnt1 = new double[3];
            double[] AdvHoleextlinstpnt2 = new double[3];
            Vector.FindEndPoint(AdvHoleCenterPnt, extlinlen, this.XDirection, AdvHoleextlinstpnt1);
            Vector.FindEndPoint(AdvHoleextlinstpnt1, extLendepth, this.HoleDirection, AdvHoleextlinstpnt2);
            double[] AdvHoleDepthStartPnt = new double[3];
            // The rim on the same side as the offset is joined, so each line starts at the rim
            // nearest the arrow.
            if ((elementCnt % 2) != 0)
            {
                Vector.FindEndPoint(AdvHoleDepthstPnt2, extLendepth, this.HoleDirection, AdvHoleDepthStartPnt);
                GlUtility.DrawLine(AdvHoleDepthstPnt2, AdvHoleextlinstpnt1, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            else
            {
                Vector.FindEndPoint(AdvHoleDepthstPnt1, extLendepth, this.HoleDirection, AdvHoleDepthStartPnt);
                GlUtility.DrawLine(AdvHoleDepthstPnt1, AdvHoleextlinstpnt1, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
            }
            GlUtility.DrawLine(AdvHoleextlinstpnt2, AdvHoleDepthStartPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
        }
        /// <summary>
        /// Draws the V-bottom angle of an advanced element, like the round-hole path of
        /// DrawBottomAngle but laid out with XDirection. Here depthdimdir is the rim-to-rim
        /// direction and arcCenter holds the unit direction from the bottom centre back to
        /// HoleCenterPnt, not a point.
        /// </summary>
        private void DrawAdvHoleBottomAngle(double[] BottomCenterPnt, double BottomHolediameter, double BottomVdepth,
                                                        string AdvHolebottomType, string AdvHoleBottomAngleStr)
        {
            double[] slotpnt3 = new double[3];
            double[] slotpnt4 = new double[3];
            Vector.FindEndPoint(BottomCenterPnt, BottomHolediameter * 0.5, this.XDirection, slotpnt3);
            Vector.FindEndPoint(BottomCenterPnt, -BottomHolediameter * 0.5, this.XDirection, slotpnt4);

            double[] depthdimdir = new double[3];
            Vector.FindUnitVector(slotpnt3, slotpnt4, depthdimdir);
            double[] arcCenter = new double[3];
            Vector.FindUnitVector(BottomCenterPnt, this.HoleCenterPnt, arcCenter);

            double[] arcRefVector = Vector.Cross(depthdimdir, arcCenter);
            double[] AdvHoleBottomAngdimstpnt = new double[3];
            if (AdvHolebottomType.ToLower() == "bottom v")
            {
                double[] slotBotApex = new double[3];
                
                Vector.FindEndPoint(BottomCenterPnt, BottomVdepth, this.HoleDirection, slotBotApex);
                double[] slotdim10 = new double[3];
                double[] slotdim20 = new double[3];
                Vector.FindUnitVector(slotBotApex, slotpnt3, slotdim10);
                Vector.Normalize(ref slotdim10);
                Vector.FindUnitVector(slotBotApex, slotpnt4, slotdim20);
                Vector.Normalize(ref slotdim20);
                double Slotvtdim = Vector.Distance(slotBotApex, slotpnt3);

                double[] slotDimStPnt = new double[3];
                double[] slotDimEndPnt = new double[3];
                Vector.FindEndPoint(slotpnt3, Slotvtdim * 2.5, slotdim10, slotDimStPnt);
                Vector.FindEndPoint(slotpnt4, Slotvtdim * 2.5, slotdim20, slotDimEndPnt);
                Vector.FindEndPoint(slotpnt3, Slotvtdim * 3.25, arcCenter, AdvHoleBottomAngdimstpnt);

                double[] arcPlnNrml = new double[3];
                arcPlnNrml[0] = -arcRefVector[0];
                arcPlnNrml[1] = -arcRefVector[1];
                arcPlnNrml[2] = -arcRefVector[2];
                ArrayList parray = PsUtility.ArcComputePolyLine(slotBotApex, slotDimStPnt, slotDimEndPnt, arcPlnNrml, depthdimdir);
                if (parray.Count > 0)
                {
                    GlUtility.DrawDimensionArc(3, 3, arcPlnNrml, parray, new float[] { 0.0f, 0.0f, 0.0f, 1f });

                    double[] slotPnt = new double[3];
                    double[] slotEndPnt = new double[3];

                    Vector.FindEndPoint(slotpnt3, Slotvtdim * 2.65, slotdim10, slotPnt);
                    Vector.FindEndPoint(slotpnt4, Slotvtdim * 2.65, slotdim20, slotEndPnt);

                    GlUtility.DrawLine(slotpnt3, slotPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                    GlUtility.DrawLine(slotpnt4, slotEndPnt, 1, new float[] { 0.0f, 0.0f, 0.0f, 1f });
                    double[] mTransferMAtrix = null;
                    GlUtility.Set3DTextTransfMatrix(AdvHoleBottomAngdimstpnt, depthdimdir, arcCenter, arcRefVector, ref mTransferMAtrix);
                    GlUtility.SetGlTextSize(this.m_dDimTextSize);
                    GlUtility.Draw3DAnnotationNotes(AdvHoleBottomAngdimstpnt, new float[] { 0.0f, 0.0f, 0.0f, 1f }, AdvHoleBottomAngleStr, mTransferMAtrix, depthdimdir);

                }
            }

        }
        /// <summary>
        /// Sets the label size and builds each arrow whose value is positive. The size must be
        /// settled before the arrows, because CreateDimensionArrow copies m_dDimTextSize into each
        /// arrow as it is built.
        /// </summary>
        private void ComputeHoleFeatureParams()
        {
            // The starting text size is 1/80 of the diagonal of the first tree node's bounding
            // box. Node 0 is assumed to be present and to be a DRARINIXTreeNode.
            Box3D bb = ((((UltraTree)m_cadDoc.GetTree()).Nodes[0] as DRARINIXTreeNode).GetNodeBoundingBox());
            this.m_dDimTextSize = Vector.Distance(new double[] { bb.xmax, bb.ymax, bb.zmax }, new double[] { bb.xmin, bb.ymin, bb.zmin }) / 80.0f;
            // The size drops to a quarter of the first positive secondary diameter (else the main
            // one), raised to slotLength / 35 when that is larger, and is taken only when below
            // the bounding-box value. Example: diagonal 400 gives 5; diameter 8 gives 2, so text
            // 2; a slot length of 140 gives 4, so text 4.
            if (this.diameter >0 || this.CBdiameter > 0 || this.CSdiameter > 0 || this.CDdiameter > 0 || this.SPFdiameter > 0)
            {
                double tmpVal = this.diameter / 4.0f;
                if (this.CBdiameter > 0)
                    tmpVal = this.CBdiameter / 4.0f;
                else if (this.CSdiameter > 0)
                    tmpVal = this.CSdiameter / 4.0f;
                else if (this.CDdiameter > 0)
                    tmpVal = this.CDdiameter / 4.0f;
                else if (this.SPFdiameter >0)
                    tmpVal = this.SPFdiameter / 4.0f;
                if (this.slotLength > 0)
                    tmpVal = this.slotLength / 35.0f > tmpVal ? this.slotLength / 35.0f : tmpVal;

                if (tmpVal < m_dDimTextSize)
                    m_dDimTextSize = tmpVal;
            }
            // Each call below reads the points GetFeatureDetails set up for its part; a zero value
            // skips its part and leaves that arrow field as it was, null on first use.
            if (this.diameter > 0)
                ComputeDiameterDisplayParams();
            if (this.depth > 0)
                ComputeDepthDisplayParams();
            if (this.slotLength > 0)
                ComputeSlotLengthDisplayParams();

            if (this.CBdiameter > 0)
                ComputeCounterBoreDiameterDisplayParams();
            if (this.CBdepth > 0)
                ComputeCounterBoreDepthDisplayParams();
            if (this.CSdiameter > 0)
                ComputeCounterSunkDiameterDisplayParams();
            if (this.CSdepth > 0)
                ComputeCounterSunkDepthDisplayParams();
            if (this.CDdiameter > 0)
                ComputeCounterDrillDiameterDisplayParams();
            if (this.CDdepth > 0)
                ComputeCounterDrillDepthDisplayParams();
            if (this.TaperMinordiameter > 0)
                ComputeTaperMinorDiameterDisplayParams();
            if (this.ThreadDepth > 0)
                ComputeThreadDepthDisplayParams();
            if (this.SPFdiameter > 0)
                ComputeSpotFacedDiamDisplayParams();
            if (this.SPFdepth > 0)
                ComputeSpotFacedDepthDisplayParams();
            // Advanced holes add their element arrows last; that step can lower the text size
            // further, for later arrows only.
            if(this.AdvholeElementsdic !=null && this.AdvholeElementsdic.Count>0)
                ComputeAdvanceHoleDisplayParams();
        }
        /// <summary>
        /// Places the main diameter arrow, or a radius arrow for slots. opdim, the reversed axis,
        /// is the offset direction handed to the arrow; the offsets here are the ones
        /// DrawDiameterExtensionLines reaches past.
        /// </summary>
        private void ComputeDiameterDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];

            double[] uplen = new double[3];
            double[] uplen1 = new double[3];
            
            // With a secondary diameter, whose arrow sits 0.5 depth above the opening, the main
            // arrow is placed 1.25 depth along HoleDirection, below the bottom.
            if (this.CBdiameter > 0 || this.CSdiameter > 0 || this.CDdiameter >0 || this.SPFdiameter >0)
            {
                Vector.FindEndPoint(this.DiamStartPnt, this.depth * 1.25, this.HoleDirection, uplen);
                Vector.FindEndPoint(this.DiamEndPnt, this.depth * 1.25, this.HoleDirection, uplen1);
            }
            else
            {
                // Otherwise the arrow is 0.5 depth above the opening; a drill shallower than two
                // diameters moves it to 0.85, a deeper drill without a bottom V and any simple
                // hole to 0.25. Example: drill depth 10, diameter 4 has ratio 2.5 and no bottom V,
                // so 2.5 above.
                Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.50, this.HoleDirection, uplen);
                Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.50, this.HoleDirection, uplen1);
                if (this.strholeType.ToLower() == "drill")
                {
                    if ((this.depth / this.diameter) < 2)
                    {
                        Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.85, this.HoleDirection, uplen);
                        Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.85, this.HoleDirection, uplen1);
                    }
                    else
                    {
                        if (this.BottomType.ToLower() != "bottom v")
                        {
                            Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.25, this.HoleDirection, uplen);
                            Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.25, this.HoleDirection, uplen1);
                        }
                    }

                }
                else if (this.strholeType.ToLower() == "simple")
                {
                    Vector.FindEndPoint(this.DiamStartPnt, -this.depth * 0.25, HoleDirection, uplen);
                    Vector.FindEndPoint(this.DiamEndPnt, -this.depth * 0.25, HoleDirection, uplen1);
                }
            }
                
            // Slots show a radius from a centre to the point 45° round an arc of slotRadius in the
            // plane of SlotDirection and its cross product with the axis. For counterbore and
            // countersunk slots the arc is centred at the bottom, one depth along the axis, while
            // their own radius arrows use the top centre.
            if (this.strholeType.ToLower().Contains("slot"))
            {
                double[] slotstDiameterdir = Vector.Cross(this.SlotDirection,this.HoleDirection);
                
                if (this.CBdiameter > 0 || this.CSdiameter > 0)
                {
                    double[] slotCountersunkcenter = new double[3];
                    Vector.FindEndPoint(this.HoleCenterPnt, this.depth, this.HoleDirection, slotCountersunkcenter);
                    double[] slotDimCounterSunkpnt = PMIUtilities.GetPointOnArc(slotCountersunkcenter, Math.PI / 4, this.slotRadius, this.SlotDirection, slotstDiameterdir);
                    this.diamArrow = this.CreateRadiusDimensionArrow(slotCountersunkcenter, slotDimCounterSunkpnt, opdim, this.strSlotRadius);
                }
                else
                {
                    double[] slotDimpnt = PMIUtilities.GetPointOnArc(HoleCenterPnt, Math.PI / 4, this.slotRadius, this.SlotDirection, slotstDiameterdir);
                    this.diamArrow = this.CreateRadiusDimensionArrow(this.HoleCenterPnt, slotDimpnt, opdim, this.strSlotRadius);
                }
                   
            }
            else
                this.diamArrow = CreateDimensionArrow(uplen, uplen1, opdim, this.strDiameter);

        }
        /// <summary>
        /// Builds the main depth arrow from the start point of the first feature present, in the
        /// order counterbore, countersunk, counterdrill, spotface, thread, plain; each lies 1.75 of
        /// that feature's diameter from the axis (plain: 1.0 or 1.85). The arrow spans the main
        /// depth from the top, and a clone is passed so the arrow does not receive the field array.
        /// </summary>
        private void ComputeDepthDisplayParams()
        {
            double[] tmpDim = this.Diamdirection;
            double[] stptDim;
            if (this.CBdepth > 0)
                stptDim = this.CBdepthStPnt.Clone() as double[];
            else if (this.CSdepth > 0)
                stptDim = this.CSdepthStPnt.Clone() as double[];
            else if (this.CDdepth > 0)
                stptDim = this.CDdepthStPnt.Clone() as double[];
            else if (this.SPFdepth > 0)
                stptDim = this.SPFdepthStPnt.Clone() as double[];
            else if (this.ThreadDepth > 0)
                stptDim = this.ThreaddepthStPnt.Clone() as double[];
            else
                stptDim = this.depthdimStPnt.Clone() as double[];

            double[] enptDim = new double[3];
            Vector.FindEndPoint(stptDim, this.depth, this.HoleDirection, enptDim);

            this.depthArrow = CreateDimensionArrow(stptDim, enptDim, tmpDim, strDepth);


        }
        /// <summary>
        /// Builds the slot length arrow between the two slot end centres, lifted against the axis
        /// by uplenth, which DrawSlotLengthExtensionLines recomputes the same way. Example: a
        /// counterbore slot of depth 0.1 gives 0.035.
        /// </summary>
        private void ComputeSlotLengthDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];
            double[] slotleng = new double[3];
            double[] slotleng1 = new double[3];

            double uplenth = this.depth * 0.35;
            if (this.depth < 0.02)
                uplenth = this.depth * 1.2;
            if (string.IsNullOrEmpty(this.BottomType) && this.strholeType.ToLower() == "slot")
                uplenth = this.depth * 0.25;
            Vector.FindEndPoint(this.slotCenterPnt2, uplenth, opdim, slotleng);
            Vector.FindEndPoint(this.HoleCenterPnt, uplenth, opdim, slotleng1);

            this.slotLengthArrow = CreateDimensionArrow(slotleng, slotleng1, opdim, this.strSlotLength);

        }
        /// <summary>
        /// Counterbore diameter arrow 0.5 depth above the counterbore rims; a counterbore slot
        /// instead gets a radius arrow from the top centre to the point 45° round an arc of
        /// CBSlotRadius.
        /// </summary>
        private void ComputeCounterBoreDiameterDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];
            double[] uplen2 = new double[3];
            double[] uplen3 = new double[3];
            Vector.FindEndPoint(this.CBDiamStartPnt, -this.depth * 0.50, this.HoleDirection, uplen2);
            Vector.FindEndPoint(this.CBDiamEndPnt, -this.depth * 0.50, this.HoleDirection, uplen3);
            if (this.strholeType.ToLower() == "counterbore slot")
            {
                double[] slotcbDiameterdir = Vector.Cross(this.SlotDirection, this.HoleDirection);
                double[] slotDimpnt = PMIUtilities.GetPointOnArc(this.HoleCenterPnt, Math.PI / 4, this.CBSlotRadius, this.SlotDirection, slotcbDiameterdir);
                this.CBdiamArrow = this.CreateRadiusDimensionArrow(this.HoleCenterPnt, slotDimpnt, opdim, this.strCBSlotRadius);
            }
            else
                this.CBdiamArrow = CreateDimensionArrow(uplen2, uplen3, opdim, this.strCBDiameter);
        }
        /// <summary>
        /// Counterbore depth arrow parallel to the axis, 0.75 counterbore diameter beyond the rim
        /// on the DiamEndPnt side, from the top to the counterbore floor. Example: diameter 10,
        /// depth 3: 12.5 from the axis and 3 long.
        /// </summary>
        private void ComputeCounterBoreDepthDisplayParams()
        {
            double[] uplen5 = new double[3];
            double[] uplen6 = new double[3];
            double[] uplen7 = new double[3];
            Vector.FindEndPoint(this.CBDiamEndPnt, this.CBdiameter * 0.75f, this.Diamdirection, uplen5);
            Vector.FindEndPoint(this.CBDiamEndPnt, this.CBdepth, this.HoleDirection, uplen6);
            Vector.FindEndPoint(uplen6, this.CBdiameter * 0.75f, this.Diamdirection, uplen7);

            double[] tmpCBDim = this.Diamdirection;
            this.CBdepthArrow = CreateDimensionArrow(uplen5, uplen7, tmpCBDim, this.strCBDepth);
        }
        /// <summary>
        /// Countersink diameter arrow 0.5 depth above the countersink rims; a countersunk slot gets
        /// a radius arrow of CSSlotRadius at 45° from the top centre instead.
        /// </summary>
        private void ComputeCounterSunkDiameterDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];
            double[] uplen8 = new double[3];
            double[] uplen9 = new double[3];
            Vector.FindEndPoint(this.CSDiamStartPnt, -this.depth * 0.50, this.HoleDirection, uplen8);
            Vector.FindEndPoint(this.CSDiamEndPnt, -this.depth * 0.50, this.HoleDirection, uplen9);
            if (this.strholeType.ToLower() == "countersunk slot")
            {
                double[] slotcsDiameterdir = Vector.Cross(this.SlotDirection, this.HoleDirection);
                double[] slotDimpnt = PMIUtilities.GetPointOnArc(this.HoleCenterPnt, Math.PI / 4, this.CSSlotRadius, this.SlotDirection, slotcsDiameterdir);
                this.CSdiamArrow = this.CreateRadiusDimensionArrow(this.HoleCenterPnt, slotDimpnt, opdim, this.strCSSlotRadius);
            }
            else
                this.CSdiamArrow = CreateDimensionArrow(uplen8, uplen9, opdim, this.strCSDiameter);
        }
        /// <summary>
        /// Countersink depth arrow parallel to the axis, 0.75 countersink diameter beyond the rim,
        /// from the top down to CSdepth.
        /// </summary>
        private void ComputeCounterSunkDepthDisplayParams()
        {
            double[] uplen12 = new double[3];
            double[] uplen13 = new double[3];
            double[] uplen14 = new double[3];
            Vector.FindEndPoint(this.CSDiamEndPnt, this.CSdiameter * 0.75f, this.Diamdirection, uplen12);
            Vector.FindEndPoint(this.CSDiamEndPnt, this.CSdepth, this.HoleDirection, uplen13);
            Vector.FindEndPoint(uplen13, this.CSdiameter * 0.75f, this.Diamdirection, uplen14);
            double[] tmpCSDim = this.Diamdirection;
            this.CSdepthArrow = CreateDimensionArrow(uplen12, uplen14, tmpCSDim, this.strCSDepth);
        }
        /// <summary>
        /// Counterdrill diameter arrow 0.5 depth above its rims; there is no slot variant.
        /// </summary>
        private void ComputeCounterDrillDiameterDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];
            double[] uplen10 = new double[3];
            double[] uplen11 = new double[3];
            Vector.FindEndPoint(this.CDDiamStartPnt, -this.depth * 0.50, this.HoleDirection, uplen10);
            Vector.FindEndPoint(this.CDDiamEndPnt, -this.depth * 0.50, this.HoleDirection, uplen11);
            this.CDdiamArrow = CreateDimensionArrow(uplen10, uplen11, opdim, this.strCDDiameter);



        }
        /// <summary>
        /// Counterdrill depth arrow 0.75 counterdrill diameter beyond the rim, from the top down to
        /// CDdepth.
        /// </summary>
        private void ComputeCounterDrillDepthDisplayParams()
        {
            double[] uplen15 = new double[3];
            double[] uplen16 = new double[3];
            double[] uplen17 = new double[3];
            Vector.FindEndPoint(this.CDDiamEndPnt, this.CDdiameter * 0.75f, this.Diamdirection, uplen15);
            Vector.FindEndPoint(this.CDDiamEndPnt, this.CDdepth, this.HoleDirection, uplen16);
            Vector.FindEndPoint(uplen16, this.CDdiameter * 0.75f, this.Diamdirection, uplen17);
            double[] tmpCDDim = this.Diamdirection;
            this.CDdepthArrow = CreateDimensionArrow(uplen15, uplen17, tmpCDDim, this.strCDDepth);
        }
        /// <summary>
        /// The minor rims lie at the bottom, so this arrow is placed 0.5 depth further along
        /// HoleDirection, below the hole.
        /// </summary>
        private void ComputeTaperMinorDiameterDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];
            double[] uplen18 = new double[3];
            double[] uplen19 = new double[3];
            Vector.FindEndPoint(this.TaperMinorDiamStartPnt, this.depth * 0.50, this.HoleDirection, uplen18);
            Vector.FindEndPoint(this.TaperMinorDiamEndPnt, this.depth * 0.50, this.HoleDirection, uplen19);
            this.TaperMinordiamArrow = CreateDimensionArrow(uplen18, uplen19, opdim, this.strTaperMinordiameter);



        }
        /// <summary>
        /// Thread depth arrow 0.75 main diameter beyond the main rim, from the top down to
        /// ThreadDepth.
        /// </summary>
        private void ComputeThreadDepthDisplayParams()
        {
            double[] uplen23 = new double[3];
            double[] uplen24 = new double[3];
            double[] uplen25 = new double[3];
            Vector.FindEndPoint(this.DiamEndPnt, this.diameter * 0.75f, this.Diamdirection, uplen23);
            Vector.FindEndPoint(this.DiamEndPnt, this.ThreadDepth, this.HoleDirection, uplen24);
            Vector.FindEndPoint(uplen24, this.diameter * 0.75f, this.Diamdirection, uplen25);
            double[] tmpCSDim = this.Diamdirection;
            this.ThreaddepthArrow = CreateDimensionArrow(uplen23, uplen25, tmpCSDim, this.strThreadDepth);
        }
        /// <summary>
        /// Spotface diameter arrow 0.5 depth above the spotface rims.
        /// </summary>
        private void ComputeSpotFacedDiamDisplayParams()
        {
            double[] opdim = new double[3];
            opdim[0] = -this.HoleDirection[0];
            opdim[1] = -this.HoleDirection[1];
            opdim[2] = -this.HoleDirection[2];
            double[] uplen26 = new double[3];
            double[] uplen27 = new double[3];
            Vector.FindEndPoint(this.SPFDiamStartPnt, -this.depth * 0.50, this.HoleDirection, uplen26);
            Vector.FindEndPoint(this.SPFDiamEndPnt, -this.depth * 0.50, this.HoleDirection, uplen27);
            this.SPFdiamArrow = CreateDimensionArrow(uplen26, uplen27, opdim, this.strSPFDiameter);
        }
        /// <summary>
        /// Spotface depth arrow 0.75 spotface diameter beyond the rim, from the top down to
        /// SPFdepth.
        /// </summary>
        private void ComputeSpotFacedDepthDisplayParams()
        {
            double[] uplen28 = new double[3];
            double[] uplen29 = new double[3];
            double[] uplen30 = new double[3];
            Vector.FindEndPoint(this.SPFDiamEndPnt, this.SPFdiameter * 0.75f, this.Diamdirection, uplen28);
            Vector.FindEndPoint(this.SPFDiamEndPnt, this.SPFdepth, this.HoleDirection, uplen29);
            Vector.FindEndPoint(uplen29, this.SPFdiameter * 0.75f, this.Diamdirection, uplen30);
            double[] tmpCSDim = this.Diamdirection;
            this.SPFdepthArrow = CreateDimensionArrow(uplen28, uplen30, tmpCSDim, this.strSPFDepth);
        }
        /// <summary>
        /// Returns the feature's full placement: the owning file's cumulative transformation times
        /// the feature's plane matrix built with convfactor, multiplied in that order. It expects
        /// OriginalParent to be an EntityItemNode whose Parent is a FileItemNode.
        /// </summary>
        private EsTransfMatrix GetTransfMatrixObj()
        {
            double[,] partMatObj = (((this.m_FeatNode.OriginalParent as EntityItemNode).Parent) as FileItemNode).GetTransformation_Cum();
            double[,] tmpMat = new double[4, 4];
            double[,] objMat = new double[4, 4];
            m_FeatNode.GetPlaneMatrix(ref objMat, convfactor);
            Matrix4X4.Product(partMatObj, objMat, ref tmpMat);
            return new EsTransfMatrix(tmpMat);
        }
        /// <summary>
        /// Fills the geometric fields. GetHoleFeatureParameters sets sizes, centre and axis first;
        /// the type step then adds secondary sizes and points and, for slots, moves HoleCenterPnt
        /// and replaces XDirection; only then are the main rim and depth points placed, so they
        /// follow the final centre. Nothing happens without a feature node.
        /// </summary>
        private void GetFeatureDetails()
        {
            if (m_FeatNode != null)
            {
                strholeType = m_FeatNode.GetHoleType();
                GetHoleFeatureParameters();
                ComputeDiamXDirection();
                // A zero axis from the properties is replaced by the axis of the matching model
                // face.
                if (Vector.IsZeroVector(this.HoleDirection))
                    this.HoleDirection = ComputeAxisDirection();

                // Types not listed, such as simple or straight, need no further step; drill shares
                // the taper step, legacy and custom read extra properties, and advanced builds the
                // element map.
                switch (strholeType.ToLower())
                {
                    case "counterbore":
                    case "counterbore slot":
                        ComputeCounterBoreHoleParameters();
                        break;
                    case "countersunk":
                    case "countersunk slot":
                        ComputeCounterSunkHoleParameters();
                        break;
                    case "counterdrill":
                        ComputeCounterDrillHoleParameters();
                        break;
                    case "legacy":
                    case "custom":
                        ComputeLegacyHoleParameters();
                        break;
                    case "taper":
                    case "drill":
                        ComputeTaperHoleParameters();
                        break;
                    case "advanced":
                        ComputeAdvancedHoleParameters();
                        break;
                    case "tapered tap":
                        ComputeTaperedTapHoleParameters();
                        break;
                    case "slot":
                        ComputeSlotHoleCenterPnt();
                        break;
                    case "spotface":
                        ComputeSpotFaceHoleParameters();
                        break;
                }
                DiamEndPnt = new double[3];
                DiamStartPnt = new double[3];
                depthdimStPnt = new double[3];
                depthdimEndPnt = new double[3];
                // Example: diameter 8 puts DiamStartPnt 4 along XDirection and DiamEndPnt 4
                // against it; depthdimStPnt sits 8 against it, or 14.8 for a bottom-V drill,
                // simple or standard hole.
                Vector.FindEndPoint(this.HoleCenterPnt, this.diameter * 0.5, this.XDirection, DiamStartPnt);
                Vector.FindEndPoint(this.HoleCenterPnt, -this.diameter * 0.5, this.XDirection, DiamEndPnt);
                Vector.FindEndPoint(this.HoleCenterPnt, -this.diameter * 1.0f, this.XDirection, depthdimStPnt);
                if ((this.strholeType.ToLower() == "drill" || this.strholeType.ToLower() == "simple" || this.strholeType.ToLower() == "standard"))
                {
                   if (this.BottomType.ToLower() == "bottom v")
                        Vector.FindEndPoint(this.HoleCenterPnt, -this.diameter * 1.85, this.XDirection, depthdimStPnt);
                }
                Vector.FindEndPoint(this.depthdimStPnt, this.depth, this.HoleDirection, depthdimEndPnt);
                Diamdirection = new double[3];
                // Diamdirection is the unit vector from DiamStartPnt to DiamEndPnt, that is
                // -XDirection; arrows and extension lines step outward on the end side along it.
                Vector.FindUnitVector(DiamStartPnt, DiamEndPnt, Diamdirection);
                Vector.Normalize(ref Diamdirection);
                // Labels are formatted last so that derived values, such as a countersink depth
                // computed from its angle or a taper diameter, are included.
                UpdateDiaAndDepthValues();
            }
        }
        /// <summary>
        /// Picks the radial direction: the part of the first direction from
        /// GetCurrentTransformation perpendicular to the axis, reversed and normalised. Example:
        /// first direction (1,0,0), axis (0,0,1): the first cross gives (0,-1,0), the second
        /// (-1,0,0). When that direction is parallel to the axis, the second returned direction is
        /// used unchanged.
        /// </summary>
        private void ComputeDiamXDirection()
        {
                double[] currSTDir = new double[3];
                double[] currSBDir = new double[3];
                double[] currSNDir = new double[3];
                GlUtility.GetCurrentTransformation(ref currSTDir, ref currSBDir, ref currSNDir);
                if (!Vector.IsParallel(this.HoleDirection, currSTDir))
                {
                    double[] holedir1 = Vector.Cross(currSTDir, HoleDirection);
                    Vector.Normalize(ref holedir1);
                    XDirection = Vector.Cross(holedir1, HoleDirection);
                    Vector.Normalize(ref XDirection);
                }
                else
                    XDirection = currSBDir;
        }
        /// <summary>
        /// Reads slot direction and length and moves the centre to a slot end. It changes
        /// HoleCenterPnt in place, so it must run once per node; GetFeatureDetails reaches it at
        /// most once, through the slot case or the counterbore or countersink step of a slot type.
        /// </summary>
        private void ComputeSlotHoleCenterPnt()
        {

            if (m_FeatNode.GetPropertiesAsList().Contains("Slot Direction"))
            {
                // The property is expected as three space-separated numbers in invariant format,
                // for example "1 0 0".
                String[] strslotDir = m_FeatNode.GetPropertiesAsList()["Slot Direction"].ToString().Split(' ');
                SlotDirection = new double[3];
                for (int i = 0; i < strslotDir.Length; i++)
                {
                    SlotDirection[i] = Convert.ToDouble(strslotDir[i], CultureInfo.InvariantCulture);
                }
                // XDirection becomes the reverse of SlotDirection, so DiamEndPnt, half a diameter
                // against XDirection, lands on the +SlotDirection side.
                if (this.XDirection == null)
                    this.XDirection = new double[3];
                this.XDirection = SlotDirection.Clone() as double[];
                this.XDirection[0] = -this.XDirection[0];
                this.XDirection[1] = -this.XDirection[1];
                this.XDirection[2] = -this.XDirection[2];
            }



            if (m_FeatNode.GetPropertiesAsList().Contains("Slot Length"))
            {
                // Example: midpoint at the origin, slot length 10, SlotDirection (1,0,0):
                // SlotHoleCenterPnt stays at the origin, HoleCenterPnt moves to (5,0,0) and
                // slotCenterPnt2 to (-5,0,0), the two end centres.
                slotLength = Convert.ToDouble(m_FeatNode.GetPropertiesAsList()["Slot Length"], CultureInfo.InvariantCulture) / this.convfactor;
                SlotHoleCenterPnt = HoleCenterPnt.Clone() as double[];
                Vector.FindEndPoint(this.HoleCenterPnt, this.slotLength * 0.5, this.SlotDirection, this.HoleCenterPnt);
                slotCenterPnt2 = new double[3];
                Vector.FindEndPoint(this.HoleCenterPnt, -this.slotLength, this.SlotDirection, slotCenterPnt2);
            }
        }
        /// <summary>
        /// Places the counterbore rims half its diameter either side of the centre along XDirection
        /// and the depth arrow start 1.75 diameters out on the end side. For a counterbore slot the
        /// slot step runs first, so these use the shifted centre and slot-based XDirection.
        /// </summary>
        private void ComputeCounterBoreHoleParameters()
        {
            if (this.strholeType.ToLower() == "counterbore slot")
                ComputeSlotHoleCenterPnt();
            this.CBDiamStartPnt = new double[3];
            this.CBDiamEndPnt = new double[3];
            this.CBdepthStPnt = new double[3];
            Vector.FindEndPoint(this.HoleCenterPnt, this.CBdiameter * 0.5, this.XDirection, CBDiamStartPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.CBdiameter * 0.5, this.XDirection, CBDiamEndPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.CBdiameter * 1.75, this.XDirection, CBdepthStPnt);







        }
        private void ComputeCounterSunkHoleParameters()
        {
            if (this.strholeType.ToLower() == "countersunk slot")
                ComputeSlotHoleCenterPnt();
            // Derives whichever of countersink depth and diameter is missing from the other and
            // the angle; when both are given or both are zero nothing changes. Example: diameter
            // 6, countersink 12, 90° in radians: (12 - 6) / 2 / tan(45°) = 3; the reverse path
            // from depth 3 gives (3 + 3) × 2 = 12.
            if (CSdiameter > 0 && CSdepth == 0)
            {
                double tmppp = (CSdiameter - diameter) / 2.0f;
                CSdepth = tmppp / Math.Tan(CSangle * 0.5f);
            }
            else if (CSdepth > 0 && CSdiameter == 0)
            {
                double tmppp1 = CSdepth * Math.Tan(CSangle * 0.5f);
                CSdiameter = (diameter * 0.5 + tmppp1) * 2.0f;
            }
            this.CSDiamStartPnt = new double[3];
            this.CSDiamEndPnt = new double[3];
            this.CSdepthStPnt = new double[3];
            Vector.FindEndPoint(this.HoleCenterPnt, this.CSdiameter * 0.5, this.XDirection, CSDiamStartPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.CSdiameter * 0.5, this.XDirection, CSDiamEndPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.CSdiameter * 1.75, this.XDirection, CSdepthStPnt);
        }
        /// <summary>
        /// Counterdrill rims and depth arrow start, laid out like the counterbore ones with the
        /// counterdrill diameter.
        /// </summary>
        private void ComputeCounterDrillHoleParameters()
        {
            this.CDDiamStartPnt = new double[3];
            this.CDDiamEndPnt = new double[3];
            this.CDdepthStPnt = new double[3];
            Vector.FindEndPoint(this.HoleCenterPnt, this.CDdiameter * 0.5, this.XDirection, CDDiamStartPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.CDdiameter * 0.5, this.XDirection, CDDiamEndPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.CDdiameter * 1.75, this.XDirection, CDdepthStPnt);
        }
        /// <summary>
        /// Completes a taper: depth × tan(half angle) is how much the radius changes over the
        /// depth. A bottom anchor means the given diameter was the minor one, so the major is
        /// derived; otherwise the minor is. Example: depth 10, half angle with tangent 0.1, major
        /// 10: minor = 10 - 2 = 8.
        /// </summary>
        private void ComputeTaperHoleParameters()
        {
            if (this.Taperangle > 0)
            {
                double taperdepth = this.depth * Math.Tan(this.Taperangle * 0.5);
                if (!string.IsNullOrEmpty(this.AnchorType) && this.AnchorType.ToLower() == "bottom")
                    this.diameter = this.TaperMinordiameter + taperdepth * 2.0f;
                else
                    this.TaperMinordiameter = this.diameter - taperdepth * 2.0f;
            }
            // Zero also passes, so a drill without taper gets minor rims that both coincide with
            // the bottom centre; a negative result from a steep taper sets none.
            if (this.TaperMinordiameter >= 0)
            {
                double[] TaperMinorDiamCenterPnt = new double[3];
                Vector.FindEndPoint(this.HoleCenterPnt, this.depth, this.HoleDirection, TaperMinorDiamCenterPnt);
                this.TaperMinorDiamStartPnt = new double[3];
                this.TaperMinorDiamEndPnt = new double[3];
                Vector.FindEndPoint(TaperMinorDiamCenterPnt, this.TaperMinordiameter * 0.5, this.XDirection, TaperMinorDiamStartPnt);
                Vector.FindEndPoint(TaperMinorDiamCenterPnt, -this.TaperMinordiameter * 0.5, this.XDirection, TaperMinorDiamEndPnt);
            }
            
            
        }
        /// <summary>
        /// For tapered taps the thread diameter becomes the main diameter and the hole diameter the
        /// minor one, replacing the values from GetHoleFeatureParameters; the minor rims are placed
        /// at the bottom.
        /// </summary>
        private void ComputeTaperedTapHoleParameters()
        {
            System.Collections.SortedList holeProps = m_FeatNode.GetPropertiesAsList();
            
            if (holeProps.Contains("Thread Diameter"))
                this.diameter = Convert.ToDouble(holeProps["Thread Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
            if (holeProps.Contains("Thread Depth"))
                this.ThreadDepth = Convert.ToDouble(holeProps["Thread Depth"], CultureInfo.InvariantCulture) / this.convfactor;
            if (holeProps.Contains("Taper Angle"))
                this.Taperangle = Convert.ToDouble(holeProps["Taper Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
            if (holeProps.Contains("Hole Diameter"))
                this.TaperMinordiameter = Convert.ToDouble(holeProps["Hole Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
            if (this.TaperMinordiameter > 0)
            {
                double[] TaperMinorDiamCenterPnt = new double[3];
                Vector.FindEndPoint(this.HoleCenterPnt, this.depth, this.HoleDirection, TaperMinorDiamCenterPnt);
                this.TaperMinorDiamStartPnt = new double[3];
                this.TaperMinorDiamEndPnt = new double[3];
                Vector.FindEndPoint(TaperMinorDiamCenterPnt, this.TaperMinordiameter * 0.5, this.XDirection, TaperMinorDiamStartPnt);
                Vector.FindEndPoint(TaperMinorDiamCenterPnt, -this.TaperMinordiameter * 0.5, this.XDirection, TaperMinorDiamEndPnt);
            }
            if (this.ThreadDepth > 0)
            {
                // Start of the main depth arrow used by ComputeDepthDisplayParams when a thread
                // depth is present.
                ThreaddepthStPnt = new double[3];
                Vector.FindEndPoint(HoleCenterPnt, -this.diameter * 1.75, this.XDirection, ThreaddepthStPnt);
            }



        }
        /// <summary>
        /// Reads the spotface size and lays its rims and depth arrow start out like the counterbore
        /// ones; with a zero diameter the points coincide with the centre.
        /// </summary>
        private void ComputeSpotFaceHoleParameters()
        {
            System.Collections.SortedList holeProps = m_FeatNode.GetPropertiesAsList();
            
            if (holeProps.Contains("Spotface Diameter"))
                SPFdiameter = Convert.ToDouble(holeProps["Spotface Diameter"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Spotface Depth"))
                SPFdepth = Convert.ToDouble(holeProps["Spotface Depth"], CultureInfo.InvariantCulture)/ this.convfactor;
            this.SPFDiamStartPnt = new double[3];
            this.SPFDiamEndPnt = new double[3];
            this.SPFdepthStPnt = new double[3];
            Vector.FindEndPoint(this.HoleCenterPnt, this.SPFdiameter * 0.5, this.XDirection, SPFDiamStartPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.SPFdiameter * 0.5, this.XDirection, SPFDiamEndPnt);
            Vector.FindEndPoint(this.HoleCenterPnt, -this.SPFdiameter * 1.75, this.XDirection, SPFdepthStPnt);
        }
        /// <summary>
        /// Legacy and custom holes may combine counterbore, countersink, counterdrill and taper
        /// data, and each group's points are computed as soon as its diameter is read. The
        /// countersink derivation therefore uses the diameter from GetHoleFeatureParameters, since
        /// Taper Major Diameter is read afterwards.
        /// </summary>
        private void ComputeLegacyHoleParameters()
        {
            System.Collections.SortedList holeProps = m_FeatNode.GetPropertiesAsList();
            
            
            if (holeProps.Contains("Counterbore Diameter"))
                CBdiameter = Convert.ToDouble(holeProps["Counterbore Diameter"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Counterbore Depth"))
                CBdepth = Convert.ToDouble(holeProps["Counterbore Depth"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (CBdiameter > 0)
                ComputeCounterBoreHoleParameters();
            if (holeProps.Contains("Countersunk Diameter"))
                CSdiameter = Convert.ToDouble(holeProps["Countersunk Diameter"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Countersunk Depth"))
                CSdepth = Convert.ToDouble(holeProps["Countersunk Depth"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Countersunk Angle"))
                CSangle = Convert.ToDouble(holeProps["Countersunk Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
            if (CSdiameter > 0)
                ComputeCounterSunkHoleParameters();
            if (holeProps.Contains("Counterdrill Diameter"))
                CDdiameter = Convert.ToDouble(holeProps["Counterdrill Diameter"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Counterdrill Depth"))
                CDdepth = Convert.ToDouble(holeProps["Counterdrill Depth"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Counterdrill Angle"))
                CDangle = Convert.ToDouble(holeProps["Counterdrill Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
            if (CDdiameter > 0)
                ComputeCounterDrillHoleParameters();
            if (holeProps.Contains("Taper Major Diameter"))
                this.diameter = Convert.ToDouble(holeProps["Taper Major Diameter"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Taper Minor Diameter"))
                this.TaperMinordiameter = Convert.ToDouble(holeProps["Taper Minor Diameter"], CultureInfo.InvariantCulture)/ this.convfactor;
            if (holeProps.Contains("Anchor Type"))
                this.AnchorType = holeProps["Anchor Type"].ToString();
            if (holeProps.Contains("Taper Angle"))
                this.Taperangle = Convert.ToDouble(holeProps["Taper Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
            // The taper step also needs a positive main diameter, from the hole parameters or from
            // Taper Major Diameter.
            if (this.TaperMinordiameter > 0 || this.Taperangle > 0)
            {
                if (this.diameter > 0)
                    ComputeTaperHoleParameters();
            }



        }
        /// <summary>
        /// Collects up to 19 near-side and then up to 19 far-side elements, each run stopping at
        /// the first index without an Element Type property. The "Far Side" in a key is what later
        /// marks an element as referenced at its far end.
        /// </summary>
        private void ComputeAdvancedHoleParameters()
        {
            System.Collections.SortedList holeProps = m_FeatNode.GetPropertiesAsList();
            this.AdvholeElementsdic = new Dictionary<string, Dictionary<string, string>>();
            int MaxElementCnt = 20;
            for (int elmntCnt = 1; elmntCnt < MaxElementCnt; elmntCnt++)
            {
                string strNearsideElement = "Near Side Element " + elmntCnt.ToString();
                string strNearSIdeElementProperty = strNearsideElement + ", Element Type";
                if (!holeProps.Contains(strNearSIdeElementProperty))
                    break;
                Dictionary<string, string> AdvHolePropsDic = GetElementPropertiesDict(strNearSIdeElementProperty, holeProps, strNearsideElement);
                this.AdvholeElementsdic.Add(strNearsideElement, AdvHolePropsDic);
            }
            for (int elmntCnt = 1; elmntCnt < MaxElementCnt; elmntCnt++)
            {
                string strFarsideElement = "Far Side Element " + elmntCnt.ToString();
                string strFarSIdeElementProperty = strFarsideElement + ", Element Type";
                if (!holeProps.Contains(strFarSIdeElementProperty))
                    break;
                Dictionary<string, string> AdvHolePropsDic = GetElementPropertiesDict(strFarSIdeElementProperty, holeProps, strFarsideElement);
                this.AdvholeElementsdic.Add(strFarsideElement, AdvHolePropsDic);
            }


        }
        /// <summary>
        /// Copies one element's properties into a map with type-independent keys, e.g. a taper's
        /// Diameter or Hole Diameter both become Taper Major Diameter and a straight tap's Hole
        /// Depth becomes Depth. Lengths are divided by convfactor, angles turned into radians, and
        /// values stored with ToString() in the current culture, which is how
        /// GetAdvHoleDiamAndDepthValues parses them back.
        /// </summary>
        private Dictionary<string, string> GetElementPropertiesDict(string elementTypestr, SortedList PropertiesList, string elementStr)
        {
            Dictionary<string, string> elementPropsdic = new Dictionary<string, string>();
            // Read without a Contains check; the caller has already confirmed this key exists.
            string elementType = PropertiesList[elementTypestr].ToString();
            elementPropsdic.Add("Element Type", elementType);
            switch (elementType.ToLower())
            {
                case "simple":
                    if (PropertiesList.Contains(elementStr + ", Diameter"))
                    {
                        double AdvHoleDiam = Convert.ToDouble(PropertiesList[elementStr + ", Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Diameter", AdvHoleDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Depth"))
                    {
                        double AdvHoleDepth = Convert.ToDouble(PropertiesList[elementStr + ", Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Depth", AdvHoleDepth.ToString());
                    }
                    break;
                case "counterbore":
                    if (PropertiesList.Contains(elementStr + ", Counterbore Diameter"))
                    {
                        double AdvHoleCBDiam = Convert.ToDouble(PropertiesList[elementStr + ", Counterbore Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Counterbore Diameter", AdvHoleCBDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Counterbore Depth"))
                    {
                        double AdvHoledepth = Convert.ToDouble(PropertiesList[elementStr + ", Counterbore Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Counterbore Depth", AdvHoledepth.ToString());
                    }
                    break;
                case "countersunk":
                    if (PropertiesList.Contains(elementStr + ", Countersunk Diameter"))
                    {

                        double AdvHoleCSDiam = Convert.ToDouble(PropertiesList[elementStr + ", Countersunk Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        // Counter element keys use the CounterSunk and CounterDrill spellings that
                        // GetAdvHoleDiamAndDepthValues looks up.
                        elementPropsdic.Add("CounterSunk Diameter", AdvHoleCSDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Countersunk Depth"))
                    {
                        double AdvHoleCSdepth = Convert.ToDouble(PropertiesList[elementStr + ", Countersunk Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("CounterSunk Depth", AdvHoleCSdepth.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Countersunk Angle"))
                    {
                        double AdvHoleCSAngle = Convert.ToDouble(PropertiesList[elementStr + ", Countersunk Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
                        elementPropsdic.Add("CounterSunk Angle", AdvHoleCSAngle.ToString());
                    }
                    break;
                case "counterdrill":
                    if (PropertiesList.Contains(elementStr + ", Counterdrill Diameter"))
                    {
                        double AdvHoleCDDiam = Convert.ToDouble(PropertiesList[elementStr + ", Counterdrill Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("CounterDrill Diameter", AdvHoleCDDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Counterdrill Depth"))
                    {
                        double AdvHoleCDdepth = Convert.ToDouble(PropertiesList[elementStr + ", Counterdrill Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("CounterDrill Depth", AdvHoleCDdepth.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Counterdrill Angle"))
                    {
                        double AdvHoleCDAngle = Convert.ToDouble(PropertiesList[elementStr + ", Counterdrill Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
                        elementPropsdic.Add("CounterDrill Angle", AdvHoleCDAngle.ToString());
                    }
                    break;
                case "taper":
                    if (PropertiesList.Contains(elementStr + ", Taper Angle"))
                    {
                        double AdvHoleTapAngle = Convert.ToDouble(PropertiesList[elementStr + ", Taper Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
                        elementPropsdic.Add("Taper Angle", AdvHoleTapAngle.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Anchor Type"))
                    {
                        elementPropsdic.Add("Anchor Type", PropertiesList[elementStr + ", Anchor Type"].ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Diameter"))
                    {
                        double AdvHolediam = Convert.ToDouble(PropertiesList[elementStr + ", Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Major Diameter", AdvHolediam.ToString());
                    }
                    else if (PropertiesList.Contains(elementStr + ", Hole Diameter"))
                    {
                        double AdvHolediam = Convert.ToDouble(PropertiesList[elementStr + ", Hole Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Major Diameter", AdvHolediam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Depth"))
                    {
                        double AdvHoledepth = Convert.ToDouble(PropertiesList[elementStr + ", Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Hole Depth", AdvHoledepth.ToString());
                    }

                    // Unlike the other keys, Taper Minor Diameter is looked up without the element
                    // prefix, at the feature level.
                    if (PropertiesList.Contains("Taper Minor Diameter"))
                    {
                        double AdvHoleTapMinorDiam = Convert.ToDouble(PropertiesList["Taper Minor Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Minor Diameter", AdvHoleTapMinorDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Element Orientation Type"))
                        elementPropsdic.Add("Element Orientation Type", PropertiesList[elementStr + ", Element Orientation Type"].ToString());
                    break;
                case "straight tap":
                case "straight":
                    if (PropertiesList.Contains(elementStr + ", Hole Diameter"))
                    {
                        double AdvHoleTapDiam = Convert.ToDouble(PropertiesList[elementStr + ", Hole Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Diameter", AdvHoleTapDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Hole Depth"))
                    {
                        double AdvHoleTapDepth = Convert.ToDouble(PropertiesList[elementStr + ", Hole Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Depth", AdvHoleTapDepth.ToString());
                    }
                    break;
                case "taper tap":
                    if (PropertiesList.Contains(elementStr + ", Taper Angle"))
                    {
                        double AdvHoleTapAngle = Convert.ToDouble(PropertiesList[elementStr + ", Taper Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
                        elementPropsdic.Add("Taper Angle", AdvHoleTapAngle.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Anchor Type"))
                    {
                        elementPropsdic.Add("Anchor Type", PropertiesList[elementStr + ", Anchor Type"].ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Thread Diameter"))
                    {
                        double AdvHoleTapDiam = Convert.ToDouble(PropertiesList[elementStr + ", Thread Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Major Diameter", AdvHoleTapDiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Thread Depth"))
                    {
                        double AdvHoleTapdepth = Convert.ToDouble(PropertiesList[elementStr + ", Thread Depth"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Hole Depth", AdvHoleTapdepth.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Hole Diameter"))
                    {
                        double tmpAdvHoleTaperdiam = Convert.ToDouble(PropertiesList[elementStr + ", Hole Diameter"], CultureInfo.InvariantCulture) / this.convfactor;
                        elementPropsdic.Add("Taper Minor Diameter", tmpAdvHoleTaperdiam.ToString());
                    }
                    if (PropertiesList.Contains(elementStr + ", Element Orientation Type"))
                        elementPropsdic.Add("Element Orientation Type", PropertiesList[elementStr + ", Element Orientation Type"].ToString());
                    break;

            }
            // Bottom type and angle are read for every element type, including types the switch
            // does not list.
            if (PropertiesList.Contains(elementStr + ", Bottom Type"))
            {
                elementPropsdic.Add("Bottom Type", PropertiesList[elementStr + ", Bottom Type"].ToString());
            }
            if (PropertiesList.Contains(elementStr + ", Bottom Angle"))
            {

                double AdvHoleBottomAngle = Convert.ToDouble(PropertiesList[elementStr + ", Bottom Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;
                elementPropsdic.Add("Bottom Angle", AdvHoleBottomAngle.ToString());
            }
            return elementPropsdic;
        }
        /// <summary>
        /// Builds the advanced-hole arrows into a new list, walking the elements as
        /// DrawAdvancedHoleExtensionLines does. Each element with a positive diameter can lower
        /// m_dDimTextSize to a quarter of it; that reaches only arrows built afterwards, because
        /// each arrow copies the size when created.
        /// </summary>
        private void ComputeAdvanceHoleDisplayParams()
        {
            this.AdvHoleDimArrowDic = new List<DRARINIXDimensionArrow>();
            double AdvanceDepth = 0.0;
            int countval = 1;
            foreach (KeyValuePair<string, Dictionary<string, string>> elementdic in this.AdvholeElementsdic)
            {
                string elementName = elementdic.Key;
                Dictionary<string, string> propertiesdict = elementdic.Value;
                double AdvHolediam = 0;
                double AdvHoledepth = 0;
                double AdvHoleTapMinordiameter = 0.0;
                double AdvHoleTapAngle = 0.0;
                double AdvHoleCSangle = 0.0;
                double AdvHoleCDangle = 0.0;
                double AdvHoleBottomangle = 0.0;
                string advHoleanchorType = string.Empty;
                string advHolebottomType = string.Empty;
                string ElementOrientationType = string.Empty;

                GetAdvHoleDiamAndDepthValues(propertiesdict, ref AdvHolediam, ref AdvHoledepth, ref AdvHoleCSangle, ref AdvHoleCDangle, ref AdvHoleTapMinordiameter,
                                                ref AdvHoleTapAngle, ref advHoleanchorType, ref advHolebottomType, ref AdvHoleBottomangle,ref ElementOrientationType);

                // A new array per element, filled by CreateAdvHoleDiameterDimArrow and handed to
                // CreateAdvHoleDepthDimArrow; it stays zero when the element has no diameter.
                double[] AdvHoleDiamdirection = new double[3];
                double[] AdvHoleCenterPnt = this.HoleCenterPnt.Clone() as double[];
                if (AdvanceDepth > 0)
                    Vector.FindEndPoint(AdvHoleCenterPnt, AdvanceDepth, this.HoleDirection, AdvHoleCenterPnt);
                if (elementName.Contains("Far Side"))
                    Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleCenterPnt);

                if (AdvHolediam > 0)
                {
                    double textsizecheck = AdvHolediam / 4.0f;
                    if (textsizecheck < this.m_dDimTextSize)
                        this.m_dDimTextSize = textsizecheck;
                    this.CreateAdvHoleDiameterDimArrow(elementName, AdvHoleCenterPnt, AdvHolediam, AdvHoledepth, ref AdvHoleDiamdirection,ElementOrientationType);
                }
                if (AdvHoleTapMinordiameter >0)
                    this.CreateAdvHoleTaperMinorDiameterDimArrow(elementName, AdvHoleCenterPnt, AdvHoleTapMinordiameter, AdvHoledepth,ElementOrientationType);

                if (AdvHoledepth > 0)
                {
                    CreateAdvHoleDepthDimArrow(elementName,countval, AdvHoleCenterPnt, AdvHoledepth, AdvHolediam, AdvHoleDiamdirection);
                    countval++;
                }
                AdvanceDepth += AdvHoledepth;
            }

        }
        /// <summary>
        /// Builds an element's diameter arrow offset against HoleDirection, reports the rim
        /// direction through AdvHoleDiamdirection and adds the arrow to the list. The offset is 65%
        /// of 1.25 depth, or of 1.25 diameters when depth exceeds two diameters, and of -0.85
        /// diameter (below) for far-side elements. Example: diameter 4, depth 6: 0.65 × 7.5 = 4.875
        /// above.
        /// </summary>
        private void CreateAdvHoleDiameterDimArrow(string ElementName, double[] AdvHoleCenterPnt, double AdvHolediameter, double AdvHoledepth, ref double[] AdvHoleDiamdirection, string ElementOrientationType)
        {
            double[] AdvHoleDiamStPnt = new double[3];
            double[] tmpopdim = new double[3];
            tmpopdim[0] = -this.HoleDirection[0];
            tmpopdim[1] = -this.HoleDirection[1];
            tmpopdim[2] = -this.HoleDirection[2];
            if(!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "far side")
                Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleDiamStPnt);
            else
                AdvHoleDiamStPnt = AdvHoleCenterPnt.Clone() as double[];

            double[] AdvHoleDiamStartPnt = new double[3];
            double[] AdvHoleDiamEndPnt = new double[3];
            Vector.FindEndPoint(AdvHoleDiamStPnt, AdvHolediameter * 0.5, this.XDirection, AdvHoleDiamStartPnt);
            Vector.FindEndPoint(AdvHoleDiamStPnt, -AdvHolediameter * 0.5, this.XDirection, AdvHoleDiamEndPnt);
            Vector.FindUnitVector(AdvHoleDiamStartPnt, AdvHoleDiamEndPnt, AdvHoleDiamdirection);
            Vector.Normalize(ref AdvHoleDiamdirection);

            double AdvHolediamlength = AdvHoledepth * 1.25;
            if (AdvHoledepth > AdvHolediameter * 2)
                AdvHolediamlength = AdvHolediameter * 1.25;


            if (ElementName.Contains("Far Side") || (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "far side"))
                AdvHolediamlength = -AdvHolediameter * 0.85;

            double[] AdvHoleDimStPnt = new double[3];
            double[] AdvHoleDimEndPnt = new double[3];
            Vector.FindEndPoint(AdvHoleDiamStartPnt, AdvHolediamlength * 0.65, tmpopdim, AdvHoleDimStPnt);
            Vector.FindEndPoint(AdvHoleDiamEndPnt, AdvHolediamlength * 0.65, tmpopdim, AdvHoleDimEndPnt);

            // The label is the diameter symbol followed by the value in display units.
            string strDimension = this.diameterSymbol.ToString() + " " + this.GetDimValInDisplayUnitsAsString(AdvHolediameter);
            DRARINIXDimensionArrow tmpArrow = CreateDimensionArrow(AdvHoleDimStPnt, AdvHoleDimEndPnt, tmpopdim, strDimension);
            AdvHoleDimArrowDic.Add(tmpArrow);
        }
        /// <summary>
        /// Builds the taper minor diameter arrow: rims at the element's far end for near-side
        /// orientation, at its reference point otherwise, offset half the depth along
        /// HoleDirection, or against it for far-side elements.
        /// </summary>
        private void CreateAdvHoleTaperMinorDiameterDimArrow(string ElementName, double[] AdvHoleCenterPnt, double AdvHoleTaperMinordiameter, double AdvHoledepth, string ElementOrientationType)
        {
            double[] AdvHoleTapMinorDiamStartPnt = new double[3];
            double[] AdvHoleTapMinorDiamEndPnt = new double[3];
            double[] AdvHoleTapMinorDiamStPnt = new double[3];
            double[] tmpopdim = new double[3];
            tmpopdim[0] = -this.HoleDirection[0];
            tmpopdim[1] = -this.HoleDirection[1];
            tmpopdim[2] = -this.HoleDirection[2];
            if (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "near side")
                Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoledepth, this.HoleDirection, AdvHoleTapMinorDiamStPnt);
            else
                AdvHoleTapMinorDiamStPnt = AdvHoleCenterPnt.Clone() as double[];
            Vector.FindEndPoint(AdvHoleTapMinorDiamStPnt, AdvHoleTaperMinordiameter * 0.5, this.XDirection, AdvHoleTapMinorDiamStartPnt);
            Vector.FindEndPoint(AdvHoleTapMinorDiamStPnt, -AdvHoleTaperMinordiameter * 0.5, this.XDirection, AdvHoleTapMinorDiamEndPnt);
            double AdvHoleTapMinordiamlength = -AdvHoledepth;

            if (ElementName.Contains("Far Side") || (!string.IsNullOrEmpty(ElementOrientationType) && ElementOrientationType.ToLower() == "far side"))
                AdvHoleTapMinordiamlength = AdvHoledepth;

            double[] AdvHoleTapMinorDiamStPnt1 = new double[3];
            double[] AdvHoleTapMinorDiamEndPnt1 = new double[3];
            Vector.FindEndPoint(AdvHoleTapMinorDiamStartPnt, AdvHoleTapMinordiamlength * 0.50f, tmpopdim, AdvHoleTapMinorDiamStPnt1);
            Vector.FindEndPoint(AdvHoleTapMinorDiamEndPnt, AdvHoleTapMinordiamlength * 0.50f, tmpopdim, AdvHoleTapMinorDiamEndPnt1);

            string stringDimension = this.diameterSymbol.ToString() + " " + this.GetDimValInDisplayUnitsAsString(AdvHoleTaperMinordiameter);
            DRARINIXDimensionArrow tmpArrow = CreateDimensionArrow(AdvHoleTapMinorDiamStPnt1, AdvHoleTapMinorDiamEndPnt1, tmpopdim, stringDimension);
            AdvHoleDimArrowDic.Add(tmpArrow);
        }
        /// <summary>
        /// Builds an element's depth arrow at diameter × (1 + 0.05 × count) from the axis, on the
        /// -XDirection side for odd counts, running one element depth along HoleDirection, or back
        /// against it for Far Side elements.
        /// </summary>
        private void CreateAdvHoleDepthDimArrow(string ElementName, int elementCnt, double[] AdvHoleCenterPnt, double AdvHoledepth, double AdvHolediameter, double[] AdvHoleDiamdirection)
        {

            double AdvHoleDepthlen = AdvHolediameter * (1.0 + elementCnt * 0.05);
            if ((elementCnt % 2) != 0)
                AdvHoleDepthlen = -AdvHoleDepthlen;
            double AdvHoleDepthVal = AdvHoledepth;
            // tmpAdvHoleDiamdir is the caller's array, so negating it for a far-side element
            // writes into that array; ComputeAdvanceHoleDisplayParams makes a fresh one per
            // element.
            double[] tmpAdvHoleDiamdir = AdvHoleDiamdirection;
            if (ElementName.Contains("Far Side"))
            {
                AdvHoleDepthVal = -AdvHoleDepthVal;
                tmpAdvHoleDiamdir[0] = -AdvHoleDiamdirection[0];
                tmpAdvHoleDiamdir[1] = -AdvHoleDiamdirection[1];
                tmpAdvHoleDiamdir[2] = -AdvHoleDiamdirection[2];
            }
            double[] AdvHoleDepthdimstPnt = new double[3];
            double[] AdvHoleDepthdimEndPnt = new double[3];
            Vector.FindEndPoint(AdvHoleCenterPnt, AdvHoleDepthlen, this.XDirection, AdvHoleDepthdimstPnt);
            Vector.FindEndPoint(AdvHoleDepthdimstPnt, AdvHoleDepthVal, this.HoleDirection, AdvHoleDepthdimEndPnt);
            string tmpDepth = this.GetDimValInDisplayUnitsAsString(AdvHoledepth);
            DRARINIXDimensionArrow tmpArrow = CreateDimensionArrow(AdvHoleDepthdimstPnt, AdvHoleDepthdimEndPnt, tmpAdvHoleDiamdir, tmpDepth);
            AdvHoleDimArrowDic.Add(tmpArrow);



        }
        /// <summary>
        /// Example: factor 1000, precision 2, value 0.01234 gives "12.34", a space and the unit
        /// string.
        /// </summary>
        private string GetDimValInDisplayUnitsAsString(double dDimension)
        {
            double conversionFactorToDocUnits = m_cadDoc.GetDisplayConverFactor();
            string unitAsString = m_cadDoc.GetDocumentDisplayUnitAsString();
            return System.Math.Round(dDimension * conversionFactorToDocUnits, m_cadDoc.GetDocumentPrecession()).ToString() + " " + unitAsString;
        }
        /// <summary>
        /// Configures an arrow with the current text size, black colour, extension lines and the
        /// DIAMETER line type, then computes and draws it at once; Draw replays it later. Depth and
        /// slot length arrows use this same DIAMETER type.
        /// </summary>
        private DRARINIXDimensionArrow CreateDimensionArrow(double[] dim_StartPnt, double[] dim_EndPnt, double[] dDimVerDir, string str_Dimension)
        {
            DRARINIXDimensionArrow OutDimArrow = new DRARINIXDimensionArrow(m_cadDoc, dim_StartPnt, dim_EndPnt, dDimVerDir);
            OutDimArrow.NeedExtensionLine = true;
            OutDimArrow.DimTextSize = this.m_dDimTextSize;
            OutDimArrow.DimensionText = str_Dimension;
            OutDimArrow.DimensionType = DRARINIXDimensionArrow.DimensionLineType.DIAMETER;
            OutDimArrow.ShowDimEndPoints = false;
            OutDimArrow.DimDisplayPreference = DRARINIXDimensionArrow.DimensionDisplayPreference.GLDISPLAY;

            double[] dim_Color = new double[] { 0.0f, 0.0f, 0.0f, 1.0f };
            OutDimArrow.DimensionColor = dim_Color;
            OutDimArrow.DimEndPtColor = dim_Color;
            OutDimArrow.DimTextColor = dim_Color;
            OutDimArrow.ComputeDimensionParams();
            OutDimArrow.DrawDimensionDisplayItem();
            return OutDimArrow;

        }
        /// <summary>
        /// Same set-up as CreateDimensionArrow with the RADIUS line type, used for slot radii from
        /// a centre to a point on the arc.
        /// </summary>
        private DRARINIXDimensionArrow CreateRadiusDimensionArrow(double[] dim_StartPnt, double[] dim_EndPnt, double[] dDimVerDir, string str_Dimension)
        {
            DRARINIXDimensionArrow OutDimArrow = new DRARINIXDimensionArrow(m_cadDoc, dim_StartPnt, dim_EndPnt, dDimVerDir);
            OutDimArrow.NeedExtensionLine = true;
            OutDimArrow.DimTextSize = this.m_dDimTextSize;
            OutDimArrow.DimensionText = str_Dimension;
            OutDimArrow.DimensionType = DRARINIXDimensionArrow.DimensionLineType.RADIUS;
            OutDimArrow.ShowDimEndPoints = false;
            OutDimArrow.DimDisplayPreference = DRARINIXDimensionArrow.DimensionDisplayPreference.GLDISPLAY;
            double[] dim_Color = new double[] { 0.0f, 0.0f, 0.0f, 1.0f };
            OutDimArrow.DimensionColor = dim_Color;
            OutDimArrow.DimEndPtColor = dim_Color;
            OutDimArrow.DimTextColor = dim_Color;
            OutDimArrow.ComputeDimensionParams();
            OutDimArrow.DrawDimensionDisplayItem();
            return OutDimArrow;

        }
        /// <summary>
        /// Reads the stored strings back as numbers for one element. Counterbore, countersunk and
        /// counterdrill types index keys directly, so a missing key there throws KeyNotFoundException.
        /// </summary>
        private void GetAdvHoleDiamAndDepthValues(Dictionary<string, string> PropertiesDict,
                                                    ref double advHolediam, ref double advHoledepth, ref double advHoleCSangle, ref double advHoleCDangle, ref double advHoleTapMinordiameter,
                                                    ref double advHoleTapAngle, ref string advHoleanchorType, ref string advHolebottomType, ref double advHoleBottomangle,ref string ElementOrientationType)
        {
            // Element Type is present in every map, because GetElementPropertiesDict adds it
            // first.
            string holeType = PropertiesDict["Element Type"].ToLower();
            switch (holeType)
            {
                case "counterbore":
                    advHolediam = Convert.ToDouble(PropertiesDict["Counterbore Diameter"]);
                    advHoledepth = Convert.ToDouble(PropertiesDict["Counterbore Depth"]);
                    break;
                case "countersunk":
                    advHolediam = Convert.ToDouble(PropertiesDict["CounterSunk Diameter"]);
                    advHoledepth = Convert.ToDouble(PropertiesDict["CounterSunk Depth"]);
                    advHoleCSangle = Convert.ToDouble(PropertiesDict["CounterSunk Angle"]);
                    break;
                case "counterdrill":
                    advHolediam = Convert.ToDouble(PropertiesDict["CounterDrill Diameter"]);
                    advHoledepth = Convert.ToDouble(PropertiesDict["CounterDrill Depth"]);
                    advHoleCDangle = Convert.ToDouble(PropertiesDict["CounterDrill Angle"]);
                    break;
                case "taper":
                case "taper tap":
                    if (PropertiesDict.ContainsKey("Taper Hole Depth"))
                        advHoledepth = Convert.ToDouble(PropertiesDict["Taper Hole Depth"]);
                    if (PropertiesDict.ContainsKey("Element Orientation Type"))
                        ElementOrientationType = PropertiesDict["Element Orientation Type"];
                    if (PropertiesDict.ContainsKey("Taper Angle"))
                        advHoleTapAngle = Convert.ToDouble(PropertiesDict["Taper Angle"]);
                    if (PropertiesDict.ContainsKey("Anchor Type"))
                        advHoleanchorType = PropertiesDict["Anchor Type"];
                    if (PropertiesDict.ContainsKey("Taper Major Diameter"))
                        advHolediam = Convert.ToDouble(PropertiesDict["Taper Major Diameter"]);
                    if (PropertiesDict.ContainsKey("Taper Minor Diameter"))
                        advHoleTapMinordiameter = Convert.ToDouble(PropertiesDict["Taper Minor Diameter"]);
                    // A taper given by angle with one diameter missing gets the other from the
                    // depth. Example: depth 10, half angle with tangent 0.1, major 10, no bottom
                    // anchor: minor 8. When both diameters are present they are kept.
                    if (advHoleTapAngle > 0 && (advHolediam == 0 || advHoleTapMinordiameter == 0))
                    {
                        double taperdepth = advHoledepth * Math.Tan(advHoleTapAngle * 0.5f);
                        if(!string.IsNullOrEmpty(advHoleanchorType) && advHoleanchorType.ToLower() == "bottom")
                            advHolediam = advHoleTapMinordiameter + taperdepth * 2.0f;
                        else
                            advHoleTapMinordiameter = advHolediam - taperdepth * 2.0f;
                    }
                    break;
                case "simple":
                case "straight":
                // Simple, straight, straight tap and any other type read the shared Diameter and
                // Depth keys when present.
                default:
                    if (PropertiesDict.ContainsKey("Diameter"))
                        advHolediam = Convert.ToDouble(PropertiesDict["Diameter"]);
                    if (PropertiesDict.ContainsKey("Depth"))
                        advHoledepth = Convert.ToDouble(PropertiesDict["Depth"]);
                    break;
            }
            if (PropertiesDict.ContainsKey("Bottom Type"))
                advHolebottomType = PropertiesDict["Bottom Type"];

            if (PropertiesDict.ContainsKey("Bottom Angle"))
                advHoleBottomangle = Convert.ToDouble(PropertiesDict["Bottom Angle"]);
        }
        /// <summary>
        /// Finds the model face linked to the feature, asks for its axis direction and returns it
        /// reversed; without a feature node the zero vector is returned.
        /// </summary>
        private double[] ComputeAxisDirection()
        {
            double[] AxisDir = new double[3];
            if (m_FeatNode != null)
            {
                List<int> faceIdsList = new List<int>();
                List<int> bodyIdsList = new List<int>();
                
                    m_FeatNode.GetFaceAndBodyIDs(ref faceIdsList, ref bodyIdsList);
                


                PsUtility.FaceGetAxisLocationAndRefDir(GetPSFaceTag(faceIdsList, bodyIdsList), AxisDir, false, null, false, null);
                AxisDir[0] = AxisDir[0] * -1;
                AxisDir[1] = AxisDir[1] * -1;
                AxisDir[2] = AxisDir[2] * -1;
            }
            return AxisDir;
        }
        /// <summary>
        /// Searches the faces of each solid or sheet body listed for the feature and returns the
        /// last face whose feature attribute id is in faceIdsList, or 0 when none matches.
        /// Attribute ids are parsed with Convert.ToInt32, so a non-numeric id throws
        /// FormatException.
        /// </summary>
        private int GetPSFaceTag(List<int> faceIdsList, List<int> bodyIdsList)
        {
            int psFaceTag = 0;
            FileItemNode ownerFile = (this.m_FeatNode.OriginalParent as EntityItemNode).Parent as FileItemNode;
            if (ownerFile != null)
            {
                foreach (int id in bodyIdsList)
                {
                    EntityItemNode bodyNode = ownerFile.GetNodeFromDataId(id.ToString()) as EntityItemNode;
                    if (bodyNode != null)
                    {
                        int body = bodyNode.GetOriginalBody();
                        if (PsUtility.IsSolidBody(body) || PsUtility.IsSheetBody(body))
                        {
                            List<int> entities = new List<int>();
                            PsUtility.GetFaceList(body, ref entities);
                            foreach (int entity in entities)
                            {
                                string attrId = string.Empty;
                                if (PsUtility.GetFeatureFaceAttribute(entity, ref attrId))
                                {
                                    if (faceIdsList.Contains(Convert.ToInt32(attrId)))
                                        psFaceTag = entity;

                                }
                            }
                        }
                    }
                }
            }
            return psFaceTag;

        }
        /// <summary>
        /// Formats the labels: each positive length times the display factor, rounded to the
        /// document precision, then a space and the unit; angles, held in radians, use the angular
        /// factor and unit, and diameter labels start with diameterSymbol. Example: depth 12.3456,
        /// factor 1, precision 2 gives "12.35" and the unit. Labels for zero values stay empty.
        /// </summary>
        private void UpdateDiaAndDepthValues()
        {
            double conversionFactorToDocUnits = m_cadDoc.GetDisplayConverFactor();
            string unitAsString = m_cadDoc.GetDocumentDisplayUnitAsString();
            double angleconversionfactorToDocUnits = m_cadDoc.GetAngularDisplayConverFactor();
            string angleunitAsString = m_cadDoc.GetDocumentDisplayAngularUnitAsString();
            int precesion = m_cadDoc.GetDocumentPrecession();

            if (this.depth > 0)
            {
                double tmpdepth = System.Math.Round(depth * conversionFactorToDocUnits, precesion);
                this.strDepth = tmpdepth.ToString() + " " + unitAsString;
            }
            if (this.diameter >0)
            {
                double tmpdiameter = System.Math.Round(diameter * conversionFactorToDocUnits, precesion);
                this.strDiameter = this.diameterSymbol.ToString() + " " + tmpdiameter.ToString() + " " + unitAsString;
            }
            #region SlotDimVal
            if (this.slotLength  > 0)
            {
                // Slot length is rounded to 4 decimals rather than to the document precision.
                double tmpslotlen = System.Math.Round(slotLength * conversionFactorToDocUnits, 4);
                this.strSlotLength = tmpslotlen.ToString() + " " + unitAsString;
            }
            if (this.CBdiameter > 0)
            {
                double tmpCBdiameter = System.Math.Round(CBdiameter * conversionFactorToDocUnits, precesion);
                this.strCBDiameter = this.diameterSymbol.ToString() + " " + tmpCBdiameter.ToString() + " " + unitAsString;
            }
            if (this.CBdepth > 0)
            {
                double tmpCBdepth = System.Math.Round(CBdepth * conversionFactorToDocUnits, precesion);
                this.strCBDepth = tmpCBdepth.ToString() + " " + unitAsString;
            }
            if (this.CSdiameter > 0)
            {
                double tmpCSdiameter = System.Math.Round(CSdiameter * conversionFactorToDocUnits, precesion);
                this.strCSDiameter = this.diameterSymbol.ToString() + " " + tmpCSdiameter.ToString() + " " + unitAsString;
            }
            if (this.slotRadius > 0)
            {
                double tmpslotrad = System.Math.Round(slotRadius * conversionFactorToDocUnits, precesion);
                this.strSlotRadius = tmpslotrad.ToString() + " " + unitAsString;
            }
            if (this.CBSlotRadius > 0)
            {
                double tmpCBSlotrad = System.Math.Round(CBSlotRadius * conversionFactorToDocUnits, precesion);
                this.strCBSlotRadius = tmpCBSlotrad.ToString() + " " + unitAsString;
            }
            if (this.CSSlotRadius > 0)
            {
                double tmpCSSlotrad = System.Math.Round(CSSlotRadius * conversionFactorToDocUnits, precesion);
                this.strCSSlotRadius = tmpCSSlotrad.ToString() + " " + unitAsString;
            }

            #endregion

            #region CSDimVal
            if (this.CSdepth > 0)
            {
                double tmpCSdepth = System.Math.Round(CSdepth * conversionFactorToDocUnits, precesion);
                this.strCSDepth = tmpCSdepth.ToString() + " " + unitAsString;
            }
            if (this.CSangle > 0)
            {
                double tmpCSAngle = System.Math.Round(CSangle * angleconversionfactorToDocUnits, precesion);
                this.strCSAngle = tmpCSAngle.ToString() + " " + angleunitAsString;
            }
            #endregion

            #region CDDimVal
            if (this.CDdiameter > 0)
            {
                double tmpCDdiameter = System.Math.Round(CDdiameter * conversionFactorToDocUnits, precesion);
                this.strCDDiameter = this.diameterSymbol.ToString() + " " + tmpCDdiameter.ToString() + " " + unitAsString;
            }
            if (this.CDdepth > 0)
            {
                double tmpCDdepth = System.Math.Round(CDdepth * conversionFactorToDocUnits, precesion);
                this.strCDDepth = tmpCDdepth.ToString() + " " + unitAsString;
            }
            if (this.CDangle > 0)
            {
                double tmpCDAngle = System.Math.Round(CDangle * angleconversionfactorToDocUnits, precesion);
                this.strCDAngle = tmpCDAngle.ToString() + " " + angleunitAsString;
            }
            #endregion

            #region Taper Dim Val
            if (this.TaperMinordiameter > 0)
            {
                double tmpTaperMinordiameter = System.Math.Round(TaperMinordiameter * conversionFactorToDocUnits, precesion);
                this.strTaperMinordiameter = this.diameterSymbol.ToString() + " " + tmpTaperMinordiameter.ToString() + " " + unitAsString;
            }
            if (this.Taperangle > 0)
            {
                double tmpTaperangle = System.Math.Round(Taperangle * angleconversionfactorToDocUnits, precesion);
                this.strTaperAngle = tmpTaperangle.ToString() + " " + angleunitAsString;
            }
            #endregion
            #region ThreadDepth
            if (this.ThreadDepth > 0)
            {
                double tmpThreaddepth = System.Math.Round(ThreadDepth * conversionFactorToDocUnits, precesion);
                this.strThreadDepth = tmpThreaddepth.ToString() + " " + unitAsString;
            }
            #endregion
            #region SPF Val
            if (this.SPFdiameter > 0)
            {
                double tmpSPFdiameter = System.Math.Round(SPFdiameter * conversionFactorToDocUnits, precesion);
                this.strSPFDiameter = this.diameterSymbol.ToString() + " " + tmpSPFdiameter.ToString() + " " + unitAsString;
            }
            if (this.SPFdepth > 0)
            {
                double tmpSPFdepth = System.Math.Round(SPFdepth * conversionFactorToDocUnits, precesion);
                this.strSPFDepth = tmpSPFdepth.ToString() + " " + unitAsString;
            }
            #endregion
            #region Bottom Angle
            if (this.BottomAngle > 0)
            {
                double tmpBottomangle = System.Math.Round(BottomAngle * angleconversionfactorToDocUnits, precesion);
                this.strBottomAngle = tmpBottomangle.ToString() + " " + angleunitAsString;
            }
            #endregion
        }
        /// <summary>
        /// Reads the base values with the parser that matches the hole type, dividing lengths by
        /// convfactor and converting angles from degrees to radians. The centre is scaled and moved
        /// by the feature's full transformation; in assemblies the axis is turned by the file's
        /// cumulative transformation.
        /// </summary>
        private void GetHoleFeatureParameters()
        {
            System.Collections.SortedList propertiesList = m_FeatNode.GetPropertiesAsList();
            EsTransfMatrix transfMatrixObj = GetTransfMatrixObj();
            switch (strholeType.ToLower())
            {

                case "simple":
                case "slot":
                    {
                        SimpleHole holeCutout = SimpleHole.GetSimpleHoleParameters(propertiesList);
                        this.diameter = holeCutout.Diameter / this.convfactor;
                        this.depth = holeCutout.Depth / this.convfactor;
                        this.holecenter = holeCutout.Center;
                        this.HoleDirection = holeCutout.Direction;
                        if ((this.strholeType.ToLower() == "slot") && this.diameter > 0)
                            this.slotRadius = this.diameter * 0.5;

                        break;
                    }
                case "counterbore":
                case "counterbore slot":
                    {
                        CounterBoreHole holeCutout = CounterBoreHole.GetCBoreHoleParameters(propertiesList);
                        this.diameter = holeCutout.Diameter / this.convfactor;
                        this.depth = holeCutout.Depth / this.convfactor;
                        this.holecenter = holeCutout.Center;
                        this.HoleDirection = holeCutout.Direction;
                        this.CBdiameter = holeCutout.CBore_Diameter / this.convfactor;
                        this.CBdepth = holeCutout.CBore_Depth / this.convfactor;
                        if ((this.strholeType.ToLower() == "counterbore slot") && this.CBdiameter > 0)
                        {
                            this.slotRadius = this.diameter * 0.5;
                            this.CBSlotRadius = this.CBdiameter * 0.5;
                        }
                        break;
                    }
                case "countersunk":
                case "countersunk slot":
                    {
                        CounterSunkHole holecutout = CounterSunkHole.GetCSunkHoleParameters(propertiesList);
                        this.diameter = holecutout.Diameter / this.convfactor;
                        this.depth = holecutout.Depth / this.convfactor;
                        this.holecenter = holecutout.Center;
                        this.HoleDirection = holecutout.Direction;
                        this.CSangle = holecutout.CSunk_Angle * System.Math.PI / 180.0;
                        this.CSdepth = holecutout.CSunk_Depth / this.convfactor;
                        this.CSdiameter = holecutout.CSunk_Diamter / this.convfactor;
                        if ((this.strholeType.ToLower() == "countersunk slot") && this.CSdiameter > 0)
                        {
                            this.slotRadius = this.diameter * 0.5;
                            this.CSSlotRadius = this.CSdiameter * 0.5;
                        }
                        break;
                    }
                case "counterdrill":
                    {
                        CounterDrillHole holecutout = CounterDrillHole.GetCDrillHoleParameters(propertiesList);
                        this.diameter = holecutout.Diameter / this.convfactor;
                        this.depth = holecutout.Depth / this.convfactor;
                        this.holecenter = holecutout.Center;
                        this.HoleDirection = holecutout.Direction;
                        this.CDdiameter = holecutout.CDrill_Diameter / this.convfactor;
                        this.CDdepth = holecutout.CDrill_Depth / this.convfactor;
                        this.CDangle = holecutout.CDrill_Angle * System.Math.PI / 180.0;
                        break;
                    }
                case "taper":
                case "drill":
                    {
                        TaperedHole holecutout = TaperedHole.GetTaperedHoleParameters(propertiesList);
                        this.AnchorType = holecutout.AnchorType;
                        // The anchor decides where the reported diameter goes: a bottom anchor
                        // makes it the minor diameter, any other anchor the main one; a zero
                        // diameter is not stored.
                        if (AnchorType.ToLower() == "top" && holecutout.Diameter >0)
                            this.diameter = holecutout.Diameter / this.convfactor;
                        else if (AnchorType.ToLower() == "bottom" && holecutout.Diameter >0)
                            this.TaperMinordiameter = holecutout.Diameter / this.convfactor;
                        else if (holecutout.Diameter >0)
                            this.diameter = holecutout.Diameter / this.convfactor;
                        this.depth = holecutout.Depth / this.convfactor;
                        this.holecenter = holecutout.Center;
                        this.HoleDirection = holecutout.Direction;
                        this.Taperangle = holecutout.Taper_Angle * System.Math.PI / 180.0;
                        break;
                    }
                case "advanced":
                case "straight":
                case "spotface":
                default:
                    this.diameter = m_FeatNode.GetHoleDiamter() / this.convfactor;
                    this.depth = m_FeatNode.GetHoleDepth() / this.convfactor;
                    this.holecenter = m_FeatNode.GetHoleCenter();
                    this.HoleDirection = m_FeatNode.GetHoleDirection();
                    break;
            }

            // The raw centre is scaled here, after the switch, for every hole type.
            this.holecenter[0] = this.holecenter[0] / this.convfactor;
            this.holecenter[1] = this.holecenter[1] / this.convfactor;
            this.holecenter[2] = this.holecenter[2] / this.convfactor;
            this.HoleCenterPnt = transfMatrixObj.TransformPoint(this.holecenter);

            if (m_cadDoc.IsAssembly())
            {
                EsTransfMatrix assyMatObj = new EsTransfMatrix((((this.m_FeatNode.OriginalParent as EntityItemNode).Parent) as FileItemNode).GetTransformation_Cum());
                this.HoleDirection = assyMatObj.TransformVector(HoleDirection);
            }
            // Bottom type and angle are read at the feature level for every hole type.
            if (propertiesList.Contains("Bottom Type"))
                this.BottomType = propertiesList["Bottom Type"].ToString();
            if (propertiesList.Contains("Bottom Angle"))
                this.BottomAngle = Convert.ToDouble(propertiesList["Bottom Angle"], CultureInfo.InvariantCulture) * System.Math.PI / 180.0;

        }
        /// <summary>
        /// Frees every arrow's GL list and resources, and the node's own list. The fields still
        /// point at the released arrows, because ClearDimensionArrow nulls only its own copy of the
        /// reference, so the next Draw builds them again.
        /// </summary>
        public void ClearDimensionArrowsGlList()
        {
            ClearDimensionArrow(diamArrow);
            ClearDimensionArrow(depthArrow);
            ClearDimensionArrow(CBdiamArrow);
            ClearDimensionArrow(CBdepthArrow);
            ClearDimensionArrow(CSdiamArrow);
            ClearDimensionArrow(CSdepthArrow);
            ClearDimensionArrow(CDdiamArrow);
            ClearDimensionArrow(CDdepthArrow);
            ClearDimensionArrow(TaperMinordiamArrow);
            ClearDimensionArrow(ThreaddepthArrow);
            ClearDimensionArrow(SPFdiamArrow);
            ClearDimensionArrow(SPFdepthArrow);
            if (this.AdvHoleDimArrowDic !=null && this.AdvHoleDimArrowDic.Count >0)
            {
                foreach(DRARINIXDimensionArrow dimArrow in this.AdvHoleDimArrowDic)
                {
                    ClearDimensionArrow(dimArrow);
                }
            }
            if (GlUtility.IsGLList(m_NodeID))
            {
                GlUtility.DeleteGLList(m_NodeID);
            }
            // Draw checks this flag and rebuilds the arrows before it records again.
            bArrowsCleared = true;

        }
        private void ClearDimensionArrow(DRARINIXDimensionArrow dimArrow)
        {
            if (dimArrow != null)
            {
                // Null arrows are skipped; otherwise the arrow's own GL list is cleared before its
                // other resources are released.
                dimArrow.ClearGlList();
                dimArrow.ReleaseMemory();
                dimArrow=null;
            }
        }

    }
}
