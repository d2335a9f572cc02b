/*
 * Draws a PMI dimension callout for the partial struct CCEPMICallout. DrawDimension first sets the
 * callout's view-plane location and text direction from the first located text entry. It then
 * draws the main text and the dual text, each through DrawDimensioningTextDetails, which places
 * tokens around a start point and returns four frame corners. The main pass must come first
 * because it writes m_drarinixDimensionMainTextWidth, which dual placement and later tokens read.
 * When the dual text is grouped globally, both corner sets are merged into the struct's corner
 * fields before the callout symbol, funnel, extension lines and dimension line are drawn, while
 * the helpers below split numbers at the decimal point into whole, decimal or reduced-fraction
 * parts and draw them.
 */
namespace DRARINIX.MelveTor
{
    #region References
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using DisplayUtility;
    using UnifiedInterop;
    #endregion References

    #region Struct_Declarations

    //PMI Callout
    public partial struct CCEPMICallout
    {
        /*Draw DRARINIX Dimension*/
        internal void DrawDimension(ESCCEDimensionInfo drariNixDimensionInfo)
        {
            // Must run before either text pass: it fills m_dCalloutLocation, which
            // DrawDimensioningTextDetails copies as the first text's start point, and it passes a
            // text direction to SetTextDirection. Only the main text's entries are read here.
            SetDimensionTextLocationDirection(drariNixDimensionInfo.drarinixDimMainText);
            // Receives the main text width by ref from the main pass, possibly updated by the
            // tolerance drawer, and is later handed to DrawDimensionLine.
            double dMainTextWidth = 0;
            bool isMainText = true;
            // The main text is drawn first. This fills m_drarinixDimensionMainTextWidth, which the
            // dual text placement reads.
            ArrayList cmMainText = DrawDimensioningTextDetails(drariNixDimensionInfo.drarinixDimMainText, drariNixDimensionInfo.drarinixDimMainTol, isMainText, drariNixDimensionInfo.drarinixDimensionTextDualPos, ref dMainTextWidth);

            isMainText = false;

            double dDualTextWidth = 0;
            // With IsMainText false, GetDimensionTextStartPosition shifts this pass's start by the
            // dual position, and the shared main width is left unchanged.
            ArrayList cmDualText = DrawDimensioningTextDetails(drariNixDimensionInfo.drarinixDimDualText, drariNixDimensionInfo.drarinixDimDualTol, isMainText, drariNixDimensionInfo.drarinixDimensionTextDualPos, ref dDualTextWidth);

            // Only when the dual text's frame group is global are the two corner sets merged into
            // the shared corner fields and the callout symbol drawn; otherwise both steps are
            // skipped.
            if (drariNixDimensionInfo.drarinixDimDualText.DimFrameDet.DimTextGroupDet == DRARINIX_DIMENSION_TEXTGROUP_DET.DRARINIX_DIM_TEXTGROUP_GLOBAL)
            {
                // The corner fields are created only when null, so the CopyPoint and FindEndPoint
                // calls below always have arrays to write into; existing arrays are reused.
                if (LeftBottom == null)
                    LeftBottom = new double[3];
                if (LeftTop == null)
                    LeftTop = new double[3];
                if (RightBottom == null)
                    RightBottom = new double[3];
                if (RightTop == null)
                    RightTop = new double[3];

                // DrawDimensioningTextDetails returns Left_Bottom, Left_Top, Right_Top,
                // Right_Bottom, with its bottom corners offset toward VerticalOppositeDir. Item 0
                // goes to LeftTop and item 1 to LeftBottom, so LeftTop here is the corner on the
                // VerticalOppositeDir side, matching the merge below, which builds LeftBottom from
                // LeftTop along VerticalDirection.
                if ((cmMainText != null) && (cmMainText.Count == 4))
                {
                    CopyPoint((double[])cmMainText[0], ref LeftTop);
                    CopyPoint((double[])cmMainText[1], ref LeftBottom);
                    CopyPoint((double[])cmMainText[2], ref RightBottom);
                    CopyPoint((double[])cmMainText[3], ref RightTop);
                    cmMainText.Clear();
                }
                if ((cmDualText != null) && (cmDualText.Count == 4))
                {
                    // Lengths measured between corners: depending on the branch, dDualTextHeight
                    // holds the main box's width or height and dDualTextHeight1 the dual box's.
                    double dDualTextHeight = 0;
                    double dDualTextHeight1 = 0;

                    switch (drariNixDimensionInfo.drarinixDimensionTextDualPos)
                    {
                        case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_BELOW:

                        case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_FRACTIONAL:
                            // Below and fractional stack the dual text under the main text, so the
                            // frame width comes from the wider box. This first compares the main
                            // width, LeftTop to RightTop, with the dual width, dual items 0 to 3.
                            dDualTextHeight = MathUtil.Vector.Distance(LeftTop, RightTop);
                            dDualTextHeight1 = MathUtil.Vector.Distance((double[])cmDualText[0], (double[])cmDualText[3]);
                            // When the dual box is wider, the top corners are rebuilt from the
                            // dual box's corners 0 and 3, pushed back along VerticalOppositeDir by
                            // the main height plus one text height so the frame still covers the
                            // main text. Either way, the two heights are then measured for the
                            // stacking sum.
                            if (dDualTextHeight1 > dDualTextHeight)
                            {
                                dDualTextHeight = MathUtil.Vector.Distance(LeftTop, LeftBottom);
                                dDualTextHeight1 = MathUtil.Vector.Distance((double[])cmDualText[0], (double[])cmDualText[1]);
                                CopyPoint((double[])cmDualText[0], ref LeftTop);
                                MathUtil.Vector.FindEndPoint(LeftTop, dDualTextHeight + GlUtility.GL3DTextHeight, VerticalOppositeDir, LeftTop);
                                CopyPoint((double[])cmDualText[3], ref RightTop);
                                MathUtil.Vector.FindEndPoint(RightTop, dDualTextHeight + GlUtility.GL3DTextHeight, VerticalOppositeDir, RightTop);
                            }
                            else
                            {
                                dDualTextHeight = MathUtil.Vector.Distance(LeftTop, LeftBottom);
                                dDualTextHeight1 = MathUtil.Vector.Distance((double[])cmDualText[0], (double[])cmDualText[1]);
                            }
                            // Both top corners get one spacing of margin along VerticalOppositeDir
                            // before the bottom corners are derived from them.
                            MathUtil.Vector.FindEndPoint(LeftTop, GlUtility.GL3DSpacing, VerticalOppositeDir, LeftTop);
                            MathUtil.Vector.FindEndPoint(RightTop, GlUtility.GL3DSpacing, VerticalOppositeDir, RightTop);

                            // Bottom corners lie along VerticalDirection from the top ones by main
                            // height plus dual height plus two spacings and one text height.
                            // Example: heights 3 and 2, spacing 0.5 and text height 2 give 3 + 2 +
                            // 1 + 2 = 8.
                            MathUtil.Vector.FindEndPoint(LeftTop, dDualTextHeight + dDualTextHeight1 + GlUtility.GL3DSpacing * 2 + GlUtility.GL3DTextHeight, VerticalDirection, LeftBottom);
                            MathUtil.Vector.FindEndPoint(RightTop, dDualTextHeight + dDualTextHeight1 + GlUtility.GL3DSpacing * 2 + GlUtility.GL3DTextHeight, VerticalDirection, RightBottom);

                            break;
                        // Unset and side by side put the dual text beside the main text, so the
                        // frame height comes from the taller box and the two lengths are added
                        // horizontally.
                        case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_UNSET:

                        case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_SIDE_BY_SIDE:
                            dDualTextHeight = MathUtil.Vector.Distance(LeftTop, LeftBottom);
                            dDualTextHeight1 = MathUtil.Vector.Distance((double[])cmDualText[0], (double[])cmDualText[1]);
                            // When the dual box is taller, both measures switch to widths. The
                            // left corners are then rebuilt from dual corners 0 and 1, moved back
                            // by the main width along HorizontalOppositeDir so the frame starts at
                            // the main text.
                            if (dDualTextHeight1 > dDualTextHeight)
                            {
                                dDualTextHeight = MathUtil.Vector.Distance(LeftTop, RightTop);
                                dDualTextHeight1 = MathUtil.Vector.Distance((double[])cmDualText[0], (double[])cmDualText[3]);

                                CopyPoint((double[])cmDualText[0], ref LeftTop);
                                MathUtil.Vector.FindEndPoint(LeftTop, dDualTextHeight, HorizontalOppositeDir, LeftTop);

                                CopyPoint((double[])cmDualText[1], ref LeftBottom);
                                MathUtil.Vector.FindEndPoint(LeftBottom, dDualTextHeight, HorizontalOppositeDir, LeftBottom);
                            }

                            // One spacing of margin is added on the left before the right corners
                            // are measured from the left ones.
                            MathUtil.Vector.FindEndPoint(LeftTop, GlUtility.GL3DSpacing, HorizontalOppositeDir, LeftTop);
                            MathUtil.Vector.FindEndPoint(LeftBottom, GlUtility.GL3DSpacing, HorizontalOppositeDir, LeftBottom);

                            // Right corners are the left ones moved along HorizontalDirection by
                            // the two measured lengths plus two spacings; widths 6 and 4 with
                            // spacing 0.5 give 11.
                            MathUtil.Vector.FindEndPoint(LeftTop, dDualTextHeight + dDualTextHeight1 + GlUtility.GL3DSpacing * 2, HorizontalDirection, RightTop);
                            MathUtil.Vector.FindEndPoint(LeftBottom, dDualTextHeight + dDualTextHeight1 + GlUtility.GL3DSpacing * 2, HorizontalDirection, RightBottom);


                            break;
                    }
                }

                // Called only in the global-group branch, after the corner fields have been
                // merged.
                DrawCalloutSymbol();
            }
            /*After Text, Funnel will be Drawn*/
            if (drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.HasFunnel == 1)
            {
                // The funnel is drawn only when HasFunnel is exactly 1, and before the extension
                // lines; its side also decides which extension lines follow.
                DrawDimensionExtensionFunnel(drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimSecondExtLine);
            }

            /*Draw Dimension line required point points draw funnel*/
            if (drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine.IsVisible == 1 && drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixDimExtFunnelSide != DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_BOTHSIDE)
            {
                // Drawn when IsVisible is 1, unless the funnel side is both sides.
                DrawDimensionExtensionLine(drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimFirstExtLine, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixDimExtFunnelSide);
            }
            if (drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimSecondExtLine.IsVisible == 1 && drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixDimExtFunnelSide != DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_LEFTBOTTOM)
            {
                // Drawn when IsVisible is 1, unless the funnel side is left-bottom.
                DrawDimensionExtensionLine(drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimSecondExtLine, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixDimExtFunnelSide);
            }

            // The dimension line comes last and receives the main text width from the main pass,
            // plus the funnel's width, mode and side.
            DrawDimensionLine(drariNixDimensionInfo.drarinixDimLineDetail, drariNixDimensionInfo.drarinixDimMainText.DimTextPositionFlag, dMainTextWidth, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixExtFunnelWidth, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixExtFunnelMode, drariNixDimensionInfo.drarinixDimExtensionLineDetail.drarinixDimeExtFunnel.drarinixDimExtFunnelSide);

            if (cmMainText != null)
            {
                cmMainText = null;
            }
            if (cmDualText != null)
            {
                cmDualText = null;
            }
            return;
        }

        /// <summary>
        /// Finds the first text entry with at least one line and a non-null location pointer, and
        /// uses it to set m_dCalloutLocation and the text direction. Both are filled only while
        /// still null, so values left by an earlier call are kept. Location and direction are each
        /// read as three consecutive doubles through raw pointers, so each pointer must address at
        /// least three doubles.
        /// </summary>
        private unsafe void SetDimensionTextLocationDirection(ESCCEDimensionTextInfo drariNixDimensionTextInfo)
        {
            if (drariNixDimensionTextInfo.NoText > 0)
            {
                for (int iTextCount = 0; iTextCount < drariNixDimensionTextInfo.NoText; iTextCount++)
                {
                    if (drariNixDimensionTextInfo.DimTextCollection[iTextCount].CCEPMIText_NoLInes > 0)
                    {
                        // The line loop never uses its counter; it repeats the same body until the
                        // break below ends it once both values exist. The outer loop keeps
                        // running, but the null checks keep the first values in place.
                        for (int iLineCount = 0; iLineCount < drariNixDimensionTextInfo.DimTextCollection[iTextCount].CCEPMIText_NoLInes; iLineCount++)
                        {
                            if (drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Location != null)
                            {
                                if (m_dCalloutLocation == null)
                                {
                                    m_dCalloutLocation = new double[3];
                                    // Copies x, y and z from the unmanaged location, then maps the
                                    // point into the view plane given by PlaneDetails.
                                    m_dCalloutLocation[0] = *(double*)drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Location;
                                    m_dCalloutLocation[1] = ((double*)drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Location)[1];
                                    m_dCalloutLocation[2] = ((double*)drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Location)[2];

                                    MathUtil.MathUtility.TransformPointToViewPlane(PlaneDetails, m_dCalloutLocation, ref m_dCalloutLocation);
                                }

                            // This check sits inside the non-null location branch, so the
                            // direction is read only from an entry that also has a location.
                            if (HorizontalDirection == null)
                            {
                                double[] direction = new double[3];
                                direction[0] = *(double*)drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Direction;
                                direction[1] = ((double*)drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Direction)[1];
                                direction[2] = ((double*)drariNixDimensionTextInfo.DimTextCollection[iTextCount].DRARINIX_PMIText_Direction)[2];

                                    // The transformation matrix is built from a copy of
                                    // PlaneDetails and applied to the direction, and the result is
                                    // normalised to unit length before SetTextDirection receives
                                    // it.
                                    double[] CopyPlaneDetail = new double[PlaneDetails.Length];
                                    CopyPoint(PlaneDetails, ref CopyPlaneDetail);
                                    double[,] TransformMatrix = new double[4, 4]; 
                                    MathUtil.Matrix4X4.CreateTransformationMatrix(CopyPlaneDetail, ref TransformMatrix);
                                    direction = MathUtil.VectorMath.Vector3DTran(TransformMatrix, direction);
                                    MathUtil.Vector.Normalize(ref direction);
                                    SetTextDirection(direction, false);
                                }
                                if (m_dCalloutLocation != null && HorizontalDirection != null)
                                    break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Shifts the dual text's start point according to the dual position; for the main text
        /// nothing changes. The caller passes the same array as TestStart and DimTextStart, so the
        /// shift happens in place. Any position value not listed in the switch leaves the point
        /// unchanged.
        /// </summary>
        private void GetDimensionTextStartPosition(double[] TestStart, DRARINIX_DIMENSION_DUAL_TEXTPOSITION dualTextPosition, bool IsMainText, ArrayList arrayList, ref double[] DimTextStart)
        {
            if (!IsMainText)
            {
                switch (dualTextPosition)
                {
                    case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_BELOW:

                        case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_FRACTIONAL:

                        // Below and fractional move the start along VerticalDirection by four text
                        // heights and four spacings; text height 2 and spacing 0.5 give 10.
                        MathUtil.Vector.FindEndPoint(TestStart, GlUtility.GL3DTextHeight * 4 + GlUtility.GL3DSpacing * 4, VerticalDirection, DimTextStart);

                        break;
                    case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_NONE:

                    case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_UNSET:

                        case DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_SIDE_BY_SIDE:
                        double dDualTextWidth = 0;
                        double dDualTextHeight = 0;
                        double FlagWidth = 0;
                        ArrayList arrDimText = new ArrayList();
                        // Only token index 1 of the dual collection is measured, and only if
                        // present; otherwise its width stays 0 and the shift is the main width
                        // plus two spacings.
                        if (arrayList.Count > 1 && arrayList[1] != null)
                        {
                            arrDimText.Add((ESUSERSTRING)arrayList[1]);
                            FindOpenGlTextWidthHeight(arrDimText, ref dDualTextWidth, ref dDualTextHeight, ref FlagWidth);
                        }


                        // m_drarinixDimensionMainTextWidth is written while the main text is
                        // drawn. The main text must therefore be drawn before the dual text, as
                        // DrawDimension does.
                        MathUtil.Vector.FindEndPoint(TestStart, m_drarinixDimensionMainTextWidth + dDualTextWidth + GlUtility.GL3DSpacing * 2, HorizontalDirection, DimTextStart);

                        arrDimText.Clear();
                        arrDimText = null;

                        break;
                }

            }
        }

        /// <summary>
        /// Draws one text, main or dual, token by token and returns its frame corners as
        /// Left_Bottom, Left_Top, Right_Top, Right_Bottom. Each collection from
        /// CollectDimensionText starts at a point: the callout location for the first collection
        /// and its own transformed location for later ones, then shifted by
        /// GetDimensionTextStartPosition. Each token is placed from that start by its index,
        /// measured and drawn. For the main text, the method keeps m_drarinixDimensionMainTextWidth
        /// current and reports the first token's width through MainTextWidth.
        /// </summary>
        private unsafe ArrayList DrawDimensioningTextDetails(ESCCEDimensionTextInfo drariNixDimensionTextInfo, ESCCEDimensionTolerenceInfo drariNixDimensionTolerenceInfo, bool IsMainText, DRARINIX_DIMENSION_DUAL_TEXTPOSITION DualTextPos, ref double MainTextWidth)
        {
            ArrayList arrDimText = new ArrayList();

            // The corners start at zero and are set only by tokens 1 and 2. With fewer tokens they
            // stay at the origin, and with several collections the last collection reaching those
            // tokens decides them.
            double[] Left_Bottom = new double[3];
            double[] Left_Top = new double[3];
            double[] Right_Bottom = new double[3];
            double[] Right_Top = new double[3];

            // Used only for a fractional dual text: token 1 stores the bar's left end and token 2
            // stores its right end and then draws the bar. Token 1 must therefore be handled
            // first, which the loop order ensures.
            double[] LeftBottom_BackUP = new double[3];
            double[] RightTop_BackUP = new double[3];

            #region Collect Individual Text
            // One token list per text entry. When the result is null nothing is drawn, but the
            // four zero corners are still returned.
            ArrayList[] CollectWholeText = CollectDimensionText(drariNixDimensionTextInfo);

            double[] dTextStartLocation = new double[3];
            // The first collection starts at the callout location set by
            // SetDimensionTextLocationDirection.
            CopyPoint(m_dCalloutLocation, ref dTextStartLocation);
            if (CollectWholeText != null)
            {
                if (CollectWholeText.Length > 0)
                {
                    // Opaque RGB of the callout colour, shared by every text and line drawn in
                    // this method.
                    float[] colorData = new[] { (float)(CalloutColor.Red), (float)(CalloutColor.Green), (float)(CalloutColor.Blue), 1f };
                    for (int TextCollectionCount = 0; TextCollectionCount < CollectWholeText.Length; TextCollectionCount++)
                    {
                        if (TextCollectionCount != 0)  //For Single callout line leader is not available starting location should be callout start
                        {
                            // Later collections read their own location through the unmanaged
                            // pointer and map it into the view plane.
                            dTextStartLocation[0] = *(double*)drariNixDimensionTextInfo.DimTextCollection[TextCollectionCount].DRARINIX_PMIText_Location;
                            dTextStartLocation[1] = ((double*)drariNixDimensionTextInfo.DimTextCollection[TextCollectionCount].DRARINIX_PMIText_Location)[1];
                            dTextStartLocation[2] = ((double*)drariNixDimensionTextInfo.DimTextCollection[TextCollectionCount].DRARINIX_PMIText_Location)[2];

                            MathUtil.MathUtility.TransformPointToViewPlane(PlaneDetails, dTextStartLocation, ref dTextStartLocation);
                        }
                        // The start array is passed as both input and output, so the dual shift is
                        // applied to it in place.
                        GetDimensionTextStartPosition(dTextStartLocation, DualTextPos, IsMainText, CollectWholeText[TextCollectionCount], ref dTextStartLocation);
                        for (int iTokenCount = 0; iTokenCount < CollectWholeText[TextCollectionCount].Count; iTokenCount++)
                        {
                            double dTextWidth = 0;
                            double dTextHeight = 0;
                            double FlagWidth = 0;
                            double dFlagWidth = 0;
                            double dFlagHeight = 0;
                            double[] dTempTextStartLocation = new double[3];
                            // Each token works on its own copy of the start, so the moves below
                            // never add up across tokens.
                            CopyPoint(dTextStartLocation, ref dTempTextStartLocation);

                            ArrayList arrDimText1 = new ArrayList();
                            arrDimText1.Add((ESUSERSTRING)CollectWholeText[TextCollectionCount][iTokenCount]);

                            #region If condition for Tolerence value alone
                            // For the first token of a toleranced value, the width is the whole
                            // part plus the decimal part or numerator, each measured separately
                            // after splitting at the decimal point. The height is reset to 0
                            // before the numerator is measured into it.
                            if (iTokenCount == 0 && drariNixDimensionTolerenceInfo.HasTolerence == 1)
                            {
                                double dTempWidth = 0;
                                ArrayList MainTextColl = new ArrayList();
                                ArrayList NumeratorColl = new ArrayList();
                                ArrayList DenominatorColl = new ArrayList();
                                CollectMainAndDecimalValue(arrDimText1, drariNixDimensionTextInfo.drarinixDimTextFormat.PrecisionValue, drariNixDimensionTextInfo.drarinixDimTextFormat.IsDecimal, drariNixDimensionTolerenceInfo.DimTolType, ref MainTextColl, ref NumeratorColl, ref DenominatorColl);
                                FindOpenGlTextWidthHeight(MainTextColl, ref dTextWidth, ref dTextHeight, ref FlagWidth);
                                dTextHeight = 0;
                                FlagWidth = 0;
                                FindOpenGlTextWidthHeight(NumeratorColl, ref dTempWidth, ref dTextHeight, ref FlagWidth);

                                MainTextColl.Clear();
                                MainTextColl = null;
                                NumeratorColl.Clear();
                                NumeratorColl = null;
                                DenominatorColl.Clear();
                                DenominatorColl = null;

                                dTextWidth = dTextWidth + dTempWidth;
                            }
                            else
                            {
                                FindOpenGlTextWidthHeight(arrDimText1, ref dTextWidth, ref dTextHeight, ref FlagWidth);
                            }
                            #endregion

                            #region Flag width 
                            // A collection with more than five tokens has a flag at index 5. The
                            // flag's width plus one spacing shifts every token of that collection
                            // along HorizontalDirection and is added into the first token's shared
                            // main width.
                            if (CollectWholeText[TextCollectionCount].Count > 5)
                            {
                                double FlagHeight = 0;
                                ArrayList arrDimTextFlag = new ArrayList();
                                arrDimTextFlag.Add((ESUSERSTRING)CollectWholeText[TextCollectionCount][5]);
                                FindOpenGlTextWidthHeight(arrDimTextFlag, ref dFlagWidth, ref dFlagHeight, ref FlagHeight);
                                MathUtil.Vector.FindEndPoint(dTempTextStartLocation, dFlagWidth + GlUtility.GL3DSpacing, HorizontalDirection, dTempTextStartLocation);
                            }
                            #endregion

                            // For the main text, the first token sets the shared width to its own
                            // width plus the flag width while it is placed, and returns its own
                            // width through MainTextWidth.
                            if (iTokenCount == 0 & IsMainText)
                            {
                                m_drarinixDimensionMainTextWidth = dTextWidth + dFlagWidth;
                                MainTextWidth = dTextWidth;
                            }


                            // Token 0 stays at the start, and indices above 6 match no case, so
                            // they also stay there apart from the flag shift.
                            switch (iTokenCount)
                            {
                                case 1:     //Token 2 operator

                                    // Token 1 moves back along HorizontalOppositeDir by the flag
                                    // width, its own width and two spacings. The left corners then
                                    // lie two text heights plus two spacings toward
                                    // VerticalOppositeDir and one text height plus two spacings
                                    // along VerticalDirection, so the frame spans three text
                                    // heights plus four spacings.
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, dFlagWidth + dTextWidth + GlUtility.GL3DSpacing * 2, HorizontalOppositeDir, dTempTextStartLocation);
                                    if (!IsMainText && DualTextPos == DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_FRACTIONAL)
                                    {
                                        CopyPoint(dTempTextStartLocation, ref LeftBottom_BackUP);
                                        // Fractional dual: the bar's left end sits two of this
                                        // token's heights plus half a spacing toward
                                        // VerticalOppositeDir.
                                        MathUtil.Vector.FindEndPoint(LeftBottom_BackUP, (double)(dTextHeight * 2 + GlUtility.GL3DSpacing * 0.5), VerticalOppositeDir, LeftBottom_BackUP);
                                    }
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, GlUtility.GL3DTextHeight * 2 + GlUtility.GL3DSpacing * 2, VerticalOppositeDir, Left_Bottom);
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing * 2, VerticalDirection, Left_Top);
                                    break;
                                case 2:     //Token 3 Tol Value

                                    // Token 2 starts past the current main width plus a spacing.
                                    // For the main text, the width then grows by this token's
                                    // width, a spacing and the flag width, so token 6 and the dual
                                    // pass see the extended width.
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, m_drarinixDimensionMainTextWidth + GlUtility.GL3DSpacing, HorizontalDirection, dTempTextStartLocation);
                                    if (IsMainText)
                                    {
                                        m_drarinixDimensionMainTextWidth = m_drarinixDimensionMainTextWidth + dTextWidth + GlUtility.GL3DSpacing + dFlagWidth;
                                    }
                                    if (!IsMainText && DualTextPos == DRARINIX_DIMENSION_DUAL_TEXTPOSITION.DRARINIX_DIMENSION_DUAL_FRACTIONAL)
                                    {
                                        CopyPoint(dTempTextStartLocation, ref RightTop_BackUP);
                                        MathUtil.Vector.FindEndPoint(RightTop_BackUP, (double)(dTextHeight * 2 + GlUtility.GL3DSpacing * 0.5), VerticalOppositeDir, RightTop_BackUP);
                                        // The right end uses the same vertical offset from this
                                        // token and is then moved by the token's width; the bar is
                                        // drawn between the two ends.
                                        MathUtil.Vector.FindEndPoint(RightTop_BackUP, dTextWidth, HorizontalDirection, RightTop_BackUP);

                                        GlUtility.Draw3DLine(LeftBottom_BackUP, 0, RightTop_BackUP, 0, PlaneDetails, colorData);
                                    }
                                    double[] LB = new double[3];
                                    // The right corners are measured from a point one token width
                                    // plus a spacing past token 2, with the same vertical offsets
                                    // as the left corners.
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, dTextWidth + GlUtility.GL3DSpacing, HorizontalDirection, LB);
                                    MathUtil.Vector.FindEndPoint(LB, GlUtility.GL3DTextHeight * 2 + GlUtility.GL3DSpacing * 2, VerticalOppositeDir, Right_Bottom);
                                    MathUtil.Vector.FindEndPoint(LB, GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing * 2, VerticalDirection, Right_Top);
                                    LB = null;
                                    break;
                                case 3:     //Token 4 
                                    // Tokens 3 and 4 sit one of their own heights plus a spacing
                                    // toward VerticalOppositeDir and along VerticalDirection
                                    // respectively.
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, dTextHeight + GlUtility.GL3DSpacing, VerticalOppositeDir, dTempTextStartLocation);
                                    break;
                                case 4:     //Token 5
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, dTextHeight + GlUtility.GL3DSpacing, VerticalDirection, dTempTextStartLocation);
                                    break;
                                case 5:     //Token 6
                                    // Token 5, the flag, moves back by its own width plus a
                                    // spacing. Both widths come from measuring the same token, so
                                    // this cancels the flag shift and the flag lands at the start.
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, dTextWidth + GlUtility.GL3DSpacing, HorizontalOppositeDir, dTempTextStartLocation);
                                    break;
                                case 6:     //Token 7
                                    MathUtil.Vector.FindEndPoint(dTempTextStartLocation, m_drarinixDimensionMainTextWidth + GlUtility.GL3DSpacing, HorizontalDirection, dTempTextStartLocation);
                                    break;
                            }
                            // A toleranced first token is drawn by
                            // SortandDrawDimensionalTolerenceValue, which may update MainTextWidth
                            // by ref. A first token with IsDecimal other than -1 is split and
                            // drawn by CollectTextWithPrecisionDisplaySame, and every other token
                            // is written as is.
                            if (iTokenCount == 0 && drariNixDimensionTolerenceInfo.HasTolerence == 1)
                            {
                                SortandDrawDimensionalTolerenceValue(drariNixDimensionTextInfo.drarinixDimTextFormat, dTempTextStartLocation, arrDimText1, drariNixDimensionTolerenceInfo, ref MainTextWidth);
                            }
                            else if (iTokenCount == 0 && drariNixDimensionTextInfo.drarinixDimTextFormat.IsDecimal != -1)
                            {
                                CollectTextWithPrecisionDisplaySame(dTempTextStartLocation, arrDimText1, drariNixDimensionTextInfo.drarinixDimTextFormat, colorData, DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_NONE);
                            }
                            else
                            {
                                WritingTextSequence(dTempTextStartLocation, arrDimText1, colorData);
                            }

                            if (iTokenCount == 0 & IsMainText)
                            {
                                // After drawing, the shared width is set to MainTextWidth, so the
                                // token 2 and token 6 offsets use the width as it stands after the
                                // tolerance drawer.
                                m_drarinixDimensionMainTextWidth = MainTextWidth;
                            }
                            arrDimText1.Clear();
                            arrDimText1 = null;
                            dTempTextStartLocation = null;

                        }

                    }
                }
            }
            dTextStartLocation = null;
            #endregion


            // The caller reads the corners by index, so this order must not change.
            arrDimText.Add(Left_Bottom);
            arrDimText.Add(Left_Top);
            arrDimText.Add(Right_Top);
            arrDimText.Add(Right_Bottom);
            // The frame is drawn only when HasDimFrame is 1, while the text collections are still
            // available; they are cleared afterwards.
            if (drariNixDimensionTextInfo.DimFrameDet.HasDimFrame == 1)
            {
                DrawDimensionTextCallout(drariNixDimensionTextInfo, drariNixDimensionTolerenceInfo, CollectWholeText, IsMainText, DualTextPos, arrDimText);
            }

            // Nulling these locals does not touch the arrays held by arrDimText, so the returned
            // corners stay valid.
            Left_Bottom = null;
            Left_Top = null;
            Right_Bottom = null;
            Right_Top = null;
            LeftBottom_BackUP = null;
            RightTop_BackUP = null;
            #region Clear the All Text Collection
            if (CollectWholeText != null)
            {
                for (int alltext = 0; alltext < CollectWholeText.Length; alltext++)
                {
                    if (CollectWholeText[alltext] != null)
                    {
                        CollectWholeText[alltext].Clear();
                        CollectWholeText[alltext] = null;
                    }
                }
                CollectWholeText = null;
            }
            #endregion
            return arrDimText;
        }

        /// <summary>
        /// Draws a number split at its decimal point, with the whole part at the start point. In
        /// decimal format the decimal part follows directly. Otherwise a stacked fraction with a
        /// bar is placed after the whole part.
        /// </summary>
        private void CollectTextWithPrecisionDisplaySame(double[] TextSartLocation, ArrayList TextArrayList, ESCCEDimensionTextFormat drarinixDimTextFormat, float[] colorData, DRARINIX_TOLERENCE_TYPE drarinixTolerenceType)
        {
            ArrayList Maintext = new ArrayList();
            ArrayList Numerator = new ArrayList();
            ArrayList Denominator = new ArrayList();

            CollectMainAndDecimalValue(TextArrayList, drarinixDimTextFormat.PrecisionValue, drarinixDimTextFormat.IsDecimal, drarinixTolerenceType, ref Maintext, ref Numerator, ref Denominator);


            double MainTextWidth = 0;
            double deciTextWidth = 0;
            double NumeTextHeight = 0;

            // The whole part's width positions the decimal part or the fraction. Its second and
            // third outputs land in deciTextWidth and NumeTextHeight, and the third is halved
            // below to place the fraction's anchor.
            FindOpenGlTextWidthHeight(Maintext, ref MainTextWidth, ref deciTextWidth, ref NumeTextHeight);
            WritingTextSequence(TextSartLocation, Maintext, colorData);
            if (drarinixDimTextFormat.IsDecimal == 1)
            {
                double[] decimalpoint = new double[3];
                MathUtil.Vector.FindEndPoint(TextSartLocation, MainTextWidth, HorizontalDirection, decimalpoint);
                // The decimal part begins with '.', so it follows the whole part directly.
                WritingTextSequence(decimalpoint, Numerator, colorData);
                decimalpoint = null;
            }
            else
            {
                double[] FirstPoint = new double[3];
                double[] SecondPoint = new double[3];
                double[] DenomPoint = new double[3];

                MathUtil.Vector.FindEndPoint(TextSartLocation, MainTextWidth, HorizontalDirection, FirstPoint);
                // The anchor FirstPoint sits after the whole part, half of NumeTextHeight toward
                // VerticalOppositeDir; the bar starts here.
                MathUtil.Vector.FindEndPoint(FirstPoint, NumeTextHeight / 2, VerticalOppositeDir, FirstPoint);

                double dNumeratorWidth = 0;
                double dNumeratorHeight = 0;
                double dNumeratorHeight1 = 0;

                double dDenominatorWidth = 0;

                FindOpenGlTextWidthHeight(Numerator, ref dNumeratorWidth, ref dNumeratorHeight, ref dNumeratorHeight1);
                // Measuring the denominator overwrites deciTextWidth and NumeTextHeight, so the
                // denominator offset below uses the denominator's third output.
                FindOpenGlTextWidthHeight(Denominator, ref dDenominatorWidth, ref deciTextWidth, ref NumeTextHeight);

                MathUtil.Vector.FindEndPoint(FirstPoint, GlUtility.GL3DSpacing, VerticalOppositeDir, DenomPoint);
                // The numerator sits one spacing toward VerticalOppositeDir from the anchor and is
                // centred over the bar, whose length is the denominator width. Numerator width 2
                // and denominator width 4 give a shift of 4/2 - 2/2 = 1.
                MathUtil.Vector.FindEndPoint(DenomPoint, dDenominatorWidth / 2 - dNumeratorWidth / 2, HorizontalDirection, DenomPoint);
                WritingTextSequence(DenomPoint, Numerator, colorData);

                // The denominator goes on the other side of the bar, two spacings plus half of
                // NumeTextHeight along VerticalDirection from the anchor.
                MathUtil.Vector.FindEndPoint(FirstPoint, GlUtility.GL3DSpacing * 2 + NumeTextHeight / 2, VerticalDirection, DenomPoint);
                WritingTextSequence(DenomPoint, Denominator, colorData);
                DenomPoint = null;

                // The bar runs from the anchor along HorizontalDirection for the denominator's
                // width.
                MathUtil.Vector.FindEndPoint(FirstPoint, dDenominatorWidth, HorizontalDirection, SecondPoint);
                GlUtility.DrawLine(FirstPoint, SecondPoint, colorData);

                FirstPoint = null;
                SecondPoint = null;
                DenomPoint = null;
            }



            Maintext = null;
            Numerator = null;
            Denominator = null;

        }

        /// <summary>
        /// Splits each user string at '.' into a whole part for MainText. When a part after the
        /// point exists, the method produces either a decimal part for Numerator when IsDecimal is
        /// 1, or a rounded and reduced fraction whose parts go to Numerator and Denominator. Each
        /// output pairs its characters with a control string of equal length, '0' for a symbol
        /// character and '1' otherwise. Only the first two pieces of the split are read, so text
        /// after a second '.' is not used.
        /// </summary>
        private void CollectMainAndDecimalValue(ArrayList TextCollection, double Precision, int IsDecimal, DRARINIX_TOLERENCE_TYPE drarinixTolerenceType, ref ArrayList MainText, ref ArrayList Numerator, ref ArrayList Denominator)
        {
            for (int iTextCount = 0; iTextCount < TextCollection.Count; iTextCount++)
            {
                ESUSERSTRING UserText = (ESUSERSTRING)TextCollection[iTextCount];
                // Symbol positions are keyed by character index in the original string and mark
                // which characters are symbols.
                Dictionary<int, CCESYMBOL> symbolCollec = CollectSymbolAndPosition(UserText);
                string OriginalString = UserText.ToString();
                string[] Textdetail = OriginalString.Split('.');
                if (Textdetail != null)
                {
                    string TextString = string.Empty;
                    string TextControl = string.Empty;
                    // The precision path runs only when there is a non-empty part after the first
                    // '.'.
                    if (Textdetail.Length >= 2 && Textdetail[1] != null && Textdetail[1].Length > 0)
                    {
                        TextString = string.Empty;
                        TextControl = string.Empty;
                        // Number of places allowed by Precision: 0.1 gives 1 in decimal mode and
                        // 100 gives 2 in fractional mode.
                        int LengthPrecision = GetPrecisionStringLength(Precision, IsDecimal);
                        if (IsDecimal == 1)
                        {
                            // FindPrecision stays true while every kept digit is '0'. A decimal
                            // part of only zeros then yields a default ESUSERSTRING instead of
                            // text, so Numerator still gains one entry for the input.
                            bool FindPrecision = true;
                            TextString += ".";
                            TextControl += "1";
                            // Builds exactly LengthPrecision places. A symbol at the same index of
                            // the original string is copied with control '0', a digit of the
                            // decimal part is kept, and missing places are padded with '0'.
                            // Example: "12.5" with no symbols and precision 0.1 gives ".5" with
                            // control "11".
                            for (int iprecision = 0; iprecision < LengthPrecision; iprecision++)
                            {
                                // Here the symbol test and the character taken both use the same
                                // index, and the character is read from the original string,
                                // where symbol positions are counted.
                                if (symbolCollec.ContainsKey(iprecision))
                                {
                                    TextString += OriginalString[iprecision].ToString();
                                    TextControl += "0";
                                }
                                else if (iprecision < Textdetail[1].Length)
                                {
                                    if ((int)Textdetail[1][iprecision] != 48) //0 Symbol :0 int ASKI=48
                                    {
                                        FindPrecision = false;
                                    }
                                    TextString += Textdetail[1][iprecision].ToString();
                                    TextControl += "1";
                                }
                                else
                                {
                                    TextString += "0";
                                    TextControl += "1";
                                }
                            }
                            // Every symbol character of the whole original string is then appended
                            // after the digits, each with control '0'.
                            for (int iTempString = 0; iTempString < OriginalString.Length; iTempString++)
                            {
                                if (symbolCollec.ContainsKey(iTempString))
                                {
                                    TextString += OriginalString[iTempString].ToString();
                                    TextControl += "0";
                                }
                            }
                            ESUSERSTRING UserString;
                            if (!FindPrecision)
                            {
                                UserString = new ESUSERSTRING(TextString, TextControl);
                            }
                            else
                            {
                                UserString = default(ESUSERSTRING);
                            }
                            Numerator.Add(UserString);
                        }
                        else
                        {
                            double tempValue = 0;
                            double tempValue1 = 0;
                            // Fractional mode keeps LengthPrecision digits in tempValue and one
                            // more in tempValue1 for rounding. A shorter part is scaled up by
                            // powers of ten, so its rounding digit is 0. Example: "2.375" with
                            // length 2 gives 37 and 375.
                            if (Textdetail[1].Length > LengthPrecision)
                            {
                                tempValue = Convert.ToDouble(Textdetail[1].Substring(0, LengthPrecision));
                                tempValue1 = Convert.ToDouble(Textdetail[1].Substring(0, LengthPrecision + 1));
                            }
                            else
                            {
                                int strLength = LengthPrecision - Textdetail[1].Length;
                                tempValue = Convert.ToDouble(Textdetail[1]) * Math.Pow(10, strLength);
                                tempValue1 = tempValue * 10;
                            }
                            int iRemainder = 0;
                            // The last digit of tempValue1 rounds half up: 375 leaves remainder 5,
                            // so 37 becomes 38.
                            Math.DivRem(Convert.ToInt32(tempValue1), 10, out iRemainder);

                            if (iRemainder >= 5)
                            {
                                tempValue++;
                            }
                            // Reduces the value over 10^LengthPrecision; 38 over 100 becomes 19
                            // over 50.
                            FindNumeratorAndDenominator(tempValue, LengthPrecision, ref Numerator, ref Denominator);

                        }

                    }
                    else if (drarinixTolerenceType == DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_SYMMETRIC)
                    {
                        // A symmetric tolerance with nothing after the point still gets
                        // LengthPrecision zeros in decimal mode, ".0" for precision 0.1. In
                        // fractional mode nothing is added.
                        if (IsDecimal == 1)
                        {
                            TextString = string.Empty;
                            TextControl = string.Empty;
                            TextString += ".";
                            TextControl += "1";
                            int LengthPrecision = GetPrecisionStringLength(Precision, IsDecimal);
                            for (int iprecision = 0; iprecision < LengthPrecision; iprecision++)
                            {
                                TextString += "0";
                                TextControl += "1";
                            }
                            Numerator.Add(new ESUSERSTRING(TextString, TextControl));
                        }
                    }

                    // The whole part is copied character by character, with control '0' where the
                    // index matches a symbol position. An empty whole part, as in ".5", adds
                    // nothing to MainText.
                    if (Textdetail.Length >= 1 && Textdetail[0] != null && Textdetail[0].Length > 0)
                    {
                        TextString = string.Empty;
                        TextControl = string.Empty;
                        for (int ipreString = 0; ipreString < Textdetail[0].Length; ipreString++)
                        {
                            if (symbolCollec.ContainsKey(ipreString))
                            {
                                TextString += Textdetail[0][ipreString].ToString();
                                TextControl += "0";
                            }
                            else
                            {
                                TextString += Textdetail[0][ipreString].ToString();
                                TextControl += "1";
                            }
                        }
                        ESUSERSTRING MainString = new ESUSERSTRING(TextString, TextControl);
                        MainText.Add(MainString);
                    }
                    TextString = null;
                    TextControl = null;
                }
            }

        }


        /*Find out all special Symbol from user string*/
        private Dictionary<int, CCESYMBOL> CollectSymbolAndPosition(ESUSERSTRING UserString)
        {
            // Symbols are indexed from 1 to GetSymbolCount and keyed by position, so two symbols
            // reporting the same position make Dictionary.Add throw ArgumentException.
            Dictionary<int, CCESYMBOL> symbol = new Dictionary<int, CCESYMBOL>();
            for (int i = 1; i <= UserString.GetSymbolCount(); i++)
            {
                CCESYMBOL symbols = UserString.GetSymbolByIndex(i);
                symbol.Add(UserString.GetSymbolPosition(i, symbols), symbols);
            }
            return symbol;
        }

        /*Find GCD , Numerator and Denominator value*/
        private void FindNumeratorAndDenominator(double NumValue, int PrecisionLength, ref ArrayList Numerator, ref ArrayList Denominator)
        {
            // The divisor is the GCD of the rounded value and 10^PrecisionLength, which is at
            // least 1, so neither division below can divide by zero. A value of 0 gives GCD
            // 10^PrecisionLength and the fraction 0 over 1.
            int NumDeno = CalculateGCD(Convert.ToInt32(NumValue), (int)Math.Pow(10, PrecisionLength));


            string TextString = string.Empty;
            string TextControl = string.Empty;
            // Each character of the reduced numerator is copied with control '1', since fraction
            // parts carry no symbols.
            string strNumerator = ((double)(NumValue / NumDeno)).ToString();
            for (int iTempString = 0; iTempString < strNumerator.Length; iTempString++)
            {
                TextString += strNumerator[iTempString].ToString();
                TextControl += "1";
            }
            ESUSERSTRING NumeratorString = new ESUSERSTRING(TextString, TextControl);
            Numerator.Add(NumeratorString);


            string strDenominator = ((double)(Math.Pow(10, PrecisionLength) / NumDeno)).ToString();
            TextString = string.Empty;
            TextControl = string.Empty;
            for (int iTempString = 0; iTempString < strDenominator.Length; iTempString++)
            {
                TextString += strDenominator[iTempString].ToString();
                TextControl += "1";
            }
            ESUSERSTRING DenominatorString = new ESUSERSTRING(TextString, TextControl);
            Denominator.Add(DenominatorString);

        }

        /*Find GCD in Euclidean Algorithm*/
        private int CalculateGCD(int Numerator, int Denominator)
        {
            // Zero cases: the GCD of zero and n is n, and two zeros give 0.
            if (Numerator == 0 || Denominator == 0)
            {
                if (Numerator == 0 && Denominator == 0)
                    return 0;
                else if (Numerator == 0)
                    return Denominator;
                else
                    return Numerator;
            }
            else
            {
                if (Numerator == Denominator)
                    return Numerator;
                // Euclid's algorithm divides the larger by the smaller, then repeats with divisor
                // and remainder until the remainder is 0. Example: 100 and 38 give remainders 24,
                // 14, 10, 4, 2 and 0, so the result is 2.
                int iTempBig = 0;
                int iTempDenominator = 0;
                if (Numerator > Denominator)
                {
                    iTempBig = Numerator;
                    iTempDenominator = Denominator;
                }
                else
                {
                    iTempBig = Denominator;
                    iTempDenominator = Numerator;
                }
                int iRemainder = 0;
                Math.DivRem(iTempBig, iTempDenominator, out iRemainder);
                while (iRemainder != 0)
                {
                    iTempBig = iTempDenominator;
                    iTempDenominator = iRemainder;
                    Math.DivRem(iTempBig, iTempDenominator, out iRemainder);
                }
                return iTempDenominator;
            }

        }

        /*find Decimal precision value*/
        private int GetPrecisionStringLength(double Precision, int IsDecimal)
        {

            // Counts the steps that turn Precision into exactly 1, multiplying by 10 in decimal
            // mode and dividing by 10 otherwise; 0.1 gives 1 and 100 gives 2. Precision 1 gives 0,
            // and a value that does not reach exactly 1 within nine steps, such as 8, also gives
            // 0.
            double dPre = Precision;
            for (int ip = 0; ip <= 8; ip++)
            {
                if (dPre == 1)
                    return ip;
                else if (IsDecimal == 1)
                    dPre = dPre * 10;
                else
                    dPre = dPre / 10;
            }
            return 0;
        }
    }
    #endregion Struct_Declarations

}
