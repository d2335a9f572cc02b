/*
 * Exposes a multiline text XML node whose Line children each hold one line in a Value attribute.
 * The count and the indexed getter both query those children again on every call, so they reflect
 * the current XML.
 */
using UnifiedInterop;
using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Summary description for PMIMultiLineText.
    /// </summary>
    public class PMIMultiLineText : IPMIMultiLineText
    {
        public XmlNode MultilineTextNode;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PMIMultiLineText(XmlNode MultilineTextNode_in)
        {
            MultilineTextNode = MultilineTextNode_in; 
        }

        /// <summary>
        /// Adds a text line.
        /// </summary>
        public unsafe void AddTextLine(sbyte* Text)
        {
            
        }

        /// <summary>
        /// Gets line count.
        /// </summary>
        public unsafe void GetTextLinesCount(int* TextLinesCount)
        {
            int Count = 0;

            // Writes the number of Line children through the caller's pointer, which must point to
            // writable memory.
            XmlNodeList LineList = MultilineTextNode.SelectNodes("Line");
            if (LineList != null)
            {
                Count = LineList.Count;
            }

            *TextLinesCount = Count;

        }

        /// <summary>
        /// Gets text 
        /// </summary>
        public string GetTextLineAt(int index)
        {
            string retText = string.Empty;
            XmlNodeList LineList = MultilineTextNode.SelectNodes("Line");
            if (LineList != null)
            {
                // index must be below the count from GetTextLinesCount and the Line must carry
                // Value; otherwise this throws.
                retText = LineList[index].Attributes["Value"].Value;
            }

            return retText;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the public AddTextLine.
        /// </summary>
        unsafe void IPMIMultiLineText.AddTextLine(sbyte* Text_in)
        {
            AddTextLine(Text_in);
        }
    }
}
