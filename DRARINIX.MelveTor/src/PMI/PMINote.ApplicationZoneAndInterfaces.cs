/*
 * Draws an application-zone symbol at CenterPoint in the note's PMI plane. The leader's symbol
 * type selects the shape: full circles, half circles closed by a chord, or square bracket forms
 * with an optional axis-indicator line. The plane's x and y axes are normalized and used as the
 * drawing directions. The sign of the direction toward the stub start, measured along the plane x
 * axis, picks the side each half shape faces. Circular forms are sampled into point lists for
 * GlUtility.DrawPMISymbolCircularity, while square forms go straight to GL line loops. Two
 * IPMINote explicit members forward to public methods of the same names.
 */
namespace DRARINIX.MelveTor.PMI
{
	using System;
	using System.Collections;

	using UnifiedInterop;
	using DRARINIX.MelveTor;
	using DRARINIX.EnSuiteUIUtility;
	using DRARINIX.OpenGL;
	using DRARINIX.DisplayUtility;
	using DRARINIX.MathUtil;

	public partial class PMINote : PMIEntityItemNode , IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
	{
		/// <summary>
		/// Only the symbol type is read from Leader. Symbol types outside the three case groups
		/// draw nothing. LeaderColor reaches the circle calls only; the GL loops and DrawLine calls
		/// here take no color argument.
		/// </summary>
		private void	DrawApplicationZonesymbol(IPMILeader Leader, double[] CenterPoint, double[] StubstartPoint,
										float[] LeaderColor)
		{
			PMIAPPLICATION_ZONE_SYMBOLTYPE	ApplicationZoneType;

			ApplicationZoneType	= Leader.GetApplicationZoneSymbolType();
			PMIPlane	Plane	= GetPMIPlane();
			double [] PlaneXaxis	= Plane.xAxis;
			Vector.Normalize (ref PlaneXaxis);

			double [] PlaneYaxis = Plane.yAxis;
			Vector.Normalize (ref PlaneYaxis);

			double [] LeadingVector	= new double [3];
			// Only the sign of this vector's dot product with the plane x axis is used below,
			// never its length.
			Vector.FindUnitVector (CenterPoint, StubstartPoint, LeadingVector);
			Vector.Normalize (ref LeadingVector);
		
			switch(ApplicationZoneType)
			{
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_AROUND: 
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_OVER :
				{
					// Steps of 2π/100 (3.6 degrees) give about 101 samples from 0 up to 2π, so the
					// sampled circle closes on itself.
					double Delta	= 2.0*System.Math.PI/100.0;
					ArrayList pointArray = new ArrayList();
					for (double theta=0;theta<=2.0*System.Math.PI;theta+=Delta)
					{
						// The inner circle radius is half of GL3DSymbolHeight. The ALL_OVER outer
						// circle below uses the full height, so it is twice as wide.
						double [] SinglePoint	= PMIUtilities.GetPointOnArc (CenterPoint, theta, DisplayUtility.GlUtility.GL3DSymbolHeight/2.0, Plane);

						pointArray.Add(SinglePoint);
					}
					GlUtility.DrawPMISymbolCircularity(CenterPoint,LeaderColor,pointArray);  
					if (ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_OVER)
					{
						ArrayList	PointArray	= new ArrayList();
						for (double theta=0;theta<=2.0*System.Math.PI;theta+=Delta)
						{
							double [] SinglePoint	= PMIUtilities.GetPointOnArc (CenterPoint, theta, DisplayUtility.GlUtility.GL3DSymbolHeight, Plane);

							PointArray.Add(SinglePoint);
						}
						GlUtility.DrawPMISymbolCircularity(CenterPoint,LeaderColor,PointArray);  
					}
				}
					break;
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_AROUND_PARTIAL :
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_OVER_PARTIAL :
				{
					double [] EndPoint, StartPoint;
                    double StartAngle=0, EndAngle=0;
					// A leading vector pointing along the plane's +x axis selects the -π/2..π/2
					// side. Otherwise the half circle takes the π/2..3π/2 side.
					if ((LeadingVector[0]*PlaneXaxis[0] + LeadingVector[1]*PlaneXaxis[1] + LeadingVector[2]*PlaneXaxis[2]) > 0)
					{
						StartAngle	= -System.Math.PI/2.0;
						EndAngle	= System.Math.PI/2.0;
					}
					else
					{
						StartAngle	= System.Math.PI/2.0;
						EndAngle	= 3.0 * System.Math.PI/2.0;
					}
					// The span is π in both branches, so each step is π/100 and the arc gets about
					// 101 samples.
					double	Delta	=	(EndAngle-StartAngle)/100.0;
					ArrayList	pointArray = new ArrayList();
					for (double theta=StartAngle;theta<=EndAngle;theta+=Delta)
					{
						double [] SinglePoint	= PMIUtilities.GetPointOnArc (CenterPoint, theta, DisplayUtility.GlUtility.GL3DSymbolHeight/2.0, Plane);

						pointArray.Add(SinglePoint);
					}
					GlUtility.DrawPMISymbolCircularity(CenterPoint,LeaderColor,pointArray);  
					// The chord drawn after this block joins the arc ends at StartAngle and
					// EndAngle, and both ends lie on one diameter through CenterPoint.
					EndPoint	= PMIUtilities.GetPointOnArc (CenterPoint, StartAngle, DisplayUtility.GlUtility.GL3DSymbolHeight/2.0, Plane);
					StartPoint	= PMIUtilities.GetPointOnArc (CenterPoint, EndAngle, DisplayUtility.GlUtility.GL3DSymbolHeight/2.0, Plane);
					if (ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_OVER_PARTIAL)
					{
						ArrayList	PointArray	= new ArrayList();
						for (double theta=StartAngle;theta<=EndAngle;theta+=Delta)
						{
							double [] SinglePoint	= PMIUtilities.GetPointOnArc (CenterPoint, theta, DisplayUtility.GlUtility.GL3DSymbolHeight, Plane);

							PointArray.Add(SinglePoint);
						}
						GlUtility.DrawPMISymbolCircularity(CenterPoint,LeaderColor,PointArray);  
						// The outer arc ends sit on the same diameter as the inner ones, so this
						// single longer chord also spans the inner arc's opening.
						EndPoint	= PMIUtilities.GetPointOnArc (CenterPoint, StartAngle, DisplayUtility.GlUtility.GL3DSymbolHeight, Plane);
						StartPoint	= PMIUtilities.GetPointOnArc (CenterPoint, EndAngle, DisplayUtility.GlUtility.GL3DSymbolHeight, Plane);
					}
					GlUtility.DrawLine(EndPoint, StartPoint);
				}
					break;
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_PARTIAL_WITH_HOR_AXIS_INDICATOR :
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_PARTIAL_WITH_VER_AXIS_INDICATOR :
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_HOR_AXIS_INDICATOR :
				case PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_VER_AXIS_INDICATOR :
				{
					double[] EndPoint1		= new double [3];
					double[] EndPoint2		= new double [3];
					double[] EndPoint3		= new double [3];
					double[] EndPoint4		= new double [3];
					double[] StartPoint1	= new double [3];
					double[] StartPoint2	= new double [3];
					double[] TipPoint1		= new double [3];
					double[] TipPoint2		= new double[3];

					// This local height of 0.003 hides DisplayUtility.GlUtility.GL3DSymbolHeight, so bracket
					// and arrow sizes stay fixed in model units. The circle and semi cases scale
					// with the display setting instead.
					double             PMISymbolHeight     = 0.003;
					// Layout with h = 0.003 around center C. StartPoint1 and StartPoint2 are C
					// minus and plus h/2 along x. EndPoint1 to EndPoint4 are the -x-y, -x+y, +x-y
					// and +x+y corners of a square of side h. TipPoint1 and TipPoint2 are C plus
					// and minus h/2 along y.
					Vector.FindEndPoint (CenterPoint, -(PMISymbolHeight/2.0), PlaneXaxis, StartPoint1);  
					Vector.FindEndPoint (CenterPoint, +(PMISymbolHeight/2.0), PlaneXaxis, StartPoint2);  
									   
					Vector.FindEndPoint (StartPoint1, +(PMISymbolHeight/2.0), PlaneYaxis, EndPoint2);  
					Vector.FindEndPoint (StartPoint1, -(PMISymbolHeight/2.0), PlaneYaxis, EndPoint1); 
					
					Vector.FindEndPoint (StartPoint2, +(PMISymbolHeight/2.0), PlaneYaxis, EndPoint4);  
					Vector.FindEndPoint (StartPoint2, -(PMISymbolHeight/2.0), PlaneYaxis, EndPoint3);  
					
					Vector.FindEndPoint (CenterPoint, +(PMISymbolHeight/2.0), PlaneYaxis, TipPoint1);  
					Vector.FindEndPoint (CenterPoint, -(PMISymbolHeight/2.0), PlaneYaxis, TipPoint2);  
					
					if ((ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_HOR_AXIS_INDICATOR) ||
						(ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_VER_AXIS_INDICATOR))
					{
						// Full forms trace all four corners, closing the whole square.
						gl.Begin(gl.LINE_LOOP);
							gl.Vertex3dv(EndPoint1);
							gl.Vertex3dv(EndPoint3);

							gl.Vertex3dv(EndPoint4);
							gl.Vertex3dv(EndPoint2);
						gl.End();

						double	[]	EndPoint = new double[3];
						double	[]	StartPoint = new double[3];
						if (ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_HOR_AXIS_INDICATOR)
						{
							Vector.FindEndPoint (EndPoint2, PMISymbolHeight*0.05, PlaneXaxis, EndPoint);
							Vector.FindEndPoint (EndPoint, PMISymbolHeight*0.2, PlaneYaxis, EndPoint);
							Vector.FindEndPoint (EndPoint, PMISymbolHeight*0.9, PlaneXaxis, StartPoint);
						}
						else
						{
							Vector.FindEndPoint (EndPoint4, PMISymbolHeight*0.2, PlaneXaxis, EndPoint);
							Vector.FindEndPoint (EndPoint, -PMISymbolHeight*0.05, PlaneYaxis, EndPoint);
							Vector.FindEndPoint (EndPoint, -PMISymbolHeight*0.9, PlaneYaxis, StartPoint);
						}
				
						GlUtility.DrawLine( EndPoint,StartPoint );
					
					}
					else if (ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_PARTIAL_WITH_HOR_AXIS_INDICATOR)
					{
						gl.Begin(gl.LINE_LOOP);
							gl.Vertex3dv(StartPoint1);
							gl.Vertex3dv(StartPoint2);
							// The start bracket draws a half-height box on the side given by the
							// leading vector, using the same plane +x axis test as the half circle
							// case.
							if ((LeadingVector[0]*PlaneXaxis[0] + LeadingVector[1]*PlaneXaxis[1] + LeadingVector[2]*PlaneXaxis[2]) > 0)
							{
							// The positive side traces StartPoint1, StartPoint2, EndPoint3,
							// EndPoint1, which is the half of the square on the -y side of the x
							// line through the center.
							gl.Vertex3dv(EndPoint3);
							gl.Vertex3dv(EndPoint1);
							}
							else
							{
							gl.Vertex3dv(EndPoint4);
							gl.Vertex3dv(EndPoint2);
							}
						gl.End();
					}
					else if (ApplicationZoneType == PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_PARTIAL_WITH_VER_AXIS_INDICATOR)
					{
						// The vertical partial form splits the square along the y line through
						// TipPoint2 and TipPoint1. A positive dot product keeps the +x half
						// (EndPoint4, EndPoint3); otherwise the -x half is kept. Partial forms
						// draw no indicator line.
						gl.Begin(gl.LINE_LOOP);
							gl.Vertex3dv(TipPoint2);
							gl.Vertex3dv(TipPoint1);
						if ((LeadingVector[0]*PlaneXaxis[0] + LeadingVector[1]*PlaneXaxis[1] + LeadingVector[2]*PlaneXaxis[2]) > 0)
						{
							gl.Vertex3dv(EndPoint4);
							gl.Vertex3dv(EndPoint3);
						}
						else
						{
							gl.Vertex3dv(EndPoint2);
							gl.Vertex3dv(EndPoint1);
						}
						gl.End();
					}
					break;
				}
			}
		}

		#region IDisplayTreeNode Members

		public void		DrawCoreProfile(DRAWCATEGORY drawType)
		{
			
		}
		#endregion

		#region IPMINote Members

		/// <summary>
		/// These explicit interface members pass the raw pointers unchanged to the public methods,
		/// so IPMINote callers and direct callers share one path.
		/// </summary>
		unsafe void IPMINote.AddHyperLinks(sbyte* Title_in, sbyte* Hyperlink_in)
		{
			this.AddHyperLinks(Title_in, Hyperlink_in);
		}

		unsafe void IPMINote.SetComment(sbyte* Comment_in)
		{
			this.SetComment(Comment_in);
		}

		#endregion
    }
}
