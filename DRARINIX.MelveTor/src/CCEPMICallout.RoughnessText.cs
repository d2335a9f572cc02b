/*
 * Draws a surface roughness callout. Each text field of the roughness record is measured, and the
 * widths give the callout's horizontal and vertical extent. The callout corners are computed from
 * that extent, then the roughness symbol is drawn, and finally each text row and the surface lay
 * mark are placed at offsets from a shifted centre point. DrawRoughnessText must set
 * m_HorizontalDistance and m_VerticalDistance before CalculateCalloutCornerPointsForRoughness and
 * GetCalloutCenterPoint run, because the corners and the centre come from those fields. It passes
 * a point to DrawRoughnessSurfaceLaySymbol, which draws lay lines, a stock symbol or one letter
 * there. The inverted flag moves every placement to the other vertical side and changes its
 * horizontal offset.
 */
using System;
using System.Collections;

using DRARINIX.DisplayUtility;

using DRARINIX.OpenGL;
using UnifiedInterop;
 
namespace DRARINIX.MelveTor
{
    public partial struct CCEPMICallout
    {
        /// <summary>
        /// Measures, sizes and draws the whole roughness callout for one record. Because
        /// CCEPMICallout is a struct, the distance fields written here change only the instance the
        /// call is made on, so a copy of the callout keeps its old extents.
        /// </summary>
        internal unsafe void DrawRoughnessText(ESCCEGenericPMIRoughness drarinixGenericPMIRoughness)
        {
            // Returns early only when both the callout location and the plane details are missing;
            // if either one is set, drawing goes ahead.
            if (null == m_dCalloutLocation && null == PlaneDetails)
                return;

            // nCount is reused as the index of every field loop below. dSpacing and dCharHeight
            // are passed by ref to each measurement, but this method never reads them afterwards.
            int nCount = 0;
            double dSpacing = 0, dCharHeight = 0;
            // One ArrayList wrapped in a one-element array, which is the shape both
            // FindOpenGlTextWidthHeight and WriteOpenGLTextDetails take. Each string of the field
            // becomes one ESUSERSTRING entry.
            ArrayList[] strArrays = new ArrayList[1] { new  ArrayList() };

            double dMaxLimitTextwidth = 0;
            // The loop bound is the field's own string count. With a count of zero the list stays
            // empty, and the draw step further down skips the field.
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MaxLimit.CCEPMIText_NoString; nCount++)
            {
                strArrays[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MaxLimit.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MaxLimit.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The measured width of the max limit text lands in dMaxLimitTextwidth. It feeds the
            // left block width dTemp and the leftward offset of that text when not inverted.
            FindOpenGlTextWidthHeight(strArrays, ref dMaxLimitTextwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays1 = new ArrayList[1] { new ArrayList() };

            double dMinLimitTextwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MinLimit.CCEPMIText_NoString; nCount++)
            {
                
                strArrays1[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MinLimit.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MinLimit.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The min limit width is measured the same way and is used for dTemp and for its own
            // leftward offset.
            FindOpenGlTextWidthHeight(strArrays1, ref dMinLimitTextwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays2 = new ArrayList[1] { new ArrayList() };

            double dMachiningAllowancewidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MachiningAllowance.CCEPMIText_NoString; nCount++)
            {
                strArrays2[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MachiningAllowance.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_MachiningAllowance.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The machining allowance width also joins the left block maximum and shifts its text
            // left by this width plus one text width.
            FindOpenGlTextWidthHeight(strArrays2, ref dMachiningAllowancewidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays3 = new ArrayList[1] { new ArrayList() };

            double dTreatmentwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Treatment.CCEPMIText_NoString; nCount++)
            {
                strArrays3[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Treatment.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Treatment.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The treatment width seeds dTreatmentandSurfaceLaywidth and is one of the right block
            // candidates.
            FindOpenGlTextWidthHeight(strArrays3, ref dTreatmentwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays4 = new ArrayList[1] { new ArrayList() };

            double dSurfaceLayUserDefinedwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_SurfaceLay_TextUserDefined.CCEPMIText_NoString; nCount++)
            {
                strArrays4[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_SurfaceLay_TextUserDefined.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_SurfaceLay_TextUserDefined.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The user-defined surface lay width is measured even when the lay is a built-in
            // symbol, so it can widen dLocaltextwidth in either case.
            FindOpenGlTextWidthHeight(strArrays4, ref dSurfaceLayUserDefinedwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays5 = new ArrayList[1] { new ArrayList() };

            double dOtherwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Other.CCEPMIText_NoString; nCount++)
            {
                strArrays5[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Other.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Other.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // dOtherwidth is compared with exactly zero later, so a zero measurement decides the
            // three-row layout versus the four-row layout.
            FindOpenGlTextWidthHeight(strArrays5, ref dOtherwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays6 = new ArrayList[1] { new ArrayList() };

            double dFirstCutofftextwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_FirstCutoff.CCEPMIText_NoString; nCount++)
            {
                strArrays6[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_FirstCutoff.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_FirstCutoff.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The first cutoff width is a floor for dLocaltextwidth and a term in both the right
            // block and the symbol widths.
            FindOpenGlTextWidthHeight(strArrays6, ref dFirstCutofftextwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays7 = new ArrayList[1] { new ArrayList() };

            double dSecondCutofftextwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_SecondCutoff.CCEPMIText_NoString; nCount++)
            {
                strArrays7[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_SecondCutoff.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_SecondCutoff.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The second cutoff width is used only in the symbol width sum and in the inverted
            // offset of its own text.
            FindOpenGlTextWidthHeight(strArrays7, ref dSecondCutofftextwidth, ref dSpacing, ref dCharHeight);

            ArrayList[] strArrays8 = new ArrayList[1] { new ArrayList() };

            double dRoughnesstextwidth = 0;
            for (nCount = 0; nCount < drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Roughness.CCEPMIText_NoString; nCount++)
            {
                strArrays8[0].Add(new ESUSERSTRING(drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Roughness.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.Length,
                    drarinixGenericPMIRoughness.CCEPMI_Roughness_Text_Roughness.CCEPMIText_StringCollection[nCount].DRARINIX_PMIText_UserDataCollection.StringData));
            }

            // The roughness text width is the last measurement, and it feeds both the right block
            // and the symbol width.
            FindOpenGlTextWidthHeight(strArrays8, ref dRoughnesstextwidth, ref dSpacing, ref dCharHeight);

            // dLocaltextwidth is the maximum of the first cutoff width, the user-defined lay width
            // and GL3DSymbolWidth. For example, widths 3 and 5 with a symbol width of 4 give 5. It
            // is the column width that the other, second cutoff and roughness texts are pushed
            // past.
            double dLocaltextwidth = dFirstCutofftextwidth;

            if (dLocaltextwidth < dSurfaceLayUserDefinedwidth)
                dLocaltextwidth = dSurfaceLayUserDefinedwidth;

            if (dLocaltextwidth < (DisplayUtility.GlUtility.GL3DSymbolWidth))
                dLocaltextwidth = DisplayUtility.GlUtility.GL3DSymbolWidth;

      
            // This starts at the treatment width and is widened below to the widest pair of texts
            // that share the symbol's span.
            double dTreatmentandSurfaceLaywidth = dTreatmentwidth;                           

            
            double dTemp = 0;
            // Sorting the boxed doubles and taking the last entry yields their maximum. The list
            // is cleared and reused for the right block.
            ArrayList arrayList = new ArrayList();
            // dTemp is the widest of max limit, min limit and machining allowance, each padded by
            // two text widths. For example, 10, 6 and 8 with a text width of 1 give 12, 8 and 10,
            // so dTemp is 12.
            arrayList.Add(dMaxLimitTextwidth + (2 * DisplayUtility.GlUtility.GL3DTextWidth));
            arrayList.Add(dMinLimitTextwidth + 2 * DisplayUtility.GlUtility.GL3DTextWidth);
            arrayList.Add(dMachiningAllowancewidth + (2 * DisplayUtility.GlUtility.GL3DTextWidth));
            arrayList.Sort();
            dTemp = Convert.ToDouble(arrayList[arrayList.Count - 1]);
            arrayList.Clear();
            
            // The layout without the other text uses three text rows and five spacings. A nonzero
            // other width adds a row and a spacing and adds a further right block candidate.
            if ((0 == dOtherwidth))
            {
                arrayList.Add(dTreatmentwidth);
                // The right block candidates are the treatment width, and the local column plus
                // four text widths plus the first cutoff or the roughness width.
                arrayList.Add(dLocaltextwidth + (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dFirstCutofftextwidth);
                arrayList.Add(dLocaltextwidth + (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dRoughnesstextwidth);
                arrayList.Sort();
                // Example: treatment 9, local 5, text width 1, first cutoff 3, roughness 6 give
                // the candidates 9, 12 and 15. The maximum is 15, so the horizontal distance is 12
                // + 15 = 27 before the padding added further down.
                m_HorizontalDistance = dTemp + Convert.ToDouble(arrayList[arrayList.Count - 1]);
                // With a text height h and a spacing s this is 3h + 5s.
                m_VerticalDistance = (DisplayUtility.GlUtility.GL3DTextHeight * 3) + (DisplayUtility.GlUtility.GL3DSpacing * 5);


            }
            else
            {
                arrayList.Add(dTreatmentwidth);
                // The other text sits in the same column as the first cutoff and the roughness
                // text, after the local column and four text widths.
                arrayList.Add(dLocaltextwidth + (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dOtherwidth);
                arrayList.Add(dLocaltextwidth + (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dFirstCutofftextwidth);
                arrayList.Add(dLocaltextwidth + (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dRoughnesstextwidth);
                arrayList.Sort();
                m_HorizontalDistance = dTemp + Convert.ToDouble(arrayList[arrayList.Count - 1]);
                // With four rows this becomes 4h + 6s.
                m_VerticalDistance = (DisplayUtility.GlUtility.GL3DTextHeight*4 + (DisplayUtility.GlUtility.GL3DSpacing*6));
            }


            // The symbol span is the largest of the treatment width, the first and second cutoffs
            // side by side, and the roughness text plus the user-defined lay. It is then padded by
            // two text widths.
            if (dTreatmentandSurfaceLaywidth < (dFirstCutofftextwidth + dSecondCutofftextwidth))
                dTreatmentandSurfaceLaywidth = (dFirstCutofftextwidth + dSecondCutofftextwidth);

            if (dTreatmentandSurfaceLaywidth < (dRoughnesstextwidth + dSurfaceLayUserDefinedwidth))
                dTreatmentandSurfaceLaywidth = (dRoughnesstextwidth + dSurfaceLayUserDefinedwidth);

            dTreatmentandSurfaceLaywidth += (DisplayUtility.GlUtility.GL3DTextWidth*2);
            arrayList.Clear();
            // The list is not used after this point.
            arrayList = null;

            // This adds three text widths of padding, so the example above becomes 30.
            m_HorizontalDistance = m_HorizontalDistance + (3 * DisplayUtility.GlUtility.GL3DTextWidth);

            
            // The corners depend on the final distances and on dTemp, so this call has to follow
            // all of the sizing above.
            CalculateCalloutCornerPointsForRoughness(m_DRARINIXCalloutPosition, dTemp, m_HorizontalDistance, m_VerticalDistance);

            double[] CalloutCenterPoint = new double [3];
            // The array allocated on the previous line is replaced by the returned centre point.
            CalloutCenterPoint = GetCalloutCenterPoint();
            
            // Writes the centre moved by half the vertical extent along VerticalDirection back
            // into CalloutCenterPoint. Every text offset below is measured from this shifted
            // point.
            DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, m_VerticalDistance / 2, VerticalDirection, CalloutCenterPoint);

            // The symbol receives the padded span and the raw other width. It is drawn before any
            // text.
            DrawRoughnessSymbol(CalloutCenterPoint, drarinixGenericPMIRoughness.CCEPMI_Roughness_Symbol, drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted, dTreatmentandSurfaceLaywidth, dOtherwidth);

            //pMaxLimitText
            if (strArrays != null && strArrays[0] != null && strArrays[0].Count > 0)
            {
                // The rows stack by height and spacing: when not inverted, the max limit row is 2h
                // + 3s below the centre, the min limit row is h + 2s below and the allowance row
                // is s below. When inverted, they sit 3h + 3s, 2h + 2s and h + s above.
                double[] tempPoint1 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((3 * DisplayUtility.GlUtility.GL3DTextHeight) + (3 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint1);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint1, (DisplayUtility.GlUtility.GL3DTextWidth * 3), HorizontalDirection, tempPoint1);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((2 * DisplayUtility.GlUtility.GL3DTextHeight) + (3 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint1);
                    // Not inverted, the text moves left by its own measured width, so texts of
                    // different lengths share the same horizontal reference.
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint1, dMaxLimitTextwidth, HorizontalOppositeDir, tempPoint1);
                }

                WriteOpenGLTextDetails(tempPoint1, strArrays);
                tempPoint1 = null;
                
            }

            //pMinLimitText
            if (strArrays1 != null && strArrays1[0] != null && strArrays1[0].Count > 0)
            {
                // The min limit row lies one height and one spacing nearer the centre than the max
                // limit row, in either orientation.
                double[] tempPoint2 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((2 * DisplayUtility.GlUtility.GL3DTextHeight) + (2 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint2);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint2, (DisplayUtility.GlUtility.GL3DTextWidth * 3), HorizontalDirection, tempPoint2);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((1 * DisplayUtility.GlUtility.GL3DTextHeight) + (2 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint2);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint2, dMinLimitTextwidth, HorizontalOppositeDir, tempPoint2);
                }
                WriteOpenGLTextDetails(tempPoint2, strArrays1);
                tempPoint2 = null;
                
            }

            //pMachiningAllowanceText
            if (strArrays2 != null && strArrays2[0] != null && strArrays2[0].Count > 0)
            {
                double[] tempPoint3 = new double[3];

                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((1 * DisplayUtility.GlUtility.GL3DTextHeight) + (1 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint3);
                    // When inverted, the allowance sits one text width further right than the two
                    // limit texts.
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint3, (DisplayUtility.GlUtility.GL3DTextWidth * 3) + DisplayUtility.GlUtility.GL3DTextWidth, HorizontalDirection, tempPoint3);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, (1 * DisplayUtility.GlUtility.GL3DSpacing), VerticalOppositeDir, tempPoint3);
                    // When not inverted, the allowance moves left by its width plus one text
                    // width.
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint3, dMachiningAllowancewidth + DisplayUtility.GlUtility.GL3DTextWidth, HorizontalOppositeDir, tempPoint3);
                }
                WriteOpenGLTextDetails(tempPoint3, strArrays2);
                tempPoint3 = null;
                
            }


            // With no other text, the treatment occupies the top right row. Otherwise the
            // treatment moves one row further out and the other text takes that top right row.
            if (0 == dOtherwidth)
            {
                //pTreatmentText
            if (strArrays3 != null && strArrays3[0] != null && strArrays3[0].Count > 0)
            {
                double[] tempPoint4 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((3 * DisplayUtility.GlUtility.GL3DTextHeight) + (3 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint4);
                    // When inverted, the treatment is pushed left by five text widths plus its own
                    // width; otherwise it starts five text widths to the right.
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint4, (5 * DisplayUtility.GlUtility.GL3DTextWidth) + dTreatmentwidth, HorizontalOppositeDir, tempPoint4);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((2 * DisplayUtility.GlUtility.GL3DTextHeight) + (3 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint4);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint4, (5 * DisplayUtility.GlUtility.GL3DTextWidth), HorizontalDirection, tempPoint4);
                }
                WriteOpenGLTextDetails(tempPoint4, strArrays3);
                tempPoint4 = null;
            }
            }
            else
            {
            //pTreatmentText
            if (strArrays3 != null && strArrays3[0] != null && strArrays3[0].Count > 0)
            {
                double[] tempPoint5 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    // In the four-row layout, the treatment is 4h + 4s above when inverted, or 3h
                    // + 4s below when not.
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((4 * DisplayUtility.GlUtility.GL3DTextHeight) + (4 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint5);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint5, (5 * DisplayUtility.GlUtility.GL3DTextWidth) + dTreatmentwidth, HorizontalOppositeDir, tempPoint5);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((3 * DisplayUtility.GlUtility.GL3DTextHeight) + (4 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint5);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint5, (5 * DisplayUtility.GlUtility.GL3DTextWidth), HorizontalDirection, tempPoint5);
                }
                WriteOpenGLTextDetails(tempPoint5, strArrays3);
                tempPoint5 = null;
            }


            //pOtherText
            if (strArrays5 != null && strArrays5[0] != null && strArrays5[0].Count > 0)
            {
                double[] tempPoint6 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((3 * DisplayUtility.GlUtility.GL3DTextHeight) + (3 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint6);
                    // The other text starts past the local column plus four text widths. When
                    // inverted it is further shifted left by its own width.
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint6, (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dLocaltextwidth + dOtherwidth, HorizontalOppositeDir, tempPoint6);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((2 * DisplayUtility.GlUtility.GL3DTextHeight) + (3 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint6);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint6, (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dLocaltextwidth, HorizontalDirection, tempPoint6);
                }
                WriteOpenGLTextDetails(tempPoint6, strArrays5);
                tempPoint6 = null;
            }
            }

            //pFirstCutoffText
            if (strArrays6 != null && strArrays6[0] != null && strArrays6[0].Count > 0)
            {
                // Both cutoffs share one row, h + 2s from the centre. The first starts at three
                // text widths, and the second starts at four text widths plus the local column.
                double[] tempPoint7 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((2 * DisplayUtility.GlUtility.GL3DTextHeight) + (2 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint7);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint7, (3 * DisplayUtility.GlUtility.GL3DTextWidth) + dFirstCutofftextwidth, HorizontalOppositeDir, tempPoint7);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((DisplayUtility.GlUtility.GL3DTextHeight) + (2 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint7);
                    // Since dLocaltextwidth is at least the first cutoff width, the second cutoff
                    // starts at least one text width after the first one ends. For example, with
                    // text width 1, first cutoff 3 and local width 5, the first cutoff spans 3 to
                    // 6 and the second starts at 9.
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint7, (3 * DisplayUtility.GlUtility.GL3DTextWidth), HorizontalDirection, tempPoint7);
                }
                WriteOpenGLTextDetails(tempPoint7, strArrays6);
                tempPoint7 = null;
            }
            
            //pSecondCutoffText
            if (strArrays7 != null && strArrays7[0] != null && strArrays7[0].Count > 0)
            {
                double[] tempPoint8 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((2 * DisplayUtility.GlUtility.GL3DTextHeight) + (2 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint8);
                    
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint8, (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dLocaltextwidth + dSecondCutofftextwidth, HorizontalOppositeDir, tempPoint8);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((DisplayUtility.GlUtility.GL3DTextHeight) + (2 * DisplayUtility.GlUtility.GL3DSpacing)), VerticalOppositeDir, tempPoint8);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint8, (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dLocaltextwidth, HorizontalDirection, tempPoint8);
                }
                WriteOpenGLTextDetails(tempPoint8, strArrays7);
                tempPoint8 = null;
            }


            // A user-defined lay is drawn as its measured text. Every other lay value is drawn by
            // DrawRoughnessSurfaceLaySymbol at a computed point.
            if (drarinixGenericPMIRoughness.CCEPMI_Roughness_SurfaceLaySymbol == DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_USERDEFINED)
            {
                //pSurfaceLayUserDefinedText
                if (strArrays4 != null && strArrays4[0] != null && strArrays4[0].Count > 0)
                {
                    double[] tempPoint9 = new double[3];
                    
                    if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                    {
                        DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((DisplayUtility.GlUtility.GL3DTextHeight) + (DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, tempPoint9);
                        // When inverted, the user-defined lay text moves left by two text widths
                        // plus its own width.
                        DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint9, (DisplayUtility.GlUtility.GL3DTextWidth * 2) + dSurfaceLayUserDefinedwidth, HorizontalOppositeDir, tempPoint9);
                    }
                    else
                    {
                        DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, (DisplayUtility.GlUtility.GL3DSpacing), VerticalOppositeDir, tempPoint9);
                        DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint9, (DisplayUtility.GlUtility.GL3DTextWidth * 2), HorizontalDirection, tempPoint9);
                    }
                    WriteOpenGLTextDetails(tempPoint9, strArrays4);
                    tempPoint9 = null;
                }
            }
            else
            {
                // The lay mark goes one spacing below and two text heights to the right. When
                // inverted it goes h + s above and left by 2h plus the symbol width.
                double[] SurfaceLaySymbol = new double[3];
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, ((DisplayUtility.GlUtility.GL3DTextHeight) + (DisplayUtility.GlUtility.GL3DSpacing)), VerticalDirection, SurfaceLaySymbol);
                    DRARINIX.MathUtil.Vector.FindEndPoint(SurfaceLaySymbol, ((DisplayUtility.GlUtility.GL3DTextHeight * 2) + (DisplayUtility.GlUtility.GL3DSymbolWidth)), HorizontalOppositeDir, SurfaceLaySymbol);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, (DisplayUtility.GlUtility.GL3DSpacing), VerticalOppositeDir, SurfaceLaySymbol);
                    DRARINIX.MathUtil.Vector.FindEndPoint(SurfaceLaySymbol, (DisplayUtility.GlUtility.GL3DTextHeight * 2), HorizontalDirection, SurfaceLaySymbol);
                }
                DrawRoughnessSurfaceLaySymbol(SurfaceLaySymbol, drarinixGenericPMIRoughness.CCEPMI_Roughness_SurfaceLaySymbol);
            }

            //pRoughnessText
            if (strArrays8 != null && strArrays8[0] != null && strArrays8[0].Count > 0)
            {
                // The roughness text shares the lay row and starts past the local column plus four
                // text widths, so it clears the lay mark or the lay text.
                double[] tempPoint10 = new double[3];
                
                if (1 == drarinixGenericPMIRoughness.CCEPMI_IsRoughnessInverted)
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, (DisplayUtility.GlUtility.GL3DSpacing + DisplayUtility.GlUtility.GL3DTextHeight), VerticalDirection, tempPoint10);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint10, (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dLocaltextwidth + dRoughnesstextwidth, HorizontalOppositeDir, tempPoint10);
                }
                else
                {
                    DRARINIX.MathUtil.Vector.FindEndPoint(CalloutCenterPoint, (DisplayUtility.GlUtility.GL3DSpacing), VerticalOppositeDir, tempPoint10);
                    DRARINIX.MathUtil.Vector.FindEndPoint(tempPoint10, (4 * DisplayUtility.GlUtility.GL3DTextWidth) + dLocaltextwidth, HorizontalDirection, tempPoint10);
                }
                WriteOpenGLTextDetails(tempPoint10, strArrays8);
                tempPoint10 = null;
            }


            // Every wrapper was created unconditionally above and none was nulled earlier, so each
            // index here refers to an existing list.
            strArrays[0].Clear();
            strArrays[0] = null;
            strArrays = null;
            strArrays1[0].Clear();
            strArrays1[0] = null;
            strArrays1 = null;
            strArrays2[0].Clear();
            strArrays2[0] = null;
            strArrays2 = null;
            strArrays3[0].Clear();
            strArrays3[0] = null;
            strArrays3 = null;
            strArrays5[0].Clear();
            strArrays5[0] = null;
            strArrays5 = null;
            strArrays6[0].Clear();
            strArrays6[0] = null;
            strArrays6 = null;
            strArrays7[0].Clear();
            strArrays7[0] = null;
            strArrays7 = null;
            strArrays8[0].Clear();
            strArrays8[0] = null;
            strArrays8 = null;
            strArrays4[0].Clear();
            strArrays4[0] = null;
            strArrays4 = null;
        }


        /// <summary>
        /// Draws the lay mark whose top left reference is SurfaceLaySymbol, in the callout colour.
        /// The letter cases reuse one list for their single entry.
        /// </summary>
        private void DrawRoughnessSurfaceLaySymbol(double[] SurfaceLaySymbol, UnifiedInterop.DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL RoughnessLaySymbol)
        {
            // The fourth component, alpha 1, is used only by the DrawPMISymbol call; Color3f takes
            // the three colour components.
            float[] customColor = new float [4];
            customColor[0] = (float)CalloutColor.Red;
            customColor[1] = (float)CalloutColor.Green;
            customColor[2] = (float)CalloutColor.Blue;
            customColor[3] = 1.0f;
             
            // The colour is set before the switch, so the lines and text drawn below use it. A lay
            // value with no matching case draws nothing, but the colour set here still applies.
            gl.Color3f(customColor[0], customColor[1], customColor[2]);
            ArrayList[] userStringss = new ArrayList[1] { new ArrayList() };
        switch (RoughnessLaySymbol)
        {
            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_CROSS:
            double[] tempVar1 = new double[3];
            double [] tempVar2 = new double[3];
            double [] tempVar3 = new double[3];
            double[] tempVar4 = new double[3];

            // Cross: tempVar1 is one spacing below the reference point, and tempVar3 is one symbol
            // width to its right.
            DRARINIX.MathUtil.Vector.FindEndPoint(SurfaceLaySymbol, DisplayUtility.GlUtility.GL3DSpacing, VerticalOppositeDir, tempVar1);
            DRARINIX.MathUtil.Vector.FindEndPoint(tempVar1, DisplayUtility.GlUtility.GL3DSymbolWidth, HorizontalDirection, tempVar3);

            // The lower corners sit symbolWidth - spacing below the upper ones. Drawing tempVar1
            // to tempVar2 and tempVar3 to tempVar4 draws the two diagonals of that box. For
            // example, a width of 4 and a spacing of 1 give a 4 by 3 box starting 1 below the
            // reference.
            DRARINIX.MathUtil.Vector.FindEndPoint(tempVar1, DisplayUtility.GlUtility.GL3DSymbolWidth - DisplayUtility.GlUtility.GL3DSpacing, VerticalOppositeDir, tempVar4);
            DRARINIX.MathUtil.Vector.FindEndPoint(tempVar3, DisplayUtility.GlUtility.GL3DSymbolWidth - DisplayUtility.GlUtility.GL3DSpacing, VerticalOppositeDir, tempVar2);

            DisplayUtility.GlUtility.DrawLine(tempVar1, tempVar2);
            DisplayUtility.GlUtility.DrawLine(tempVar3, tempVar4);
            tempVar1 = null;
            tempVar2 = null;
            tempVar3 = null;
            tempVar4 = null;
            break;

            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_PARALLEL:
            double[] tempVar5 = new double[3];
            double [] tempVar6 = new double[3];
            double [] tempVar7 = new double[3];
            double[] tempVar8 = new double[3];

            // Parallel: two horizontal lines, each one symbol width long, half a symbol width
            // apart, with the top line one spacing below the reference.
            DRARINIX.MathUtil.Vector.FindEndPoint(SurfaceLaySymbol, DisplayUtility.GlUtility.GL3DSpacing, VerticalOppositeDir, tempVar5);
            DRARINIX.MathUtil.Vector.FindEndPoint(tempVar5, DisplayUtility.GlUtility.GL3DSymbolWidth, HorizontalDirection, tempVar6);
            DRARINIX.MathUtil.Vector.FindEndPoint(tempVar5, DisplayUtility.GlUtility.GL3DSymbolWidth / 2, VerticalOppositeDir, tempVar7);
            DRARINIX.MathUtil.Vector.FindEndPoint(tempVar6, DisplayUtility.GlUtility.GL3DSymbolWidth / 2, VerticalOppositeDir, tempVar8);

            DisplayUtility.GlUtility.DrawLine(tempVar5, tempVar6);
            DisplayUtility.GlUtility.DrawLine(tempVar7, tempVar8);
            tempVar5 = null;
            tempVar6 = null;
            tempVar7 = null;
            tempVar8 = null;
            break;

            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_PERPENDICULAR:
                // The perpendicular lay uses the stock perpendicularity symbol and is rotated to match
                // the text direction on the callout plane.
                DrawPMISymbol(CCESYMBOL.Perpendicularity, SurfaceLaySymbol, customColor, PlaneDetails, GetAngleofTextDirection()); 
            break;

            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_C:
            // Each letter case wraps its letter in an ESUSERSTRING, writes it at the reference
            // point and releases it. Every case breaks, so the shared list never holds more than
            // one entry.
            ESUSERSTRING pUserSurLayC = new ESUSERSTRING("C", "1");
            userStringss[0].Add(pUserSurLayC);
            this.WriteOpenGLTextDetails(SurfaceLaySymbol, userStringss);
            pUserSurLayC.Release();
            break;

            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_M:
            ESUSERSTRING pUserSurLayM = new ESUSERSTRING("M", "1");
            userStringss[0].Add(pUserSurLayM);
            this.WriteOpenGLTextDetails(SurfaceLaySymbol, userStringss);
            pUserSurLayM.Release();
            break;

            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_P:
            ESUSERSTRING pUserSurLayR = new ESUSERSTRING("P", "1");
            userStringss[0].Add(pUserSurLayR);
            this.WriteOpenGLTextDetails(SurfaceLaySymbol, userStringss);
            pUserSurLayR.Release();
            break;

            case DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_R:
            ESUSERSTRING pUserSurLayP = new ESUSERSTRING("R", "1");
            userStringss[0].Add(pUserSurLayP);
            this.WriteOpenGLTextDetails(SurfaceLaySymbol, userStringss);
            pUserSurLayP.Release();
            break;
        }
        // The shared list is emptied and dropped after whichever case ran.
        userStringss[0].Clear();
        userStringss[0] = null;
        userStringss = null;

        customColor = null;
        }

        /// <summary>
        /// Stores the given dimension type in m_esDimensionType without checking it. Like the other
        /// setters on this struct, it affects only the instance it is called on.
        /// </summary>
        internal void SetDimensionType(UnifiedInterop.DRARINIX_DIMENSION_TYPE drariNix_DIMENSION_TYPE)
        {
            m_esDimensionType = drariNix_DIMENSION_TYPE;
        }
    }
}
