/*
 * Draws the value-and-tolerance part of a PMI dimension callout and the frame around its text.
 * SortandDrawDimensionalTolerenceValue puts the two tolerance limits and the running text width
 * into a three-element array. DrawValueAndTolerenceData then gets sign and value positions for the
 * tolerance type from GetStPointLocationTolerence, draws the symbols and numbers there, and moves
 * the width in element 2 forward. DrawDimensionTextCallout measures the first string of each text
 * line to set the four corner fields and passes them to DrawDimensionCallout, which draws the
 * frame. The Collect methods flatten the nested PMI text structures into ArrayLists of
 * ESUSERSTRING. Because the type is a struct, corner fields written here persist only on the
 * instance the call runs on.
 */
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using System;
using System.Collections;
using UnifiedInterop;
namespace DRARINIX.MelveTor
{
	/// <summary>
	/// PMI callout structure
	/// </summary>
	public partial struct CCEPMICallout
	{
		/// Local Method
		/// <summary>
		/// Draw the value and the tolerence data
		/// </summary>
		/// <param name="drarinixDimeTextFormat">DRARINIX dimension text format</param>
		/// <param name="TolerenceType">DRARINIX tolerence type</param>
		/// <param name="TextSartLocation">text start location</param>
		/// <param name="TolerenceValue">tolerence value</param>
		/// <param name="TolerenceDataValue">tolerence data value</param>
		/// <param name="TolerenceText">tolerence text</param>
		private bool DrawValueAndTolerenceData(ESCCEDimensionTextFormat drarinixDimeTextFormat, DRARINIX_TOLERENCE_TYPE TolerenceType,
			double[] TextSartLocation, ArrayList TolerenceValue, ref double[] TolerenceDataValue, ArrayList[] TolerenceText)
		{
			// Becomes false only when the tolerance type reaches the default case, and the caller
			// then draws the plain text instead.
			bool bRetTolerence = true;

			// The RGB values come from CalloutColor and alpha is fixed at 1, so all tolerance text
			// and symbols are drawn opaque.
			float[] fPMIColor = new float[4];

			fPMIColor[0] = (float)this.CalloutColor.Red;
			fPMIColor[1] = (float)this.CalloutColor.Green;
			fPMIColor[2] = (float)this.CalloutColor.Blue;
			fPMIColor[3] = (float)1;

			double[] TolText = new double[3];

			// Filled by GetStPointLocationTolerence with sign positions and value positions. Index
			// 0 is the upper limit and index 1 the lower. There is a single entry when one ±
			// symbol is enough, and no sign entries for unilateral.
			ArrayList TolUpperLowerText = new ArrayList();
			ArrayList TolUpperLowerTextVal = new ArrayList();
			bool bTolDiffer = false;
			double dCircleSize = 0;


			// bTolDiffer is set when both limits have exactly the same magnitude. For example,
			// +0.1 and -0.1 give one ± symbol, while 0.2 and -0.1 keep it false and draw two
			// signed values.
			if (Math.Abs(TolerenceDataValue[1]) == Math.Abs(TolerenceDataValue[0]))
				bTolDiffer = true;


			double dAngle = 0;
			// The same angle turns the sign symbols, and GetStPointLocationTolerence reads it
			// again to rotate the text plane.
			dAngle = GetAngleofTextDirection();

			//find the gl text start position
			GetStPointLocationTolerence(drarinixDimeTextFormat, TextSartLocation,
				TolerenceType, bTolDiffer, ref TolerenceDataValue[2], ref TolText,
				ref TolUpperLowerText, ref TolUpperLowerTextVal);

			// Positions come from the GetStPointLocationTolerence call above, which takes element
			// 2 as the width to skip past. Each case below indexes only the entries that call
			// added for the same type and the same bTolDiffer value, so the two must stay in step.
			switch (TolerenceType)
			{
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_PLUSMINUSSYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_SYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_NEGATIVEPOSITIVEASYMMETRIC:
					// The main value is drawn at TolText, which holds the start point before any
					// shift.
					CollectTextWithPrecisionDisplaySame(TolText, TolerenceValue, drarinixDimeTextFormat, fPMIColor, TolerenceType);
					if (bTolDiffer)
					{
						DrawPMISymbol(CCESYMBOL.PlusOrMinus, (double[])TolUpperLowerText[0], fPMIColor, this.PlaneDetails, dAngle);
						// Only element 0 is printed, because with equal magnitudes element 1 would
						// show the same number.
						dCircleSize = GlUtility.Draw3DAnnotationNotes((double[])TolUpperLowerTextVal[0], fPMIColor, Math.Abs(TolerenceDataValue[0]).ToString(), this.PlaneDetails, this.HorizontalDirection);
						// Moves the running width past the tolerance so that later text starts
						// after it.
						TolerenceDataValue[2] += dCircleSize + GlUtility.GL3DSymbolWidth;
					}
					else
					{

						// A zero limit gets no sign, but its number is still drawn.
						if (TolerenceDataValue[0] != 0)
						{
							if (TolerenceDataValue[0] > 0)
								DrawPMISymbol(CCESYMBOL.Plus, (double[])TolUpperLowerText[0], fPMIColor, this.PlaneDetails, dAngle);
							else
								DrawPMISymbol(CCESYMBOL.Minus, (double[])TolUpperLowerText[0], fPMIColor, this.PlaneDetails, dAngle);
						}

						dCircleSize = GlUtility.Draw3DAnnotationNotes((double[])TolUpperLowerTextVal[0],
							fPMIColor, Math.Abs(TolerenceDataValue[0]).ToString(), this.PlaneDetails, this.HorizontalDirection);

						if (TolerenceDataValue[1] != 0)
						{
							if (TolerenceDataValue[1] > 0)
								DrawPMISymbol(CCESYMBOL.Plus, (double[])TolUpperLowerText[1], fPMIColor, this.PlaneDetails, dAngle);
							else
								DrawPMISymbol(CCESYMBOL.Minus, (double[])TolUpperLowerText[1], fPMIColor, this.PlaneDetails, dAngle);
						}

						dCircleSize = GlUtility.Draw3DAnnotationNotes((double[])TolUpperLowerTextVal[1],
							fPMIColor, Math.Abs(TolerenceDataValue[1]).ToString(), this.PlaneDetails, this.HorizontalDirection);

						// Only the size returned for the second value is added to the width here.
						TolerenceDataValue[2] += dCircleSize + GlUtility.GL3DSymbolWidth;

					}


					break;
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_ASYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_LIMITANDFIT:
					{
						CollectTextWithPrecisionDisplaySame(TolText, TolerenceValue, drarinixDimeTextFormat, fPMIColor, TolerenceType);

						double dMaxSymbolWidth = 0;
						double dMaxSymbolHeight = 0;
						double dMaxSymbolDepth = 0;
						ArrayList TolVal = null;

						if (bTolDiffer)
						{
							DrawPMISymbol(CCESYMBOL.PlusOrMinus, (double[])TolUpperLowerText[0], fPMIColor, this.PlaneDetails, dAngle);
							// Unlike the symmetric group, values here go through
							// ConvertDispTolValToStringWithPrecision, so they are padded or cut to
							// the format's precision before drawing.
							TolVal = ConvertDispTolValToStringWithPrecision(Math.Abs(TolerenceDataValue[0]).ToString(), drarinixDimeTextFormat);
							CollectTextWithPrecisionDisplaySame((double[])TolUpperLowerTextVal[0], TolVal, drarinixDimeTextFormat, fPMIColor, TolerenceType);
							FindOpenGlTextWidthHeight(TolVal, ref dMaxSymbolWidth, ref dMaxSymbolHeight, ref dMaxSymbolDepth);
						}
						else
						{
							double dMaxSymbolWidth1 = 0;

							// Zero is not positive, so a zero limit gets a Minus symbol here,
							// whereas the symmetric group leaves the sign off.
							if (TolerenceDataValue[0] > 0)
								DrawPMISymbol(CCESYMBOL.Plus, (double[])TolUpperLowerText[0], fPMIColor, this.PlaneDetails, dAngle);
							else
								DrawPMISymbol(CCESYMBOL.Minus, (double[])TolUpperLowerText[0], fPMIColor, this.PlaneDetails, dAngle);

							TolVal = ConvertDispTolValToStringWithPrecision(Math.Abs(TolerenceDataValue[0]).ToString(), drarinixDimeTextFormat);
							CollectTextWithPrecisionDisplaySame((double[])TolUpperLowerTextVal[0], TolVal, drarinixDimeTextFormat, fPMIColor, TolerenceType);


							if (TolerenceDataValue[1] > 0)
								DrawPMISymbol(CCESYMBOL.Plus, (double[])TolUpperLowerText[1], fPMIColor, this.PlaneDetails, dAngle);
							else
								DrawPMISymbol(CCESYMBOL.Minus, (double[])TolUpperLowerText[1], fPMIColor, this.PlaneDetails, dAngle);

							ArrayList TolVal1 = ConvertDispTolValToStringWithPrecision(Math.Abs(TolerenceDataValue[1]).ToString(), drarinixDimeTextFormat);
							CollectTextWithPrecisionDisplaySame((double[])TolUpperLowerTextVal[1], TolVal1, drarinixDimeTextFormat, fPMIColor, TolerenceType);


							FindOpenGlTextWidthHeight(TolVal, ref dMaxSymbolWidth, ref dMaxSymbolHeight, ref dMaxSymbolDepth);
							FindOpenGlTextWidthHeight(TolVal1, ref dMaxSymbolWidth1, ref dMaxSymbolHeight, ref dMaxSymbolDepth);


							// Both values share one horizontal slot, one above the other, so the
							// wider one sets how far the running width moves.
							if (dMaxSymbolWidth1 > dMaxSymbolWidth)
								dMaxSymbolWidth = dMaxSymbolWidth1;
						}

						TolerenceDataValue[2] = TolerenceDataValue[2] + dMaxSymbolWidth + GlUtility.GL3DSymbolWidth;
						TolVal = null;
						break;
					}
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_NOMINALVALUE:
					{
						// Draws the main value, then, if there is one, only the first tolerance
						// text line, placed after the main text.
						WritingTextSequence(TolText, TolerenceValue, fPMIColor);

						if (TolerenceText != null && TolerenceText.Length > 0)
						{
							WritingTextSequence((double[])TolUpperLowerTextVal[0], TolerenceText[0], fPMIColor);
						}
						break;
					}
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_UNILATERAL:
					{
						int i1 = 0;
						ArrayList MaxMinVal = null;
						string StrMaxMinUserStr = string.Empty;
						string StrMaxMinVal = string.Empty;
						// The display strings of the main value are joined into one number. For
						// example, if they read "10", limits 0.2 and -0.1 give a max of 10.2 and a
						// min of 9.9.
						for (i1 = 0; i1 < TolerenceValue.Count; i1++)
						{
							StrMaxMinVal += ((ESUSERSTRING)TolerenceValue[i1]).ToString();
						}

						if (StrMaxMinVal != null && System.Convert.ToDouble(StrMaxMinVal) > 0)
						{
							double dTolMaxVal = System.Convert.ToDouble(StrMaxMinVal) + TolerenceDataValue[0];

							// The user string has one '1' per character of the number's text, so
							// "10.2" gives "1111", the same kind of mask
							// ConvertDispTolValToStringWithPrecision builds.
							for (i1 = 0; i1 < dTolMaxVal.ToString().Length; i1++)
							{
								StrMaxMinUserStr += "1";
							}
							MaxMinVal = new ArrayList();
							MaxMinVal.Add(new ESUSERSTRING(dTolMaxVal.ToString(), StrMaxMinUserStr));
							// The max is drawn at value position 0 and the min at position 1
							// below. The main value itself is not drawn in this case.
							CollectTextWithPrecisionDisplaySame((double[])TolUpperLowerTextVal[0], MaxMinVal, drarinixDimeTextFormat, fPMIColor, TolerenceType);
							MaxMinVal.Clear();
							MaxMinVal = null;
							StrMaxMinUserStr = string.Empty;


							///Update Min 
							double dTolMinVal = System.Convert.ToDouble(StrMaxMinVal) + TolerenceDataValue[1];
							for (i1 = 0; i1 < dTolMinVal.ToString().Length; i1++)
							{
								StrMaxMinUserStr += "1";
							}

							MaxMinVal = new ArrayList();
							MaxMinVal.Add(new ESUSERSTRING(dTolMinVal.ToString(), StrMaxMinUserStr));
							CollectTextWithPrecisionDisplaySame((double[])TolUpperLowerTextVal[1], MaxMinVal, drarinixDimeTextFormat, fPMIColor, TolerenceType);
							MaxMinVal.Clear();
							MaxMinVal = null;
						}
						break;
					}
				default:
					// Unhandled types draw nothing here, and the false result tells the caller to
					// fall back.
					bRetTolerence = false;
					break;
			}
			if (TolUpperLowerText != null)
			{
				TolUpperLowerText.Clear();
				TolUpperLowerText = null;
			}
			if (TolUpperLowerTextVal != null)
			{
				TolUpperLowerTextVal.Clear();
				TolUpperLowerTextVal = null;
			}
			TolText = null;
			fPMIColor = null;
			return bRetTolerence;
		}

		/// <summary>
		/// Convert the display value into the display precision based on DRARINIXDimension text format
		/// </summary>
		/// <param name="TolerenceValue">the tolerence value</param>
		/// <param name="eSCCEDimensionTextFormat">DRARINIX dimension text format</param>
		/// <returns>the converted value</returns>
		private ArrayList ConvertDispTolValToStringWithPrecision(string TolerenceValue, ESCCEDimensionTextFormat eSCCEDimensionTextFormat)
		{
			ArrayList PMIText = new ArrayList();
			int i = 0;
			string DisplayText = string.Empty;
			string UserStrings = string.Empty;

			// The output length is the precision string length plus 2. For example, if
			// GetPrecisionStringLength returns 3, every result is exactly 5 characters long.
			int iPrecision = GetPrecisionStringLength(eSCCEDimensionTextFormat.PrecisionValue, eSCCEDimensionTextFormat.IsDecimal) + 2;

			for (i = 0; i < iPrecision; i++)
			{
				// Characters are copied, not rounded. With length 5, "0.12345" becomes "0.123" and
				// "0.2" is padded with zeros to "0.200".
				if (TolerenceValue.Length > i)
					DisplayText += System.Convert.ToString(TolerenceValue[i]);
				else
					DisplayText += "0";

				// The user mask gets one '1' per display character, so both strings always have
				// the same length.
				UserStrings += "1";
			}
			PMIText.Add(new ESUSERSTRING(DisplayText, UserStrings));

			return PMIText;

		}

		/// <summary>
		/// Get the tolerence start point as angle is not 0
		/// </summary>
		/// <param name="TextSartLocation">primary text start location</param>
		/// <param name="drariNix_TOLERENCE_TYPE">tolerence type</param>
		/// <param name="IsTolMaxMinSame">whether tolerence is symmetric value or 
		/// unsymmetric value</param>
		/// <param name="TextStringSize">text string size</param>
		/// <param name="TolText">array left position of > type text</param>
		/// <param name="TolUpperLowerText">array of upper and lower tolerence position</param>
		/// <param name="TolUpperLowerTextVal">array of upper and lower tolerence value</param>
		private void GetStPointLocationTolerence(ESCCEDimensionTextFormat drarinixDimeTextFormat,
			double[] TextSartLocation, DRARINIX_TOLERENCE_TYPE drariNix_TOLERENCE_TYPE,
			bool IsTolMaxMinSame, ref double TextStringSize, ref double[] TolText, ref ArrayList TolUpperLowerText, ref ArrayList TolUpperLowerTextVal)
		{
			double dAngle = 0;
			dAngle = GetAngleofTextDirection();

			//get actual plane vector depends on camera angle change
			double[] dTextPlane = new double[PlaneDetails.Length];
			// Works on a clone so that rotating for the camera angle never changes PlaneDetails
			// itself.
			dTextPlane = (double[])PlaneDetails.Clone();

			// Only a positive angle rotates the plane; zero or a negative angle leaves the clone
			// equal to PlaneDetails.
			if (dAngle > 0)
			{
				GlUtility.ApplyAngle4TransformationMatrix(dAngle,
					this.PlaneDetails, ref dTextPlane);
			}

			switch (drariNix_TOLERENCE_TYPE)
			{
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_PLUSMINUSSYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_SYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_NEGATIVEPOSITIVEASYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_ASYMMETRIC:
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_LIMITANDFIT:
					{
						// TolText keeps the start point before any shift, for the main value,
						// because the unequal-limit branch below moves TextSartLocation itself.
						TolText[0] = TextSartLocation[0];
						TolText[1] = TextSartLocation[1];
						TolText[2] = TextSartLocation[2];

						if (IsTolMaxMinSame)
						{
							double[] dTempSignText = new double[3];

							double[] dTempText = new double[3];


							// The single ± sign goes after the main text plus spacing, and its
							// value one symbol width further along the same line.
							Vector.FindEndPoint(TextSartLocation,
								TextStringSize + GlUtility.GL3DSpacing, HorizontalDirection, dTempSignText);
							Vector.FindEndPoint(dTempSignText,
								GlUtility.GL3DSymbolWidth, HorizontalDirection, dTempText);

							TolUpperLowerText.Add(dTempSignText);
							TolUpperLowerTextVal.Add(dTempText);


							dTempSignText = null;
							dTempText = null;
						}
						else
						{
							// Moves the caller's array in place past the main text width plus
							// spacing. All upper and lower points below are measured from this
							// shifted point.
							Vector.FindEndPoint(TextSartLocation,
								TextStringSize + GlUtility.GL3DSpacing, HorizontalDirection, TextSartLocation);

							double[] dUpperSignText = new double[3];
							double[] dUpperText = new double[3];


							// When IsDecimal is 0 the limits sit a full text height plus spacing
							// from the baseline; other formats use half a height, which packs them
							// closer.
							if (drarinixDimeTextFormat.IsDecimal == 0)
							{
								// The upper sign is offset along the rotated plane's second axis.
								// Its value moves one symbol width horizontally, then the same
								// vertical distance along VerticalOppositeDir.
								GlUtility.TransFormPointThroPlane(TextSartLocation, dTextPlane, 0,
									(GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing), 0, ref dUpperSignText);


								Vector.FindEndPoint(TextSartLocation, GlUtility.GL3DSymbolWidth, HorizontalDirection, dUpperText);

								Vector.FindEndPoint(dUpperText, GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing,
									VerticalOppositeDir, dUpperText);

							}
							else
							{
								GlUtility.TransFormPointThroPlane(TextSartLocation, dTextPlane, 0,
									(GlUtility.GL3DTextHeight / 2 + GlUtility.GL3DSpacing), 0, ref dUpperSignText);


								Vector.FindEndPoint(TextSartLocation, GlUtility.GL3DSymbolWidth, HorizontalDirection, dUpperText);

								Vector.FindEndPoint(dUpperText, GlUtility.GL3DTextHeight / 2 + GlUtility.GL3DSpacing,
									VerticalOppositeDir, dUpperText);


							}
							// Index 0 holds the upper pair, which DrawValueAndTolerenceData fills
							// with the limit in its element 0.
							TolUpperLowerText.Add(dUpperSignText);
							TolUpperLowerTextVal.Add(dUpperText);

							dUpperSignText = null;
							// Fresh arrays are needed because the lists keep references to the
							// arrays just added, and reusing them would overwrite the upper
							// points.
							dUpperSignText = new double[3];


							dUpperText = null;
							dUpperText = new double[3];

							if (drarinixDimeTextFormat.IsDecimal == 0)
							{
								// The lower sign uses the negated offset, and its value moves a
								// text height plus two spacings along VerticalDirection.
								GlUtility.TransFormPointThroPlane(TextSartLocation, dTextPlane, 0,
									(GlUtility.GL3DTextHeight + GlUtility.GL3DSpacing) * -1, 0,
									ref dUpperSignText);

								Vector.FindEndPoint(TextSartLocation,
									GlUtility.GL3DSymbolWidth, HorizontalDirection, dUpperText);

								Vector.FindEndPoint(dUpperText,
									(GlUtility.GL3DTextHeight + (GlUtility.GL3DSpacing * 2)),
									VerticalDirection, dUpperText);
							}
							else
							{
								// For a non-zero IsDecimal, the lower sign sits half a height down
								// and its value half a height plus one spacing along
								// VerticalDirection.
								GlUtility.TransFormPointThroPlane(TextSartLocation, dTextPlane, 0,
									((GlUtility.GL3DTextHeight / 2) * -1), 0,
									ref dUpperSignText);

								Vector.FindEndPoint(TextSartLocation,
									GlUtility.GL3DSymbolWidth, HorizontalDirection, dUpperText);

								Vector.FindEndPoint(dUpperText,
									(GlUtility.GL3DTextHeight / 2 + GlUtility.GL3DSpacing),
									VerticalDirection, dUpperText);

							}

							TolUpperLowerText.Add(dUpperSignText);
							TolUpperLowerTextVal.Add(dUpperText);

							dUpperSignText = null;
							dUpperText = null;
						}
						break;
					}
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_UNILATERAL:
					{
						// Unilateral adds only value positions. TolText sits half a text height
						// along VerticalOppositeDir, and no sign positions are added.
						Vector.FindEndPoint(TextSartLocation,
							GlUtility.GL3DTextHeight / 2,
							VerticalOppositeDir, TolText);

						double[] dTempEndPoint = new double[3];

						// The max position is two text heights (IsDecimal 0) or two spacings along
						// VerticalOppositeDir from the start.
						if (drarinixDimeTextFormat.IsDecimal == 0)
						{
							Vector.FindEndPoint(TextSartLocation,
								GlUtility.GL3DTextHeight * 2,
								VerticalOppositeDir, dTempEndPoint);
						}
						else
						{
							// 2 *spacing
							Vector.FindEndPoint(TextSartLocation,
								(2 * GlUtility.GL3DSpacing), VerticalOppositeDir, dTempEndPoint);
						}

						TolUpperLowerTextVal.Add(dTempEndPoint);

						dTempEndPoint = null;

						// A new array again, because the list still refers to the previous one.
						dTempEndPoint = new double[3];

						if (drarinixDimeTextFormat.IsDecimal == 0)
						{
							// The min position mirrors the max, on the VerticalDirection side.
							Vector.FindEndPoint(TextSartLocation,
								GlUtility.GL3DTextHeight * 2,
								VerticalDirection, dTempEndPoint);
						}
						else
						{
							Vector.FindEndPoint(TextSartLocation,
								(2 * GlUtility.GL3DSpacing), VerticalDirection, dTempEndPoint);
						}

						TolUpperLowerTextVal.Add(dTempEndPoint);
						break;
					}
				case DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_TYPE_NOMINALVALUE:
					{
						double[] dTempEnd = new double[3];

						TolText[0] = TextSartLocation[0];
						TolText[1] = TextSartLocation[1];
						TolText[2] = TextSartLocation[2];

						// Nominal type gets one position, right after the main text width plus
						// spacing. Types not listed in this switch add no positions.
						Vector.FindEndPoint(TextSartLocation, TextStringSize + GlUtility.GL3DSpacing, HorizontalDirection, dTempEnd);


						TolUpperLowerTextVal.Add(dTempEnd);

						break;
					}

			}
		}

		/// <summary>
		/// Draw Callout
		/// </summary>
		private void DrawDimensionTextCallout(ESCCEDimensionTextInfo drariNixDimensionTextInfo, ESCCEDimensionTolerenceInfo drariNixDimensionTolerenceInfo, ArrayList[] DimStringColl, bool IsMainText, DRARINIX_DIMENSION_DUAL_TEXTPOSITION DualTextPos, ArrayList CornerPoints)
		{
			// The corner fields are allocated here when null, so that CopyPoint and FindEndPoint
			// have arrays to write into.
			if (this.LeftBottom == null)
				this.LeftBottom = new double[3];
			if (this.LeftTop == null)
				this.LeftTop = new double[3];
			if (this.RightBottom == null)
				this.RightBottom = new double[3];
			if (this.RightTop == null)
				this.RightTop = new double[3];

			this.m_DRARINIXCalloutType = drariNixDimensionTextInfo.DimFrameDet.DimFrameType;
			double dMaxTxtWidth = 0;
			double dMaxTxtHeight = 0;
			double dMaxTxtDepth = 0;


			// The bottom-left corner starts at the callout location, pulled back one spacing
			// opposite the horizontal direction and half a spacing along VerticalDirection as a
			// margin.
			CopyPoint(this.m_dCalloutLocation, ref this.LeftBottom);
			Vector.FindEndPoint(LeftBottom, GlUtility.GL3DSpacing, this.HorizontalOppositeDir, LeftBottom);
			Vector.FindEndPoint(LeftBottom, GlUtility.GL3DSpacing / 2, this.VerticalDirection, LeftBottom);


			if (DimStringColl != null && DimStringColl.Length > 0)
			{
				for (int iLineIndex = 0; iLineIndex < DimStringColl.Length; iLineIndex++)
				{
					for (int iStringInLine = 0; iStringInLine < DimStringColl[iLineIndex].Count; iStringInLine++)
					{
						// Dual text first moves LeftBottom to its own start position, and the
						// measurement below uses that point.
						if (!IsMainText)
						{
							GetDimensionTextStartPosition(LeftBottom, DualTextPos,
								  IsMainText, DimStringColl[iLineIndex], ref LeftBottom);
						}
						ArrayList strText = new ArrayList();
						strText.Add((ESUSERSTRING)DimStringColl[iLineIndex][iStringInLine]);
						FindOpenGlTextWidthHeight(strText, ref dMaxTxtWidth,
							ref dMaxTxtHeight, ref dMaxTxtDepth);
						// The inner loop stops after its first pass, so only the first string of
						// each non-empty line is measured.
						if (iStringInLine == 0)
							break;
					}
				}
			}



			// Box height is the measured text height plus half a spacing, and width is the text
			// width plus one spacing. For example, a width of 20 with a spacing of 2 puts
			// RightBottom 22 units from LeftBottom.
			Vector.FindEndPoint(LeftBottom,
				dMaxTxtHeight + (GlUtility.GL3DSpacing / 2), this.VerticalOppositeDir, LeftTop);
			Vector.FindEndPoint(LeftTop, dMaxTxtWidth + GlUtility.GL3DSpacing,
				this.HorizontalDirection, RightTop);
			Vector.FindEndPoint(LeftBottom, dMaxTxtWidth + GlUtility.GL3DSpacing,
				this.HorizontalDirection, RightBottom);



			// Only these three text groups draw a frame, and each passes null corners, so the box
			// just computed is used. Other groups draw nothing.
			switch (drariNixDimensionTextInfo.DimFrameDet.DimTextGroupDet)
			{
				case DRARINIX_DIMENSION_TEXTGROUP_DET.DRARINIX_DIM_TEXTGROUP_MAIN:
				case DRARINIX_DIMENSION_TEXTGROUP_DET.DRARINIX_DIM_TEXTGROUP_MAIN_DUAL:
				case DRARINIX_DIMENSION_TEXTGROUP_DET.DRARINIX_DIM_TEXTGROUP_DUAL:
					DrawDimensionCallout(drariNixDimensionTextInfo.DimFrameDet.DimTextFrameDet,
						null);
					break;
			}



		}

		/// <summary>
		/// Draw the dimension callout
		/// </summary>
		/// <param name="drariNix_DIMENSION_TEXTFRAME_DET">dimension text frame info</param>
		/// <param name="CornerPoints">corner point of the callout for gl display</param>
		private void DrawDimensionCallout(
			DRARINIX_DIMENSION_TEXTFRAME_DET drariNix_DIMENSION_TEXTFRAME_DET, ArrayList CornerPoints)
		{
			// Value-only and value-with-tolerance frames are drawn from the corner fields as they
			// already are.
			switch (drariNix_DIMENSION_TEXTFRAME_DET)
			{
				case DRARINIX_DIMENSION_TEXTFRAME_DET.DRARINIX_DIM_TEXTFRAME_VALUE:
				case DRARINIX_DIMENSION_TEXTFRAME_DET.DRARINIX_DIM_TEXTFRAME_VALUETOLERENCE:
					DrawCalloutSymbol();
					break;
				case DRARINIX_DIMENSION_TEXTFRAME_DET.DRARINIX_DIM_TEXTFRAME_VALUETOLERENCETEXT:
					// Corners passed in replace the computed box, read in the order LeftTop,
					// LeftBottom, RightBottom, RightTop, so a non-empty list needs at least four
					// entries. Other frame types draw nothing.
					if (CornerPoints != null && CornerPoints.Count > 0)
					{
						double[] dLeftTop = (double[])CornerPoints[0];
						double[] dLeftBottom = (double[])CornerPoints[1];
						double[] dRightBottom = (double[])CornerPoints[2];
						double[] dRightTop = (double[])CornerPoints[3];

						CopyPoint(dLeftTop, ref this.LeftTop);
						CopyPoint(dLeftBottom, ref this.LeftBottom);
						CopyPoint(dRightBottom, ref this.RightBottom);
						CopyPoint(dRightTop, ref this.RightTop);
					}
					DrawCalloutSymbol();
					break;
			}
		}



		/// <summary>
		/// Collect user strings in array list
		/// </summary>
		/// <param name="eSCCEPMITextData">PMI text data</param>
		/// <param name="UserStringList">the array list of user strings</param>
		private unsafe void CollectUserStringInArrayList(ESCCEPMITextData eSCCEPMITextData, ref ArrayList UserStringList)
		{
			// Flattens every line into one list, with one ESUSERSTRING for each string in each
			// line.
			if (eSCCEPMITextData.CCEPMIText_NoLInes > 0)
			{
				for (int iLineIndex = 0; iLineIndex < eSCCEPMITextData.CCEPMIText_NoLInes; iLineIndex++)
				{
					// A line with no strings still adds an empty ESUSERSTRING, so every line adds
					// at least one entry to the list.
					if (eSCCEPMITextData.CCEPMIText_DataInLineCollection[iLineIndex].CCEPMIText_NoString > 0)
					{
						for (int iStringInLine = 0; iStringInLine < eSCCEPMITextData.CCEPMIText_DataInLineCollection[iLineIndex].CCEPMIText_NoString; iStringInLine++)
						{
							// The entry is built from the Length and StringData members of the
							// string's DRARINIX_PMIText_UserDataCollection, in that order.
							UserStringList.Add(new ESUSERSTRING(eSCCEPMITextData.CCEPMIText_DataInLineCollection[iLineIndex].CCEPMIText_StringCollection[iStringInLine].DRARINIX_PMIText_UserDataCollection.Length,
								eSCCEPMITextData.CCEPMIText_DataInLineCollection[iLineIndex].CCEPMIText_StringCollection[iStringInLine].DRARINIX_PMIText_UserDataCollection.StringData));
						}
					}
					else
						UserStringList.Add(new ESUSERSTRING(string.Empty, string.Empty));

				}
			}
		}

		/// <summary>
		/// Collect Tolerence Text 
		/// </summary>
		/// <param name="eSCCEDimensionTolerenceInfo">DRARINIX Dimension Tolerence info</param>
		/// <returns>the Tolerence text values</returns>
		private unsafe ArrayList[] CollectTolerenceText(ESCCEDimensionTolerenceInfo eSCCEDimensionTolerenceInfo)
		{
			// Stays null when there are no tolerance lines; DrawValueAndTolerenceData checks for
			// null before using it.
			ArrayList[] StrTolText = null;
			if (eSCCEDimensionTolerenceInfo.NoTolTextLine > 0)
			{
				StrTolText = new ArrayList[eSCCEDimensionTolerenceInfo.NoTolTextLine];

				for (int iLineIndex = 0; iLineIndex < eSCCEDimensionTolerenceInfo.NoTolTextLine; iLineIndex++)
				{
					// Every slot gets a list, and it stays empty when that line has no text, so
					// callers can index any slot without a null check.
					StrTolText[iLineIndex] = new ArrayList();

					if (eSCCEDimensionTolerenceInfo.TolTextLineCollection[iLineIndex].CCEPMIText_NoLInes > 0)
					{
						CollectUserStringInArrayList(eSCCEDimensionTolerenceInfo.TolTextLineCollection[iLineIndex], ref StrTolText[iLineIndex]);
					}
				}
			}
			return StrTolText;
		}

		/// <summary>
		/// Collect Dimension Text 
		/// </summary>
		/// <param name="drariNixDimensionTextInfo">DRARINIX Dimension text info</param>
		/// <returns>the dimension text values</returns>
		private unsafe ArrayList[] CollectDimensionText(ESCCEDimensionTextInfo drariNixDimensionTextInfo)
		{
			// Stays null when NoText is zero or less; otherwise there is one list per text entry,
			// empty when that entry has no lines.
			ArrayList[] StrDimText = null;
			if (drariNixDimensionTextInfo.NoText > 0)
			{
				StrDimText = new ArrayList[drariNixDimensionTextInfo.NoText];

				for (int iLineIndex = 0; iLineIndex < drariNixDimensionTextInfo.NoText; iLineIndex++)
				{
					StrDimText[iLineIndex] = new ArrayList();

					if (drariNixDimensionTextInfo.DimTextCollection[iLineIndex].CCEPMIText_NoLInes > 0)
					{
						CollectUserStringInArrayList(drariNixDimensionTextInfo.DimTextCollection[iLineIndex], ref StrDimText[iLineIndex]);
					}
				}
			}
			return StrDimText;
		}

		/// <summary>
		/// Sort and draw the tolerence values
		/// </summary>
		/// <param name="drarinixDimeTextFormat">DRARINIX dimension text format</param>
		/// <param name="TextSartLocation">text start location</param>
		/// <param name="TextArrayList">the arraylist of text value</param>
		/// <param name="eSCCEDimensionTolerenceInfo">tolerence info</param>
		/// <param name="MainTextWidth">main text width</param>
		private void SortandDrawDimensionalTolerenceValue(ESCCEDimensionTextFormat drarinixDimeTextFormat,
			double[] TextSartLocation,
			ArrayList TextArrayList, ESCCEDimensionTolerenceInfo eSCCEDimensionTolerenceInfo,
			ref double MainTextWidth)
		{

			// Nothing is drawn and MainTextWidth is left unchanged unless tolerance is flagged and
			// a start location is given.
			if (eSCCEDimensionTolerenceInfo.HasTolerence == (int)DRARINIX_HASTOLERENCE.DRARINIX_HasTolerence_TRUE &&
				TextSartLocation != null)
			{
				double[] dTolDataValue = new double[3];
				ArrayList[] TolerenceText = CollectTolerenceText(eSCCEDimensionTolerenceInfo);
				// The order is swapped on purpose: TolerenceValue[1] becomes element 0 and is
				// drawn in the upper position, and TolerenceValue[0] goes to the lower one.
				// Element 2 carries the width to skip past and comes back advanced.
				dTolDataValue[0] = eSCCEDimensionTolerenceInfo.TolerenceValue[1];
				dTolDataValue[1] = eSCCEDimensionTolerenceInfo.TolerenceValue[0];
				dTolDataValue[2] = MainTextWidth;

				bool bRetTol = DrawValueAndTolerenceData(drarinixDimeTextFormat, eSCCEDimensionTolerenceInfo.DimTolType,
					TextSartLocation, TextArrayList,
					ref dTolDataValue, TolerenceText);

				// When the tolerance type is not handled, the main text is still drawn at the
				// start location with the default tolerance type.
				if (!bRetTol)
				{
					float[] fPMIColor = new float[4];

					fPMIColor[0] = (float)this.CalloutColor.Red;
					fPMIColor[1] = (float)this.CalloutColor.Green;
					fPMIColor[2] = (float)this.CalloutColor.Blue;
					fPMIColor[3] = (float)1;

					CollectTextWithPrecisionDisplaySame(TextSartLocation, TextArrayList, drarinixDimeTextFormat, fPMIColor, default(DRARINIX_TOLERENCE_TYPE));
					fPMIColor = null;
				}
				// Passes the advanced width back so the caller can place the text that follows.
				MainTextWidth = dTolDataValue[2];
			}


		}
	}
}
