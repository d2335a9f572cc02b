/*
 * Lays out and draws the text rows of a PMI callout in 3D through GlUtility. It works on double[3]
 * points that Vector.FindEndPoint moves in place along the callout's horizontal and vertical
 * directions. DrawTextDetails picks a start point by data subtype: centred on the callout for
 * datums, or from GetPMITextStartLocation for the GdtPmi and DD_FEATURE_REFERENCE subtypes. It
 * then hands each text collection to WriteOpenGLTextDetails, which steps row by row and calls
 * WritingTextSequence to draw strings and embedded PMI symbols and to report horizontal and
 * vertical displacement. The two FindOpenGlTextWidthHeight overloads measure the same rows, so
 * placement can offset by total width, total height and a single row's height.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DRARINIX.DisplayUtility;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
    public partial struct CCEPMICallout
    {
        #region private Member functions
        /// <summary>
        /// This function computes the text start location/position based on 
        /// Callout position .
        /// </summary>
        /// <param name="TextCollection">Text for which leader line to be placed at its position.</param>
        /// <returns>Start location of the text.</returns>
        private double[] GetPMITextStartLocation(ArrayList[] TextCollection)
        {
            // Starts from the anchor in m_dCalloutLocation. It applies a horizontal shift against
            // HorizontalDirection (none for left positions, half the width for middle ones, the
            // full width for right ones), then a vertical shift chosen by the row of the position
            // and by IsBoxTop2Bottom.
            double[] CalloutLocation = new double[3];
            double TextWidth = 0, TextHeight = 0, SingleTextHeight = 0;
            // The array overload resets SingleTextHeight but adds to TextWidth and TextHeight, so
            // the zero initialisers above are needed. TextHeight ends as the sum of each row's
            // height plus one GL3DSpacing per row, and SingleTextHeight as the first non-zero row
            // height.
            FindOpenGlTextWidthHeight(TextCollection, ref TextWidth, ref TextHeight, ref SingleTextHeight);
            CopyPoint(m_dCalloutLocation, ref CalloutLocation);
            // A lone row with neither tail nor position skips the position switch. A rectangle
            // moves the point along VerticalDirection by half the text height less half a spacing;
            // e.g. TextHeight 3 with spacing 1 gives 1.5 - 0.5 = 1. Any other callout type moves
            // it a third of a spacing the other way.
            if (TextCollection.Length == 1 && m_DRARINIXCalloutTailType == DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE &&
                m_DRARINIXCalloutPosition == DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_NONE)
            {
                if (m_DRARINIXCalloutType == DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE)
                {
                    Vector.FindEndPoint(CalloutLocation, (TextHeight / 2.0) - GlUtility.GL3DSpacing / 2.0, VerticalDirection, CalloutLocation);                    
                }
                else
                {
                    Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing / 3.0, VerticalOppositeDir, CalloutLocation);                    
                }
                return CalloutLocation;
            }
                
            // The 1e-8 tests below compare TextHeight with one row height plus one spacing. For a
            // single row the difference is zero (one row 2 high with spacing 1 gives 3 - 1 - 2 =
            // 0), while extra rows add their own height and spacing. Only top-to-bottom layout
            // uses this distinction.
            switch (m_DRARINIXCalloutPosition)
            {
                // Bottom-left keeps the anchor horizontally and moves along VerticalDirection by
                // one row height plus spacing. When rows run bottom to top it also adds the whole
                // TextHeight; e.g. row height 2, spacing 1 and TextHeight 6 give 3 top to bottom
                // or 9 bottom to top.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                    if (IsBoxTop2Bottom)
                        Vector.FindEndPoint(CalloutLocation, SingleTextHeight + GlUtility.GL3DSpacing, VerticalDirection, CalloutLocation);
                    else
                        Vector.FindEndPoint(CalloutLocation, SingleTextHeight + GlUtility.GL3DSpacing + TextHeight, VerticalDirection, CalloutLocation);
                    break;
                // In the multi-row top-to-bottom case the block moves half its height against
                // VerticalDirection. In the single-row or bottom-to-top case it moves along
                // VerticalDirection instead, by half a row or by half the total height.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                    if (IsBoxTop2Bottom)
                    {
                        if (Math.Abs(TextHeight - GlUtility.GL3DSpacing - SingleTextHeight) > 1e-8)
                            Vector.FindEndPoint(CalloutLocation, TextHeight / 2.0, VerticalOppositeDir, CalloutLocation);
                        else
                            Vector.FindEndPoint(CalloutLocation, SingleTextHeight / 2.0, VerticalDirection, CalloutLocation);
                    }
                    else
                        Vector.FindEndPoint(CalloutLocation, TextHeight / 2.0, VerticalDirection, CalloutLocation);
                    break;
                // Top positions move against VerticalDirection. A multi-row top-to-bottom block
                // moves by TextHeight plus a spacing; every other case moves by one spacing only.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                    if (IsBoxTop2Bottom)
                    {
                        if (Math.Abs(TextHeight - GlUtility.GL3DSpacing - SingleTextHeight) > 1e-8)
                            Vector.FindEndPoint(CalloutLocation, TextHeight + GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);
                        else
                            Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);
                    }
                    else
                        Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);                    
                    break;
                // Middle-column positions first move half the total width against
                // HorizontalDirection, centring the text on the anchor; e.g. TextWidth 10 moves 5.
                // The vertical shift then matches the bottom-left case.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                    Vector.FindEndPoint(CalloutLocation, TextWidth / 2.0, HorizontalOppositeDir, CalloutLocation);
                    if (IsBoxTop2Bottom)
                        Vector.FindEndPoint(CalloutLocation, SingleTextHeight + GlUtility.GL3DSpacing, VerticalDirection, CalloutLocation);
                    else
                        Vector.FindEndPoint(CalloutLocation, SingleTextHeight + GlUtility.GL3DSpacing + TextHeight, VerticalDirection, CalloutLocation);
                    break;
                // Unlike left-middle, a multi-row top-to-bottom block here moves by half the
                // height less one row height. With TextHeight 7 and a row height of 2, that is 1.5
                // against VerticalDirection.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                    Vector.FindEndPoint(CalloutLocation, TextWidth / 2.0, HorizontalOppositeDir, CalloutLocation);
                    if (IsBoxTop2Bottom)
                    {
                        if (Math.Abs(TextHeight - GlUtility.GL3DSpacing - SingleTextHeight) > 1e-8)
                            Vector.FindEndPoint(CalloutLocation, (TextHeight / 2.0) - SingleTextHeight, VerticalOppositeDir, CalloutLocation);
                        else
                            Vector.FindEndPoint(CalloutLocation, SingleTextHeight / 2.0, VerticalDirection, CalloutLocation);
                    }
                    else
                        Vector.FindEndPoint(CalloutLocation, TextHeight / 2.0, VerticalDirection, CalloutLocation);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                    Vector.FindEndPoint(CalloutLocation, TextWidth / 2.0, HorizontalOppositeDir, CalloutLocation);
                    if (IsBoxTop2Bottom)
                    {
                        if (Math.Abs(TextHeight - GlUtility.GL3DSpacing - SingleTextHeight) > 1e-8)                        
                            Vector.FindEndPoint(CalloutLocation, TextHeight + GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);
                        else
                            Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);
                    }
                    else
                        Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);                    
                    break;
                // Right-column positions move by the full TextWidth against HorizontalDirection,
                // so the text ends at the anchor. The vertical shift matches the bottom-left case.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                    Vector.FindEndPoint(CalloutLocation, TextWidth, HorizontalOppositeDir, CalloutLocation);
                    if (IsBoxTop2Bottom)
                        Vector.FindEndPoint(CalloutLocation, SingleTextHeight + GlUtility.GL3DSpacing, VerticalDirection, CalloutLocation);
                    else
                        Vector.FindEndPoint(CalloutLocation, SingleTextHeight + GlUtility.GL3DSpacing + TextHeight, VerticalDirection, CalloutLocation);
                    break;
                // The vertical shift here is the same as for left-middle, applied after the
                // full-width horizontal move.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                    Vector.FindEndPoint(CalloutLocation, TextWidth, HorizontalOppositeDir, CalloutLocation);
                    if (IsBoxTop2Bottom)
                    {
                        if (Math.Abs(TextHeight - GlUtility.GL3DSpacing - SingleTextHeight) > 1e-8)
                            Vector.FindEndPoint(CalloutLocation, TextHeight / 2.0, VerticalOppositeDir, CalloutLocation);
                        else
                            Vector.FindEndPoint(CalloutLocation, SingleTextHeight / 2.0, VerticalDirection, CalloutLocation);
                    }
                    else
                        Vector.FindEndPoint(CalloutLocation, TextHeight / 2.0, VerticalDirection, CalloutLocation);
                    break;
                // The vertical shift here is the same as for top-left, applied after the
                // full-width horizontal move.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                    Vector.FindEndPoint(CalloutLocation, TextWidth, HorizontalOppositeDir, CalloutLocation);
                    if (IsBoxTop2Bottom)
                    {
                        if (Math.Abs(TextHeight - GlUtility.GL3DSpacing - SingleTextHeight) > 1e-8)
                            Vector.FindEndPoint(CalloutLocation, TextHeight + GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);
                        else
                            Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);
                    }
                    else
                        Vector.FindEndPoint(CalloutLocation, GlUtility.GL3DSpacing, VerticalOppositeDir, CalloutLocation);                    
                    break;
                // Automatic and none leave the point at the anchor, as does any position value not
                // listed.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_AUTOMATIC:
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_NONE:
                    break;
            }
            // CalloutLocation is the local array created at the top; every shift above writes into
            // it, and it is what the caller receives.
            return CalloutLocation;
        }
        /// <summary>
        /// This function shifts the text start location based on the PMI standard.
        /// </summary>
        /// <param name="SingleTextHeight">Height of a single text line.</param>
        /// <param name="TextStartLocation">Text start location to be shifted.</param>
        private void ComputeTextStartLocationWithStandard(double SingleTextHeight, ref double[] TextStartLocation)
        {
            // Only the ISO standard changes the point, moving it in place by half a row height
            // along VerticalDirection; e.g. a row height of 2 moves it 1. Any other standard
            // leaves it as given.
            switch (m_DRARINIX_PMISTANDARD)
            {
                case DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_ISO:
                    Vector.FindEndPoint(TextStartLocation, SingleTextHeight / 2.0, VerticalDirection, TextStartLocation);
                    break;
            }            
        }
        /// <summary>
        /// This function writes the text details of the callout using the text
        /// and PMI symbols
        /// </summary>
        internal void DrawTextDetails()
        {
            double[] TextLocation;
            // Subtypes other than the four listed draw nothing.
            switch(m_esDataSubType)
            {
                case ESDATASUBTYPE.Datum:
                case ESDATASUBTYPE.DatumTarget:
                    TextLocation = new double[3];
                    double[] StartLocUpper = new double[3];
                    // Both callout types take GetCalloutCenterPoint, so datum text is always laid
                    // out around the callout centre.
                    if (m_DRARINIXCalloutType == DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE)
                    {
                        TextLocation = GetCalloutCenterPoint();
                    }
                    else
                    {
                        TextLocation = GetCalloutCenterPoint();                        
                    }
                    // Each datum row is centred horizontally by moving half its measured width
                    // against HorizontalDirection from the centre point. m_sUpperText and
                    // m_sLowerText are each measured with the array overload.
                    if (m_sUpperText != null)
                    {
                        double[] UpperLoc = new double[3];
                        double UpperTotWidth = 0, UpperMaxHt = 0, UpperSingleHt =0;
                        FindOpenGlTextWidthHeight(m_sUpperText, ref UpperTotWidth, ref UpperMaxHt, ref UpperSingleHt);
                        // Without lower text, the upper text is centred vertically by moving half
                        // its measured height along VerticalDirection. With lower text, it moves
                        // one spacing against VerticalDirection instead, leaving the other side
                        // for the lower text.
                        if (m_sLowerText == null)
                        {
                            Vector.FindEndPoint(TextLocation, UpperTotWidth/2.0,HorizontalOppositeDir, UpperLoc);
                            Vector.FindEndPoint(UpperLoc, UpperMaxHt / 2.0, VerticalDirection, UpperLoc);
                            WriteOpenGLTextDetails(UpperLoc, m_sUpperText);
                        }
                        else //To write shaft datum and diameter with single text height spacing for upper row
                        {
                            Vector.FindEndPoint(TextLocation, UpperTotWidth / 2.0, HorizontalOppositeDir, UpperLoc);                            
                            Vector.FindEndPoint(UpperLoc, GlUtility.GL3DSpacing, VerticalOppositeDir, UpperLoc);
                            WriteOpenGLTextDetails(UpperLoc, m_sUpperText);
                        }
                        UpperLoc = null;
                    }
                    if (m_sLowerText != null)
                    {
                        double[] LowerLoc = new double[3];
                        double LowerTotWidth = 0, LowerMaxHt = 0, LowerSingleHt =0;
                        FindOpenGlTextWidthHeight(m_sLowerText, ref LowerTotWidth, ref LowerMaxHt, ref LowerSingleHt);
                        Vector.FindEndPoint(TextLocation, LowerTotWidth / 2.0, HorizontalOppositeDir, LowerLoc);
                        // Lower text sits one spacing plus one standard text height along
                        // VerticalDirection from the centre; e.g. spacing 1 and text height 2 put
                        // it 3 from the centre.
                        Vector.FindEndPoint(LowerLoc, GlUtility.GL3DSpacing + GlUtility.GL3DTextHeight, VerticalDirection, LowerLoc);
                        WriteOpenGLTextDetails(LowerLoc, m_sLowerText);                        
                    }
                    TextLocation = null;
                    break;
                case ESDATASUBTYPE.DD_FEATURE_REFERENCE:
                case ESDATASUBTYPE.GdtPmi:
                    StartLocUpper = new double[3];                    
                    // Only the upper text is drawn for these subtypes. It starts at the
                    // position-dependent point computed from the callout anchor.
                    StartLocUpper = GetPMITextStartLocation(m_sUpperText);
                    WriteOpenGLTextDetails(StartLocUpper, m_sUpperText);
                    StartLocUpper = null;                    
                    break;
            }                                 
        }
        /// <summary>
        /// This function writes the text details in sequence.
        /// </summary>
        /// <param name="IntialLineStart">Start point of the text.</param>
        /// <param name="arrayList">text values.</param>
        /// <param name="colorData">Color of the text.</param>
        private void WritingTextSequence( double[] IntialLineStart, ArrayList arrayList,
            float[] colorData)
        {
            // TextLocation is a working point that advances after each drawn piece. After every
            // string, its distance from IntialLineStart goes to AddHorizontalDisplacement, so the
            // last value passed is the row's full extent from its start.
            double[] TextLocation = new double[3];
            CopyPoint(IntialLineStart, ref TextLocation);
            int TotalNotes = arrayList.Count;
            double[] CurrentViewDir = new double[3];
            double[] CurrentUp = new double[3];
            double[] CurrentRt = new double[3];
            double[] DrawDirection = new double[3];
            // With a display font, whole strings are drawn as Unicode text with a trailing space,
            // and symbols are not drawn separately. The method returns after this loop, so the
            // code below runs only when no display font is set.
            if( m_esDispFont != null )
            {
                for (int i = 0; i < TotalNotes; i++)
                {
                    if (i != 0)
                    {
                        // Between strings the point moves one GL3DSpacing. In view-normal mode the
                        // direction is CurrentViewDir as last filled by GetCurrentTransformation
                        // during the previous string, which is why the first string skips this
                        // step.
                        if (m_IsViewNormal)
                            DrawDirection = CurrentViewDir;
                        else
                            DrawDirection = HorizontalDirection;
                        Vector.FindEndPoint(TextLocation, GlUtility.GL3DSpacing,
                            DrawDirection, TextLocation);
                    }
                    ESUSERSTRING TextString = (ESUSERSTRING)arrayList[i];
                    string Notes = TextString.ToUnicodeString() + " ";
                    double CharHDisp = 0.0;
                    m_esDispFont.SetDisplayText( Notes );
                    // View-normal text is drawn with a matrix built at the current point from the
                    // current view, up and right directions; other text is laid in PlaneDetails
                    // along HorizontalDirection. The returned CharHDisp is the distance the point
                    // then advances.
                    if (m_IsViewNormal)
                    {
                        GlUtility.GetCurrentTransformation(ref CurrentViewDir, ref CurrentUp, ref CurrentRt);
                        double[] labelMatrix = new double[16];
                        GlUtility.Set3DTextTransfMatrix(TextLocation, CurrentViewDir, CurrentUp, CurrentRt, ref labelMatrix);
                        CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, labelMatrix, CurrentViewDir, m_esDispFont);
                    }
                    else
                    {
                        CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, PlaneDetails,
                        HorizontalDirection, m_esDispFont);
                    }                       
                    if (m_IsViewNormal)
                        DrawDirection = CurrentViewDir;
                    else
                        DrawDirection = HorizontalDirection;
                    Vector.FindEndPoint(TextLocation, CharHDisp, DrawDirection, TextLocation);
                    AddHorizontalDisplacement(Vector.Distance(TextLocation, IntialLineStart));
                }       
                return;
            }       
            // Without a display font, each string is drawn with colorData, and the point moves
            // along HorizontalDirection in either view mode.
            for (int i = 0; i < TotalNotes; i++)
            {                
                if (i != 0)
                {
                    if (m_IsViewNormal)
                        DrawDirection = HorizontalDirection;
                    else
                        DrawDirection = HorizontalDirection;
                    Vector.FindEndPoint(TextLocation, GlUtility.GL3DSpacing,
                        DrawDirection, TextLocation);
                }
                ESUSERSTRING TextString = (ESUSERSTRING)arrayList[i];
                // A string with symbols is split at each symbol position. The text before each
                // symbol is drawn, then the symbol, and any text after the last symbol is drawn at
                // the end.
                int symbolCount = TextString.GetSymbolCount();
                // Also handles dimension text whose value starts with a symbol.
                if (symbolCount == 0)
                {
                    string Notes = TextString.ToString() + " ";
                    double CharHDisp = 0.0;
                    if( m_esDispFont != null )
                    {
                        m_esDispFont.SetDisplayText(Notes);
                        if (m_IsViewNormal)
                        {
                            GlUtility.GetCurrentTransformation(ref CurrentViewDir, ref CurrentUp, ref CurrentRt);
                            double[] labelMatrix = new double[16];
                            GlUtility.Set3DTextTransfMatrix(TextLocation, CurrentViewDir, CurrentUp, CurrentRt, ref labelMatrix);
                            CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, labelMatrix, CurrentViewDir, m_esDispFont);
                        }
                        else
                        {
                            CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, PlaneDetails,
                            HorizontalDirection, m_esDispFont);
                        }
                    }
                    else
                    {
                        CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, colorData, Notes,
                            PlaneDetails, HorizontalDirection);
                    }
                    if (m_IsViewNormal)
                        DrawDirection = HorizontalDirection;
                    else
                        DrawDirection = HorizontalDirection;
                    Vector.FindEndPoint(TextLocation, CharHDisp, DrawDirection, TextLocation);
                }
                else
                {
                    int Prevanot = 0, Curanot = 0;                    
                    // Symbols are indexed from 1, and Prevanot to Curanot marks the plain text
                    // before the current symbol. E.g. a symbol at position 2 in a string of length
                    // 4 gives the span 0 to 2; Curanot then becomes 3, and the tail 3 to 4 is
                    // drawn after the loop.
                    for (int j = 1; j <= symbolCount; j++)
                    {
                        Prevanot = Curanot;
                        CCESYMBOL symbol = TextString.GetSymbolByIndex(j);
                        Curanot = TextString.GetSymbolPosition(j, symbol);
                        string Notes = null;
                        Notes = TextString.GetString(Prevanot, Curanot);
                        Curanot++; //to avoid twice count of first symbol character
                        bool symbolWidthAdded = false; // This is used to decide whether symbol width is already added for text drawing
                        if (Notes != null)
                        {
                            double CharHDisp = 0.0;
                            if( m_esDispFont != null )
                            {
                                m_esDispFont.SetDisplayText(Notes);
                                if (m_IsViewNormal)
                                {
                                    GlUtility.GetCurrentTransformation(ref CurrentViewDir, ref CurrentUp, ref CurrentRt);
                                    double[] labelMatrix = new double[16];
                                    GlUtility.Set3DTextTransfMatrix(TextLocation, CurrentViewDir, CurrentUp, CurrentRt, ref labelMatrix);
                                    CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, labelMatrix, CurrentViewDir, m_esDispFont);
                                }
                                else
                                {
                                    CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, PlaneDetails,
                                    HorizontalDirection, m_esDispFont);
                                }
                            }
                            else
                            {
                                CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, colorData, Notes,
                                    PlaneDetails, HorizontalDirection);
                            }                            
                            Vector.FindEndPoint(TextLocation, CharHDisp, HorizontalDirection, TextLocation);
                            symbolWidthAdded = true;
                        }
                        // The symbol is drawn at the point reached after any preceding text, in
                        // the row colour and rotated by the text direction angle.
                        double PMISymRot = 0.0;
                        PMISymRot = GetAngleofTextDirection();
                        DrawPMISymbol(symbol, TextLocation, colorData, PlaneDetails, PMISymRot);
                        // Each symbol advances one GL3DSymbolWidth, or three in total when text
                        // was drawn before it. The gap after a text-and-symbol pair is therefore
                        // wider than after a symbol alone.
                        Vector.FindEndPoint(TextLocation, GlUtility.GL3DSymbolWidth, HorizontalDirection, TextLocation);
                        if (symbolWidthAdded)
                            Vector.FindEndPoint(TextLocation, 2 * GlUtility.GL3DSymbolWidth, HorizontalDirection, TextLocation);
                    }
                    // Text after the last symbol is drawn only while Curanot, already one past
                    // that symbol, is short of the string length. This tail uses PlaneDetails and
                    // HorizontalDirection, without the view-normal matrix.
                    if (Curanot < TextString.Length)
                    {
                        int Endanot = TextString.Length;
                        string Notes = TextString.GetString(Curanot, Endanot);
                        double CharHDisp = 0.0;
                        if( m_esDispFont != null )
                        {
                            m_esDispFont.SetDisplayText(Notes);
                            CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, PlaneDetails,
                                HorizontalDirection, m_esDispFont);
                        }
                        else
                        {
                            CharHDisp = GlUtility.Draw3DAnnotationNotes(TextLocation, colorData, Notes,
                                PlaneDetails, HorizontalDirection);
                        }
                        Vector.FindEndPoint(TextLocation, CharHDisp, HorizontalDirection, TextLocation);                        
                    }
                }
                // Displacement is reported once per string, after the separator, its text and its
                // symbols have all been drawn.
                AddHorizontalDisplacement(Vector.Distance(TextLocation, IntialLineStart));
            }                         
        }

        /// <summary>
        /// This fumction will write text details upper text or lower text separately
        /// </summary>
        private void WriteOpenGLTextDetails(double[] TextLocation, ArrayList[] arrayList)
        {                       
            // A null collection draws nothing. The colour comes from CalloutColor with alpha fixed
            // at 1 and is shared by every row.
            if (arrayList != null)
            {
                float[] ColorArr = new float[4];
                ColorArr[0] = (float)CalloutColor.Red;
                ColorArr[1] = (float)CalloutColor.Green;
                ColorArr[2] = (float)CalloutColor.Blue;
                ColorArr[3] = 1;
                double[] StartLoc = new double[3];                
                CopyPoint(TextLocation, ref StartLoc);
                //if callout display style is selected as top to bottom
                if (IsBoxTop2Bottom)
                {
                    // Top to bottom draws rows in index order, stepping along VerticalDirection by
                    // one text height plus spacing after each; e.g. height 2 and spacing 1 start
                    // three rows at 0, 3 and 6. Each row adds the same step to the vertical
                    // displacement.
                    for (int i = 0; i < arrayList.Length; i++)
                    {
                        WritingTextSequence(StartLoc, arrayList[i], ColorArr);                        
                        AddVerticalDisplacement(GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing);
                        Vector.FindEndPoint(StartLoc, GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing, VerticalDirection, StartLoc);
                    }
                }//if callout display style is selected as bottom to top
                else
                {                    
                    // Bottom to top draws the last row first and steps against VerticalDirection,
                    // so row order on screen matches the top-to-bottom case.
                    for (int i = arrayList.Length - 1; i >= 0; i--)
                    {
                        WritingTextSequence(StartLoc, arrayList[i], ColorArr);
                        AddVerticalDisplacement(GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing);
                        Vector.FindEndPoint(StartLoc, GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing, VerticalOppositeDir, StartLoc);
                    }
                }                
            }
        }
        /// <summary>
        /// This function find the maximum text width based on the PMI symbols and
        /// text string
        /// </summary>
        /// <param name="arrayList">Text for which details are required.</param>
        /// <param name="MaxTextWidth">Width of the text.</param>
        private void FindOpenGlTextWidthHeight(ArrayList arrayList, 
            ref double MaxTextWidth, ref double MaxTextHeight, ref double SingleTextHeight)
        {
            // Measures one row: its string and symbol widths are summed into the row width, and
            // the largest GlStringWidth among its pieces is taken as the row height. A null row
            // leaves all three outputs unchanged.
            if (arrayList != null)
            {
                double currentTextWidth = 0; 
                double tempSingleTextHeight = 0;
                // Spreads text of few digits, and text of all digits, as given.
                if (m_esDispFont != null)
                {
                    // With a display font, only the Unicode text lengths are summed. The row
                    // height stays zero, so such a row adds only GL3DSpacing to MaxTextHeight.
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        ESUSERSTRING TextString = (ESUSERSTRING)arrayList[i];
                        string Notes = TextString.ToUnicodeString();
                        //in case of if it contains only text, then need to consider that letter width for selecting max text width
                        currentTextWidth = currentTextWidth + GlUtility.GlStringLength(Notes);
                    }
                }
                else
                {
                    // Without a display font, the walk over symbols mirrors WritingTextSequence.
                    // The text before each symbol, one GL3DSymbolWidth per symbol, and the text
                    // after the last symbol each add to the width.
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        ESUSERSTRING TextString = (ESUSERSTRING)arrayList[i];
                        int symbolCount = TextString.GetSymbolCount();
                        if (symbolCount == 0)
                        {
                            string Notes = TextString.ToString();
                            //in case of if it contains only text, then need to consider that letter width for selecting max text width
                            currentTextWidth = currentTextWidth + GlUtility.GlStringLength(Notes);

                            if (GlUtility.GlStringWidth(Notes) > tempSingleTextHeight)
                                tempSingleTextHeight = GlUtility.GlStringWidth(Notes);
                        }
                        else
                        {
                            int Prevanot = 0, Curanot = 0;                            
                            for (int j = 1; j <= symbolCount; j++)
                            {
                                Prevanot = Curanot;
                                CCESYMBOL symbol = TextString.GetSymbolByIndex(j);
                                Curanot = TextString.GetSymbolPosition(j, symbol);
                                string Notes = null;
                                Notes = TextString.GetString(Prevanot, Curanot);
                                Curanot++;
                                currentTextWidth = currentTextWidth + GlUtility.GL3DSymbolWidth;                                
                                if (Notes != null)
                                {
                                    currentTextWidth = currentTextWidth + GlUtility.GlStringLength(Notes);
                                    if (GlUtility.GlStringWidth(Notes) > tempSingleTextHeight)
                                        tempSingleTextHeight = GlUtility.GlStringWidth(Notes);
                                }                            
                            }
                            if (Curanot < TextString.Length)
                            {
                                int Endanot = TextString.Length;
                                string Notes1 = TextString.GetString(Curanot, Endanot);
                                currentTextWidth = currentTextWidth + GlUtility.GlStringLength(Notes1);
                                if (GlUtility.GlStringWidth(Notes1) > tempSingleTextHeight)
                                    tempSingleTextHeight = GlUtility.GlStringWidth(Notes1);
                            }
                        }
                    }
                }
                // SingleTextHeight is kept from the first row giving a non-zero height.
                // MaxTextWidth keeps the widest row, and MaxTextHeight grows by each row's height
                // plus spacing; e.g. rows 2 and 3 high with spacing 1 give a single height of 2
                // and a total of 7.
                if (SingleTextHeight == 0)
                    SingleTextHeight = tempSingleTextHeight;
                if (currentTextWidth > MaxTextWidth)
                    MaxTextWidth = currentTextWidth;
                MaxTextHeight = MaxTextHeight + tempSingleTextHeight + GlUtility.GL3DSpacing;
            }
        }
        /// <summary>
        /// This function find the maximum text width based on the PMI symbols and
        /// text string
        /// </summary>
        /// <param name="arrayList">Text for which details are required.</param>
        /// <param name="MaxTextWidth">Width of the text.</param>
        private void FindOpenGlTextWidthHeight(ArrayList[] arrayList,
            ref double MaxTextWidth, ref double MaxTextHeight, ref double SingleTextHeight)
        {
            // Only SingleTextHeight is reset here. MaxTextWidth and MaxTextHeight keep
            // accumulating from the caller's values, so callers start them at zero, and a null
            // array leaves them untouched.
            SingleTextHeight = 0;
            if (arrayList != null)
            {
                for (int count = 0; count < arrayList.Length; count++)
                {
                    FindOpenGlTextWidthHeight(arrayList[count], ref MaxTextWidth,
                        ref MaxTextHeight, ref SingleTextHeight);
                }
            }
        }
        #endregion
    }
}
