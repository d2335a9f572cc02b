/*
 * Draws the parts of a PMI dimension callout through GlUtility in the callout's colour: dimension
 * lines with arrows, arc dimension lines, standalone arrow heads, extension lines and the funnel
 * shapes on extension lines. Each 3D point is read from native point data through a pointer,
 * mapped into the view plane with MathUtility.TransformPointToViewPlane and PlaneDetails, and then
 * handed to the GL helpers. DrawDimensionLine picks straight or arc drawing from
 * m_esDimensionType; when arrow types are not known with the line, it passes each arrow to
 * DrawDimensionArrow. DrawDimensionExtensionFunnel sends each funnel side to its own painter, and
 * DrawDimensionExtensionLine stays silent when funnels are on both sides. These methods read
 * PlaneDetails, CalloutColor, m_dCalloutLocation and m_esDimensionType and change none of them.
 */
using System;
using System.Collections;

using System.Drawing.Drawing2D;
using UnifiedInterop;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
	#region DRARINIX PMI CallOut

	public partial struct CCEPMICallout
	{
		#region private methods
		/// <summary>
		/// Draws one dimension line. Its end points are mapped into the view plane, taken in pairs
		/// and drawn as straight segments or arcs, depending on m_esDimensionType. PositionFlag 2
		/// adds a leader from each straight segment to a weight point derived from the callout
		/// location. FunnelWidth and FunnelMode shift the side points before that weight point is
		/// found. Dimension types missing from both case lists draw nothing, arrows included.
		/// </summary>
		private unsafe void DrawDimensionLine(ESCCEDimensionLineInfo drariNixDimensionLineInfo, int PositionFlag, double MainTextWidth, double FunnelWidth, int FunnelMode, DRARINIX_DIMENSION_FUNNEL_SIDE funnelSide)
		{
			int i;
			double[] firstSidePoint = null;
			double[] secondSidePoint = null;
			ArrayList PointsInDimensionLine = null;
			double[] weightPoint = null;
			// The plane normal comes from elements 2, 6 and 10 of PlaneDetails, the same elements
			// the funnel methods use as their up vector; only the arc branch passes it on, to
			// ArcComputePolyLinePoints.
			double[] m_dPlaneNormal = new double[3]{PlaneDetails[2], PlaneDetails[6], PlaneDetails[10]};

			DRARINIX_ARROW_TYPE prefixArrow = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE;
			DRARINIX_ARROW_TYPE sufixArrow = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE;
			// Arrow types are taken from the line info only when IsPrefixSufixKnown is 1.
			// Otherwise both stay DRARINIX_ARROW_NONE, and any arrows are drawn separately from
			// their own stored locations further down.
			if(drariNixDimensionLineInfo.IsPrefixSufixKnown == 1)
			{
				prefixArrow = drariNixDimensionLineInfo.DimLinePreFixSideArrow.ArrowType;
				sufixArrow =  drariNixDimensionLineInfo.DimLineSufFixSideArrow.ArrowType;
			}
			if(drariNixDimensionLineInfo.DimEndPoints != null)
			{
				firstSidePoint = new double[3];
				secondSidePoint = new double[3];
				PointsInDimensionLine = new ArrayList();
				// Each native point is read as three consecutive doubles through its
				// DRARINIXPointData pointer. It is transformed to view-plane coordinates, with the
				// same array passed as input and output, before it is stored.
				for(i = 0; i < drariNixDimensionLineInfo.NoDimensionPoint; i++)
				{

					double[] point1 = new double[3]{*drariNixDimensionLineInfo.DimEndPoints[i].DRARINIXPointData,
						drariNixDimensionLineInfo.DimEndPoints[i].DRARINIXPointData[1],
						drariNixDimensionLineInfo.DimEndPoints[i].DRARINIXPointData[2]};
					MathUtility.TransformPointToViewPlane(PlaneDetails, point1, ref point1);
					PointsInDimensionLine.Add(point1);
					
				}

				// The first and last stored points are copied into the two side points. These are
				// new arrays, so the funnel shift below leaves the stored points, and the segments
				// drawn from them, unchanged.
				firstSidePoint[0] = ((double[])PointsInDimensionLine[0])[0];
				firstSidePoint[1] = ((double[])PointsInDimensionLine[0])[1];
				firstSidePoint[2] = ((double[])PointsInDimensionLine[0])[2];
				secondSidePoint[0] = ((double[])PointsInDimensionLine[PointsInDimensionLine.Count-1])[0];
				secondSidePoint[1] = ((double[])PointsInDimensionLine[PointsInDimensionLine.Count-1])[1];
				secondSidePoint[2] = ((double[])PointsInDimensionLine[PointsInDimensionLine.Count-1])[2];
				// With a funnel, the affected side points are moved FunnelWidth along the line.
				// FunnelMode 0 moves each end along one of the two opposite unit vectors, and any
				// other mode along the other. Only the weight point below reads these shifted
				// points.
				if(FunnelWidth > 0)
				{
					double[] firstSideUnitVector = new double[3];
					double[] secondSideUnitVector = new double[3];
					Vector.FindUnitVector(firstSidePoint, secondSidePoint, firstSideUnitVector);
					secondSideUnitVector[0] = -1 * firstSideUnitVector[0];
					secondSideUnitVector[1] = -1 * firstSideUnitVector[1];
					secondSideUnitVector[2] = -1 * firstSideUnitVector[2];

					// A funnel side other than these three leaves both side points where they are.
					switch(funnelSide)
					{
						case DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_LEFTBOTTOM:
							if(FunnelMode == 0 )
							{
								Vector.FindEndPoint(firstSidePoint , FunnelWidth, secondSideUnitVector, firstSidePoint);
							}
							else
							{
								Vector.FindEndPoint(firstSidePoint , FunnelWidth, firstSideUnitVector, firstSidePoint);
							}
							break;
						case DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_RIGHTTOP:
							if(FunnelMode == 0)
							{
								Vector.FindEndPoint(secondSidePoint , FunnelWidth, firstSideUnitVector, secondSidePoint);
							}
							else
							{
								Vector.FindEndPoint(secondSidePoint , FunnelWidth, secondSideUnitVector, secondSidePoint);
							}
							break;
						case DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_BOTHSIDE:
							if(FunnelMode == 0)
							{
								Vector.FindEndPoint(secondSidePoint , FunnelWidth, firstSideUnitVector, secondSidePoint);
								Vector.FindEndPoint(firstSidePoint , FunnelWidth, secondSideUnitVector, firstSidePoint);
							}
							else
							{
								Vector.FindEndPoint(secondSidePoint , FunnelWidth, secondSideUnitVector, secondSidePoint);
								Vector.FindEndPoint(firstSidePoint , FunnelWidth, firstSideUnitVector, firstSidePoint);
							}
							break;
					}
				}
				// The weight point starts at the callout location and is replaced by a point on
				// the line through the side points. Example: side points 10 apart and a callout 4
				// from the second and 14 from the first. The first branch runs and places the
				// weight point 4 + MainTextWidth from the second side point. In the else branch it
				// lies distToFirstSide from the first side point, with no text width added.
				if(PositionFlag == 2)
				{
					weightPoint = new double[3];
					double[] unitVector = new double[3];
					CopyPoint(m_dCalloutLocation, ref weightPoint);
					double distToSecondSide = Vector.Distance(secondSidePoint, weightPoint);
					double distToFirstSide  = Vector.Distance(firstSidePoint, weightPoint);
					if(distToFirstSide > distToSecondSide)
					{
						Vector.FindUnitVector(firstSidePoint, secondSidePoint, unitVector);
						Vector.FindEndPoint(secondSidePoint , distToSecondSide + MainTextWidth, unitVector, weightPoint);
					}
					else
					{
						Vector.FindUnitVector(secondSidePoint, firstSidePoint, unitVector);
						Vector.FindEndPoint(firstSidePoint , distToFirstSide, unitVector, weightPoint);
					}
                     
              
				}
			}
			// The centre point is filled only when the line info holds at least one centre point;
			// only the arc branch uses it.
			double[] centerPoint = null;

			if(drariNixDimensionLineInfo.DimCenterPoint.DRARINIXNoPoints > 0)
			{
				centerPoint = new double[3];
				centerPoint[0] = *drariNixDimensionLineInfo.DimCenterPoint.DRARINIXPointData;
				centerPoint[1] = drariNixDimensionLineInfo.DimCenterPoint.DRARINIXPointData[1];
				centerPoint[2] = drariNixDimensionLineInfo.DimCenterPoint.DRARINIXPointData[2];
				MathUtility.TransformPointToViewPlane(PlaneDetails, centerPoint, ref centerPoint);
			}
			switch(m_esDimensionType)
			{
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_ARC:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_LINEAR_CURVILINEAR:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DIAMETER:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_LINEAR:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_RADIUS:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_RADIUS_TANGENT:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_RADIUS_EDGE:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DIAMETER_TANGENT:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_EDGE:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_LENGTH_CIRCULAR:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_RADIUS_FILLET:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DISTANCE:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DISTANCE_OFFSET:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DIAMETER_TORUS:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_RADIUS_CYLINDER:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DIAMETER_CYLINDER:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_CHAMFER:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_RADIUS_TORUS:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_SLOPE:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_CONE:
				{
					// Straight dimension types: points are taken in pairs (0,1), (2,3) and so on.
					// Arrows come from the line info only when IsPrefixSufixKnown is 1 and at
					// least two points exist.
					if(drariNixDimensionLineInfo.IsPrefixSufixKnown == 1 && firstSidePoint != null && 
						secondSidePoint != null && PointsInDimensionLine.Count >= 2)
					{
						//Draw the dimension line segments with their arrows
						for (i = 0; i < PointsInDimensionLine.Count / 2; i++)
						{
							// The prefix arrow goes only at the start of the first pair, and the
							// suffix arrow only at the end of the last. With 5 points there are 2
							// pairs: (0,1) gets the prefix arrow, (2,3) the suffix arrow, and
							// point 4 is not drawn. With exactly 2 points the one segment gets
							// both arrows.
							int preArrow = 0;
							if( i == 0)
							preArrow = (int)prefixArrow;

							int sufArrow = 0;
							if(i == (PointsInDimensionLine.Count / 2)-1)
							sufArrow  = (int)sufixArrow;
							double[] firstPoint = new double[3];
							double[] secondPoint = new double[3];
							
							CopyPoint((double[])PointsInDimensionLine[i * 2], ref firstPoint);
							CopyPoint((double[])PointsInDimensionLine[i * 2 + 1], ref secondPoint);

							if(drariNixDimensionLineInfo.IsPrefixSufixKnown == 1)
								GlUtility.Draw3DLine(firstPoint, preArrow, secondPoint, sufArrow, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
							else
								GlUtility.Draw3DLine(firstPoint, 0, secondPoint, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
							// With PositionFlag 2, each segment also gets a plain line from its
							// second point to the weight point.
							if(PositionFlag == 2)
								GlUtility.Draw3DLine(secondPoint, 0, weightPoint, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});

                        
						}
					}
					else
					{
						// The else branch is also taken when IsPrefixSufixKnown is 1 but fewer
						// than two points exist; then only the segments are drawn and no arrows.
						// As above, an odd last point has no pair and is dropped.
						if(PointsInDimensionLine != null)
						{
							//Draw the dimension line segments only
							for (i = 0; i + 1 < PointsInDimensionLine.Count; i += 2)
							{
								double[] firstPoint = new double[3];
								double[] secondPoint = new double[3];
								firstPoint[0] = ((double[])PointsInDimensionLine[i])[0];
								firstPoint[1] = ((double[])PointsInDimensionLine[i])[1];
								firstPoint[2] = ((double[])PointsInDimensionLine[i])[2];
								secondPoint[0] = ((double[])PointsInDimensionLine[i+1])[0];
								secondPoint[1] = ((double[])PointsInDimensionLine[i+1])[1];
								secondPoint[2] = ((double[])PointsInDimensionLine[i+1])[2];

								GlUtility.Draw3DLine(firstPoint, 0, secondPoint, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
                           
							}
						}
						// When arrow types are not known with the line, each arrow that has a
						// location pointer is drawn by DrawDimensionArrow at its stored place. A
						// flag value other than 0 or 1 draws no arrows in this branch.
						if(drariNixDimensionLineInfo.IsPrefixSufixKnown == 0)
						{
							if(drariNixDimensionLineInfo.DimLinePreFixSideArrow.location.DRARINIXPointData != null)
								DrawDimensionArrow(drariNixDimensionLineInfo.DimLinePreFixSideArrow);
							if(drariNixDimensionLineInfo.DimLineSufFixSideArrow.location.DRARINIXPointData != null)
								DrawDimensionArrow(drariNixDimensionLineInfo.DimLineSufFixSideArrow);
						}
					}
          
					break;
				}
				// Arc dimension types: each point pair is the start and end of an arc around the
				// centre point. ArcComputePolyLinePoints flattens the arc into polyline points in
				// the plane given by m_dPlaneNormal.
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DRAW_ANGLE_ARC:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DRAW_LENGTH_CIRCULAR:
				case DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DRAW_FILLET:
				{
					if(PointsInDimensionLine != null)
					{
						for (i = 0; i + 1 < PointsInDimensionLine.Count; i += 2)
						{
							double[] firstPoint = new double[3];
							double[] secondPoint = new double[3];
							firstPoint[0] = ((double[])PointsInDimensionLine[i])[0];
							firstPoint[1] = ((double[])PointsInDimensionLine[i])[1];
							firstPoint[2] = ((double[])PointsInDimensionLine[i])[2];
							secondPoint[0] = ((double[])PointsInDimensionLine[i+1])[0];
							secondPoint[1] = ((double[])PointsInDimensionLine[i+1])[1];
							secondPoint[2] = ((double[])PointsInDimensionLine[i+1])[2];

							ArrayList arrayList = new ArrayList();
							arrayList = MathUtility.ArcComputePolyLinePoints(
								centerPoint, firstPoint, secondPoint,m_dPlaneNormal);
							// Arrow placement follows the straight branch: the prefix arrow on the
							// first pair and the suffix arrow on the last.
							if(drariNixDimensionLineInfo.IsPrefixSufixKnown == 1)
							{
								int preArrow = 0;
								if( i == 0)
									preArrow = (int)prefixArrow;

								int sufArrow = 0;
								// i steps by two here, so the last pair starts at point index
								// (Count/2 - 1) * 2.
								if(i == ((PointsInDimensionLine.Count / 2)-1) * 2)
									sufArrow  = (int)sufixArrow;
								DRARINIX.DisplayUtility.GlUtility.DrawDimensionArc(centerPoint, firstPoint, 
									preArrow, secondPoint, sufArrow, arrayList, 
									new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue, 1.0f});
							}
							else
							{
								DRARINIX.DisplayUtility.GlUtility.DrawDimensionArc(centerPoint, firstPoint, 
									0, secondPoint, 0, arrayList, 
									new float[]{(float)CalloutColor.Red,
												(float)CalloutColor.Green,
												(float)CalloutColor.Blue,
												1
											});
							}
							// The polyline list is emptied once its arc is drawn, because a new
							// one is computed for every pair.
							if(arrayList != null && arrayList.Count > 0)
							{
								arrayList.Clear();
								arrayList = null;
							}
						}
					}
					// As in the straight branch, arrows whose types are not known with the line
					// are drawn one by one from their stored locations.
					if(drariNixDimensionLineInfo.IsPrefixSufixKnown == 0)
					{
						if(drariNixDimensionLineInfo.DimLinePreFixSideArrow.location.DRARINIXPointData != null)
							DrawDimensionArrow(drariNixDimensionLineInfo.DimLinePreFixSideArrow);
						if(drariNixDimensionLineInfo.DimLineSufFixSideArrow.location.DRARINIXPointData != null)
							DrawDimensionArrow(drariNixDimensionLineInfo.DimLineSufFixSideArrow);
					}
					break;
				}
			}
			// Releases the local lists and arrays once every segment has been drawn.
			if(PointsInDimensionLine != null)
			{
				PointsInDimensionLine.Clear();
				PointsInDimensionLine  = null;
			}
			if(firstSidePoint != null && secondSidePoint != null)
			{
				firstSidePoint =  null;
				secondSidePoint = null;
			}
			if(weightPoint != null)
			{
				weightPoint = null;
			}
			centerPoint = null;
			m_dPlaneNormal = null;
		}

		/// <summary>
		/// Draws one arrow head from its native details: tip location, height, direction angle and
		/// included angle. The angles are in radians, as Math.Cos and Math.Sin take them.
		/// </summary>
		private unsafe void DrawDimensionArrow(ESCCEArrowDetails cDRARINIXArrowDetail)
		{
			double[] ArrowLoc = new double[3];
			double[] LeftPoint = new double[3];
			double[] RightPoint = new double[3];
			double height = cDRARINIXArrowDetail.Height;
			double angle  = cDRARINIXArrowDetail.Angle;
			// Each flank turns away from the arrow direction by half the included angle.
			double arrowIncludedAngle = (double)cDRARINIXArrowDetail.IncludedAngle /  2;
			double[,] TranstionMatrix = new double[4, 4];

			// The flat PlaneDetails array is expanded into a 4 by 4 matrix. Its upper-left 3 by 3
			// part turns the in-plane flank offsets into view coordinates.
			GlUtility.ConvertOneDimToTwoDim(PlaneDetails, ref TranstionMatrix);

			ArrowLoc[0] = *cDRARINIXArrowDetail.location.DRARINIXPointData;
			ArrowLoc[1] = cDRARINIXArrowDetail.location.DRARINIXPointData[1];
			ArrowLoc[2] = cDRARINIXArrowDetail.location.DRARINIXPointData[2];
                                                 
			MathUtility.TransformPointToViewPlane(PlaneDetails, ArrowLoc, ref ArrowLoc);

			// Each flank offset has length height / cos(half angle), so its part along the arrow
			// direction equals height. Example: height 2, IncludedAngle π/2 and angle 0 give a
			// half angle of π/4 and a length of about 2.83, so point1 = (2, -2) and point2 = (2,
			// 2). A half angle of π/2 makes the cosine zero, so IncludedAngle must stay below π.
			double[] point1 = new double[3];
			point1[0] = height * Math.Cos(angle - arrowIncludedAngle)/Math.Cos(arrowIncludedAngle);
			point1[1] = height * Math.Sin(angle - arrowIncludedAngle)/Math.Cos(arrowIncludedAngle);
			point1[2] = 0;

			// The offset is multiplied as a row vector by the matrix, with entry [k, j] feeding
			// output j, and is then added to the tip location.
			LeftPoint[0] = TranstionMatrix[0,0] * point1[0] + TranstionMatrix[1,0] * point1[1] + TranstionMatrix[2,0] * point1[2] + ArrowLoc[0];
			LeftPoint[1] = TranstionMatrix[0,1] * point1[0] + TranstionMatrix[1,1] * point1[1] + TranstionMatrix[2,1] * point1[2] + ArrowLoc[1];
			LeftPoint[2] = TranstionMatrix[0,2] * point1[0] + TranstionMatrix[1,2] * point1[1] + TranstionMatrix[2,2] * point1[2] + ArrowLoc[2];

			double[] point2 = new double[4];
			point2[0] = height * Math.Cos(angle + arrowIncludedAngle)/Math.Cos(arrowIncludedAngle);
			point2[1] = height * Math.Sin(angle + arrowIncludedAngle)/Math.Cos(arrowIncludedAngle);
			point2[2] = 0;

			RightPoint[0] = TranstionMatrix[0,0] * point2[0] + TranstionMatrix[1,0] * point2[1] + TranstionMatrix[2,0] * point2[2] + ArrowLoc[0];
			RightPoint[1] = TranstionMatrix[0,1] * point2[0] + TranstionMatrix[1,1] * point2[1] + TranstionMatrix[2,1] * point2[2] + ArrowLoc[1];
			RightPoint[2] = TranstionMatrix[0,2] * point2[0] + TranstionMatrix[1,2] * point2[1] + TranstionMatrix[2,2] * point2[2] + ArrowLoc[2];

			double[] dimTextPoint = new double[3];
			// The last ref argument receives a point from DrawArrowTypes that this method does not
			// read.
			GlUtility.DrawArrowTypes((int)cDRARINIXArrowDetail.ArrowType, ArrowLoc, LeftPoint, RightPoint, 
				new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f},
				ref dimTextPoint);
		}

		/// <summary>
		/// When HasFunnel is 1, draws funnels on the extension lines. The left-bottom funnel
		/// follows the first extension line and the right-top funnel the second. Any other funnel
		/// side draws nothing.
		/// </summary>
		private void DrawDimensionExtensionFunnel( ESCCEExtensionFunnel drariNixExtensionFunnel,  ESCCEExtensionLine firstExtensionLine,  ESCCEExtensionLine secondExtensionLine)
		{
			if(drariNixExtensionFunnel.HasFunnel == 1)
			{
				switch(drariNixExtensionFunnel.drarinixDimExtFunnelSide)
				{
					case DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_LEFTBOTTOM:
						DrawLeftBottomFunnel(drariNixExtensionFunnel,firstExtensionLine);
						break;
					case DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_RIGHTTOP:
						DrawRightTopFunnel(drariNixExtensionFunnel,secondExtensionLine);
						break;
					case DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_BOTHSIDE:
						DrawLeftBottomFunnel(drariNixExtensionFunnel,firstExtensionLine);
						DrawRightTopFunnel(drariNixExtensionFunnel,secondExtensionLine);
						break;
				}
			}
		}

		/// <summary>
		/// For each segment between consecutive points of the second extension line, draws three
		/// connected lines that form a funnel beside the segment. A line with fewer than two points
		/// draws nothing.
		/// </summary>
		private unsafe void DrawRightTopFunnel( ESCCEExtensionFunnel drariNixExtensionFunnel,  ESCCEExtensionLine secondExtensionLine)
		{
			int i;
			int noExtLinePoints = secondExtensionLine.NoExtLinePoint;
			double[] arrUpVector = new double[3];
			arrUpVector[0] = PlaneDetails[2];
			arrUpVector[1] = PlaneDetails[6];
			arrUpVector[2] = PlaneDetails[10];

			for (i = 0; i < noExtLinePoints-1;i++)
			{
				double[] firstPoint = new double[3];
				firstPoint[0] = *secondExtensionLine.ExtLinePoints[i].DRARINIXPointData;
				firstPoint[1] = secondExtensionLine.ExtLinePoints[i].DRARINIXPointData[1];
				firstPoint[2] = secondExtensionLine.ExtLinePoints[i].DRARINIXPointData[2];
				MathUtility.TransformPointToViewPlane(PlaneDetails, firstPoint, ref firstPoint);
				double[] secondPoint = new double[3];
				secondPoint[0] = *secondExtensionLine.ExtLinePoints[i+1].DRARINIXPointData;
				secondPoint[1] = secondExtensionLine.ExtLinePoints[i+1].DRARINIXPointData[1];
				secondPoint[2] = secondExtensionLine.ExtLinePoints[i+1].DRARINIXPointData[2];
				MathUtility.TransformPointToViewPlane(PlaneDetails, secondPoint, ref secondPoint);
				double[] vector1 = new double[3];
				double[] vector2 = new double[3];
				double[] unitSchemaVector = new double[3];
				double[] newPoint1 = new double[3];
				double[] newPoint2 = new double[3];
				double[] newPoint3 = new double[3];
				double[] newPoint4 = new double[3];
				double[] inverseUnitSchemaVector = new double[3];		
				
				Vector.FindUnitVector(secondPoint, firstPoint, unitSchemaVector);
				inverseUnitSchemaVector[0] = (-1)* unitSchemaVector[0];
				inverseUnitSchemaVector[1] = (-1)* unitSchemaVector[1];
				inverseUnitSchemaVector[2] = (-1)* unitSchemaVector[2];

				// newPoint3 lies drarinixExtFunnelHeight from the first point along the segment's
				// unit vector and stays on the extension line. newPoint4 steps back from it by
				// width / cos(funnel angle). Example: width 1, angle π/4 and height 5 put
				// newPoint3 at 5 and newPoint4 about 1.41 back, at about 3.59.
				Vector.FindEndPoint(firstPoint,drariNixExtensionFunnel.drarinixExtFunnelHeight,unitSchemaVector,newPoint3);
				double actualFunnelHeight = drariNixExtensionFunnel.drarinixExtFunnelWidth / Math.Cos(drariNixExtensionFunnel.drarinixExtFunnelAngle);
				Vector.FindEndPoint(newPoint3,actualFunnelHeight,inverseUnitSchemaVector,newPoint4);
				// The cross product of the segment direction and the plane normal is perpendicular
				// to both, so the sideways offsets stay in the view plane. vector2 is its
				// opposite.
				vector1 = Vector.Cross(unitSchemaVector,arrUpVector);
				vector2[0] = (-1)* vector1[0];
				vector2[1] = (-1)* vector1[1];
				vector2[2] = (-1)* vector1[2];

				// Mode 0 offsets along vector1 and any other mode along vector2. newPoint1,
				// newPoint2 and newPoint4 each move by the funnel width, but newPoint3 does not.
				// In the example, newPoint4 sits 1 to the side, so its line to newPoint3 is the
				// slanted edge.
				if(drariNixExtensionFunnel.drarinixExtFunnelMode == 0)
				{
					Vector.FindEndPoint(firstPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector1,newPoint1);
					Vector.FindEndPoint(secondPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector1,newPoint2);
					Vector.FindEndPoint(newPoint4,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector1,newPoint4);
				}
				else
				{
					Vector.FindEndPoint(firstPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector2,newPoint1);
					Vector.FindEndPoint(secondPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector2,newPoint2);
					Vector.FindEndPoint(newPoint4,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector2,newPoint4);
				}
                                                   
				// The three lines run along the offset segment from newPoint1 to newPoint2, then
				// on to newPoint4, and slant back to newPoint3 on the extension line.
				GlUtility.Draw3DLine(newPoint1, 0, newPoint2, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
				GlUtility.Draw3DLine(newPoint2, 0, newPoint4, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
				GlUtility.Draw3DLine(newPoint4, 0, newPoint3, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
			}
		}

		/// <summary>
		/// Builds the same shape as DrawRightTopFunnel, but on the first extension line and with
		/// the sideways directions swapped.
		/// </summary>
		private unsafe void DrawLeftBottomFunnel( ESCCEExtensionFunnel drariNixExtensionFunnel,  ESCCEExtensionLine firstExtensionLine)
		{
			int i;
			int noExtLinePoints = firstExtensionLine.NoExtLinePoint;
			double[] arrUpVector = new double[3];
			arrUpVector[0] = PlaneDetails[2];
			arrUpVector[1] = PlaneDetails[6];
			arrUpVector[2] = PlaneDetails[10];

			for (i = 0; i < noExtLinePoints-1;i++)
			{
				double[] firstPoint = new double[3];
				firstPoint[0] = *firstExtensionLine.ExtLinePoints[i].DRARINIXPointData;
				firstPoint[1] = firstExtensionLine.ExtLinePoints[i].DRARINIXPointData[1];
				firstPoint[2] = firstExtensionLine.ExtLinePoints[i].DRARINIXPointData[2];
				MathUtility.TransformPointToViewPlane(PlaneDetails, firstPoint, ref firstPoint);
				double[] secondPoint = new double[3];
				secondPoint[0] = *firstExtensionLine.ExtLinePoints[i+1].DRARINIXPointData;
				secondPoint[1] = firstExtensionLine.ExtLinePoints[i+1].DRARINIXPointData[1];
				secondPoint[2] = firstExtensionLine.ExtLinePoints[i+1].DRARINIXPointData[2];
				MathUtility.TransformPointToViewPlane(PlaneDetails, secondPoint, ref secondPoint);
				double[] vector1 = new double[3];
				double[] vector2 = new double[3];
				double[] unitSchemaVector = new double[3];
				double[] newPoint1 = new double[3];
				double[] newPoint2 = new double[3];
				double[] newPoint3 = new double[3];
				double[] newPoint4 = new double[3];
				double[] inverseUnitSchemaVector = new double[3];		
				
				Vector.FindUnitVector(secondPoint, firstPoint, unitSchemaVector);
				inverseUnitSchemaVector[0] = (-1)* unitSchemaVector[0];
				inverseUnitSchemaVector[1] = (-1)* unitSchemaVector[1];
				inverseUnitSchemaVector[2] = (-1)* unitSchemaVector[2];

				Vector.FindEndPoint(firstPoint,drariNixExtensionFunnel.drarinixExtFunnelHeight,unitSchemaVector,newPoint3);
				double actualFunnelHeight = drariNixExtensionFunnel.drarinixExtFunnelWidth / Math.Cos(drariNixExtensionFunnel.drarinixExtFunnelAngle);
				Vector.FindEndPoint(newPoint3,actualFunnelHeight,inverseUnitSchemaVector,newPoint4);
				vector1 = Vector.Cross(unitSchemaVector,arrUpVector);
				vector2[0] = (-1)* vector1[0];
				vector2[1] = (-1)* vector1[1];
				vector2[2] = (-1)* vector1[2];

				// Mode 0 offsets along vector2 here, while DrawRightTopFunnel uses vector1 for
				// mode 0, so the same mode puts the two funnels on opposite sideways vectors.
				if(drariNixExtensionFunnel.drarinixExtFunnelMode == 0)
				{
					Vector.FindEndPoint(firstPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector2,newPoint1);
					Vector.FindEndPoint(secondPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector2,newPoint2);
					Vector.FindEndPoint(newPoint4,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector2,newPoint4);
				}
				else
				{
					Vector.FindEndPoint(firstPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector1,newPoint1);
					Vector.FindEndPoint(secondPoint,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector1,newPoint2);
					Vector.FindEndPoint(newPoint4,drariNixExtensionFunnel.drarinixExtFunnelWidth,vector1,newPoint4);
				}
				GlUtility.Draw3DLine(newPoint1, 0, newPoint2, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
				GlUtility.Draw3DLine(newPoint2, 0, newPoint4, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
				GlUtility.Draw3DLine(newPoint4, 0, newPoint3, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
			}
		}

		/// <summary>
		/// Draws an extension line as a polyline through its points in view-plane coordinates. It
		/// draws only when IsVisible is 1 and the funnel side is not both-sided.
		/// </summary>
		private unsafe void DrawDimensionExtensionLine(ESCCEExtensionLine drarinixExtensionLine, DRARINIX_DIMENSION_FUNNEL_SIDE funnelSide)
		{
			if(drarinixExtensionLine.IsVisible == 1 && funnelSide != DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_BOTHSIDE)
			{
				int i;
				int noExtLinePoints = drarinixExtensionLine.NoExtLinePoint;
				// Consecutive points are joined, so n points give n - 1 segments, and a line with
				// 0 or 1 point draws nothing.
				for (i = 0; i < noExtLinePoints-1;i++)
				{
					double[] firstPoint = new double[3];
					firstPoint[0] = *drarinixExtensionLine.ExtLinePoints[i].DRARINIXPointData;
					firstPoint[1] = drarinixExtensionLine.ExtLinePoints[i].DRARINIXPointData[1];
					firstPoint[2] = drarinixExtensionLine.ExtLinePoints[i].DRARINIXPointData[2];
					MathUtility.TransformPointToViewPlane(PlaneDetails, firstPoint, ref firstPoint);
					double[] secondPoint = new double[3];
					secondPoint[0] = *drarinixExtensionLine.ExtLinePoints[i+1].DRARINIXPointData;
					secondPoint[1] = drarinixExtensionLine.ExtLinePoints[i+1].DRARINIXPointData[1];
					secondPoint[2] = drarinixExtensionLine.ExtLinePoints[i+1].DRARINIXPointData[2];
					MathUtility.TransformPointToViewPlane(PlaneDetails, secondPoint, ref secondPoint);
					GlUtility.Draw3DLine(firstPoint, 0, secondPoint, 0, PlaneDetails, new float[]{(float)CalloutColor.Red,(float)CalloutColor.Green,(float)CalloutColor.Blue,1.0f});
				}
			}
		}

		#endregion
	}
	#endregion

}
