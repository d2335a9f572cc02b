/*
 * Draws text as 3D outline glyphs through legacy OpenGL display lists built with
 * wglUseFontOutlines from a GDI font selected into a device context. A constructor flag picks one
 * of two modes. In block mode, 256 lists for codes 0–255 are rebuilt on each SetCurrentDC. In
 * per-character mode, single lists are made on demand by Create3DFontListBase(string) and cached
 * by character code. Callers set the DC and optionally the scaling, then the text and colour, and
 * StartFontDisplay scales the modelview, draws and returns the string's world length.
 * EndFontDisplay deletes the lists and drops the text state.
 */
using DRARINIX.MelveTor.PMI;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.OpenGL;
using static DRARINIX.OpenGL.wgl;
using static DRARINIX.OpenGL.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Class for creating and handling Font rendering in OpenGL
    /// </summary>
    public class DRARINIXFontHandler : IEsFont
    {
        private string m_sDisplayString = string.Empty;
        private string m_sFontType;
        private double m_dFontSize;
        private bool m_bIsUnderlined;
        private FontStyle m_eFontStyle;
        private float[] m_fDisplayColor;
        /// <summary>
        /// First of 256 consecutive list names reserved for block mode. After ListBase is set, code
        /// c draws list base + c.
        /// </summary>
        private int m_3DTextListBase;
        /// <summary>
        /// Stays -1 until SetCurrentDC supplies the device context that outline building needs.
        /// </summary>
        private int m_iCurrentDC = -1;
        /// <summary>
        /// Block-mode metrics, indexed by character code 0–255.
        /// </summary>
        private GLYPHMETRICSFLOAT[] m_glypFloat = null;
        /// <summary>
        /// Used as 2 until GetScalingFactor computes a value from the glyph height.
        /// </summary>
        private double ScalingFactor = 2;
        /// <summary>
        /// Font size is divided by this before scaling. It defaults to 1000.
        /// </summary>
        private double m_dConvertFact;

        /// <summary>
        /// True selects per-character mode, in which no 256-list block is reserved or built.
        /// </summary>
        bool m_bGlyphs4InputTxtOnly;
        /// <summary>
        /// Cached outline list and metrics per character code, filled by
        /// CreateFontOutline_For_GivenChar.
        /// </summary>
        Dictionary<int, DRARINIXGlyph> m_InputTxtDispLstCollectn = new Dictionary<int, DRARINIXGlyph>();
        /// <summary>
        /// Created on the first on-demand glyph and reused for all later ones, so font changes made
        /// afterwards do not reach new glyphs.
        /// </summary>
        private Font m_required3DFont = null;

        /// <summary>
        /// One cached glyph: a single list name and a one-element metrics array.
        /// </summary>
        private struct DRARINIXGlyph
        {
            internal GLYPHMETRICSFLOAT[] m_glypFloatValue;
            internal int m_3DListBaseValue;
        }

        /// <summary>
        /// Always block mode. m_3DTextListBase is 0 on a new instance, so 256 names are reserved
        /// here.
        /// </summary>
        public DRARINIXFontHandler()
        {
            m_sFontType = "Courier New";  // Monospace821 BT doesn't work on windows
            m_dFontSize = 3.5;
            m_bIsUnderlined = false;
            m_eFontStyle = FontStyle.Bold;
            if (m_3DTextListBase == 0)
            {
                m_3DTextListBase = UniqueIDGenerator.GetUniqueTags(256);
            }
            m_dConvertFact = 1000;
        }

        /// <summary>
        /// An empty name falls back to Courier New, "Monospac821 BT" is replaced, and a size of 0
        /// or less becomes 3. Per-character mode leaves m_3DTextListBase at 0.
        /// </summary>
        public DRARINIXFontHandler(string FontType, double FontSize, FontStyle FontStyle, bool IsUnderLined, bool Glyphs4InputTxtOnly = false)
        {
            if (string.IsNullOrEmpty(FontType) == false)
            {
                if (FontType == "Monospac821 BT")  // doesn't work on windows
                {                    
                    m_sFontType = "Microsoft Sans Serif";
                }
                else
                {
                    m_sFontType = FontType;
                }
            }
            else
            {
                m_sFontType = "Courier New";  // Monospace821 BT doesn't work on windows                
            }

            if (FontSize > 0)
            {
                m_dFontSize = FontSize;
            }
            else
            {
                m_dFontSize = 3;
            }
            m_bIsUnderlined = IsUnderLined;
            m_eFontStyle = FontStyle;
            m_bGlyphs4InputTxtOnly = Glyphs4InputTxtOnly;
            if (Glyphs4InputTxtOnly == false)
            {
                if (m_3DTextListBase == 0)
                {
                    m_3DTextListBase = UniqueIDGenerator.GetUniqueTags(256);
                }
            }
            m_dConvertFact = 1000;
        }

        public string FONTNAME
        {
            get { return m_sFontType; }
        }

        public double FONTSIZE
        {
            get { return m_dFontSize; }
        }

        public void SetDisplayText(string DisplayString)
        {
            if (m_sDisplayString !=null)
            {
                m_sDisplayString = null;
            }
            m_sDisplayString = DisplayString;
        }

        /// <summary>
        /// In block mode every call rebuilds all 256 outlines with the new DC. The scaling factor
        /// is computed after that because it reads the fresh metrics.
        /// </summary>
        public void SetCurrentDC(int currentDC, bool bComputeScalingFactor=false)
        {
            m_iCurrentDC = currentDC;
            if (m_bGlyphs4InputTxtOnly == false)
            {
                Create3DFontListBase();
            }

            if (bComputeScalingFactor==true)
            {
                ScalingFactor = GetScalingFactor();
            }
        }

        /// <summary>
        /// Size can only grow, underline can be switched on but not off, and a null name keeps the
        /// current one. No lists are rebuilt here.
        /// </summary>
        public void SetFontDetail(string FontType, double FontSize, FontStyle FontStyle, int IsUnderLined)
        {
            if (FontType != null)
            {
                m_sFontType = FontType;
            }
            if (FontSize > m_dFontSize)
            {
                m_dFontSize = FontSize;
            }
            if (IsUnderLined == 1)
            {
                m_bIsUnderlined = true;
            }
            m_eFontStyle = FontStyle;
        }

        /// <summary>
        /// Returns -1 for an empty string. Otherwise it returns the text's world length. The scale
        /// is (size / conversion factor) × scaling. For example, 3.5 / 1000 × 2 gives 0.007.
        /// </summary>
        public double StartFontDisplay()
        {
            if (m_sDisplayString != string.Empty)
            {
                double lLength = 0;
                // A non-empty cache means the per-character path is used, even if the instance was
                // built in block mode.
                if(m_InputTxtDispLstCollectn.Count > 0)
                {
                    if (m_fDisplayColor != null)
                    {
                        gl.Color4f(m_fDisplayColor[0], m_fDisplayColor[1], m_fDisplayColor[2], m_fDisplayColor[3]);
                    }

                    double lScale = (m_dFontSize / m_dConvertFact) * ScalingFactor;
                    gl.Scalef((float)lScale, (float)lScale, (float)lScale);

                    var lTxt = m_sDisplayString;
                    for (int i = 0; i < lTxt.Length; i++)
                    {
                        int lChar = lTxt[i];
                        if (m_InputTxtDispLstCollectn.ContainsKey(lChar) == false)        // skip chars without a 3d model display list
                        {
                            continue;
                        }

                        var lCData = m_InputTxtDispLstCollectn[lChar];

                        // Codes 0xE000–0xF8FF (private use) are never drawn here, even when
                        // cached, although GlStringLength still counts their advance.
                        if (lChar <= 57343 || lChar >= 63744)
                        {
                            // Culling is off during the call so that glyph faces are drawn
                            // whichever side faces the viewer.
                            gl.Disable(gl.GL_CULL_FACE);
                            gl.CallList((uint)lCData.m_3DListBaseValue);
                            gl.Enable(gl.GL_CULL_FACE);
                        }
                    }

                    lLength = GlStringLength(m_sDisplayString);
                    gl.Scalef((float)(lScale * 1000), (float)(lScale * 1000), (float)(lScale * 1000));
                }
                else
                {
                    if (m_fDisplayColor != null)
                    {
                        gl.Color4f(m_fDisplayColor[0], m_fDisplayColor[1], m_fDisplayColor[2], m_fDisplayColor[3]);
                    }

                    double lScale = (m_dFontSize/m_dConvertFact)*ScalingFactor;

                    gl.Scalef((float)lScale, (float)lScale, (float)lScale);
                    // With the base set, each byte passed to CallLists selects list base + byte.
                    gl.ListBase(m_3DTextListBase);

                    gl.Disable(gl.GL_CULL_FACE);
                    lLength = GlStringLength(m_sDisplayString);
                    gl.CallLists(m_sDisplayString.Length, gl._GL_UNSIGNED_BYTE, m_sDisplayString);
                    gl.Enable(gl.GL_CULL_FACE);

                    gl.Scalef((float)(lScale * 1000), (float)(lScale * 1000), (float)(lScale * 1000));
                }

                return lLength;
            }

            return -1;
        }

        public void SetUnitConversionFactor(double ConvertionFact)
        {
            m_dConvertFact = ConvertionFact;
        }

        /// <summary>
        /// Returns the length of the given string along the X axis (lateral) in 3D World
        /// </summary>
        public double GlStringLength(string Text)
        {
            double lTextLength = 0;

            if(m_bGlyphs4InputTxtOnly == true)
            {
                for (int i = 0; i < Text.Length; i++)
                {
                    int lChar = Text[i];
                    if (m_InputTxtDispLstCollectn.ContainsKey(lChar) == false)        // skip chars without a 3d model display list
                    {
                        continue;
                    }

                    var lCData = m_InputTxtDispLstCollectn[lChar];
                    GLYPHMETRICSFLOAT[] lCharGlypMetrics = lCData.m_glypFloatValue;
                    // Each cache entry holds exactly one metrics element, built for that character
                    // alone.
                    lTextLength += lCharGlypMetrics[0].gmfCellIncX * (m_dFontSize / m_dConvertFact) * ScalingFactor;  //0 is index for charcode to access glypmetrics
                }
            }
            else
            {
                if (Text != null)
                {
                    if (m_glypFloat != null)
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Codes above 255 have no entry in the 256-element metrics table.
                            if (Text[i] <= 255)
                            {
                                lTextLength += (m_glypFloat[(int)Text[i]].gmfCellIncX * (m_dFontSize / m_dConvertFact) * ScalingFactor);
                            }
                        }
                    }
                }
            }

            return lTextLength;
        }

        /// <summary>
        /// Height = black-box height of "A" × size, and the factor = size / height = 1 / black-box
        /// height. A height of 0.5 gives a factor of 2. If no metrics are available, the current
        /// factor is returned unchanged.
        /// </summary>
        public double GetScalingFactor()
        {
            string lText = "A";

            if (m_bGlyphs4InputTxtOnly == false)
            {
                if (m_glypFloat != null)
                {
                    var lTextHeight = (m_glypFloat[(int)lText[0]].gmfBlackBoxY * m_dFontSize);
                    ScalingFactor = m_dFontSize / lTextHeight; // Factor to bring the vector text with font size 1.0
                }
            }
            else
            {
                int lChar = lText[0];
                // Per-character mode builds the outline for "A" first, so a DC must already be
                // set.
                CreateFontOutline_For_GivenChar(lChar);

                var lCData = m_InputTxtDispLstCollectn[lChar];
                GLYPHMETRICSFLOAT[] lCharGlypMetrics = lCData.m_glypFloatValue;
                if(lCharGlypMetrics != null)
                {
                    var lTextHeight = (lCharGlypMetrics[0].gmfBlackBoxY * m_dFontSize);
                    ScalingFactor = m_dFontSize / lTextHeight; // Factor to bring the vector text with font size 1.0
                }
            }
            return ScalingFactor;
        }

        /// <summary>
        /// Counts characters above 255, but only once block-mode metrics exist. Otherwise it
        /// returns 0.
        /// </summary>
        public int GetSymbolCount(string Text)
        {
            int lSymbolCount = 0;

            if (Text != null)
            {
                if (m_glypFloat != null)
                {
                    for (int i = 0; i < Text.Length; i++)
                    {
                        if (Text[i] > 255)
                        {
                            lSymbolCount++;
                        }
                    }
                }
            }

            return lSymbolCount;
        }

        /// <summary>
        /// Builds and caches the outline list for one character. Characters already in the cache
        /// are left alone.
        /// </summary>
        void CreateFontOutline_For_GivenChar(int charUnicodeVal)
        {
            if (m_InputTxtDispLstCollectn.ContainsKey(charUnicodeVal) == true)        // 3d model display list already computed
            {
                return;   
            }

            string sFontPath = m_sFontType;

            // Truncate the font path                
            if (m_sFontType != null)
            {
                sFontPath = TruncateAbsoluteFontName(m_sFontType);
            }
            else
            {
                sFontPath = "Courier New"; // Monospace821 BT doesn't work on windows
                m_eFontStyle = FontStyle.Bold;
            }

            //for 3D text representation
            int L3DTextListBase = 0;
            // Each character gets its own single list name.
            L3DTextListBase = UniqueIDGenerator.GetUniqueTags(1);


            IntPtr hfont = IntPtr.Zero;
            try
            {
                if (m_required3DFont == null)
                {
                    m_required3DFont = new Font(sFontPath, (float)m_dFontSize, m_eFontStyle, GraphicsUnit.Millimeter);
                }
            }
            catch
            {
                sFontPath = "Courier New"; // Monospace821 BT doesn't work on windows

                if (m_required3DFont == null)
                {
                    m_required3DFont = new Font(sFontPath, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
                }
            }

            hfont = m_required3DFont.ToHfont();
            
            GLYPHMETRICSFLOAT[] lglypFloat2 = new GLYPHMETRICSFLOAT[1]; // for extracting 3D display 
            // SelectObject function selects an object into the specified device context (DC). The new object replaces the previous object of the same type.
            SelectObject(m_iCurrentDC, hfont);                                     //## selects desired font and makes DC ready for glyphs extraction
            // Builds one glyph. Deviation 0 and extrusion 0 give flat glyphs, and format 1
            // requests polygons.
            wgl.UseFontOutlines((IntPtr)m_iCurrentDC, charUnicodeVal, 1, L3DTextListBase, 0, 0, 1, lglypFloat2);    //## extracts displaylist and glyphmetrics for the char

            // The list now holds the geometry, so the GDI handle is released. m_required3DFont
            // itself is kept.
            DeleteObject(hfont);

            DRARINIXGlyph lDRARINIXGlyph = new DRARINIXGlyph();
            lDRARINIXGlyph.m_3DListBaseValue = L3DTextListBase;
            lDRARINIXGlyph.m_glypFloatValue = lglypFloat2;
            m_InputTxtDispLstCollectn.Add(charUnicodeVal, lDRARINIXGlyph);
        }
        /// <summary>
        /// Builds outlines for codes 0..255 into the reserved range. m_glypFloat belongs to this
        /// instance, and the most recent call replaces its metrics.
        /// </summary>
        bool Create3DFontListBase()
        {
            string sFontPath = m_sFontType;

            // Truncate the font path                
            if (m_sFontType != null)
            {
                sFontPath = TruncateAbsoluteFontName(m_sFontType);
            }
            else
            {
                sFontPath = "Courier New"; // Monospace821 BT doesn't work on windows
                m_eFontStyle = FontStyle.Bold;
            }

            Font hFont = null;

            try
            {
                // On failure, the code retries Courier New with the same size and style. A second
                // failure propagates.
                hFont = new Font(sFontPath, (float)m_dFontSize, m_eFontStyle, GraphicsUnit.Millimeter);
            }
            catch
            {
                sFontPath = "Courier New"; // Monospace821 BT doesn't work on windows
                hFont = new Font(sFontPath, (float)m_dFontSize, m_eFontStyle, GraphicsUnit.Millimeter);
            }

            m_glypFloat = new GLYPHMETRICSFLOAT[256];
            IntPtr hfont = hFont.ToHfont();
            SelectObject(m_iCurrentDC, hfont);

            // Writes lists base..base+255, replacing what the earlier call built.
            bool bResult = wgl.UseFontOutlines((IntPtr)m_iCurrentDC, 0, 255, m_3DTextListBase, 0, 0, 1, m_glypFloat);
            DeleteObject(hfont);
            hFont.Dispose();
            return bResult;
        }

        /// <summary>
        /// Builds cached outlines for each character of the text. Codes 0xE000–0xF8FF with PMI
        /// symbol text are replaced by the outlines of that text's characters. Other codes get
        /// their own outline.
        /// </summary>
        public bool Create3DFontListBase(string DisplayString)
        {
            bool bRetVal = false;
            string lDispString = DisplayString;

            for (int i = 0; i < lDispString.Length; i++)
            {
                int lChar = lDispString[i];

                // Check if Char belongs to specific range of Private use area.
                if (lChar > 0xdfff && lChar < 0xf900)
                {
                    string lPmiTxtStr = PMIUtilities.GetPUAPmiSymbolText(lChar);
                    if (lPmiTxtStr != null)
                    {
                        string lText = lPmiTxtStr;
                        for (int j = 0; j < lText.Length; j++)
                        {
                            int lCharVal = lText[j];

                            CreateFontOutline_For_GivenChar(lCharVal);
                        }

                        continue;
                    }
                }

                CreateFontOutline_For_GivenChar(lChar);
            }

            return bRetVal;
        }

        /// <summary>
        /// Cuts the "(TrueType)" marker and everything after it, along with a leading space when
        /// present. For example, "Arial Bold (TrueType)" becomes "Arial Bold". Other names are
        /// returned as given.
        /// </summary>
        private string TruncateAbsoluteFontName(string FontName)
        {
            string lFontPath = string.Copy(FontName);
            if (lFontPath.Contains("(TrueType)"))
            {
                var lStartInd = lFontPath.IndexOf(" (TrueType)");

                if (lStartInd == -1)
                {
                    lStartInd = lFontPath.IndexOf("(TrueType)");
                }
                lFontPath = lFontPath.Remove(lStartInd);
                lFontPath.Trim(new char[] { ' ' });
                return lFontPath;
            }
            else
            {
                return lFontPath;
            }
        }

        /// <summary>
        /// Deletes the 256-list block when its first name is a list, then each cached list. The
        /// cache is set to null only when it had entries. The font name, text, colour and metrics
        /// are all cleared.
        /// </summary>
        public void EndFontDisplay()
        {

            if (gl.IsList((uint)m_3DTextListBase))
            {
                gl.DeleteLists((uint)m_3DTextListBase, 256);
            }

            foreach (var data in m_InputTxtDispLstCollectn)
            {
                DRARINIXGlyph lCharData = data.Value;
                if (gl.IsList((uint)lCharData.m_3DListBaseValue))
                {
                    gl.DeleteLists((uint)lCharData.m_3DListBaseValue, 1);
                }

                lCharData.m_glypFloatValue = null;
            }

            if (m_InputTxtDispLstCollectn.Count > 0)
            {
                m_InputTxtDispLstCollectn.Clear();
                m_InputTxtDispLstCollectn = null;
            }

            m_fDisplayColor = null;
            m_sFontType = null;
            m_sDisplayString = null;
            m_glypFloat = null;            
        }

        /// <summary>
        /// A null array leaves the current colour unchanged. The array is copied, so later changes
        /// by the caller have no effect. StartFontDisplay reads four elements, so RGBA is expected.
        /// </summary>
        public void SetDisplayColor(float[] DisplayColor)
        {
            if (DisplayColor == null)
            {
                return;
            }

            if (m_fDisplayColor != null)
            {
                m_fDisplayColor = null;
            }

            m_fDisplayColor = new float[DisplayColor.Length];

            for (int i = 0; i < DisplayColor.Length; i++)
            {
                m_fDisplayColor[i] = DisplayColor[i];
            }
        }
    }
}
