/*
 * Draws geometric tolerance and modifier symbols for a callout, and works out how far the callout
 * extends. DrawPMISymbol picks a drawing routine by symbol kind. Plain symbols go straight to a
 * GlUtility call. Round ones first offset a centre point in the callout plane, often through
 * ComputeCircularNewLocation. They then build a closed four-arc polyline with
 * ComputCircularPointList and pass that list to a GlUtility drawing call. When Angle is positive,
 * both methods rotate a copy of the transformation. The arc normal and the plane axes come from
 * the struct's PlaneDetails matrix. UpdateCalloutPMIBoundingBox grows a box owned by the caller,
 * using the four corner fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace DRARINIX.MelveTor
{
 /// <summary>
 /// Structure to store the call out 
 /// </summary>
 public partial struct CCEPMICallout
 {
  #region private method
  /// <summary>
  /// This method will call the appropriate drawing methods to draw the tolerances.
  /// </summary>
  /// <param name="p">DRARINIX symbol type</param>
  /// <param name="Location"> Location to apply</param>
  /// <param name="ColorData">Color to apply</param>
  /// <param name="glTransformation">Transformation matrix</param>
  /// <param name="Angle">Angle at which to Draw</param>
  public void DrawPMISymbol(UnifiedInterop.CCESYMBOL p, double[] Location, float[] ColorData, double[] glTransformation, double Angle)
  {
   double[] NewTransformation = new double[glTransformation.Length];
   // Offsets inside the callout plane are computed with this copy, so the caller's
   // glTransformation array is never replaced. When Angle is zero or negative, the copy stays
   // equal to the input and no rotation applies.
   NewTransformation = (double[])glTransformation.Clone();
   if (Angle > 0)
   {
    DisplayUtility.GlUtility.ApplyAngle4TransformationMatrix(Angle, glTransformation, ref NewTransformation);
   }
   // Each case gets its own block so the same local names can be reused. A symbol value with no
   // case falls through the switch and draws nothing.
   switch (p)
   {
    case UnifiedInterop.CCESYMBOL.Angularity:
     {
      // These direct cases pass the unrotated glTransformation together with Angle, leaving any
      // rotation to the GlUtility routine.
      DisplayUtility.GlUtility.DrawPMISymbolAngularity(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Squareness:
     {
      DisplayUtility.GlUtility.DrawPMISymbolSquareness(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.CicularRunout:
     {
      DisplayUtility.GlUtility.DrawPMISymbolCircularRunout(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Circularity:
     {
      ArrayList PointList = new ArrayList();
      double[] FeatureLocation = new double[3];
      // The centre is offset by (H/2, H/2, 0) in the plane, where H is GL3DSymbolHeight. With a
      // radius of H/2, the circle sits inside an H by H square starting at Location; for H = 4 the
      // centre is at (2, 2) with radius 2.
      FeatureLocation = ComputeCircularNewLocation(Location, NewTransformation);
      ComputCircularPointList(FeatureLocation, (DisplayUtility.GlUtility.GL3DSymbolHeight / 2), glTransformation, Angle, ref PointList);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation, ColorData, PointList);
      FeatureLocation = null;
      PointList.Clear();
      break;
     }
    case UnifiedInterop.CCESYMBOL.Concentricity:
     {
      ArrayList PointList = new ArrayList();
      ArrayList PointList1 = new ArrayList();
      double[] FeatureLocation = new double[3];
      FeatureLocation = ComputeCircularNewLocation(Location, NewTransformation);
      // Two concentric circles share one centre. For H = 8 the outer radius is 4 and the inner
      // radius is 2.
      double Radius = (DisplayUtility.GlUtility.GL3DSymbolHeight / 2);
      ComputCircularPointList(FeatureLocation, (Radius / 2), glTransformation, Angle, ref PointList1);
      ComputCircularPointList(FeatureLocation, Radius, glTransformation, Angle, ref PointList);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation, ColorData, PointList);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation, ColorData, PointList1);
      FeatureLocation = null;
      PointList.Clear();
      PointList1.Clear();
      break;
     }
    case UnifiedInterop.CCESYMBOL.Cylindricity:
     {
      // Here the centre of the circle is not derived from Location. It is the point returned by
      // the cylinder drawing routine, and the circle around it has radius H/4.
      double[] FeatureLocation = DisplayUtility.GlUtility.DrawPMISymbolCylinderCity(Location, ColorData, glTransformation, Angle);
      ArrayList PointList = new ArrayList();
      double Radius = (DisplayUtility.GlUtility.GL3DSymbolHeight / 4);
      ComputCircularPointList(FeatureLocation, Radius, glTransformation, Angle, ref PointList);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation, ColorData, PointList);
      FeatureLocation = null;
      PointList.Clear();
      break;
     }
    case UnifiedInterop.CCESYMBOL.Diameter:
    case UnifiedInterop.CCESYMBOL.SphericalDiameter:
     {
      ArrayList PointList = new ArrayList();
      double[] FeatureLocation = new double[3];
      FeatureLocation = ComputeCircularNewLocation(Location, NewTransformation);
      // Diameter and SphericalDiameter draw the same shape: a circle of radius H/3, for example 2
      // when H = 6. The radius is also passed to DrawPMISymbolDiameter along with the points.
      double Radius = (DisplayUtility.GlUtility.GL3DSymbolHeight / 3);
      ComputCircularPointList(FeatureLocation, Radius, glTransformation, Angle, ref PointList);
      DisplayUtility.GlUtility.DrawPMISymbolDiameter(FeatureLocation, ColorData, Radius, glTransformation, Angle, PointList);
      FeatureLocation = null;
      break;
     }
    case UnifiedInterop.CCESYMBOL.Flatness:
     {
      DisplayUtility.GlUtility.DrawPMISymbolFlatness(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.LeastMaterialCondition:
     {
      double[] FeatureLocation2d = new double[3];
      // Location is moved directly by (H/4, H/2 − H/6, 0), not through ComputeCircularNewLocation.
      // For H = 6 the centre lands at (1.5, 2), and the circle of radius 3 surrounds the letter.
      DisplayUtility.GlUtility.TransFormPointThroPlane(Location, NewTransformation, (DisplayUtility.GlUtility.GL3DSymbolHeight / 4), (-1 * DisplayUtility.GlUtility.GL3DSymbolHeight / 6) + DisplayUtility.GlUtility.GL3DSymbolHeight / 2, 0, ref FeatureLocation2d);
      ArrayList PointList2d = new ArrayList();
      double Radius2d = (DisplayUtility.GlUtility.GL3DSymbolHeight / 2);
      ComputCircularPointList(FeatureLocation2d, Radius2d, glTransformation, Angle, ref PointList2d);
      String Dis = "L";
      // The letter is drawn at the original Location with the unrotated matrix, while the circle
      // around it uses the offset centre.
      DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, Dis, glTransformation, null);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation2d, ColorData, PointList2d);
      FeatureLocation2d = null;
      break;
     }
    case UnifiedInterop.CCESYMBOL.MaximumMaterialCondition:
     {
      double[] FeatureLocation2d = new double[3];
      ArrayList PointList2d = new ArrayList();
      double Radius2d = (DisplayUtility.GlUtility.GL3DSymbolHeight / 2);
      // Only the x offset differs from the LeastMaterialCondition case: it is H/2.5, which is 2.4
      // when H = 6, giving room for the wider letter.
      DisplayUtility.GlUtility.TransFormPointThroPlane(Location, NewTransformation, (DisplayUtility.GlUtility.GL3DSymbolHeight / 2.5), (-1 * DisplayUtility.GlUtility.GL3DSymbolHeight / 6) + DisplayUtility.GlUtility.GL3DSymbolHeight / 2, 0, ref FeatureLocation2d);
      ComputCircularPointList(FeatureLocation2d, Radius2d, glTransformation, Angle, ref PointList2d);
      String Dis = "M";
      DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, Dis, glTransformation, null);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation2d, ColorData, PointList2d);
      FeatureLocation2d = null;
      break;
     }
    case UnifiedInterop.CCESYMBOL.Parallelism:
     {
      DisplayUtility.GlUtility.DrawPMISymbolParallelism(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Perpendicularity:
     {
      DisplayUtility.GlUtility.DrawPMISymbolPerpendicularity(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Position:
     {
      // The plus mark is drawn first. A circle of radius W/2 is then centred at (W/2, H/2, 0) from
      // Location, where W is GL3DSymbolWidth.
      DisplayUtility.GlUtility.DrawPMISymbolPlusMark(Location, ColorData, glTransformation, Angle);
      double[] FeatureLocation2d = new double[3];
      DisplayUtility.GlUtility.TransFormPointThroPlane(Location, NewTransformation, (DisplayUtility.GlUtility.GL3DSymbolWidth / 2), (DisplayUtility.GlUtility.GL3DSymbolHeight / 2), 0, ref FeatureLocation2d);
      ArrayList PointList = new ArrayList();
      ComputCircularPointList(FeatureLocation2d, (DisplayUtility.GlUtility.GL3DSymbolWidth / 2), glTransformation, Angle, ref PointList);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation2d, ColorData, PointList);
      FeatureLocation2d = null;
      PointList.Clear();
      break;
     }
    case UnifiedInterop.CCESYMBOL.ProfileOfLine:
     {
      ArrayList PointList = new ArrayList();
      double[] FeatureLocation = new double[3];
      FeatureLocation = ComputeCircularNewLocation(Location, NewTransformation);
      // ComputeCircularNewLocation gives (H/2, H/2). The point is then moved back by H/2 along the
      // plane's second axis, so the arc is centred level with Location. FeatureLocation is both
      // input and ref output here.
      DisplayUtility.GlUtility.TransFormPointThroPlane(FeatureLocation, NewTransformation, 0, (-1 * DisplayUtility.GlUtility.GL3DSymbolHeight / 2), 0, ref FeatureLocation);
      ComputCircularPointList(FeatureLocation, DisplayUtility.GlUtility.GL3DTextHeight / 2, glTransformation, Angle, ref PointList);
      ArrayList PointList1 = new ArrayList();
      // Integer division keeps the first half of the four-arc loop, which is the first two arcs. A
      // list of 9 points keeps 4. The result is an open arc rather than a full circle.
      for (int i = 0; i < PointList.Count / 2; i++)
      {
       PointList1.Add(PointList[i]);
      }
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation, ColorData, PointList1);
      FeatureLocation = null;
      PointList1.Clear();
      break;
     }
    case UnifiedInterop.CCESYMBOL.ProfileOfSurface:
     {
      ArrayList PointList2d = new ArrayList();
      double[] FeatureLocation2d = new double[3];
      double[] LineStartPoint = new double[3];
      double[] LineEndPoint = new double[3];
      FeatureLocation2d = ComputeCircularNewLocation(Location, NewTransformation);
      DisplayUtility.GlUtility.TransFormPointThroPlane(FeatureLocation2d, NewTransformation, 0, (-1 * DisplayUtility.GlUtility.GL3DSymbolHeight / 2), 0, ref FeatureLocation2d);
      // The arc uses half the text height as its radius, not the symbol height, so it scales with
      // text size.
      ComputCircularPointList(FeatureLocation2d, DisplayUtility.GlUtility.GL3DTextHeight / 2, glTransformation, Angle, ref PointList2d);
      ArrayList PointList1 = new ArrayList();
      for (int i = 0; i < PointList2d.Count / 2; i++)
      {
       PointList1.Add(PointList2d[i]);
      }
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation2d, ColorData, PointList1);
      // The line runs from −T/2 to +T/2 along the plane's first axis through the arc centre, where
      // T is GL3DTextHeight. It spans the arc's width, closing the open half-circle.
      DisplayUtility.GlUtility.TransFormPointThroPlane(FeatureLocation2d, NewTransformation, -1 * DisplayUtility.GlUtility.GL3DTextHeight / 2, 0, 0, ref LineStartPoint);
      DisplayUtility.GlUtility.TransFormPointThroPlane(FeatureLocation2d, NewTransformation, DisplayUtility.GlUtility.GL3DTextHeight / 2, 0, 0, ref LineEndPoint);
      DisplayUtility.GlUtility.DrawLine(LineStartPoint, LineEndPoint);
      LineEndPoint = null;
      LineStartPoint = null;
      FeatureLocation2d = null;
      PointList1.Clear();
      break;
     }
    case UnifiedInterop.CCESYMBOL.ProjectedTolerenceZone:
     {
      ArrayList PointList = new ArrayList();
      double[] FeatureLocation = new double[3];
      double Radius4D = (DisplayUtility.GlUtility.GL3DSymbolHeight / 2);
      FeatureLocation = ComputeCircularNewLocation(Location, NewTransformation);
      // The (H/4, H/3) offset is applied on top of the ComputeCircularNewLocation result. This
      // differs from the LeastMaterialCondition case, which offsets Location itself.
      DisplayUtility.GlUtility.TransFormPointThroPlane(FeatureLocation, NewTransformation, (DisplayUtility.GlUtility.GL3DSymbolHeight / 4), (-1 * DisplayUtility.GlUtility.GL3DSymbolHeight / 6) + DisplayUtility.GlUtility.GL3DSymbolHeight / 2, 0, ref FeatureLocation);
      ComputCircularPointList(FeatureLocation, Radius4D, glTransformation, Angle, ref PointList);
      String Dis = "P";
      // The letter uses the untouched Location, so it is not shifted along with the circle.
      DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, Dis, glTransformation, null);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation, ColorData, PointList);
      FeatureLocation = null;
      break;
     }
    case UnifiedInterop.CCESYMBOL.RegardLessOfFeatureSize:
     {
      ArrayList PointList2d = new ArrayList();
      double[] FeatureLocation2d = new double[3];
      double Radius2d = (DisplayUtility.GlUtility.GL3DSymbolHeight / 2);
      FeatureLocation2d = ComputeCircularNewLocation(Location, NewTransformation);
      DisplayUtility.GlUtility.TransFormPointThroPlane(FeatureLocation2d, NewTransformation, (DisplayUtility.GlUtility.GL3DSymbolHeight / 4), (-1 * DisplayUtility.GlUtility.GL3DSymbolHeight / 6) + DisplayUtility.GlUtility.GL3DSymbolHeight / 2, 0, ref FeatureLocation2d);
      ComputCircularPointList(FeatureLocation2d, Radius2d, glTransformation, Angle, ref PointList2d);
      String Dis = "S";
      DisplayUtility.GlUtility.Draw3DAnnotationNotes(Location, ColorData, Dis, glTransformation, null);
      DisplayUtility.GlUtility.DrawPMISymbolCircularity(FeatureLocation2d, ColorData, PointList2d);
      FeatureLocation2d = null;
      break;
     }
    // Both straightness variants map to the same drawing call.
    case UnifiedInterop.CCESYMBOL.Straightness:
    case UnifiedInterop.CCESYMBOL.StraightnessNew:
     {
      DisplayUtility.GlUtility.DrawPMISymbolStraightness(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Symmetry:
     {
      DisplayUtility.GlUtility.DrawPMISymbolSymmetry(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.TotalRunout:
     {
      DisplayUtility.GlUtility.DrawPMISymbolTotalRunout(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.VerticalSeperator:
     {
      DisplayUtility.GlUtility.DrawPMISymbolVerticalLine(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Degree:
     {
      double[] NewLocation = new double[3];
      // The character is raised one text height along the plane's second axis. It is drawn with
      // the rotated NewTransformation and no separate angle, unlike the other text cases.
      DisplayUtility.GlUtility.TransFormPointThroPlane(Location, NewTransformation, 0, DisplayUtility.GlUtility.GL3DTextHeight, 0, ref NewLocation);
      char ch = Convert.ToChar(186);
      DisplayUtility.GlUtility.Draw3DAnnotationNotes(NewLocation, ColorData, ch.ToString(), NewTransformation, null);
      NewLocation = null;
      break;
     }
    case UnifiedInterop.CCESYMBOL.LessthanOrEqual:
     {
      DisplayUtility.GlUtility.DrawPMISymbolLessthanOrEqual(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.GreaterthanOrEqual:
     {
      DisplayUtility.GlUtility.DrawPMISymbolGreaterthanOrEqual(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Plus:
     {
      DisplayUtility.GlUtility.DrawPMISymbolPlus(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.Minus:
     {
      DisplayUtility.GlUtility.DrawPMISymbolMinus(Location, ColorData, glTransformation, Angle);
      break;
     }
    case UnifiedInterop.CCESYMBOL.PlusOrMinus:
     {
      DisplayUtility.GlUtility.DrawPMISymbolPlusOrMinus(Location, ColorData, glTransformation, Angle);
      break;
     }
   }
   // Releases the local copy; the caller's matrix is not affected.
   NewTransformation = null;
  }
  /// <summary>
  /// This method will compute the new location to draw
  /// </summary>
  /// <param name="Location"> Location to apply</param>
  /// <param name="glTransformation">Transformation matrix</param>
  /// <returns>the new location to draw</returns>
  private double[] ComputeCircularNewLocation(double[] Location, double[] glTransformation)
  {
   double[] FeatureLocation = new double[3];
   // The offset is half the symbol height along each of the first two plane axes and zero along
   // the normal. The matrix passed in is used as given, so callers pass the already rotated copy.
   DisplayUtility.GlUtility.TransFormPointThroPlane(Location, glTransformation, DisplayUtility.GlUtility.GL3DSymbolHeight / 2, (DisplayUtility.GlUtility.GL3DSymbolHeight / 2), 0, ref FeatureLocation);
   return FeatureLocation;
  }
  /// <summary>
  /// Method to compute the list of points to draw circular geometry
  /// </summary>
  /// <param name="Location">Location to apply</param>
  /// <param name="Radius">Radius of the circular geometry to draw</param>
  /// <param name="glTransformation"> Transformation matrix</param>
  /// <param name="Angle">Angle to apply</param>
  /// <param name="PointList">List of points to draw circular geometry</param>
  private void ComputCircularPointList(Double[] Location, Double Radius, Double[] glTransformation, Double Angle, ref ArrayList PointList)
  {
   // Builds one closed loop of four arcs around Location and appends its points to PointList
   // without clearing it first. Callers therefore pass a fresh list.
   double[] NewLocation = new double[3];
   double[] NewLocation2 = new double[3];
   double[] NewLocation3 = new double[3];
   double[] NewLocation4 = new double[3];
   ArrayList Temp = new ArrayList();
   double[] NewTransformation = new double[glTransformation.Length];
   // As in DrawPMISymbol, rotation is applied to a copy, and only when Angle is positive.
   NewTransformation = (double[])glTransformation.Clone();
   if (Angle > 0)
   {
    DisplayUtility.GlUtility.ApplyAngle4TransformationMatrix(Angle, glTransformation, ref NewTransformation);
   }
   // The first two loop points lie Radius away along the plane's first and second axes.
   DisplayUtility.GlUtility.TransFormPointThroPlane(Location, NewTransformation, Radius, 0, 0, ref NewLocation);
   DisplayUtility.GlUtility.TransFormPointThroPlane(Location, NewTransformation, 0, Radius, 0, ref NewLocation2);
   double[] UnitVector = new double[3];
   // The third and fourth points are found from unit vectors along the lines between Location and
   // the first two points, each placed Radius from Location. With these, the fourth arc ends back
   // at the first point and closes the loop.
   DRARINIX.MathUtil.Vector.FindUnitVector(NewLocation, Location, UnitVector);
   DRARINIX.MathUtil.Vector.FindEndPoint(Location, Radius, UnitVector, NewLocation3);
   double[] UnitVector1 = new double[3];
   DRARINIX.MathUtil.Vector.FindUnitVector(NewLocation2, Location, UnitVector1);
   DRARINIX.MathUtil.Vector.FindEndPoint(Location, Radius, UnitVector1, NewLocation4);
   double[] NewTransformation1 = new double[3];
   // Entries 2, 6 and 10 of PlaneDetails are used as the plane normal, the same column that
   // GetAngleofTextDirection treats as the normal. Every arc is built about this normal.
   NewTransformation1[0] = PlaneDetails[2];
   NewTransformation1[1] = PlaneDetails[6];
   NewTransformation1[2] = PlaneDetails[10];
   // The arcs run in order: first to second point, second to third, third to fourth, fourth back
   // to first. Callers that keep only the first half of PointList rely on this order.
   Temp = DRARINIX.MathUtil.MathUtility.ArcComputePolyLinePoints(Location, NewLocation, NewLocation2, NewTransformation1);
   foreach (double[] ArrPoints in Temp)
   {
    PointList.Add(ArrPoints);
   }
   Temp.Clear();
   Temp = DRARINIX.MathUtil.MathUtility.ArcComputePolyLinePoints(Location, NewLocation2, NewLocation3, NewTransformation1);
   foreach (double[] ArrPoints in Temp)
   {
    PointList.Add(ArrPoints);
   }
   Temp.Clear();
   Temp = DRARINIX.MathUtil.MathUtility.ArcComputePolyLinePoints(Location, NewLocation3, NewLocation4, NewTransformation1);
   foreach (double[] ArrPoints in Temp)
   {
    PointList.Add(ArrPoints);
   }
   Temp.Clear();
   Temp = DRARINIX.MathUtil.MathUtility.ArcComputePolyLinePoints(Location, NewLocation4, NewLocation, NewTransformation1);
   foreach (double[] ArrPoints in Temp)
   {
    PointList.Add(ArrPoints);
   }
   Temp.Clear();
   NewTransformation = null;
   NewTransformation1 = null;
  }
  /// <summary>
  /// This method will update the view bounding box using view controls pertaining to callouts
  /// </summary>
  /// <param name="Point">A point of the callouts controls</param>
  /// <param name="PMIBoundingBox">Bounding box</param>
  private void UpdateCalloutBoundingBox(Double[] Point, ref DRARINIX.EnSuiteUIUtility.Box3D PMIBoundingBox)
  {
   // A null point is ignored. A non-null point must hold at least three coordinates, read as x, y
   // and z.
   if (Point != null)
   {
    // Each axis is checked against both bounds independently, so the box only grows and never
    // shrinks. For the first point to set the bounds, the caller's initial min and max must start
    // inverted or at a real point.
    if (Point[0] > PMIBoundingBox.xmax)
     PMIBoundingBox.xmax = Point[0];
    if (Point[0] < PMIBoundingBox.xmin)
     PMIBoundingBox.xmin = Point[0];
    if (Point[1] > PMIBoundingBox.ymax)
     PMIBoundingBox.ymax = Point[1];
    if (Point[1] < PMIBoundingBox.ymin)
     PMIBoundingBox.ymin = Point[1];
    if (Point[2] > PMIBoundingBox.zmax)
     PMIBoundingBox.zmax = Point[2];
    if (Point[2] < PMIBoundingBox.zmin)
     PMIBoundingBox.zmin = Point[2];
   }
  }
  #endregion
  #region Internal methods
  /// <summary>
  /// This method will extend the bounding box by the corner points of the call out
  /// </summary>
  /// <param name="PMIBoundingBox">Bounding box of the PMI callout</param>
  internal void UpdateCalloutPMIBoundingBox(ref DRARINIX.EnSuiteUIUtility.Box3D PMIBoundingBox)
  {
   // The four corner fields are merged one by one. The order does not change the resulting box,
   // and a missing corner simply adds nothing.
   if (LeftTop != null)
    UpdateCalloutBoundingBox(LeftTop, ref PMIBoundingBox);
   if (LeftBottom != null)
    UpdateCalloutBoundingBox(LeftBottom, ref PMIBoundingBox);
   if (RightTop != null)
    UpdateCalloutBoundingBox(RightTop, ref PMIBoundingBox);
   if (RightBottom != null) UpdateCalloutBoundingBox(RightBottom, ref PMIBoundingBox);
  }
  /// <summary>
  /// This method will find angle of the text.
  /// </summary>
  /// <returns>angle if found else -1.0</returns>
  private double GetAngleofTextDirection()
  {
   // The result is in radians. A null HorizontalDirection returns −1.0, so callers must tell that
   // sentinel apart from a real angle.
   if (HorizontalDirection != null)
   {
    double[] NormalVector = new double[3];
    // Entries 0, 4 and 8 of PlaneDetails are used as the plane's horizontal axis, and entries 2, 6
    // and 10 as its normal.
    double[] HorDirection = new double[] { (double)PlaneDetails[0], (double)PlaneDetails[4], (double)PlaneDetails[8] };
    NormalVector[0] = (double)PlaneDetails[2];
    NormalVector[1] = (double)PlaneDetails[6];
    NormalVector[2] = (double)PlaneDetails[10];
    // FindAngleBtwn2Vect yields an unsigned angle between 0 and π. A −1 result from it is treated
    // as no rotation.
    double Angle = DRARINIX.MathUtil.Vector.FindAngleBtwn2Vect(HorDirection, HorizontalDirection);
    if (Angle == -1)
    {
     Angle = 0;
    }
    double[] TempNormalVector = new double[3];
    // The cross product of the plane axis and the text direction points along the plane normal or
    // against it. Which way it points gives the sign of the rotation.
    TempNormalVector = DRARINIX.MathUtil.Vector.Cross(HorDirection, HorizontalDirection);
    DRARINIX.MathUtil.Vector.Normalize(ref TempNormalVector);
    // A negative dot product, meaning the two normals point opposite, triggers the check below.
    if (DRARINIX.MathUtil.Vector.Dot(new DRARINIX.MathUtil.Vector(NormalVector), new DRARINIX.MathUtil.Vector(TempNormalVector)) < 0)
    {
     // When the cross product opposes the plane normal, the rotation is clockwise. For unit
     // vectors a negative dot product already means the angle between them exceeds π/2.
     if (DRARINIX.MathUtil.Vector.FindAngleBtwn2Vect(NormalVector, TempNormalVector) > Math.PI / 2)
     {
      // A clockwise angle is mapped to 2π minus itself, so the result covers 0 to 2π measured
      // counterclockwise about the normal. For example, π/2 clockwise becomes 3π/2.
      Angle = (360 * Math.PI / 180) - Angle;
     }
    }
    TempNormalVector = null;
    HorDirection = null;
    NormalVector = null;
    return Angle;
   }
   else
    return -1.0;
  }
  #endregion
 }
}
