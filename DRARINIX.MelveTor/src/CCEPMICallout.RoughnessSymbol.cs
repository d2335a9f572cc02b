/*
 * Draws a surface roughness symbol for a callout as OpenGL lines and circles, laid out in the
 * callout's plane and turned to match its text direction. DrawRoughnessSymbol first builds every
 * point any variant might need. These are the two arm tips of a V whose vertex is the given start
 * point, the end of a lengthened arm, the end of a top bar, and a centre point inside the V. A
 * switch on the symbol kind then chooses which of these to draw. Every offset goes through
 * GlUtility.TransFormPointThroPlane with PlaneDetails, and the angle from GetAngleofTextDirection
 * rotates the whole figure with the text.
 */
namespace DRARINIX.MelveTor
{
    using System.Collections;

    using DRARINIX.DisplayUtility;
    using DRARINIX.MathUtil;
    using DRARINIX.OpenGL;

    public partial struct CCEPMICallout
    {
        #region Private Member Function
        /// <summary>
        /// DRARINIXRoughnessStart is the V's vertex and the origin of both arm offsets. IsInverted
        /// equal to 1 adds a half turn to every offset angle, so the V opens the other way. A
        /// nonzero _dTextOther lengthens the long arm by one more text height. processTextLength
        /// sets the length of the top bar drawn by the MOD kinds.
        /// </summary>
        private void DrawRoughnessSymbol(
          double[] DRARINIXRoughnessStart,
          UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL drariNix_ROUGHNESS_SYMBOL,
          int IsInverted,
          double processTextLength,
          double _dTextOther)
        {
            // Full opacity is fixed in the fourth slot. Only the RGB values reach gl.Color3f, but
            // the whole array is passed to DrawPMISymbolCircularity.
            float[] LineColor = new float[4];
            LineColor[0] = (float)this.CalloutColor.Red;
            LineColor[1] = (float)this.CalloutColor.Green;
            LineColor[2] = (float)this.CalloutColor.Blue;
            LineColor[3] = 1.0f;
            double[] LineStartPoint = new double[3];
            double[] LineEndPoint = new double[3];
            double[] TopStartPoint = new double[3];

            double[] TopEndPoint = new double[3];
            double[] SymMidPoint = new double[3];
            double[] SymStartPoint = new double[3];
            double[] UnitVect = new double[3];
            // Two lists keep the small circle at the arm's end apart from the circle inside the V,
            // because the NOTREQUIRED_ALLROUND kinds draw both in one pass.
            ArrayList ciclePointList = new ArrayList();
            ArrayList ciclePointLis2 = new ArrayList();
            // The arm length h of the V is 1.5 symbol heights, so a symbol height of 2 gives h =
            // 3. Every worked number below uses h = 3.
            double dTextheight = 1.5 * GlUtility.GL3DSymbolHeight;
            double dAngleofTextDirection = 0.0;
            dAngleofTextDirection = this.GetAngleofTextDirection();
            // Only the value 1 selects the inverted layout; any other value draws the upright one.
            if (1 == IsInverted)
            {
                double dPI = 3.141592653589793;
                // LineStartPoint is placed h from the vertex at 120° plus the text angle plus a
                // half turn, which is 300° past the text direction. LineEndPoint below is placed
                // at 60° + 180° = 240°. Both arms have length h and are 60° apart, so the vertex
                // and the two tips form an equilateral triangle.
                GlUtility.TransFormPointThroPlane(
                    DRARINIXRoughnessStart,
                    this.PlaneDetails,
                    dTextheight * System.Math.Cos((2.0 * System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                    dTextheight * System.Math.Sin((2.0 * System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                    0,
                    ref LineStartPoint);
                GlUtility.TransFormPointThroPlane(
                    DRARINIXRoughnessStart,
                    this.PlaneDetails,
                    dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                    dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                    0,
                    ref LineEndPoint);
                // The long arm continues from LineEndPoint in the same direction as the short arm.
                // It goes one more h when _dTextOther is zero and two more when it is not, then a
                // further GL3DSpacing. With h = 3 and spacing s, the arm ends 6 + s from the
                // vertex in the first case and 9 + s in the second.
                if (_dTextOther == 0.0)
                {
                    GlUtility.TransFormPointThroPlane(
                        LineEndPoint,
                        this.PlaneDetails,
                        dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        0,
                        ref TopStartPoint);
                    // TopStartPoint is both the input and the ref output here, so each call builds
                    // on the previous one. Reordering or dropping a step changes where the arm
                    // ends.
                    GlUtility.TransFormPointThroPlane(
                        TopStartPoint,
                        this.PlaneDetails,
                        GlUtility.GL3DSpacing * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        GlUtility.GL3DSpacing * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        0,
                        ref TopStartPoint);
                }
                else
                {
                    GlUtility.TransFormPointThroPlane(
                        LineEndPoint,
                        this.PlaneDetails,
                        dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        0,
                        ref TopStartPoint);
                    // The extra h step, present only when _dTextOther is nonzero, is what makes
                    // this branch longer than the one above.
                    GlUtility.TransFormPointThroPlane(
                        TopStartPoint,
                        this.PlaneDetails,
                        dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        0,
                        ref TopStartPoint);
                    GlUtility.TransFormPointThroPlane(
                        TopStartPoint,
                        this.PlaneDetails,
                        GlUtility.GL3DSpacing * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        GlUtility.GL3DSpacing * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection + dPI),
                        0,
                        ref TopStartPoint);
                }
            }
            else
            {
                // In the upright form LineStartPoint sits at 120° and LineEndPoint at 60° from the
                // text direction, each h from the vertex. The chord between the two tips therefore
                // runs parallel to the text.
                GlUtility.TransFormPointThroPlane(
                    DRARINIXRoughnessStart,
                    this.PlaneDetails,
                    dTextheight * System.Math.Cos((2.0 * System.Math.PI / 3.0) + dAngleofTextDirection),
                    dTextheight * System.Math.Sin((2.0 * System.Math.PI / 3.0) + dAngleofTextDirection),
                    0,
                    ref LineStartPoint);
                GlUtility.TransFormPointThroPlane(
                    DRARINIXRoughnessStart,
                    this.PlaneDetails,
                    dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection),
                    dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection),
                    0,
                    ref LineEndPoint);
                // The arm lengths match the inverted branch: h plus spacing, or 2h plus spacing,
                // measured beyond LineEndPoint, only without the half turn.
                if (_dTextOther == 0.0)
                {
                    GlUtility.TransFormPointThroPlane(
                        LineEndPoint,
                        this.PlaneDetails,
                        dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection),
                        dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection),
                        0,
                        ref TopStartPoint);
                    GlUtility.TransFormPointThroPlane(
                        TopStartPoint,
                        this.PlaneDetails,
                        GlUtility.GL3DSpacing * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection),
                        GlUtility.GL3DSpacing * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection),
                        0,
                        ref TopStartPoint);
                }
                else
                {
                    GlUtility.TransFormPointThroPlane(
                        LineEndPoint,
                        this.PlaneDetails,
                        dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection),
                        dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection),
                        0,
                        ref TopStartPoint);
                    GlUtility.TransFormPointThroPlane(
                        TopStartPoint,
                        this.PlaneDetails,
                        dTextheight * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection),
                        dTextheight * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection),
                        0,
                        ref TopStartPoint);
                    GlUtility.TransFormPointThroPlane(
                        TopStartPoint,
                        this.PlaneDetails,
                        GlUtility.GL3DSpacing * System.Math.Cos((System.Math.PI / 3.0) + dAngleofTextDirection),
                        GlUtility.GL3DSpacing * System.Math.Sin((System.Math.PI / 3.0) + dAngleofTextDirection),
                        0,
                        ref TopStartPoint);
                }
            }

            // UnitVect points along the chord from LineStartPoint to LineEndPoint. That is along
            // the text direction when upright and against it when inverted. The top bar runs
            // processTextLength from TopStartPoint along this vector, so it stays parallel to the
            // chord.
            Vector.FindUnitVector(LineStartPoint, LineEndPoint, UnitVect);
            Vector.FindEndPoint(TopStartPoint, processTextLength, UnitVect, TopEndPoint);

            double[] invertUnitVect = new double[3];
            invertUnitVect[0] = UnitVect[0] * -1;
            invertUnitVect[1] = UnitVect[1] * -1;
            invertUnitVect[2] = UnitVect[2] * -1;

            // In the equilateral triangle the chord equals h, so with h = 3 half the chord is 1.5.
            double dTopLineLength = Vector.Distance(LineStartPoint, LineEndPoint);
            if (1 == IsInverted)
            {
                // For the inverted form, the point is stepped half the chord length from
                // LineStartPoint, along UnitVect.
                Vector.FindEndPoint(LineStartPoint, dTopLineLength / 2.0, UnitVect, SymMidPoint);
            }
            else
            {
                // The upright form reaches the same chord midpoint from the other tip, stepping
                // half the chord back along the reversed vector.
                Vector.FindEndPoint(LineEndPoint, dTopLineLength / 2.0, invertUnitVect, SymMidPoint);
            }

            invertUnitVect = null;

            // The chord midpoint lies h·√3/2 from the vertex, about 2.598 for h = 3.
            double dLength = Vector.Distance(SymMidPoint, DRARINIXRoughnessStart);
            // UnitVect is reused here and now points from the chord midpoint toward the vertex.
            // Its chord direction is no longer needed because TopEndPoint has already been
            // computed.
            Vector.FindUnitVector(SymMidPoint, DRARINIXRoughnessStart, UnitVect);
            // One third of that distance, about 0.866 for h = 3, equals h·√3/6, the distance from
            // the triangle's centroid to each of its sides.
            double dSymCircleDia = dLength / 3.0;
            // Stepping the midpoint a third of the way toward the vertex lands SymMidPoint on the
            // triangle's centroid. The circle of the NOTREQUIRED kinds is centred there.
            Vector.FindEndPoint(SymMidPoint, dLength / 3.0, UnitVect, SymMidPoint);

            // The colour is set once, before any line is drawn, so every line in the chosen case
            // uses it.
            gl.Color3f((float)LineColor[0], (float)LineColor[1], (float)LineColor[2]);
            // Every listed kind draws the V and the long arm out to TopStartPoint. MOD kinds add
            // the top bar to TopEndPoint. MAT_REMOVAL_REQUIRED kinds close the V with the chord.
            // MAT_REMOVAL_NOTREQUIRED kinds add the circle at the centroid. ALLROUND kinds add a
            // circle at TopStartPoint. Any other value draws nothing.
            switch (drariNix_ROUGHNESS_SYMBOL)
            {
                // The plain form is the open V with its long arm and nothing more.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_BASIC:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                    }
                    break;
                // This form adds the top bar, which starts where the long arm ends.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MOD:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(TopStartPoint, TopEndPoint);
                    }
                    break;
                // The circle is built around the arm's end point TopStartPoint with a size
                // argument of h/4, which is 0.75 for h = 3. It is handed to
                // DrawPMISymbolCircularity with the same centre.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MOD_ALLROUND:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(TopStartPoint, TopEndPoint);
                        this.ComputCircularPointList(TopStartPoint, dTextheight / 4.0, this.PlaneDetails, dAngleofTextDirection, ref ciclePointList);
                        GlUtility.DrawPMISymbolCircularity(TopStartPoint, LineColor, ciclePointList);
                    }
                    break;
                // Unlike the other all-round kinds, this one passes h/2 instead of h/4 for the
                // circle at TopStartPoint, which is 1.5 rather than 0.75 with h = 3.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_ALLROUND:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        this.ComputCircularPointList(TopStartPoint, dTextheight / 2.0, this.PlaneDetails, dAngleofTextDirection, ref ciclePointList);
                        GlUtility.DrawPMISymbolCircularity(TopStartPoint, LineColor, ciclePointList);
                    }
                    break;
                // The extra chord between the arm tips closes the V into a triangle.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MAT_REMOVAL_REQUIRED:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(LineStartPoint, LineEndPoint);
                    }
                    break;
                // This form combines the closing chord with the top bar.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_REQUIRED:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(LineStartPoint, LineEndPoint);
                        GlUtility.DrawLine(TopStartPoint, TopEndPoint);
                    }
                    break;
                // This form draws the closing chord, the top bar and the h/4 circle at the arm's
                // end.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_REQUIRED_ALLROUND:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(LineStartPoint, LineEndPoint);
                        GlUtility.DrawLine(TopStartPoint, TopEndPoint);
                        this.ComputCircularPointList(TopStartPoint, dTextheight / 4.0, this.PlaneDetails, dAngleofTextDirection, ref ciclePointList);
                        GlUtility.DrawPMISymbolCircularity(TopStartPoint, LineColor, ciclePointList);
                    }
                    break;
                // This form draws the closing chord and the h/4 circle, with no top bar.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MAT_REMOVAL_REQUIRED_ALLROUND:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(LineStartPoint, LineEndPoint);
                        this.ComputCircularPointList(TopStartPoint, dTextheight / 4.0, this.PlaneDetails, dAngleofTextDirection, ref ciclePointList);
                        GlUtility.DrawPMISymbolCircularity(TopStartPoint, LineColor, ciclePointList);
                    }
                    break;

                // The circle uses SymMidPoint as its centre and dSymCircleDia as its size
                // argument. Both come from the centroid calculation above, so the circle scales
                // with h.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MAT_REMOVAL_NOTREQUIRED:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        this.ComputCircularPointList(SymMidPoint, dSymCircleDia, this.PlaneDetails, dAngleofTextDirection, ref ciclePointLis2);
                        GlUtility.DrawPMISymbolCircularity(SymMidPoint, LineColor, ciclePointLis2);
                    }
                    break;
                // This form draws the top bar in addition to the centroid circle.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_NOTREQUIRED:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(TopStartPoint, TopEndPoint);
                        this.ComputCircularPointList(SymMidPoint, dSymCircleDia, this.PlaneDetails, dAngleofTextDirection, ref ciclePointLis2);
                        GlUtility.DrawPMISymbolCircularity(SymMidPoint, LineColor, ciclePointLis2);
                    }
                    break;
                // Two circles are drawn here, one at the arm's end and one at the centroid. Each
                // is built into its own list so their point sets stay separate.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_NOTREQUIRED_ALLROUND:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        GlUtility.DrawLine(TopStartPoint, TopEndPoint);
                        this.ComputCircularPointList(TopStartPoint, dTextheight / 4.0, this.PlaneDetails, dAngleofTextDirection, ref ciclePointList);
                        GlUtility.DrawPMISymbolCircularity(TopStartPoint, LineColor, ciclePointList);
                        this.ComputCircularPointList(SymMidPoint, dSymCircleDia, this.PlaneDetails, dAngleofTextDirection, ref ciclePointLis2);
                        GlUtility.DrawPMISymbolCircularity(SymMidPoint, LineColor, ciclePointLis2);
                    }
                    break;
                // This form draws both circles like the case above, but without the top bar.
                case UnifiedInterop.DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_MAT_REMOVAL_NOTREQUIRED_ALLROUND:
                    {
                        GlUtility.DrawLine(LineStartPoint, DRARINIXRoughnessStart);
                        GlUtility.DrawLine(DRARINIXRoughnessStart, LineEndPoint);
                        GlUtility.DrawLine(LineEndPoint, TopStartPoint);
                        this.ComputCircularPointList(TopStartPoint, dTextheight / 4.0, this.PlaneDetails, dAngleofTextDirection, ref ciclePointList);
                        GlUtility.DrawPMISymbolCircularity(TopStartPoint, LineColor, ciclePointList);
                        this.ComputCircularPointList(SymMidPoint, dSymCircleDia, this.PlaneDetails, dAngleofTextDirection, ref ciclePointLis2);
                        GlUtility.DrawPMISymbolCircularity(SymMidPoint, LineColor, ciclePointLis2);
                    }
                    break;
                default:
                    break;
            }

            // Once drawing has been issued, the local arrays are released and both point lists are
            // cleared.
            LineStartPoint = null;
            LineEndPoint = null;
            TopStartPoint = null;
            TopEndPoint = null;
            SymMidPoint = null;
            SymStartPoint = null;
            UnitVect = null;
            ciclePointList.Clear();
            ciclePointList = null;
            ciclePointLis2.Clear();
            ciclePointLis2 = null;
        }
        #endregion

    }
}
