/*
 * Holds the geometry and text of a PMI callout box lying in a 3D plane, and works out and draws
 * its outline. Callers set the plane details first, then the text direction, which derives the
 * vertical and opposite directions from the plane normal. They also set the box width and height,
 * the location with its anchor position, and the callout type. DrawCallout then places the four
 * corners so the location lands on the chosen point of the box, and returns false when no type is
 * set. Private helpers build circle, diamond, flag and oblong outlines from those corners and
 * directions. Struct copies share array fields until one side reallocates them.
 */
using System;
using System.Collections;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.MelveTor
{
    /// <summary>
    /// This structure is responsible to design PMI Callout for PMI, holes and
    /// keyways.
    /// </summary>

    public partial struct CCEPMICallout
    {
        #region Member Variables

        /// <summary>
        /// Left bottom Point
        /// </summary>
        private double[] LeftBottom;

        /// <summary>
        /// Left Top Point
        /// </summary>
        private double[] LeftTop;

        /// <summary>
        /// Right bottom Point
        /// </summary>
        private double[] RightBottom;

        /// <summary>
        /// Right Top Point
        /// </summary>
        private double[] RightTop;

        /// <summary>
        /// Plane Details
        /// </summary>
        private double[] PlaneDetails;

        /// <summary>
        /// Horizontal Direction
        /// </summary>
        private double[] HorizontalDirection;

        /// <summary>
        /// Horizontal Opposite Direction
        /// </summary>
        private double[] HorizontalOppositeDir;

        /// <summary>
        /// Vertical Direction
        /// </summary>
        private double[] VerticalDirection;

        /// <summary>
        /// Vertical Opposite Direction
        /// </summary>
        private double[] VerticalOppositeDir;

        /// <summary>
        /// Location of the callout
        /// </summary>
        private double[] m_dCalloutLocation;

        /// <summary>
        /// Horizontal Distance / Horizontal Dimension of the callout
        /// </summary>
        private double m_HorizontalDistance;

        /// <summary>
        /// Vertical Distance / Vertical Dimension of the callout
        /// </summary>
        private double m_VerticalDistance;

        /// <summary>
        /// Flag indicates the direction of the text
        /// true indicates the text printed from
        /// box top to bottom
        /// </summary>
        private bool IsBoxTop2Bottom;

        /// <summary>
        /// Callout Color
        /// </summary>
        private UnifiedInterop.DRARINIXColor CalloutColor;

        /// <summary>
        /// PMI Callout Type
        /// </summary>
        private UnifiedInterop.DRARINIX_CALLOUT_TYPE m_DRARINIXCalloutType;

        /// <summary>
        /// PMI Callout Position
        /// </summary>
        private UnifiedInterop.DRARINIX_CALLOUT_POSITION m_DRARINIXCalloutPosition;

        /// <summary>
        /// PMI Callout Tail Type
        /// </summary>
        private UnifiedInterop.DRARINIX_TAIL_TYPE m_DRARINIXCalloutTailType;

        /// <summary>
        /// Upper Text lines
        /// </summary>
        private ArrayList[] m_sUpperText;

        /// <summary>
        /// Lower Text lines
        /// </summary>
        private ArrayList[] m_sLowerText;

        /// <summary>
        /// Data subtype
        /// </summary>
        private UnifiedInterop.ESDATASUBTYPE m_esDataSubType;

        /// <summary>
        /// Dimension Type
        /// </summary>
        private UnifiedInterop.DRARINIX_DIMENSION_TYPE m_esDimensionType;

        /// <summary>
        /// Dimension width
        /// </summary>
        private double m_drarinixDimensionMainTextWidth;

        /// <summary>
        /// Pmi standard
        /// </summary>
        private UnifiedInterop.DRARINIX_PMI_STANDARD m_DRARINIX_PMISTANDARD;

        /// <summary>
        /// font to display text
        /// </summary>
        private IEsFont m_esDispFont;

        /// <summary>
        /// Screen normal
        /// </summary>
        private bool m_IsViewNormal;

        #endregion

        #region Exposures

        /// <summary>
        /// Sets a flag indicates whether screen normal is
        /// aligned in zAxis
        /// </summary>
        public bool IsScreenNormal
        {
            // There is no getter, so the flag can only be written here and is kept in
            // m_IsViewNormal.
            set { m_IsViewNormal = value; }
        }

        /// <summary>
        /// Sets font to draw text
        /// </summary>
        /// <param name="dispEsFont">Font to display</param>
        public void SetDisplayFontHandle(IEsFont dispEsFont)
        {
            // Keeps the font reference as given; a later call replaces it rather than merging with
            // it.
            m_esDispFont = dispEsFont;
        }

        /// <summary>
        /// Sets the callout PMI Standard
        /// </summary>
        public UnifiedInterop.DRARINIX_PMI_STANDARD CALLOUTPMISTANDARD
        {
            // Write-only, like IsScreenNormal; the standard is kept in m_DRARINIX_PMISTANDARD.
            set { m_DRARINIX_PMISTANDARD = value; }
        }

        /// <summary>
        /// Geometric details of callout
        /// </summary>
        /// <returns></returns>
        public ArrayList GetCallOutCornerPoints()
        {
            // The list holds the struct's own corner arrays, in order round the box: left top,
            // left bottom, right bottom, right top. Entries are null until a corner computation
            // has run, for example through DrawCallout. Each computation allocates new arrays, so
            // a list fetched earlier keeps the older points.
            ArrayList corners = new ArrayList() { LeftTop, LeftBottom, RightBottom, RightTop };
            return corners;

        }

        /// <summary>
        /// Sets the data subtype of PMI
        /// </summary>
        /// <param name="esDataSubType">data subtype of PMI</param>
        /// <returns></returns>
        public void SetPMIDataSubType(UnifiedInterop.ESDATASUBTYPE esDataSubType)
        {
            // The subtype decides whether AddHorizontalDisplacement and AddVerticalDisplacement
            // accumulate, and whether the tail spacing applied in CalculateCalloutCornerPoints is
            // undone.
            m_esDataSubType = esDataSubType;
            // Setting the subtype always clears the tail type, so SetCalloutTailType must be
            // called after SetPMIDataSubType or its value is lost.
            m_DRARINIXCalloutTailType = UnifiedInterop.DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE;
        }

        /// <summary>
        /// Sets the callout color
        /// </summary>
        /// <param name="color">Color to be set</param>
        /// <returns></returns>
        public void SetCalloutColor(UnifiedInterop.DRARINIXColor color)
        {
            // Only the Red, Blue and Green members are copied, one by one, into the stored
            // CalloutColor.
            CalloutColor.Red = color.Red;
            CalloutColor.Blue = color.Blue;
            CalloutColor.Green = color.Green;
        }

        /// <summary>
        /// Sets the callout tail type
        /// </summary>
        /// <param name="drarinixTailType">callout tail type</param>
        /// <returns></returns>
        public void SetCalloutTailType(UnifiedInterop.DRARINIX_TAIL_TYPE drarinixTailType)
        {
            m_DRARINIXCalloutTailType = drarinixTailType;
        }

        /// <summary>
        /// Sets the number of Lines for upper text
        /// </summary>
        /// <param name="noLines">Number of Lines</param>
        /// <returns></returns>
        internal void SetNoUpperTextLines(int noLines)
        {
            // Allocates only on the first call, so the first count fixes the number of lines. For
            // example, SetNoUpperTextLines(2) followed by SetNoUpperTextLines(4) still leaves 2
            // slots, and SetUpperText(3, ...) then throws IndexOutOfRangeException.
            if (m_sUpperText == null)
                m_sUpperText = new ArrayList[noLines];
        }

        /// <summary>
        /// Sets the number of Lines for lower text
        /// </summary>
        /// <param name="noLines">Number of Lines</param>
        /// <returns></returns>
        internal void SetNoLowerTextLines(int noLines)
        {
            // Same first-call-only sizing rule as for the upper text.
            if (m_sLowerText == null)
                m_sLowerText = new ArrayList[noLines];
        }

        /// <summary>
        /// Sets the upper text
        /// </summary>
        /// <param name="LineNo">line number</param>
        /// <param name="upperText">upper tolerance text</param>
        /// <returns></returns>
        unsafe public void SetUpperText(int LineNo, UnifiedInterop.USERSTRING upperText)
        {
            // Text given before SetNoUpperTextLines has sized the array is dropped without any
            // error.
            if (m_sUpperText == null)
                return;
            // Each line's list is created the first time text arrives for that line number.
            if (m_sUpperText[LineNo] == null)
                m_sUpperText[LineNo] = new ArrayList();
            // Appends rather than replaces, so repeated calls with the same LineNo build one line
            // from several ESUSERSTRING segments, kept in call order.
            m_sUpperText[LineNo].Add(new ESUSERSTRING(upperText.Length, upperText.StringData));
        }

        /// <summary>
        /// Sets the lower tolerance text for diameter vale
        /// </summary>
        /// <param name="LineNo">line number</param>
        /// <param name="lowerText">lower tolerance text</param>
        /// <returns></returns>
        unsafe public void SetLowerText(int LineNo, UnifiedInterop.USERSTRING lowerText)
        {
            // Ignored until SetNoLowerTextLines has sized the array.
            if (m_sLowerText == null)
                return;

            if (m_sLowerText[LineNo] == null)
                m_sLowerText[LineNo] = new ArrayList();
            // Appends a segment to the line, the same way as SetUpperText.
            m_sLowerText[LineNo].Add(new ESUSERSTRING(lowerText.Length, lowerText.StringData));
        }

        /// <summary>
        /// Calculates the callout cornner points for Roughness
        /// </summary>
        /// <param name="CalloutPosition">type of callout location</param>
        /// <param name="leftSideDist">distance between boxs</param>
        /// <param name="totalleftSideDist">total width of the boxes</param>
        /// <param name="totalVerticalDist">total height of boxes</param>
        /// <returns></returns>
        private void CalculateCalloutCornerPointsForRoughness(UnifiedInterop.DRARINIX_CALLOUT_POSITION CalloutPosition,
            double leftSideDist, double totalleftSideDist, double totalVerticalDist)
        {
            // New arrays are made on every call. Unlike CalculateCalloutCornerPoints there is no
            // null check, so the directions and location must already be set.
            this.LeftBottom = new double[3];
            this.LeftTop = new double[3];
            this.RightBottom = new double[3];
            this.RightTop = new double[3];

            // Works like CalculateCalloutCornerPoints with these differences: middle positions
            // shift by leftSideDist instead of half the width, right positions shift by
            // totalleftSideDist, and there is no AUTOMATIC case and no tail spacing.
            switch (CalloutPosition)
            {
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                    {
                        // The location itself is the top left corner.
                        CopyPoint(m_dCalloutLocation, ref this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, totalVerticalDist / 2, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, totalVerticalDist, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                    {
                        // Example: with leftSideDist 12, TOPMIDDLE puts LeftTop 12 against
                        // HorizontalDirection, so the location sits 12 in from the left on the top
                        // edge.
                        Vector.FindEndPoint(m_dCalloutLocation, leftSideDist, this.HorizontalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, leftSideDist, this.HorizontalOppositeDir, this.LeftTop);
                        // Example: with leftSideDist 12 and totalVerticalDist 8, LeftTop ends 12
                        // to the left and 4 up from the location.
                        Vector.FindEndPoint(this.LeftTop, (totalVerticalDist / 2), this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, leftSideDist, this.HorizontalOppositeDir, this.LeftTop);
                        Vector.FindEndPoint(this.LeftTop, totalVerticalDist, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, totalleftSideDist, this.HorizontalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, totalleftSideDist, this.HorizontalOppositeDir, this.LeftTop);
                        Vector.FindEndPoint(this.LeftTop, (totalVerticalDist / 2), this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, totalleftSideDist, this.HorizontalOppositeDir, this.LeftTop);
                        Vector.FindEndPoint(this.LeftTop, totalVerticalDist, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
            }

            // The other corners hang off LeftTop. The height is totalVerticalDist along
            // VerticalDirection, and the width is totalleftSideDist along HorizontalDirection.
            Vector.FindEndPoint(this.LeftTop, totalVerticalDist, this.VerticalDirection, this.LeftBottom);
            Vector.FindEndPoint(this.LeftTop, totalleftSideDist, this.HorizontalDirection, this.RightTop);
            Vector.FindEndPoint(this.LeftBottom, totalleftSideDist, this.HorizontalDirection, this.RightBottom);
        }

        /// <summary>
        /// Calculates the callout cornner points
        /// </summary>
        /// <param name="CalloutPosition">type of callout location</param>
        /// <returns></returns>
        private void CalculateCalloutCornerPoints(UnifiedInterop.DRARINIX_CALLOUT_POSITION CalloutPosition)
        {
            // If the required members are null; Return 
            if (this.HorizontalDirection == null || this.VerticalDirection == null
                || m_dCalloutLocation == null)
            {
                // Returns without touching the corners, so earlier corner arrays, or nulls, stay
                // in place and DrawCallout goes on using them.
                return;
            }

            // The corners are reallocated on every run, so arrays handed out earlier by
            // GetCallOutCornerPoints keep the older values.
            this.LeftBottom = new double[3];
            this.LeftTop = new double[3];
            this.RightBottom = new double[3];
            this.RightTop = new double[3];

            // The current width and height are used for every step below, including the final
            // corner offsets.
            double VerticalDistance = m_VerticalDistance;
            double HorizontalDistance = m_HorizontalDistance;


            // Places LeftTop so that m_dCalloutLocation falls on the named point of the box.
            // VerticalOppositeDir moves up and HorizontalOppositeDir moves left, because the
            // corners below treat VerticalDirection as down and HorizontalDirection as right.
            switch (CalloutPosition)
            {
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                    {
                        CopyPoint(m_dCalloutLocation, ref this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                // AUTOMATIC is handled exactly like LEFTMIDDLE, so the location becomes the
                // midpoint of the left edge.
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_AUTOMATIC:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, VerticalDistance / 2, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                    {
                        // Moving up by the full height makes the location the bottom left corner.
                        Vector.FindEndPoint(m_dCalloutLocation, VerticalDistance, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                    {
                        // Moving left by half the width makes the location the midpoint of the top
                        // edge.
                        Vector.FindEndPoint(m_dCalloutLocation, HorizontalDistance / 2, this.HorizontalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, HorizontalDistance / 2, this.HorizontalOppositeDir, this.LeftTop);
                        // This call reads and writes LeftTop in place, adding the vertical move to
                        // the horizontal one. Example: with width 40 and height 10, LeftTop is 20
                        // left and 5 up from the location, so the location ends at the box centre.
                        Vector.FindEndPoint(this.LeftTop, (VerticalDistance / 2), this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, HorizontalDistance / 2, this.HorizontalOppositeDir, this.LeftTop);
                        // The location becomes the midpoint of the bottom edge.
                        Vector.FindEndPoint(this.LeftTop, VerticalDistance, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                    {
                        // Moving left by the full width makes the location the top right corner.
                        Vector.FindEndPoint(m_dCalloutLocation, HorizontalDistance, this.HorizontalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, HorizontalDistance, this.HorizontalOppositeDir, this.LeftTop);
                        Vector.FindEndPoint(this.LeftTop, (VerticalDistance / 2), this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                    {
                        Vector.FindEndPoint(m_dCalloutLocation, HorizontalDistance, this.HorizontalOppositeDir, this.LeftTop);
                        // Full width left and full height up: the location is the bottom right
                        // corner.
                        Vector.FindEndPoint(this.LeftTop, VerticalDistance, this.VerticalOppositeDir, this.LeftTop);
                        break;
                    }
            }

            //For the Tail type flags and datums

            if (m_DRARINIXCalloutType != UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NONE)
            {
                // The width and height are applied after this shift, so the whole box moves
                // GL3DSpacing against HorizontalDirection whenever a callout type is set.
                Vector.FindEndPoint(this.LeftTop, GlUtility.GL3DSpacing, this.HorizontalOppositeDir, this.LeftTop);
            }

            // Only the datum target subtypes change anything here. The listed Datum, SectionArrow,
            // GdtPmi and AnnotationNote cases, and any unlisted subtype, keep the shift.
            switch (m_esDataSubType)
            {
                case UnifiedInterop.ESDATASUBTYPE.DatumTarget:
                case UnifiedInterop.ESDATASUBTYPE.DRARINIX_PMI_DatumTargetPoint:
                    {
                        if (m_DRARINIXCalloutType != UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NONE)
                        {
                            // Moves LeftTop back by the same GL3DSpacing, cancelling the shift
                            // above, so datum targets keep the position the first switch chose.
                            Vector.FindEndPoint(this.LeftTop, GlUtility.GL3DSpacing, this.HorizontalDirection, this.LeftTop);
                        }

                        break;
                    }
                case UnifiedInterop.ESDATASUBTYPE.Datum:
                case UnifiedInterop.ESDATASUBTYPE.SectionArrow:
                case UnifiedInterop.ESDATASUBTYPE.GdtPmi:
                case UnifiedInterop.ESDATASUBTYPE.AnnotationNote:
                    break;
            }



            // The corners form the parallelogram spanned by the height along VerticalDirection and
            // the width along HorizontalDirection. RightBottom is built from LeftBottom, so
            // LeftBottom must be set first.
            Vector.FindEndPoint(this.LeftTop, VerticalDistance, this.VerticalDirection, this.LeftBottom);
            Vector.FindEndPoint(this.LeftTop, HorizontalDistance, this.HorizontalDirection, this.RightTop);
            Vector.FindEndPoint(this.LeftBottom, HorizontalDistance, this.HorizontalDirection, this.RightBottom);

        }

        /// <summary>
        /// Sets the location of the callout
        /// </summary>
        /// <param name="calloutLocation">Location of the callout</param>
        /// <returns></returns>
        public void SetCalloutLocation(double[] calloutLocation, UnifiedInterop.DRARINIX_CALLOUT_POSITION CalloutPosition)
        {
            // The position is stored before the copy, so DrawCallout uses it even when the
            // location ends up null.
            m_DRARINIXCalloutPosition = CalloutPosition;

            // The array is sized from the first input only. A later, longer input makes CopyPoint
            // throw IndexOutOfRangeException, and a shorter one leaves the old trailing values. A
            // null input on the first call throws on Length.
            if (m_dCalloutLocation == null)
            {
                m_dCalloutLocation = new double[calloutLocation.Length];
            }

            // A null location on a later call makes CopyPoint set m_dCalloutLocation to null,
            // after which CalculateCalloutCornerPoints returns early.
            CopyPoint(calloutLocation, ref m_dCalloutLocation);
        }


        /// <summary>
        /// Sets the callout type
        /// </summary>
        /// <param name="drarinixCalloutType">Callout Type</param>
        /// <returns></returns>
        public void SetCalloutType(UnifiedInterop.DRARINIX_CALLOUT_TYPE drarinixCalloutType)
        {
            // NONE makes DrawCallout return false after the corners have been computed.
            m_DRARINIXCalloutType = drarinixCalloutType;
        }

        /// <summary>
        /// Gets callout type
        /// </summary>
        /// <returns>callout type</returns>
        public UnifiedInterop.DRARINIX_CALLOUT_TYPE GetCalloutType()
        {
            return m_DRARINIXCalloutType;
        }

        /// <summary>
        /// Sets the Plane Details
        /// </summary>
        /// <param name="planeDetails">Plane Details</param>
        /// <returns></returns>
        public void SetPlaneDetails(double[] planeDetails)
        {
            // Sized once from the first input, like the callout location.
            if (this.PlaneDetails == null)
            {
                this.PlaneDetails = new double[planeDetails.Length];
            }

            // SetTextDirection and DrawCicularCallout read entries 2, 6 and 10, so the array needs
            // at least 11 values and must be set before those calls.
            CopyPoint(planeDetails, ref this.PlaneDetails);
        }

        /// <summary>
        /// Sets the horizontal direction
        /// </summary>
        /// <param name="horizontalDirection">Horizontal Direction</param>
        /// <param name="isBoxTop2Bottom"> flag indicates the direction of the text</param>
        /// <returns></returns>
        public void SetTextDirection(double[] horizontalDirection, bool isBoxTop2Bottom)
        {
            // The flag is stored here, apart from the direction arrays.
            this.IsBoxTop2Bottom = isBoxTop2Bottom;

            // All four direction arrays are created together, on the first call only, with the
            // input's length. The opposite directions are written at indices 0 to 2, so the input
            // needs at least three entries.
            if (this.HorizontalDirection == null)
            {
                this.HorizontalDirection = new double[horizontalDirection.Length];
                this.VerticalDirection = new double[horizontalDirection.Length];
                this.VerticalOppositeDir = new double[horizontalDirection.Length];
                this.HorizontalOppositeDir = new double[horizontalDirection.Length];
            }

            CopyPoint(horizontalDirection, ref this.HorizontalDirection);


            //
            // Find Vertical direction
            //
            double[] planeNormal = new double[3];
            // The plane normal is taken from every fourth entry of PlaneDetails starting at index
            // 2. A null PlaneDetails throws NullReferenceException here.
            planeNormal[0] = PlaneDetails[2];
            planeNormal[1] = PlaneDetails[6];
            planeNormal[2] = PlaneDetails[10];

            // VerticalDirection is replaced by the array Vector.Cross returns, not copied into the
            // one allocated above. The corner and drawing code treats it as the box's downward
            // direction.
            VerticalDirection = Vector.Cross(HorizontalDirection, planeNormal);

            // The opposites are recomputed on every call, so they always follow the latest
            // directions. This one is the box's upward direction.
            this.VerticalOppositeDir[0] = this.VerticalDirection[0] * -1;
            this.VerticalOppositeDir[1] = this.VerticalDirection[1] * -1;
            this.VerticalOppositeDir[2] = this.VerticalDirection[2] * -1;

            // This is the box's leftward direction, used to place LeftTop relative to the
            // location.
            this.HorizontalOppositeDir[0] = this.HorizontalDirection[0] * -1;
            this.HorizontalOppositeDir[1] = this.HorizontalDirection[1] * -1;
            this.HorizontalOppositeDir[2] = this.HorizontalDirection[2] * -1;
        }

        /// <summary>
        /// Sets the Horizontal Displacement
        /// </summary>
        /// <param name="HorizontalDistance">Horizontal Distance</param>
        /// <returns></returns>
        public void SetHorizontalDisplacement(double HorizontalDistance)
        {
            // Replaces the width outright; call it before a run of AddHorizontalDisplacement calls
            // to reset the maximum.
            m_HorizontalDistance = HorizontalDistance;
        }

        /// <summary>
        /// Adds the Horizontal Displacement; This is useful for Keyway Callout
        /// where the Text line will be multiline. We need to handle each line 
        /// distance. The final Horizontal display will be the maximum among all
        /// lines.
        /// </summary>
        /// <param name="Distance">Horizontal Distance</param>
        /// <returns></returns>
        public void AddHorizontalDisplacement(double Distance)
        {
            // Only Datum and GdtPmi take part, and other subtypes leave the width unchanged.
            // Example: Set(0), then Add(12), Add(30), Add(18) leaves 30.
            switch (m_esDataSubType)
            {
                case UnifiedInterop.ESDATASUBTYPE.Datum:
                case UnifiedInterop.ESDATASUBTYPE.GdtPmi:
                    {
                        // Equal or smaller distances are ignored, so call order does not affect
                        // the result.
                        if (m_HorizontalDistance < Distance)
                        {
                            m_HorizontalDistance = Distance;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the Vertical Displacement
        /// </summary>
        /// <param name="VerticalDistance">Vertical Distance </param>
        /// <returns></returns>
        public void  SetVerticalDisplacement(double VerticalDistance)
        {
            // Replaces the height outright; call it before a run of AddVerticalDisplacement calls,
            // which add onto the current value.
            m_VerticalDistance = VerticalDistance;
        }

        /// <summary>
        /// Adds the Vertical Displacement; This is useful for Keyway Callout
        /// where the Text line will be multiline. We need to handle each line 
        /// distance. The final Vertical displacement will be the sum of all
        /// lines.
        /// </summary>
        /// <param name="Distance">Vertical Distance</param>
        /// <returns></returns>
        public void AddVerticalDisplacement(double Distance)
        {
            // Only Datum and GdtPmi take part. Example: Set(0), then Add(6) three times gives 18,
            // so each line adds its own height.
            switch (m_esDataSubType)
            {
                case UnifiedInterop.ESDATASUBTYPE.Datum:
                case UnifiedInterop.ESDATASUBTYPE.GdtPmi:
                    {
                        m_VerticalDistance += Distance;
                        break;
                    }
            }
        }

        /// <summary>
        /// Copy the first array to the second one
        /// </summary>
        /// <param name="OrginalPoint">Original Contents</param>
        /// <param name="CopiedPoint">Copied Contents</param>
        /// <returns></returns>
        private void CopyPoint(double[] OrginalPoint, ref double[] CopiedPoint)
        {
            // Copies OrginalPoint.Length entries, so CopiedPoint must be at least that long; any
            // extra entries in CopiedPoint keep their old values.
            if (CopiedPoint != null && OrginalPoint != null)
            {
                for (int i = 0; i < OrginalPoint.Length; i++)
                {
                    CopiedPoint[i] = OrginalPoint[i];
                }
            }
            else
            {
                // Because the parameter is ref, this nulls the caller's field itself, for example
                // m_dCalloutLocation, and later null checks on that field then trip.
                CopiedPoint = null;
            }
        }

        /// <summary>
        /// Draws circular callout at desired location for the types circular
        /// circle and circle with line
        /// </summary>
        /// <param name="CircleCentrePoint">Center of the circle</param>
        /// <param name="CicleRadius">Radious of the circle</param>
        /// <param name="ColorData">Color of the callout</param>
        /// <param name="calloutType">Callout type</param>
        /// <returns></returns>
        private void DrawCicularCallout(double[] CircleCentrePoint, double CicleRadius, float[] ColorData, UnifiedInterop.DRARINIX_CALLOUT_TYPE calloutType)
        {
            double[] leftPoint = new double[3];
            double[] rightPoint = new double[3];
            double[] topPoint = new double[3];
            double[] bottomPoint = new double[3];

            // for circularity overall and single line
            double[] oppToRightPoint = new double[3];

            // A local leftward direction with the same values as HorizontalOppositeDir.
            oppToRightPoint[0] = this.HorizontalDirection[0] * -1;
            oppToRightPoint[1] = this.HorizontalDirection[1] * -1;
            oppToRightPoint[2] = this.HorizontalDirection[2] * -1;

            // The four extreme points of the circle lie at the radius along the box directions.
            // Example: radius 5 around C gives left C−5H, right C+5H, top C−5V using
            // VerticalOppositeDir, and bottom C+5V.
            Vector.FindEndPoint(CircleCentrePoint, CicleRadius, oppToRightPoint, leftPoint);
            Vector.FindEndPoint(CircleCentrePoint, CicleRadius, this.HorizontalDirection, rightPoint);
            Vector.FindEndPoint(CircleCentrePoint, CicleRadius, this.VerticalOppositeDir, topPoint);
            Vector.FindEndPoint(CircleCentrePoint, CicleRadius, this.VerticalDirection, bottomPoint);

            ArrayList polyLines = new ArrayList();
            ArrayList temppolyLines = new ArrayList();
            double[] planeNormal = new double[3];
            // The normal comes from the same PlaneDetails entries as in SetTextDirection, so the
            // arcs lie in the callout's plane.
            planeNormal[0] = this.PlaneDetails[2];
            planeNormal[1] = this.PlaneDetails[6];
            planeNormal[2] = this.PlaneDetails[10];

            // The circle is built as four quarter arcs in the order right, top, left, bottom, back
            // to right, appended into one polyline that closes where it began.
            temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint, rightPoint, topPoint, planeNormal);
            foreach (double[] onePoint in temppolyLines)
            {
                polyLines.Add(onePoint);
            }
            temppolyLines.Clear();

            temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint, topPoint, leftPoint, planeNormal);
            foreach (double[] onePoint in temppolyLines)
            {
                polyLines.Add(onePoint);
            }
            temppolyLines.Clear();

            temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint, leftPoint, bottomPoint, planeNormal);
            foreach (double[] onePoint in temppolyLines)
            {
                polyLines.Add(onePoint);
            }
            temppolyLines.Clear();

            temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint, bottomPoint, rightPoint, planeNormal);
            foreach (double[] onePoint in temppolyLines)
            {
                polyLines.Add(onePoint);
            }
            temppolyLines.Clear();
            temppolyLines = null;
            planeNormal = null;

            // The outline depends on the type. CIRCLE draws the ring alone, and SET draws the same
            // points with the strip variant. DIVIDED adds the horizontal diameter, and QUADRANT
            // adds both diameters. DIAMOND and SYMMETRICAL_PART draw straight sides only. Other
            // types draw nothing.
            switch (calloutType)
            {
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE:
                    {
                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint, ColorData, polyLines);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SET:
                    {
                        GlUtility.DrawPMISymbolStripCircularity(CircleCentrePoint, ColorData, polyLines);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE_DIVIDED:
                    {
                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint, ColorData, polyLines);
                        // The divider runs from the left point to the right point through the
                        // centre.
                        GlUtility.DrawLine(leftPoint, rightPoint);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE_QUADRANT:
                    {
                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint, ColorData, polyLines);
                        GlUtility.DrawLine(leftPoint, rightPoint);
                        // The second line, from top to bottom, completes the cross that splits the
                        // circle into quadrants.
                        GlUtility.DrawLine(topPoint, bottomPoint);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_DIAMOND:
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SYMMETRICAL_PART:
                    {
                        // Four straight sides join the extreme points into a rhombus inscribed in
                        // the circle, with no circle drawn.
                        GlUtility.DrawLine(topPoint, leftPoint);
                        GlUtility.DrawLine(leftPoint, bottomPoint);
                        GlUtility.DrawLine(bottomPoint, rightPoint);
                        GlUtility.DrawLine(rightPoint, topPoint);
                        break;
                    }
            }

            polyLines.Clear();
            polyLines = null;
            leftPoint = null;
            rightPoint = null;
            topPoint = null;
            bottomPoint = null;
        }

        /// <summary>
        /// Draws the flag teminology symbols
        /// </summary>
        /// <param name="ColorData">Color of the symbol</param>
        /// <param name="calloutType">type of callout</param>
        /// <returns></returns>
        private void DrawFlagedCallout(float[] ColorData, UnifiedInterop.DRARINIX_CALLOUT_TYPE calloutType)
        {

            // Relies on the corners and distances from the last CalculateCalloutCornerPoints run.
            // The shapes line up with the box only if m_HorizontalDistance and m_VerticalDistance
            // have not changed since.
            double[] point1 = new double[3];
            double[] point2 = new double[3];
            double[] point3 = new double[3];

            double[] point4 = new double[3];
            double[] point5 = new double[3];
            double[] point6 = new double[3];

            ArrayList polyLines1 = new ArrayList();
            ArrayList polyLines2 = new ArrayList();
            ArrayList temppolyLines = new ArrayList();

            // point6 first holds the leftward direction. It is used in that role just below,
            // before being overwritten with a point, so those two steps must stay in this order.
            point6[0] = this.HorizontalDirection[0] * -1;
            point6[1] = this.HorizontalDirection[1] * -1;
            point6[2] = this.HorizontalDirection[2] * -1;

            // point1 is the midpoint of the left edge and point2 the midpoint of the right edge;
            // both serve as flag tips.
            Vector.FindEndPoint(this.LeftTop, (m_VerticalDistance / 2), this.VerticalDirection, point1);
            Vector.FindEndPoint(point1, m_HorizontalDistance, this.HorizontalDirection, point2);

            // point3 lies on the top edge, half the height in from the left; point4 is straight
            // below it on the bottom edge.
            Vector.FindEndPoint(this.LeftTop, (m_VerticalDistance / 2), this.HorizontalDirection, point3);
            Vector.FindEndPoint(point3, m_VerticalDistance, this.VerticalDirection, point4);

            // point5 lies on the top edge, half the height in from the right. The next call
            // overwrites point6 with the point below point5 on the bottom edge.
            Vector.FindEndPoint(this.RightTop, (m_VerticalDistance / 2), point6, point5);
            Vector.FindEndPoint(point5, m_VerticalDistance, this.VerticalDirection, point6);

            double[] CircleCentrePoint1 = new double[3];
            double[] CircleCentrePoint2 = new double[3];
            double[] planeNormal = new double[3];
            planeNormal[0] = this.PlaneDetails[2];
            planeNormal[1] = this.PlaneDetails[6];
            planeNormal[2] = this.PlaneDetails[10];

            // Each centre is half the height from the top, the bottom and its nearer side, so an
            // arc of that radius touches the side midpoint. Example: width 40 and height 10 put
            // the centres 5 and 35 along, both 5 down from LeftTop.
            Vector.FindEndPoint(point3, (m_VerticalDistance / 2), this.VerticalDirection, CircleCentrePoint1);
            Vector.FindEndPoint(point5, (m_VerticalDistance / 2), this.VerticalDirection, CircleCentrePoint2);

            switch (calloutType)
            {
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FLAG_LEFT:
                    {
                        // The left-pointing flag is a pentagon: the tip at the left midpoint, cut
                        // back to the insets on the top and bottom edges, with a square right end.
                        GlUtility.DrawLine(point3, point1);
                        GlUtility.DrawLine(point1, point4);
                        GlUtility.DrawLine(point4, this.RightBottom);
                        GlUtility.DrawLine(this.RightBottom, this.RightTop);
                        GlUtility.DrawLine(this.RightTop, point3);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FLAG_RIGHT:
                    {
                        // The mirror image: a square left end, and a tip at the right midpoint
                        // joined to the right insets.
                        GlUtility.DrawLine(this.LeftTop, this.LeftBottom);
                        GlUtility.DrawLine(this.LeftBottom, point6);
                        GlUtility.DrawLine(point6, point2);
                        GlUtility.DrawLine(point2, point5);
                        GlUtility.DrawLine(point5, this.LeftTop);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FLAG_BOTH:
                    {
                        // Both ends are pointed, giving a hexagon through both tips and all four
                        // insets.
                        GlUtility.DrawLine(point3, point1);
                        GlUtility.DrawLine(point1, point4);
                        GlUtility.DrawLine(point4, point6);
                        GlUtility.DrawLine(point6, point2);
                        GlUtility.DrawLine(point2, point5);
                        GlUtility.DrawLine(point5, point3);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_OBLONG_RIGHT:
                    {
                        // The two arcs around the right centre run point6, then point2, then
                        // point5, giving a semicircle bulging to the right. The straight lines
                        // below close a square left end.
                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint2, point6, point2, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines2.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint2, point2, point5, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines2.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        GlUtility.DrawLine(point5, this.LeftTop);
                        GlUtility.DrawLine(this.LeftTop, this.LeftBottom);
                        GlUtility.DrawLine(this.LeftBottom, point6);
                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint2, ColorData, polyLines2);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_OBLONG_LEFT:
                    {
                        // The arcs around the left centre run point3, then point1, then point4,
                        // giving a semicircle bulging to the left. The lines below close a square
                        // right end.
                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint1, point3, point1, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines1.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint1, point1, point4, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines1.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        GlUtility.DrawLine(point4, this.RightBottom);
                        GlUtility.DrawLine(this.RightBottom, this.RightTop);
                        GlUtility.DrawLine(this.RightTop, point3);
                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint1, ColorData, polyLines1);
                        break;
                    }
                case UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_OBLONG:
                    {
                        // Both ends are rounded with the same arcs as the one-sided oblongs; the
                        // two straight lines join them along the bottom and top edges.
                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint1, point3, point1, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines1.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint1, point1, point4, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines1.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint2, point6, point2, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines2.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        temppolyLines = MathUtility.ArcComputePolyLinePoints(CircleCentrePoint2, point2, point5, planeNormal);
                        foreach (double[] onePoint in temppolyLines)
                        {
                            polyLines2.Add(onePoint);
                        }
                        temppolyLines.Clear();

                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint1, ColorData, polyLines1);
                        GlUtility.DrawLine(point4, point6);
                        GlUtility.DrawPMISymbolCircularity(CircleCentrePoint2, ColorData, polyLines2);
                        GlUtility.DrawLine(point5, point3);

                        break;
                    }
            }

            polyLines2.Clear();
            polyLines2 = null;
            polyLines1.Clear();
            polyLines1 = null;
            temppolyLines.Clear();
            temppolyLines = null;
            point1 = null;
            point2 = null;
            point3 = null;
            point4 = null;
            point5 = null;
            point6 = null;
            planeNormal = null;
            CircleCentrePoint1 = null;
            CircleCentrePoint2 = null;

        }

        /// <summary>
        /// Draws the callout with respect to the type set for the callout
        /// </summary>
        /// <returns></returns>
        public bool DrawCallout()
        {
            // The corners are computed before the type check, so even a callout of type NONE
            // refreshes what GetCallOutCornerPoints returns.
            CalculateCalloutCornerPoints(m_DRARINIXCalloutPosition);

            // With no callout type nothing is drawn and false is returned.
            if (m_DRARINIXCalloutType == UnifiedInterop.DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NONE)
            {
                return false;
            }

            // For any other type, the result of DrawCalloutSymbol is what this method returns.
            return DrawCalloutSymbol();
        }

        #endregion
    }

}
