/*
 * Computes and draws a dimension annotation with arrows: a linear distance between two points, a
 * diameter or a radius. It renders either as a cached OpenGL display list or as a PMI item in the
 * document tree. A caller supplies the measured points and a vertical direction, sets text and
 * colours, and calls ComputeDimensionParams. That method derives the text direction, normal,
 * extension lines, inside or outside placement and text start point into shared fields, and
 * DrawDimensionDisplayItem then renders from those fields. The computation edits the arrow points
 * and direction arrays in place, so Initialise restores them from the stored source values before
 * each recompute, as UpdateDimensionString does. For PMI output, CreateDisplayItem expresses the
 * geometry in the text plane through an inverted transform and packs it into structures allocated
 * with Marshal.AllocHGlobal.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.DisplayUtility;
using UnifiedInterop;
using DRARINIX.OpenGL;
using DRARINIX.DisplayComponent;
using DRARINIX.MathUtil;
using DRARINIX.Drivers;

namespace DRARINIX.CADDocuments
{
	/// <summary>
	/// Provides a generic implementation for Dimensions drawn with arrows.
	/// Dimensions can either be
	/// 1. Specified as a Line dimension between two points
	/// 2. Specified as a Radius dimension
	/// 3. Specified as a Diameter dimension
	/// </summary>
	public class DRARINIXDimensionArrow
	{
		//Array for saving Text direction and Vertical direction
		private double [] m_dTextDir, m_dVerticalDir, m_dTextVerticalDir, m_dNormalDir;
		/// <summary>
		/// Extension line geometry: each line starts at one measured point and ends where
		/// EvaluateExtensionLineParams offsets it; Initialise replaces these with fresh zeroed
		/// arrays.
		/// </summary>
		private double [] m_ExtLine1_StartPnt = new double [3];
		private double [] m_ExtLine2_StartPnt = new double [3];
		private double [] m_ExtLine1_EndPnt = new double [3];
		private double [] m_ExtLine2_EndPnt = new double [3];
		private ArrayList m_Extn1SprtLn = new ArrayList();
		private ArrayList m_Extn2SprtLn = new ArrayList();
		//Arrays for storing geometry attributes
		//Start and End points of the two objects
		private double [] m_dDimensionStartPoint, m_dDimensionEndPoint;
		//Arrow Start and End Ponts
		private double [] m_dDimArrowStartPoint, m_dDimArrowEndPoint;
		//Text Start Points
		private double [] m_dTextStartPoint; 
		//Text Length and Height
		private double m_dTextLength, m_dTextHeight;
		//Left and Right Arrow EndPoints
		private double [] m_dLeftArrowEndPoint, m_dRightArrowEndPoint;
		//dimension Color
		private double[] m_dDimColor, m_dTextColor, m_dExtnLineColor, m_dSupportLineColor, m_dArrowTailColor;
		/// <summary>
		/// Colours are RGBA arrays; drawing uses one only when it holds four components (more than
		/// three for extension and support lines) and otherwise falls back to opaque red, or black
		/// for points and text.
		/// </summary>
		private double[] m_dArrowColor, m_dDimEndPtColor;

		/// <summary>
		/// Empty by default, in which case DrawGlDimensions skips drawing text.
		/// </summary>
		private string m_sDimensionText = "";//Text string
		/// <summary>
		/// Scale used to measure the text, to draw it, and to size the exported PMI arrows and
		/// characters.
		/// </summary>
		private double m_dTextSize = DisplayUtility.GlUtility.GL3DTextHeight; //Text Scaling Factor

		/// <summary>
		/// Name of the GL display list that caches the drawing; Initialise deletes the old list and
		/// takes a new name, so each recompute records into a fresh list.
		/// </summary>
		private int glListId = -1;//Global List id
		private bool m_bNeedExtnLine = true;
		/// <summary>
		/// Placement actually chosen by ComputeDimensionParams; it steers drawing, the PMI
		/// prefix/suffix flag and the text position flag.
		/// </summary>
		private DimensionLinePosition m_nDimPosition = DimensionLinePosition.INSIDE;
		/// <summary>
		/// With AUTOMATIC, ComputeDimensionParams decides from the dimension length and the text
		/// size; any other value is copied as the placement.
		/// </summary>
		private DimensionLinePosition m_nDimTextPrefPos = DimensionLinePosition.AUTOMATIC;//Text Pos Pref
		/// <summary>
		/// PMI node made by CreateDisplayItem; Initialise, ClearGlList, ReleaseMemory and every new
		/// CreateDisplayItem call remove it from its tree first.
		/// </summary>
		private PMIItemNode m_dimPmiItem = null;
		/// <summary>
		/// The radius text flag is set only by ReOrientText; it flips where radius text sits and
		/// which way IsArrowReversed reports the arrows.
		/// </summary>
		private bool		m_bIsComputationDone = false, m_bRadiusDimTextRev = false, m_bShowEndPoints = false;
		/// <summary>
		/// Source of the document tree, unit, precision, angular factor and node factory used by
		/// the PMI export.
		/// </summary>
		private CADDocumentBase cadDocBase = null;
		//Necessary Info For a Dimension
		private DimensionLineType m_DimType = DimensionLineType.LINE;
		/// <summary>
		/// GLDISPLAY records raw OpenGL calls; PMIDISPLAY builds a PMI item and records only point
		/// markers plus its redraw.
		/// </summary>
		private DimensionDisplayPreference m_nDispPref = DimensionDisplayPreference.GLDISPLAY;// default gl display.

		#region Public Interface Class
		public enum DimensionDisplayPreference
		{
			GLDISPLAY,
			PMIDISPLAY
		}

		/// <summary>
		/// INSIDE starts at 1, so OUTSIDE is 2 and AUTOMATIC is 3.
		/// </summary>
		public enum DimensionLinePosition{ INSIDE = 1, OUTSIDE, AUTOMATIC }
		public enum DimensionLineType{ LINE, DIAMETER, RADIUS }
		/// <summary>
		/// Chooses which of the two extension-line lists AddSupportLine appends to.
		/// </summary>
		public enum SUPPORTLINEPARENT { EXTENSIONLINE1, EXTENSIONLINE2 }
		public DimensionLineType DimensionType
		{
			get { return m_DimType; }
			set { m_DimType = value; }
		}
		/// <summary>
		/// Setting the text measures it at the current DimTextSize, so set the size first; a later
		/// size change keeps the old length and height until the text is assigned again.
		/// </summary>
		public string DimensionText
		{
			get{return m_sDimensionText;}
			set
			{
				m_sDimensionText = value;
				//Get the Length of the Text
				GlUtility.SetGlTextSize(m_dTextSize);
				// GlStringLength gives the extent along the text direction and GlStringWidth is
				// kept as the height; both feed the inside/outside test and every text offset.
				m_dTextLength = GlUtility.GlStringLength(m_sDimensionText);
				m_dTextHeight = GlUtility.GlStringWidth(m_sDimensionText);
			}
		}
		/// <summary>
		/// Point and direction setters store a Clone of the incoming array, so later edits by the
		/// caller do not reach this object, and a null value throws because Clone is called on it;
		/// getters hand out the stored array itself.
		/// </summary>
		public double [] DimensionStPt
		{
			get{return m_dDimensionStartPoint;}
			set
			{
				if( m_dDimensionStartPoint != null )
				{
					m_dDimensionStartPoint = null;
				}
				m_dDimensionStartPoint = (double [])value.Clone();
			}
		}
		public double [] DimensionEndPt
		{
			get{return m_dDimensionEndPoint;}
			set
			{
				if( m_dDimensionEndPoint != null )
				{
					m_dDimensionEndPoint = null;
				}
				m_dDimensionEndPoint = (double [])value.Clone();
			}
		}
		/// <summary>
		/// Arrow points start as copies of the measured points, but EvaluateExtensionLineParams and
		/// ReOrientText write into them in place.
		/// </summary>
		private double [] DimArrowStPt
		{			
			get{return m_dDimArrowStartPoint;}
			set
			{
				if( m_dDimArrowStartPoint != null )
				{
					m_dDimArrowStartPoint = null;
				}
				m_dDimArrowStartPoint = (double [])value.Clone();
			}
		}
		private double [] DimArrowEndPt
		{
			get{return m_dDimArrowEndPoint;}
			set
			{
				if( m_dDimArrowEndPoint != null )
				{
					m_dDimArrowEndPoint = null;
				}
				m_dDimArrowEndPoint = (double [])value.Clone();
			}
		}
		/// <summary>
		/// Working vertical direction; placement code negates or overwrites it in place, while
		/// DimTextVertDir keeps the value Initialise restores it from.
		/// </summary>
		private double [] DimVertDir
		{ 
			get 
			{
				return m_dVerticalDir;
			}
			set
			{
				if( m_dVerticalDir != null )
				{
					m_dVerticalDir = null;
				}
				m_dVerticalDir = (double [])value.Clone();			
			}
		}
		/// <summary>
		/// When left null, ComputeDimensionParams sets it to the unit vector from arrow start to
		/// arrow end.
		/// </summary>
		public double [] DimTextDir
		{
			get{return m_dTextDir;}
			set
			{
				if( m_dTextDir != null )
				{
					m_dTextDir = null;
				}
				m_dTextDir = (double [])value.Clone();
			}
		}
		public double [] DimTextVertDir
		{
			get{return m_dTextVerticalDir;}
			set
			{
				if( m_dTextVerticalDir != null )
				{
					m_dTextVerticalDir = null;
				}
				m_dTextVerticalDir = (double [])value.Clone();
			}
		}
		/// <summary>
		/// Rebuilt as the cross product of text and vertical direction whenever it is null or zero.
		/// </summary>
		public double [] DimNormalDir
		{
			get{return m_dNormalDir;}
			set
			{
				if( m_dNormalDir != null )
				{
					m_dNormalDir = null;
				}
				m_dNormalDir = (double [])value.Clone();
			}
		}
		/// <summary>
		/// Zero or negative sizes are ignored and the previous size stays, e.g. setting -1 leaves
		/// the default GL3DTextHeight.
		/// </summary>
		public double DimTextSize
		{	
			get { return m_dTextSize; } 
			set 
			{ 
				if( value > 0 ) 
				{
					m_dTextSize = value; 
				} 
			}
		}
		/// <summary>
		/// Also copies the value into every part colour, so assign it before any per-part colour;
		/// assigning it later overwrites those.
		/// </summary>
		public double[] DimensionColor
		{
			get { return m_dDimColor; }
			set 
			{ 
				if( m_dDimColor != null)
				{
					m_dDimColor = null;
				}
				m_dDimColor = (double[])value.Clone();
				// Each part setter clones again, so the parts never share one array.
				DimTextColor = value;
				DimArrowHeadColor = value;
				DimArrowTailColor = value;
				DimArrowExtnLineColor = value;
				DimArrowSupportLineColor = value;
				DimEndPtColor = value;
			}
		}
		public double[] DimTextColor
		{
			get { return m_dTextColor; }
			set 
			{ 
				if( m_dTextColor != null)
				{
					m_dTextColor = null;
				}
				m_dTextColor = (double[])value.Clone();
			}
		}
		public double[] DimArrowHeadColor
		{
			get { return m_dArrowColor; }
			set 
			{ 
				m_dArrowColor = (double[])value.Clone();
			}
		}
		public double[] DimEndPtColor
		{
			get { return m_dDimEndPtColor; }
			set
			{
				m_dDimEndPtColor = (double[])value.Clone();
			}
		}
		public double[] DimArrowTailColor
		{
			get { return m_dArrowTailColor; }
			set 
			{ 
				m_dArrowTailColor = (double[])value.Clone();
			}
		}
		public double[] DimArrowExtnLineColor
		{
			get { return m_dExtnLineColor; }
			set 
			{ 
				m_dExtnLineColor = (double[])value.Clone();
			}
		}
		public double[] DimArrowSupportLineColor
		{
			get { return m_dSupportLineColor; }
			set 
			{ 
				m_dSupportLineColor = (double[])value.Clone();
			}
		}
		public bool ShowDimEndPoints
		{
			get{ return m_bShowEndPoints; }
			set{ m_bShowEndPoints = value; }
		}
		public bool NeedExtensionLine
		{
			get { return m_bNeedExtnLine; }
			set { m_bNeedExtnLine = value; }
		}
		/// <summary>
		/// Write-only; it takes effect at the next ComputeDimensionParams.
		/// </summary>
		public DimensionLinePosition DimTextPreferredPosition
		{
			set{ m_nDimTextPrefPos = value; }
		}
		public DimensionDisplayPreference DimDisplayPreference
		{
			set { m_nDispPref = value; }
		}
		/// <summary>
		/// Checks only the working vertical direction and both arrow points; the measured points
		/// and the text are checked elsewhere.
		/// </summary>
		public bool EssentialParamsDefined
		{
			get
			{
				if (DimVertDir != null &&
					DimArrowStPt != null &&
					DimArrowEndPt != null)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Set true only by a successful ComputeDimensionParams; Initialise, UpdateDimensionString
		/// and a failed essential-parameter check clear it, and both draw paths require it.
		/// </summary>
		public bool AreParamsComputed
		{
			get { return m_bIsComputationDone; }
			private set { m_bIsComputationDone = value; }
		}
		#endregion

		#region Private Variables
		private double [] DimTextStartPoint
		{
			get{return m_dTextStartPoint;}
			set
			{
				if( m_dTextStartPoint != null )
				{
					m_dTextStartPoint = null;
				}
				m_dTextStartPoint = (double [])value.Clone();
			}
		}
		#endregion
		/// <summary>
		/// Each non-null argument is stored twice, as the kept source (DimensionStPt,
		/// DimensionEndPt, DimTextVertDir) and as the working copy the computation changes; a null
		/// one leaves both unset, so EssentialParamsDefined stays false until the source is set and
		/// UpdateDimensionString runs Initialise.
		/// </summary>
		public DRARINIXDimensionArrow(CADDocumentBase cadDocument, double [] dimStPt, double [] dimEndPt, double [] dVertDir)
		{
			cadDocBase = cadDocument;
			if (dimStPt != null)
			{
				DimensionStPt = dimStPt;
				DimArrowStPt = dimStPt;
			}
			if (dimEndPt != null)
			{
				DimensionEndPt = dimEndPt;
				DimArrowEndPt = dimEndPt;
			}
			if (dVertDir != null)
			{
				DimTextVertDir = dVertDir;
				DimVertDir = dVertDir;
			}
			glListId = UniqueIDGenerator.GetUniqueTag();
		}		
		#region Public Methods

		/// <summary>
		/// Clears every derived value and restores the working arrays from the sources, so a
		/// recompute starts from the measured points rather than from already offset arrow points
		/// or a negated vertical direction. Text, colours, preferences and support lines are kept.
		/// </summary>
		private void Initialise()
		{
			// A text direction or normal set by the caller is dropped here and rederived during
			// the next computation.
			m_dTextDir = null;
			m_dVerticalDir = null;
			if (DimTextVertDir != null)
			{
				DimVertDir = DimTextVertDir;
			}
			m_dNormalDir = null;
			m_dDimArrowStartPoint = null;
			if (DimensionStPt != null)
			{
				DimArrowStPt = DimensionStPt;
			}
			m_dDimArrowEndPoint = null;
			if (DimensionEndPt != null)
			{
				DimArrowEndPt = DimensionEndPt;
			}

			m_dTextStartPoint = null;
			m_ExtLine1_StartPnt = null;
			m_ExtLine1_StartPnt = new double [3];
			m_ExtLine2_StartPnt = null;
			m_ExtLine2_StartPnt = new double [3];
			m_ExtLine1_EndPnt = null;
			m_ExtLine1_EndPnt = new double [3];
			m_ExtLine2_EndPnt = null;
			m_ExtLine2_EndPnt = new double [3];
			// Text extents are zeroed; UpdateDimensionString assigns the text right after, which
			// measures it again.
			m_dTextLength = 0;
			m_dTextHeight = 0;
			m_dLeftArrowEndPoint = null;
			m_dRightArrowEndPoint = null;
			m_bIsComputationDone = false;

			// The old list is deleted before a new name is taken, so the old name does not keep a
			// recorded list.
			if (GlUtility.IsGLList((uint)glListId))
			{
				GlUtility.DeleteGLList((uint)glListId);
			}
			glListId = UniqueIDGenerator.GetUniqueTag();
			if (m_dimPmiItem != null)
			{
				m_dimPmiItem.Remove();
				m_dimPmiItem = null;
			}
		}

		/// <summary>
		/// This function computes the rest of the Dimension parameters if its Essential parameters
		/// are present.
		/// Essential parameters are:
		/// 1. VerticalDir
		/// 2. Arrow Start Point & Arrow End Point
		/// 
		/// </summary>
		/// <returns>true, if Essential Parameters is enough to compute rest of the dimension params</returns>
		public bool ComputeDimensionParams()
		{
			// Missing vertical direction, missing arrow point or null text fails here and marks
			// the parameters as not computed.
			if (!EssentialParamsDefined || DimensionText == null)
			{
				AreParamsComputed = false;
				return false;
			}

			double distance = Vector.Distance(DimArrowStPt, DimArrowEndPt);
			// Arrow points closer than 1e-6 have no direction to measure along, so it fails;
			// unlike the check above, it leaves AreParamsComputed unchanged.
			if (distance < 1e-6)
			{
				return false;
			}

			//Get Text Dir			
			if (DimTextDir == null)
			{
				double [] dTextDir = new double[3];
				// E.g. arrow points (0,0,0) and (10,0,0) give a text direction of (1,0,0).
				Vector.FindUnitVector(DimArrowStPt, DimArrowEndPt, dTextDir);
				DimTextDir = dTextDir;
				dTextDir = null;
			}
			if (DimTextDir != null && DimVertDir != null)
			{
				if ((DimNormalDir == null)||(Vector.IsZeroVector(DimNormalDir)))
				{
					DimNormalDir = VectorMath.VectorCross(DimTextDir,DimVertDir);
				}
			}
			///Evaluate Extension Lines
			if (DimensionType == DimensionLineType.LINE && NeedExtensionLine)
			{
				// Only LINE dimensions get extension lines; this moves both arrow points by the
				// same offset, so the distance measured above still holds for the placement test.
				EvaluateExtensionLineParams(DimArrowStPt, DimArrowEndPt, distance);
			}
			if (m_nDimTextPrefPos == DimensionLinePosition.AUTOMATIC)
			{
				// E.g. distance 10, text length 4 and height 1: 10 > 5, so the text goes INSIDE;
				// with distance 4 it goes OUTSIDE.
				m_nDimPosition = distance > (m_dTextLength + m_dTextHeight ) ? DimensionLinePosition.INSIDE : DimensionLinePosition.OUTSIDE;
			}
			else
			{
				m_nDimPosition = m_nDimTextPrefPos;
			}
			if (m_nDimPosition == DimensionLinePosition.INSIDE)
			{
				GetEnclosedTextParams();
			}
			else //OUTSIDE
			{
				GetOutsideTextParams();				
			}
			AreParamsComputed = true;
			return true;
			
		}
		/// <summary>
		/// Projects the arrow start and a point 5 units along the vertical direction to screen
		/// coordinates. When the start's screen y is greater, a radius only sets the text flag,
		/// while other types swap the two arrow points and negate the vertical direction, all in
		/// place.
		/// </summary>
		private void ReOrientText()
		{			
			double[] tempSt = new double[3];
			double[] tempEnd = new double[3];
			double[] scrTempEnd = new double[3];

			GlUtility.ConvertGlPntToScreenPnt(DimArrowStPt, tempSt);

			Vector.FindEndPoint(DimArrowStPt, 5, DimVertDir, tempEnd);
			GlUtility.ConvertGlPntToScreenPnt(tempEnd, scrTempEnd);
			if (tempSt[1] > scrTempEnd[1])
			{
				if (DimensionType == DimensionLineType.RADIUS)
				{
					m_bRadiusDimTextRev = true;
				}
				else
				{
					// Swap through a clone: the end is copied into the start array, then the saved
					// start into the end array, keeping both array instances.
					double[] tempArrowEndPt = (double[])DimArrowStPt.Clone();
					DimArrowEndPt.CopyTo(DimArrowStPt, 0);
					tempArrowEndPt.CopyTo(DimArrowEndPt, 0);
					m_bRadiusDimTextRev = true;
					DimVertDir[0] *= -1;
					DimVertDir[1] *= -1;
					DimVertDir[2] *= -1;
				}
			}
			tempSt = null;
			tempEnd = null;
			scrTempEnd = null;
		}
		/// <summary>
		/// Returns a unit direction for the extension lines: the cross product of the current view
		/// z axis with the dimension direction. The extension lines therefore lie across the
		/// dimension in the viewing plane.
		/// </summary>
		public double[] GetExtensionLineDirection(double[] dStartPoint, double[] dEndPoint, bool bUsePSKernel)
		{
			double[] dExtVect = new double [3];
			Vector.FindUnitVector(dStartPoint, dEndPoint, dExtVect);
			//gl transformation
			double[] x = new double[3], y = new double[3], z = new double[3], 
			perpLine;
			// Only the z axis of the current GL transformation is used; x and y are fetched with
			// it.
			GlUtility.GetCurrentTransformation(ref x, ref y, ref z);

			perpLine =new double[3];   
		    perpLine = Vector.Cross(z,dExtVect);
			// When the dimension runs along the view axis the cross product is zero, so the
			// perpendicular comes from the PS kernel helper instead, if requested.
			if ( true == Vector.IsParallel(z,dExtVect) )
			{					
				if(bUsePSKernel)
				{					
					double[] dTempPerp = new double[3];
					GetPerpenVector(z, dTempPerp, ref perpLine);
					dTempPerp = null;
				}
			}
			x = null;
			y = null;
			z = null;
			dExtVect = null;			
			Vector.Normalize(ref perpLine);
			return perpLine;
		}
		private bool GetPerpenVector(double[] Vect1, double[] Vect2, ref double[] PerPVect)
		{
			return PsUtility.GetPerpenVector(Vect1, Vect2, ref PerPVect);
		}
		/// <summary>
		/// Copies the measured points as extension line starts and extends both along the shared
		/// perpendicular by a distance scaled from the dimension length. It then moves the arrow
		/// points to 85% of that distance, so the dimension line sits just short of the extension
		/// line ends.
		/// </summary>
		private void EvaluateExtensionLineParams(double [] dStartPoint, double [] dEndPoint, double dLength)
		{
			for (int i=0; i<3; i++)
			{
				m_ExtLine1_StartPnt[i] = dStartPoint[i];
				m_ExtLine2_StartPnt[i] = dEndPoint[i];
			}			
			double[] perpLine = GetExtensionLineDirection(m_ExtLine1_StartPnt, m_ExtLine2_StartPnt, true);
			//perpLine containts the direction
			double dist = 0;
			double temp = 0;
			// dist is a third of the length, raised to 0.007 below 0.002 and cut to two-thirds
			// above 0.02: length 0.03 gives 0.01, length 0.003 gives 0.007, length 0.09 gives
			// 0.02; arrows sit at 0.85 of it, e.g. 0.0085.
			temp = dLength/3;
			dist = temp;
			if (temp < .002)
			{
				dist = .007;
			}
			if (temp > .02)
			{
				dist = temp/1.5;
			}
			Vector.FindEndPoint(m_ExtLine1_StartPnt, dist, perpLine, m_ExtLine1_EndPnt);
			Vector.FindEndPoint(m_ExtLine2_StartPnt, dist, perpLine, m_ExtLine2_EndPnt);
			Vector.FindEndPoint(m_ExtLine1_StartPnt, (dist * .85), perpLine, DimArrowStPt);
			Vector.FindEndPoint(m_ExtLine2_StartPnt, (dist * .85), perpLine, DimArrowEndPt);
			perpLine = null;
		}
		/// <summary>
		/// Centres the text along the dimension line and lifts it by the text height along the
		/// vertical direction, storing the result as the text start point.
		/// </summary>
		private void GetEnclosedTextParams()
		{
			double [] textStPt = new double [3];
			double dMidRemLength = 0, dTotalLength = Vector.Distance(DimArrowStPt, DimArrowEndPt);

			//Pt1 = TipPoint2 + TextUnitVector * MidRemLength
			//Pt2 = Pt1 + VcUnitVert * (TextHeight)
			dMidRemLength = dTotalLength/2 - m_dTextLength/2;
			// When the text is as long as the dimension or longer, the remainder is not positive
			// and the text starts at the arrow start instead.
			if (dMidRemLength > 0)
			{
				double[] textUnitVect = new double[3];
				// Reversed radius text is measured from the arrow end back toward the start; this
				// negates the working vertical direction in place and writes the reversed
				// direction into DimTextDir.
				if (DimensionType == DimensionLineType.RADIUS && m_bRadiusDimTextRev)
				{
					Vector.FindUnitVector(DimArrowEndPt, DimArrowStPt, textUnitVect);
					Vector.FindEndPoint(DimArrowEndPt, dMidRemLength, textUnitVect, textStPt);

					DimVertDir[0] *= -1;
					DimVertDir[1] *= -1;
					DimVertDir[2] *= -1;
					textUnitVect.CopyTo(DimTextDir, 0);
				}
				else
				{
					Vector.FindUnitVector(DimArrowStPt, DimArrowEndPt, textUnitVect);
					Vector.FindEndPoint(DimArrowStPt, dMidRemLength, textUnitVect, textStPt);
				}
				textUnitVect = null;
			}
			else
			{
				textStPt[0] = DimArrowStPt[0];
				textStPt[1] = DimArrowStPt[1];
				textStPt[2] = DimArrowStPt[2];
			}
			// Input and output are the same array, so the start point is shifted in place by the
			// text height.
			Vector.FindEndPoint(textStPt, m_dTextHeight, DimVertDir, textStPt);			

			DimTextStartPoint = textStPt;//Set Text Start Points
			textStPt = null;
		}
		/// <summary>
		/// Places text outside the dimension. For linear and diameter dimensions it also computes
		/// where the outward arrow tails end, which DrawDimensionLine and the PMI export use for
		/// OUTSIDE placement.
		/// </summary>
		private void GetOutsideTextParams()
		{
			double [] endPt = new double [3];
			//Reverse Arrow positions
			double [] vertDirTemp = (double [])DimVertDir.Clone();
			ReverseVector(ref vertDirTemp);

			if (DimensionType == DimensionLineType.RADIUS)
			{
				if (m_bRadiusDimTextRev)
				{
					//When reversing direction, for TextStartPoint first traverse along textDir vector then 
					//traverse upwards along m_dVertDir
					Vector.FindEndPoint(DimArrowEndPt, (m_dTextHeight + m_dTextLength), DimTextDir, endPt);
					Vector.FindEndPoint(endPt, m_dTextHeight / 2, DimVertDir, endPt);//Get the End Result.

					DimVertDir.Initialize();
					vertDirTemp.CopyTo(DimVertDir, 0);
					
					DimTextDir[0] *= -1;
					DimTextDir[1] *= -1;
					DimTextDir[2] *= -1;
				}
				else
				{
					//When moving in Positive Vect Vert direction traverse first upwards then along TextDir.
					//Reversing the direction, traverse along TextDir first then in reverse vertDir direction.
					Vector.FindEndPoint(DimArrowEndPt, m_dTextHeight, DimTextDir, endPt);
					Vector.FindEndPoint(endPt, m_dTextHeight/2, vertDirTemp, endPt);
				}
			}
			else
			{			
				double [] textDirTemp = (double [])DimTextDir.Clone();
				ReverseVector(ref textDirTemp);

				double [] dFinalEndPoint = new double [3];

				//Left Arrow End Point
				Vector.FindEndPoint(DimArrowStPt, (GlUtility.GL3DSpacing * 8), textDirTemp, dFinalEndPoint);
				m_dLeftArrowEndPoint = (double [])dFinalEndPoint.Clone();
				Vector.FindEndPoint(dFinalEndPoint, m_dTextLength + m_dTextHeight / 2, textDirTemp, endPt);
				Vector.FindEndPoint(endPt, m_dTextHeight / 2, vertDirTemp, endPt);

				//Right Arrow End Point
				Vector.FindEndPoint(DimArrowEndPt, (GlUtility.GL3DSpacing * 8), DimTextDir, dFinalEndPoint);
				m_dRightArrowEndPoint = (double [])dFinalEndPoint.Clone();

				dFinalEndPoint = null;
				textDirTemp = null;
					

			}
			DimTextStartPoint = endPt;
			endPt = null;
			vertDirTemp = null;
		}				
		/// <summary>
		/// Does nothing until ComputeDimensionParams has succeeded, so a failed compute leaves any
		/// previously recorded list in place.
		/// </summary>
		public void DrawDimensionDisplayItem()
		{			
			if (!EssentialParamsDefined || !AreParamsComputed)
			{
				return;
			}

			if (m_nDispPref == DimensionDisplayPreference.GLDISPLAY)
			{
				DrawGlDimensions();
			}
			else
			{
				DrawPMIDimension();
			}
		}
		/// <summary>
		/// Rebuilds the PMI item, then records a GL list holding the point markers and the PMI
		/// item's own redraw.
		/// </summary>
		private void DrawPMIDimension()
		{
			CreateDisplayItem();
			GlUtility.CreateNewList((uint)glListId);
			GlUtility.GlSettingsON();
			// End points default to red when shown; a radius otherwise marks only its start point,
			// in black unless DimEndPtColor is set.
			if (ShowDimEndPoints)
			{
				double[] newPtColor = DimEndPtColor != null ? DimEndPtColor : new double[] { 1, 0, 0, 1 };
				if (DimensionStPt != null)
				{
					DrawPoint(DimensionStPt, newPtColor);
				}
				if (DimensionEndPt != null)
				{
					DrawPoint(DimensionEndPt, newPtColor);
				}
			}
			else if (DimensionType == DimensionLineType.RADIUS)
			{
				double[] newPtColor = DimEndPtColor != null ? DimEndPtColor : new double[] { 0, 0, 0, 1 };				
				if (DimensionStPt != null)
				{
					DrawPoint(DimensionStPt, newPtColor);
				}
			}
			if (m_dimPmiItem != null)
			{
				m_dimPmiItem.ReDraw();
			}
			GlUtility.GLSettingsOFF();
			GlUtility.EndList();
		}
		private void DrawGlDimensions()
		{
			// An existing list means the drawing is already cached, so nothing is recorded again;
			// call ClearGlList or Initialise to force a new recording.
			if (GlUtility.IsGLList((uint)glListId))
			{
				return;
			}
			//Start creating / Executing OpenGl Commands
			GlUtility.CreateNewList((uint)glListId);
			GlUtility.GlSettingsON();
			// Text direction and normal are derived again here when zero, so a list can still be
			// recorded after they were cleared.
			if (DimTextDir == null || Vector.IsZeroVector(DimTextDir))
			{
				Vector.FindUnitVector(DimArrowStPt, DimArrowEndPt, DimTextDir);
			}
			if (DimNormalDir == null || Vector.IsZeroVector(DimNormalDir))
			{
				DimNormalDir = VectorMath.VectorCross(DimTextDir, DimVertDir);
			}
			if (ShowDimEndPoints)
			{
				double[] newPtColor = DimEndPtColor != null ? DimEndPtColor : new double[]{1, 0, 0, 1};
				DrawPoint(DimensionStPt, newPtColor);
				DrawPoint(DimensionEndPt, newPtColor);
			}
			switch (DimensionType)
			{
				case DimensionLineType.LINE:
					{
						DrawLineDimesion();
						break;
					}
				case DimensionLineType.DIAMETER:
					{
						// Diameter text placed outside is recalculated before drawing, as
						// DrawLineDimesion does for LINE.
						if (m_nDimPosition == DimensionLinePosition.OUTSIDE)
						{
							GetOutsideTextParams();
						}
						DrawDimensionLine();
						break;
					}
				case DimensionLineType.RADIUS:
					{
						DrawRadiusDimension();
						break;
					}
			}
			if (DimensionText.Length > 0)
			{
				double[] transfMatrix = new double[16];
				// The text transform is built from the text start point, text direction, vertical
				// direction and normal, the same inputs CreateDisplayItem uses for the PMI plane.
				GlUtility.Set3DTextTransfMatrix(DimTextStartPoint, DimTextDir, DimVertDir, DimNormalDir, ref transfMatrix);
				float[] newTextColor = new float[4] { 0, 0, 0, 1 };
				// Only red, green and blue are copied from DimTextColor; alpha stays 1.
				if (DimTextColor != null && DimTextColor.GetLength(0) == 4)
				{
					newTextColor[0] = (float)DimTextColor[0];
					newTextColor[1] = (float)DimTextColor[1];
					newTextColor[2] = (float)DimTextColor[2];
				}
				GlUtility.SetGlTextSize(m_dTextSize);
				GlUtility.Draw3DAnnotationNotes(DimTextStartPoint, newTextColor, DimensionText, transfMatrix, DimTextDir);
				transfMatrix = null;
				newTextColor = null;
			}
			GlUtility.GLSettingsOFF();
			GlUtility.EndList();
		}

		/// <summary>
		/// Replays the recorded list and returns false when nothing has been recorded under the
		/// current list name.
		/// </summary>
		public bool ShowDimensionArrow()
		{
			if (GlUtility.IsGLList((uint)glListId))
			{
				OpenGL.gl.CallList((uint)glListId);
				return true;
			}
			return false;
		}
		//Clear GL List on this Dimension
		public void ClearGlList()
		{
			// Deleting the list lets the next DrawGlDimensions record it again under the same
			// name; unlike Initialise, this keeps the list name and all computed geometry.
			if (GlUtility.IsGLList((uint)glListId))
			{
				GlUtility.DeleteGLList((uint)glListId);
			}
			if (m_dimPmiItem != null)
			{
				m_dimPmiItem.Remove();
				m_dimPmiItem = null;
			}
		}
		public void UpdateDimensionString(string sDimStr)
		{			
			// The order matters: Initialise restores the working geometry, setting the text
			// measures it, the computation then places it, and drawing records the result.
			Initialise();
			DimensionText = sDimStr;
			AreParamsComputed = false;
			ComputeDimensionParams();
			DrawDimensionDisplayItem();			
		}
		#endregion

		#region Private Methods
		//Drawing and Display for the Dimensions
		private void DrawRadiusDimension()
		{
			// One tail line between the arrow points, one head built at the arrow end and aimed
			// along the direction toward the start, and a marker at the start point.
			DrawTailLine(DimArrowEndPt, DimArrowStPt);
			DrawArrowHead(DimArrowEndPt, DimArrowStPt);			
			DrawPoint(DimArrowStPt, null);
		}
		private void DrawLineDimesion()
		{
			// Outside placement is recomputed before drawing, which reapplies the in-place
			// direction changes described in GetOutsideTextParams.
			if (m_nDimPosition == DimensionLinePosition.OUTSIDE)
			{
				GetOutsideTextParams();
			}
			if (NeedExtensionLine)
			{
				DrawExtensionLines();
			}
			// Support lines are drawn whenever any were added, even when extension lines are
			// switched off.
			if (m_Extn1SprtLn.Count > 0)
			{
				DrawGlSupportLine(m_Extn1SprtLn);
			}
			if (m_Extn2SprtLn.Count > 0)
			{
				DrawGlSupportLine(m_Extn2SprtLn);
			}
			DrawDimensionLine();
		}
		/// <summary>
		/// Draws each stored support line as its own two-vertex line strip at width 1, then
		/// restores the previous width.
		/// </summary>
		private void DrawGlSupportLine(ArrayList supportLine)
		{
			if (supportLine.Count < 1)
			{
				return;
			}
			if (DimArrowSupportLineColor != null && DimArrowSupportLineColor.Length > 3)
			{
				gl.Color4d(DimArrowSupportLineColor[0], DimArrowSupportLineColor[1], DimArrowSupportLineColor[2], DimArrowSupportLineColor[3]);
			}
			else
			{
				gl.Color4d(1, 0, 0, 1);
			}
			double[] lineWidth = new double[1];
			// The current line width is read first so it can be restored after the 1-pixel lines.
			gl.GetDoublev((uint)gl._GL_LINE_WIDTH, lineWidth);
			gl.LineWidth(1.0f);
			for (int i = 0; i < supportLine.Count; ++i)
			{
				SupportLineDetail pt = (SupportLineDetail)supportLine[i];
				gl.Begin(gl._GL_LINE_STRIP);
				gl.Vertex3d(pt.esStPt.X, pt.esStPt.Y, pt.esStPt.Z);
				gl.Vertex3d(pt.esEndPt.X, pt.esEndPt.Y, pt.esEndPt.Z);
				gl.End();
			}
			gl.LineWidth((float)lineWidth[0]);
		}
		/// <summary>
		/// Inside: one tail between the arrow points with a head at each end aimed at the other.
		/// Outside: a tail from each arrow point out to its computed tail end, with the heads at
		/// the arrow points aimed outward.
		/// </summary>
		private void DrawDimensionLine()
		{
			if (m_nDimPosition == DimensionLinePosition.INSIDE)
			{
				DrawTailLine(DimArrowStPt, DimArrowEndPt);
				DrawArrowHead(DimArrowStPt, DimArrowEndPt);
				DrawArrowHead(DimArrowEndPt, DimArrowStPt);
			}
			else
			{
				DrawTailLine(DimArrowStPt, m_dLeftArrowEndPoint);
				DrawArrowHead(DimArrowStPt, m_dLeftArrowEndPoint);
				DrawTailLine(DimArrowEndPt, m_dRightArrowEndPoint);
				DrawArrowHead(DimArrowEndPt, m_dRightArrowEndPoint);
			}
		}
		/// <summary>
		/// Draws the two extension lines from their stored start and end points at width 1 and
		/// restores the previous line width afterwards.
		/// </summary>
		private void DrawExtensionLines()
		{
			if (DimArrowExtnLineColor != null && DimArrowExtnLineColor.Length > 3)
			{
				gl.Color4d(DimArrowExtnLineColor[0], DimArrowExtnLineColor[1], DimArrowExtnLineColor[2], DimArrowExtnLineColor[3]);
			}
			else
			{
				gl.Color4d(1, 0, 0, 1);
			}
			double[] lineWidth = new double[1];
			gl.GetDoublev((uint)gl._GL_LINE_WIDTH, lineWidth);
			gl.LineWidth(1.0f);
			gl.Begin(gl._GL_LINE_STRIP);
			gl.Vertex3d(m_ExtLine1_StartPnt[0], m_ExtLine1_StartPnt[1], m_ExtLine1_StartPnt[2]);
			gl.Vertex3d(m_ExtLine1_EndPnt[0], m_ExtLine1_EndPnt[1], m_ExtLine1_EndPnt[2]);
			gl.End();
			gl.Begin(gl._GL_LINE_STRIP);
			gl.Vertex3d(m_ExtLine2_StartPnt[0], m_ExtLine2_StartPnt[1], m_ExtLine2_StartPnt[2]);
			gl.Vertex3d(m_ExtLine2_EndPnt[0], m_ExtLine2_EndPnt[1], m_ExtLine2_EndPnt[2]);
			gl.End();
			gl.LineWidth((float)lineWidth[0]);
		}
		/// <summary>
		/// Builds a filled triangle at the first point, oriented by the direction toward the second
		/// point and by the working vertical direction.
		/// </summary>
		private void DrawArrowHead(double[] dArrowStPt, double[] dArrowEndPt)
		{
			double [] a = new double[3], b = new double[3], c = new double[3], dimVector = new double[3];
			Vector.FindUnitVector(dArrowStPt, dArrowEndPt, dimVector);
			GlUtility.Get3DArrowPoints(dArrowStPt, DimVertDir, dimVector, a, b, c);
			if (DimArrowHeadColor != null && DimArrowHeadColor.GetLength(0) == 4)
			{
				gl.Color4d(DimArrowHeadColor[0], DimArrowHeadColor[1],DimArrowHeadColor[2],DimArrowHeadColor[3]);
			}
			else
			{
				gl.Color4d(1, 0, 0, 1);
			}
			// Face culling is turned off so the triangle shows from either side, and it is
			// switched on again afterward.
			gl.Disable((uint) gl.GL_CULL_FACE);
			gl.Begin(gl._GL_TRIANGLES);

			gl.Vertex3d(a[0],a[1],a[2]);
			gl.Vertex3d(b[0],b[1],b[2]);
			gl.Vertex3d(c[0],c[1],c[2]);
			gl.End();
			
			gl.Enable((uint) gl.GL_CULL_FACE);
			a = null;
			b = null;
			c = null;
			dimVector = null;
		}
		/// <summary>
		/// Draws one straight segment between the two points in the tail colour, red by default.
		/// </summary>
		private void DrawTailLine(double [] dStPt, double [] dEndPt)
		{
			if (DimArrowTailColor != null && DimArrowTailColor.GetLength(0) == 4)
			{
				gl.Color4f((float)DimArrowTailColor[0], (float)DimArrowTailColor[1], (float)DimArrowTailColor[2], (float)DimArrowTailColor[3]);
			}
			else
			{
				gl.Color4f(1,0,0,1);
			}
			double [] lineWidth = new double[1];
			gl.LineWidth((float)lineWidth[0]);
			gl.GetDoublev((uint) gl._GL_LINE_WIDTH, lineWidth);
			gl.Begin(gl._GL_LINE_STRIP);
			gl.Vertex3d(dStPt[0], dStPt[1], dStPt[2]);
			gl.Vertex3d(dEndPt[0], dEndPt[1], dEndPt[2]);
			gl.End();
			gl.LineWidth((float)lineWidth[0]);
		}
		/// <summary>
		/// Draws a 6-pixel point, falling back to opaque black without a four-component colour, and
		/// restores the previous point size.
		/// </summary>
		private void DrawPoint(double[] position, double[] ptColor)
		{
			double[] originalPointSize = new double[1];
			gl.GetDoublev((uint)gl._GL_POINT_SIZE, originalPointSize);
			if (ptColor != null && ptColor.Length >= 4)
			{
				gl.Color4d(ptColor[0], ptColor[1], ptColor[2], ptColor[3]);
			}
			else
			{
				gl.Color4d(0, 0, 0, 1);
			}
			gl.PointSize(6);
			gl.Begin(gl._GL_POINTS);
			gl.Vertex3d(position[0], position[1], position[2]);
			gl.End();
			gl.PointSize((float)originalPointSize[0]);
		}
		#endregion
		#region PMI Display
		/// <summary>
		/// Builds the PMI version of the dimension as a new note node under a fresh "Dimension"
		/// parent, with colour, subtype and plane. The geometry is converted into text-plane
		/// coordinates and handed to the node as interop dimension data.
		/// </summary>
		public void CreateDisplayItem()
		{
			if (m_dimPmiItem != null)
			{
				m_dimPmiItem.Remove();
				m_dimPmiItem = null;
			}
			// Any previous item is removed first, so when parameters are not computed the
			// dimension ends up with no PMI item.
			if (!EssentialParamsDefined || !AreParamsComputed)
			{
				return;
			}
			
			bool bDummy = false;
            string strPath = null;
            // The folder path stays null when the node object has no XML manager.
            if (this.cadDocBase.GetMelveTorObject().xmlmanager != null)
            {
                strPath = this.cadDocBase.GetMelveTorObject().xmlmanager.GetDocumentFolderPath();
            }
			// Create a PMI node
			FileItemNode PMIParentnode = new FileItemNode("Dimension");
			
			FileItemObject PMIParentEsobject = new FileItemObject("Dimension",(short)FILE_ITEM_TYPE.FILE_CADDOCUMENT,strPath);
		
			PMIParentnode.OriginalDataObject = PMIParentEsobject;
			PMIParentEsobject.TreeNodes.Add(PMIParentnode);
			PMIParentnode.CreateEsDataObject(false);
		
		
			// The first node of the document tree supplies the unit and the cumulative occurrence
			// transformation.
			FileItemNode docNode = cadDocBase.GetTree().Nodes[0] as FileItemNode;

			PMIParentnode.SetUnit(docNode.GetFileUnit());
		
			NODETYPE TREACUTONODETYPE = NODETYPE.PMI;
		
			ESCCEGenericPMIDimension DRARINIXGenericPMINode = new ESCCEGenericPMIDimension();
			double m_UnitConvFact = 1.0;
		
			m_dimPmiItem		= cadDocBase.GetMelveTorObject().CreateNewNode(PMIParentnode, TREACUTONODETYPE, "Note", ref bDummy) as PMIItemNode;
			if (this.DimensionColor != null)
			{
				// Colour is written as text from the first three components, e.g. (1,0,0) gives
				// "RGB(1,0,0)"; without a colour it is "RGB(1.0,1.0,1.0)".
				m_dimPmiItem.AddInternalProperty((PROPERTY) PROPERTY.COLOR, "RGB(" + this.DimensionColor[0].ToString() + "," + this.DimensionColor[1].ToString() + "," +  this.DimensionColor[2].ToString() + ")" , UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
			}
			else
			{
				m_dimPmiItem.AddInternalProperty((PROPERTY) PROPERTY.COLOR, "RGB(1.0,1.0,1.0)", UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
			}
			m_dimPmiItem.SetEsDataSubtype(ESDATASUBTYPE.Dimension);
		
	    // Current Transformation should be taken as the dimension Plane..

			double[] curTransfm = new double[16];
			// The text plane frame is the text start point with the text, vertical and normal
			// directions; its inverse maps GL coordinates into that plane.
			GlUtility.Set3DTextTransfMatrix(DimTextStartPoint, DimTextDir, DimVertDir, DimNormalDir, ref curTransfm);
			DRARINIXGenericPMINode.DimensionPlane		=	(double[]) curTransfm.Clone();
			double[,] dimensionPlaneTransf = new double [4,4];
			MathUtil.Matrix4X4.CreateTransformationMatrix(curTransfm, ref dimensionPlaneTransf);
			curTransfm = null;
			//Save the Inverse of this transformation...
			//Get the Occurance Transformation		
			double [,] invertedDimPTransf = new double[4,4], invertedOccTransf = new double[4,4];
			double[,] glOccTransfm = docNode.GetTransformation_Cum();
			//First the invert Plane Transformation		
			MathUtil.Matrix4X4.GetInverseMatrix(dimensionPlaneTransf, ref invertedDimPTransf);
			SetDimensionType(ref DRARINIXGenericPMINode);
			DRARINIXGenericPMINode.DimensionID = 0;
			DRARINIXGenericPMINode.DimensionInfo = new ESCCEDimensionInfo();
			
			// All exported points and directions go through the inverted plane transform, so they
			// are relative to the text plane.
			FillDimensionInfo(ref DRARINIXGenericPMINode.DimensionInfo, invertedDimPTransf, m_UnitConvFact);

			DRARINIXGenericPMINode.IsViewNormal = 0;
			DRARINIXGenericPMINode.PMIType      = ESDATASUBTYPE.Dimension;
		
			//Make it visible
			m_dimPmiItem.ISVISIBILE = (short) NODEVISIBILITY.VISIBLE;
			// Transformation here...
			if (glOccTransfm != null)
			{
				//Apply this transformation to Transform Current Plane to Model for PMI Display...
				MathUtil.Matrix4X4.GetInverseMatrix(glOccTransfm, ref invertedOccTransf);
				if (invertedOccTransf != null)
				{
					DRARINIXGenericPMINode = DRARINIXGenericPMINode.GetTransformed(invertedOccTransf, 1.0);
				}
			}
			else
			{
				glOccTransfm = new double[4,4];
			}
			//Reset the transformation to Identity Matrix
			for (int rows = 0; rows < 4; ++rows)
			{
				for (int col = 0; col < 4; ++col)
				{
					glOccTransfm[rows,col] = rows == col ? 1 : 0;
				}
			}
			double dUnitConvFact = 1.0f;
			DRARINIXGenericPMINode = DRARINIXGenericPMINode.GetTransformed(glOccTransfm, 1.0/dUnitConvFact);
			// Clone2 yields the interop structure that the PMI item stores.
			UnifiedInterop.DRARINIXGenericPMIDimension GP = DRARINIXGenericPMINode.Clone2();
			m_dimPmiItem.SetPMIDimensionData(ref GP);
			m_dimPmiItem.CreateDisplayItem();
			//Clean Memory			
			invertedDimPTransf = null;
			invertedOccTransf = null;
			glOccTransfm = null;
		}
		/// <summary>
		/// Only DIAMETER maps to a diameter dimension; RADIUS and LINE are both exported as
		/// distance dimensions.
		/// </summary>
		private void SetDimensionType(ref ESCCEGenericPMIDimension drarinixGenericPMINode)
		{
			switch (DimensionType)
			{
				case DimensionLineType.DIAMETER:
					drarinixGenericPMINode.DimensionType = DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DIAMETER;
					break;
				case DimensionLineType.RADIUS:
				case DimensionLineType.LINE:
				default:
					drarinixGenericPMINode.DimensionType = DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DISTANCE;
					break;
			}
		}

		/// <summary>
		/// Fills text, extension line and dimension line parts in turn, and marks the export as
		/// carrying no tolerance and no dual text.
		/// </summary>
		private unsafe void FillDimensionInfo(ref ESCCEDimensionInfo DimensionInfo, double[,] InverTransformation, double dUnitConvFact)
		{
			FillMainTextDetails(ref DimensionInfo.drarinixDimMainText, InverTransformation, 1.0);			
			FillExtensionLineDetails(ref DimensionInfo.drarinixDimExtensionLineDetail, InverTransformation);			
			FillDimensionLineDetails(ref DimensionInfo.drarinixDimLineDetail, InverTransformation);
			DimensionInfo.drarinixDimMainTol.DimTolType				= DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_NONE;
			DimensionInfo.drarinixDimMainTol.HasTolerence			= 0;
			DimensionInfo.drarinixDimMainTol.NoTolTextLine			= 0;
			DimensionInfo.drarinixDimMainTol.TolerenceValue			= null;
			DimensionInfo.drarinixDimMainTol.TolTextLineCollection	= null;
			DimensionInfo.drarinixDimDualText.NoText					= 0;
			DimensionInfo.drarinixDimDualTol.HasTolerence			= 0;
			DimensionInfo.drarinixDimensionTextDualPos				= DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_NONE;			
		}

		/// <summary>
		/// Chooses the two dimension line end points and the arrow records for the placement, then
		/// writes both end points into newly allocated unmanaged memory as three doubles each.
		/// </summary>
		private unsafe void FillDimensionLineDetails(ref ESCCEDimensionLineInfo drarinixDimLineDetail, double [,] InverTransformation)
		{
			double[] esPt1 = new double [3], esPt2 = new double[3];
			//Fill Arrow Details.
			switch (DimensionType)
			{
				case DimensionLineType.LINE:
				case DimensionLineType.DIAMETER:
					// Inside placement marks prefix and suffix as known (1), outside as not known
					// (0).
					drarinixDimLineDetail.IsPrefixSufixKnown = m_nDimPosition == DimensionLinePosition.OUTSIDE ? 0 : 1;
					if (m_nDimPosition == DimensionLinePosition.INSIDE)
					{
						drarinixDimLineDetail.IsPrefixSufixKnown = 1;
						drarinixDimLineDetail.DimLinePreFixSideArrow.ArrowType = DRARINIX_ARROW_TYPE.DRARINIX_SOLID_ARROW;
						drarinixDimLineDetail.DimLineSufFixSideArrow.ArrowType = DRARINIX_ARROW_TYPE.DRARINIX_SOLID_ARROW;						
						double[] finalEsPoint;
						// With extension lines the offset arrow points are exported, otherwise the
						// measured points themselves.
						if (NeedExtensionLine)
						{
							 finalEsPoint = (double[])DimArrowStPt.Clone();
							esPt1 = Matrix4X4.TransformPoint(InverTransformation, finalEsPoint);
						}
						else
						{
							finalEsPoint = (double[])DimensionStPt.Clone();
							esPt1 = Matrix4X4.TransformPoint(InverTransformation, finalEsPoint);
						}
						
						if (NeedExtensionLine)
						{
							finalEsPoint = (double[])DimArrowEndPt.Clone();
							esPt2 = Matrix4X4.TransformPoint(InverTransformation, finalEsPoint);
						}
						else
						{
							finalEsPoint = (double[])DimensionEndPt.Clone();
							esPt2 = Matrix4X4.TransformPoint(InverTransformation, finalEsPoint);
						}
						finalEsPoint = null;
					}
					else
					{
						// Outside: the line end points are the outer tail ends, while the prefix
						// and suffix arrows sit at the arrow points, or at the measured points
						// without extension lines.
						drarinixDimLineDetail.IsPrefixSufixKnown = 0;
						esPt1							= VectorMath.Point3DTran(InverTransformation, m_dLeftArrowEndPoint);
						esPt2							= VectorMath.Point3DTran(InverTransformation, m_dRightArrowEndPoint);
						//First Arrow Head Left pointing
						double[] DimArrowStPtCopy = (double[])this.m_dLeftArrowEndPoint.Clone();
						DimArrowStPtCopy  = VectorMath.Point3DTran(InverTransformation, NeedExtensionLine ? (double[])DimArrowStPt.Clone() : (double[])DimensionStPt.Clone());
						FillPreFixArrowDetails(DimArrowStPtCopy, ref drarinixDimLineDetail);
						//Second Arrow towards right is the SufFix end
						DimArrowStPtCopy  = VectorMath.Point3DTran(InverTransformation, NeedExtensionLine ? (double[])DimArrowEndPt.Clone() : (double[])DimensionEndPt.Clone());
						FillSufFixArrowDetails(DimArrowStPtCopy, ref drarinixDimLineDetail);
						DimArrowStPtCopy = null;
					}
					break;
				case DimensionLineType.RADIUS:
					// A radius exports only a suffix arrow, placed at the transformed end point.
					drarinixDimLineDetail.IsPrefixSufixKnown = 0;
					double[] radPt = NeedExtensionLine ? this.DimArrowStPt : DimensionStPt;
					esPt1 = Matrix4X4.TransformPoint(InverTransformation,radPt);
					
					radPt = NeedExtensionLine ? this.DimArrowEndPt : this.DimensionEndPt;
					esPt2 = Matrix4X4.TransformPoint(InverTransformation,radPt);
					FillSufFixArrowDetails(esPt2, ref drarinixDimLineDetail);
					radPt = null;
					break;
			}
			drarinixDimLineDetail.NoDimensionPoint	= 2;
			drarinixDimLineDetail.DimEndPoints		= (ESCCE_Point *) Marshal.AllocHGlobal((int)(sizeof(ESCCE_Point) * 2)).ToPointer();
			drarinixDimLineDetail.DimEndPoints[0].DRARINIXNoPoints = 3;
			drarinixDimLineDetail.DimEndPoints[0].DRARINIXPointData = (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();
			drarinixDimLineDetail.DimEndPoints[1].DRARINIXNoPoints = 3;
			drarinixDimLineDetail.DimEndPoints[1].DRARINIXPointData = (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();
			for (int i = 0; i < 3; ++i)
			{
				drarinixDimLineDetail.DimEndPoints[0].DRARINIXPointData[i] = esPt1[i];
			}
			for (int i = 0; i < 3; ++i)
			{
				drarinixDimLineDetail.DimEndPoints[1].DRARINIXPointData[i] = esPt2[i];
			}
			esPt1 = null;
			esPt2 = null;
			drarinixDimLineDetail.DimLineRepresentation.HasDimensionLineRepresentation = 0;
		}
		/// <summary>
		/// For a radius, reports reversed while the text flag is clear. Other types can be reversed
		/// only when placed outside with no extension line. In that case it compares the
		/// start-to-end direction with the direction from the left tail end to the start, and any
		/// nonzero angle counts as reversed.
		/// </summary>
		private bool IsArrowReversed()
		{
			bool isArrowDirReversed = false;
			if (m_DimType == DimensionLineType.RADIUS)
			{
				if (!m_bRadiusDimTextRev)
				{
					isArrowDirReversed = true;
				}
			}
			else
			{
				if (m_nDimPosition == DimensionLinePosition.OUTSIDE)
				{
					double [] tDir1 = new double[3];
					Vector.FindUnitVector(DimensionStPt, DimensionEndPt, tDir1);
					EsUnitVector firstDir = new EsUnitVector(tDir1);
					tDir1 = null;
					EsPoint esStPt = new EsPoint((double[])DimensionStPt.Clone());
					EsPoint endPt = null;
					if (m_dLeftArrowEndPoint != null && m_nDimPosition == DimensionLinePosition.OUTSIDE)	
					{
						endPt = new EsPoint(m_dLeftArrowEndPoint);
					}
					else
					{
						endPt = new EsPoint((double[])DimensionEndPt.Clone());
					}
					EsUnitVector secondDir = (esStPt - endPt).GetUnitVector();
					double dAngleBetween = 0;
					MathUtility.EsAngleBetweenUnitVectors( firstDir, secondDir, ref dAngleBetween);
					if ( !MathUtility.EQ_0( dAngleBetween, 1e-8 ) && !NeedExtensionLine )
					{
						isArrowDirReversed = true;
					}
					endPt = null;
					secondDir = null;
				}
			}
			return isArrowDirReversed;
		}

		private unsafe void FillPreFixArrowDetails( double[] arrowPoint, ref ESCCEDimensionLineInfo drarinixDimLineDetail)
		{
			// The prefix arrow angle is π normally and 0 when reversed; the suffix uses the
			// opposite, so the two arrows always face away from each other.
			double dDimAngle		= IsArrowReversed() ? 0 : Math.PI;
			drarinixDimLineDetail.DimLinePreFixSideArrow.Angle = dDimAngle;			
			drarinixDimLineDetail.DimLinePreFixSideArrow.ArrowType = DRARINIX_ARROW_TYPE.DRARINIX_SOLID_ARROW;
			drarinixDimLineDetail.DimLinePreFixSideArrow.DirectionFlag = DRARINIX_ARROW_DIRECTIONFLAG.DRARINIX_ARROE_DIRECTION_NONE;
			// Arrow size follows the text size, e.g. size 2 gives height 3 and width 0.5.
			drarinixDimLineDetail.DimLinePreFixSideArrow.Height = m_dTextSize * 1.5;
			drarinixDimLineDetail.DimLinePreFixSideArrow.Width = m_dTextSize * 0.25;
			drarinixDimLineDetail.DimLinePreFixSideArrow.IncludedAngle = 0.4363323129985824;
			drarinixDimLineDetail.DimLinePreFixSideArrow.location.DRARINIXNoPoints = 3;
			drarinixDimLineDetail.DimLinePreFixSideArrow.location.DRARINIXPointData = (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();
			for (int i = 0; i < 3; ++i)
			{
				drarinixDimLineDetail.DimLinePreFixSideArrow.location.DRARINIXPointData[i] = arrowPoint[i];
			}
		}
		private unsafe void FillSufFixArrowDetails( double[] arrowPoint, ref ESCCEDimensionLineInfo drarinixDimLineDetail)
		{
			double dDimAngle		= IsArrowReversed() ? Math.PI : 0;
			drarinixDimLineDetail.DimLineSufFixSideArrow.Angle = dDimAngle;			
			drarinixDimLineDetail.DimLineSufFixSideArrow.ArrowType = DRARINIX_ARROW_TYPE.DRARINIX_SOLID_ARROW;
			drarinixDimLineDetail.DimLineSufFixSideArrow.DirectionFlag = DRARINIX_ARROW_DIRECTIONFLAG.DRARINIX_ARROE_DIRECTION_NONE;
			drarinixDimLineDetail.DimLineSufFixSideArrow.Height = m_dTextSize * 1.5;
			drarinixDimLineDetail.DimLineSufFixSideArrow.Width = m_dTextSize * 0.25;
			drarinixDimLineDetail.DimLineSufFixSideArrow.IncludedAngle = 0.4363323129985824;
			drarinixDimLineDetail.DimLineSufFixSideArrow.location.DRARINIXNoPoints = 3;
			drarinixDimLineDetail.DimLineSufFixSideArrow.location.DRARINIXPointData = (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();
			for (int i = 0; i < 3; ++i)
			{
				drarinixDimLineDetail.DimLineSufFixSideArrow.location.DRARINIXPointData[i] = arrowPoint[i];
			}
		}

		private void FillExtensionLineDetails( ref ESCCEDimensionExtensionLineInfo drarinixDimExtensionLineDetail, double [,] InverTransformation)
		{
			// Without extension lines and without support lines, both extension lines are exported
			// with zero points and nothing is allocated.
			if (!NeedExtensionLine
				&& m_Extn1SprtLn.Count == 0
				&& m_Extn2SprtLn.Count == 0)
			{
				drarinixDimExtensionLineDetail.drarinixDimSecondExtLine.NoExtLinePoint = 0;
				drarinixDimExtensionLineDetail.drarinixDimFirstExtLine.NoExtLinePoint = 0;
				return;
			}
			drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.HasFunnel = 0;
			drarinixDimExtensionLineDetail.drarinixDimExtLineSlant = 0;
			drarinixDimExtensionLineDetail.drarinixDimExtLineThickness = 1;
			//Now Fill the Extension Line Data....
			FillExtensionLineData(ref drarinixDimExtensionLineDetail.drarinixDimFirstExtLine, InverTransformation,
				m_ExtLine1_StartPnt, m_ExtLine1_EndPnt, m_Extn1SprtLn);
			FillExtensionLineData(ref drarinixDimExtensionLineDetail.drarinixDimSecondExtLine, InverTransformation, 
				m_ExtLine2_StartPnt, m_ExtLine2_EndPnt, m_Extn2SprtLn);
		}
		private unsafe void FillExtensionLineData(ref ESCCEExtensionLine extnLine, double [,] InverTransformation,
			double [] dExtLine_StartPnt, double [] dExtLine_EndPnt, ArrayList supportLine)
		{
			// Two points per support line plus two for the extension line, e.g. two support lines
			// with extension lines on give 6.
			int noExtnLineCount = supportLine.Count * 2 + (NeedExtensionLine ? 2 : 0);
			extnLine.NoExtLinePoint = noExtnLineCount;
			if (noExtnLineCount == 0)
			{
				return;
			}
			extnLine.ExtLinePoints = (ESCCE_Point *) Marshal.AllocHGlobal((int)(sizeof(ESCCE_Point) * noExtnLineCount)).ToPointer();			
			for (int i = 0; i < noExtnLineCount; ++i)
			{
				extnLine.ExtLinePoints[i].DRARINIXNoPoints = 3;
				extnLine.ExtLinePoints[i].DRARINIXPointData	= (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();
			}
			
			double[] esPt = null;
			int pivot = 0;
			// Support lines fill the slots first, two per line; pivot then points at the pair left
			// for the extension line.
			for (int loop = 0; pivot < noExtnLineCount && loop < supportLine.Count; pivot += 2, ++loop)
			{
				SupportLineDetail detail = (SupportLineDetail)supportLine[loop];
				esPt = Matrix4X4.TransformPoint(InverTransformation, detail.esStPt.coord);
				for (int i = 0; i < 3; ++i)
				{
					extnLine.ExtLinePoints[pivot].DRARINIXPointData[i] = esPt[i];
				}
				esPt = Matrix4X4.TransformPoint(InverTransformation, detail.esEndPt.coord);
				for (int i = 0; i < 3; ++i)
				{
					extnLine.ExtLinePoints[pivot + 1].DRARINIXPointData[i] = esPt[i];
				}
			}
			// The extension line pair always takes the last two slots, e.g. 4 and 5 in the 6-slot
			// case.
			if (NeedExtensionLine)
			{
				esPt = Matrix4X4.TransformPoint(InverTransformation, dExtLine_StartPnt);
				for (int i = 0; i < 3; ++i)
				{
					extnLine.ExtLinePoints[pivot].DRARINIXPointData[i] = esPt[i];
				}
				esPt = Matrix4X4.TransformPoint(InverTransformation, dExtLine_EndPnt);
				for (int i = 0; i < 3; ++i)
				{
					extnLine.ExtLinePoints[pivot + 1].DRARINIXPointData[i] = esPt[i];
				}
			}
			extnLine.IsBlank = 0;
			extnLine.IsOverrun = 0;
			extnLine.IsVisible = 1;
		}
		/// <summary>
		/// Fills one text record with direction, location, sizes and the dimension string, then
		/// sets text position, format and precision for the PMI text.
		/// </summary>
		private unsafe void FillMainTextDetails(ref ESCCEDimensionTextInfo drarinixDimMainText, double [,] InverTransformation, double dUnitConvFact )
		{
			//Fill the Main Text Info
			drarinixDimMainText = new ESCCEDimensionTextInfo();
			drarinixDimMainText.NoText = 1;
			drarinixDimMainText.DimTextCollection			= (ESCCEPMITextData *) Marshal.AllocHGlobal(sizeof(ESCCEPMITextData)*3).ToPointer();
			//Callout does not come into picture as it is a PMI in model space..
			(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_CalloutPosition	= DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_NONE;
			(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_CalloutType		= DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NONE;
			(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_Direction		= (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();
			// The text direction is converted with Vector3DTran, while the location below goes
			// through TransformPoint.
			double[] esPt = VectorMath.Vector3DTran(InverTransformation, DimTextDir);
			for (int i = 0; i < 3; ++i)
			{
				(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_Direction[i] = esPt[i];
			}
			(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_Location			= (double *) Marshal.AllocHGlobal(3 * sizeof(double)).ToPointer();							
			//Get the Points Transformed based on current transformation....
			double[] glOrgPt = (double[])DimTextStartPoint.Clone();
			esPt = Matrix4X4.TransformPoint(InverTransformation, glOrgPt);
			(*(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_Location) = esPt[0];
			(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_Location[1] = esPt[1];
			(*drarinixDimMainText.DimTextCollection).DRARINIX_PMIText_Location[2] = esPt[2];
			(*drarinixDimMainText.DimTextCollection).CCEPMIText_CharHeight			= m_dTextSize * 1.0;
			(*drarinixDimMainText.DimTextCollection).CCEPMIText_CharSize			= m_dTextSize * 1.0;
    
			//Fill the String Details for the DataInLineCollection
			(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection = (ESCCEPMITextInLine *) Marshal.AllocHGlobal(sizeof(ESCCEPMITextInLine)).ToPointer();
			(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_NoString = 1;
			(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection = (ESCCEPMIText *) Marshal.AllocHGlobal(sizeof(ESCCEPMIText)).ToPointer();

			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_Font			= 0;
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_IsBold		= 0;
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_IsInclined	= 0;
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_IsUnderlined = 0;
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_FontName
															= new ESUSERSTRING("", this.CollectTextSymboledString(""));
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_Size	= m_dTextSize * 1;
			// The later size assignment replaces the one above: e.g. a factor of 1000 gives 3.5,
			// which Convert.ToInt16 rounds to 4.
			double displayFact = cadDocBase.GetAngularDisplayConverFactor();
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_Size	= System.Convert.ToInt16(0.0035 * displayFact);
			(*(*(*drarinixDimMainText.DimTextCollection).CCEPMIText_DataInLineCollection).CCEPMIText_StringCollection).DRARINIX_PMIText_UserDataCollection
															= new ESUSERSTRING(this.DimensionText, CollectTextSymboledString(this.DimensionText));
			(*drarinixDimMainText.DimTextCollection).CCEPMIText_LineSpacing			= 1;
			(*drarinixDimMainText.DimTextCollection).CCEPMIText_NoLInes				= 1;
			// The text position flag is 2 for outside placement and 0 otherwise.
			drarinixDimMainText.DimTextPositionFlag						= m_nDimPosition == DimensionLinePosition.OUTSIDE ? 2 : 0;
			drarinixDimMainText.drarinixDimTextFormat.AngleDisplayFactor		= 1;
			drarinixDimMainText.drarinixDimTextFormat.DimDisplayUnit			= DIMTEXT_DISP_UNIT.DIMTEXTUNIT_NONE;
			drarinixDimMainText.drarinixDimTextFormat.IsDecimal				= -1;
			// Precision is 10 to the minus document precision, e.g. 3 gives 0.001.
			double dPrecVal = 1.0;
			for (int i = 0; i < cadDocBase.GetDocumentPrecession(); ++i)
			{
				dPrecVal /= 10.0;
			}		
			drarinixDimMainText.drarinixDimTextFormat.PrecisionValue			= dPrecVal;
			drarinixDimMainText.DimFrameDet.HasDimFrame					= 0;
		}
		/// <summary>
		/// Returns a string of '1' characters as long as the input, e.g. "12.5" gives "1111"; an
		/// empty input gives "" and null gives null.
		/// </summary>
		private string CollectTextSymboledString(string m_sNoteString)
		{
			string DRARINIXTextSymboledString = null;

			if(m_sNoteString != null)
			{
				DRARINIXTextSymboledString = "";
				for (int i = 0; i < m_sNoteString.Length; i++)
				{
					DRARINIXTextSymboledString = DRARINIXTextSymboledString + "1";
				}
				return DRARINIXTextSymboledString;
			}
			return DRARINIXTextSymboledString;
		}
		#endregion
		#region Support Line
		/// <summary>
		/// Stores a copy of the segment as EsPoints on the chosen extension line; values outside
		/// the two listed parents add nothing.
		/// </summary>
		public void AddSupportLine(double [] stPt, double [] endPt, SUPPORTLINEPARENT attachmentExtnLn)
		{
			SupportLineDetail support = new SupportLineDetail(stPt, endPt);
			if (attachmentExtnLn == SUPPORTLINEPARENT.EXTENSIONLINE1)
			{
				m_Extn1SprtLn.Add(support);
			}
			else if (attachmentExtnLn == SUPPORTLINEPARENT.EXTENSIONLINE2)
			{
				m_Extn2SprtLn.Add(support);
			}
		}
		#endregion
		#region Support Functions
		/// <summary>
		/// Negates the three components in place, so every holder of this array sees the flipped
		/// vector.
		/// </summary>
		private void ReverseVector(ref double[] vector)
		{
			vector[0] *= -1;
			vector[1] *= -1;
			vector[2] *= -1;
		}
		#endregion
		#region Private Structures
		/// <summary>
		/// One support segment held as a pair of EsPoints, read by the GL drawing and the PMI
		/// export.
		/// </summary>
		private struct SupportLineDetail
		{
			public EsPoint esStPt, esEndPt;

			public SupportLineDetail(double[] StPt, double[] EndPt)
			{
				esStPt = new EsPoint(StPt);
				esEndPt = new EsPoint(EndPt);
			}
		}
		#endregion
		#region Memory Clean Up
		/// <summary>
		/// Drops every geometry array, colour and support line and removes the PMI item. The GL
		/// display list is left as is; ClearGlList deletes it.
		/// </summary>
		public void ReleaseMemory()
		{
			m_dTextDir = null;
			m_dVerticalDir = null;
			m_dTextVerticalDir = null;
			m_dNormalDir = null;
			m_dDimensionStartPoint = null;
			m_dDimensionEndPoint = null;
			m_dDimArrowStartPoint = null;
			m_dDimArrowEndPoint = null;
			m_dTextStartPoint = null;
			m_ExtLine1_StartPnt = null;
			m_ExtLine2_StartPnt = null;
			m_ExtLine1_EndPnt = null;
			m_ExtLine2_EndPnt = null;
			m_dLeftArrowEndPoint = null;
			m_dRightArrowEndPoint = null;
			m_Extn1SprtLn.Clear();
			m_Extn2SprtLn.Clear();
			m_dDimColor = null;
			m_dTextColor = null;
			m_dExtnLineColor = null;
			m_dSupportLineColor = null;
			m_dArrowTailColor = null;
			m_dArrowColor = null;
			m_dDimEndPtColor = null;
			
			if (m_dimPmiItem != null)
			{
				m_dimPmiItem.Remove();
				m_dimPmiItem = null;
			}
		}
		#endregion
	}
}
