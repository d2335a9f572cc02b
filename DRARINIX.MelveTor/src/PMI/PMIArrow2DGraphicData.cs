/*
 * Wraps an XML element that describes a two-dimensional arrow and exposes its type, size,
 * semi-included angle, position and direction. Type, size and angle are attributes, while position
 * and direction are space-separated number lists in Position and Direction child elements. Values
 * are parsed with XMLUtil.ParseCoordinate and narrowed from double to float. Each array getter has
 * a pointer overload that copies up to two values into a caller buffer for interop callers.
 * Setters only update nodes and attributes that are already present, so writes to an element that
 * lacks them are dropped without notice.
 */
using System;

using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIArrow2DGraphicData : PMIGraphicData, UnifiedInterop.IPMIArrow2DGraphicData
    {
        /// <summary>
        /// The same node is also handed to the PMIGraphicData constructor. Every member in this
        /// class reads through this field.
        /// </summary>
        internal System.Xml.XmlNode Arrow2DGraphicDataNode = null;
        public PMIArrow2DGraphicData(System.Xml.XmlNode polylineNode)
                                        : base(polylineNode)
        {
            this.Arrow2DGraphicDataNode = polylineNode;
        }

        /// <summary>
        /// DOUBLE_OPEN is both the default for a missing attribute and the result for any unlisted
        /// word, so a return of DOUBLE_OPEN does not prove the attribute says "Double_Open".
        /// Matching is case-sensitive.
        /// </summary>
        public UnifiedInterop.PMIARROWTYPE GetArrowType()
        {
            UnifiedInterop.PMIARROWTYPE retVal = UnifiedInterop.PMIARROWTYPE.DOUBLE_OPEN;
            if(this.Arrow2DGraphicDataNode.Attributes["ArrowType"] != null)
            {
                string pmiArrowType = this.Arrow2DGraphicDataNode.Attributes["ArrowType"].Value;
                switch (pmiArrowType)
                {
                    case "Blanked":
                        {
                            retVal = UnifiedInterop.PMIARROWTYPE.BLANKED;
                        }
                        break;
                    case "Double_Open":
                        {
                            retVal = UnifiedInterop.PMIARROWTYPE.DOUBLE_OPEN;
                        }
                        break;
                    case "Filled":
                        {
                            retVal = UnifiedInterop.PMIARROWTYPE.FILLED;
                        }
                        break;
                    case "UnFilled":
                        {
                            retVal = UnifiedInterop.PMIARROWTYPE.UNFILLED;
                        }
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns 0 when Size is absent. The parsed double is cast to float, so values beyond
        /// float precision are rounded.
        /// </summary>
        public float GetArrowSize()
        {
            System.Xml.XmlAttribute sizeAttri = this.Arrow2DGraphicDataNode.Attributes["Size"];
            float size = 0;
            if(sizeAttri != null)
            {
                size = (float)XMLUtil.ParseCoordinate(this.Arrow2DGraphicDataNode.Attributes["Size"].Value);    
            }
            
            return size;
        }

        public float GetSemiIncludedAngle()
        {
            float angle = 0;            
            if(this.Arrow2DGraphicDataNode.Attributes["SemiIncludedAngle"] != null)
            {
                angle = (float)XMLUtil.ParseCoordinate(this.Arrow2DGraphicDataNode.Attributes["SemiIncludedAngle"].Value);    
            }

            
            return angle;
        }

        /// <summary>
        /// Copies at most the first two parsed values, so Position_out needs room for two floats. A
        /// missing Position element leaves the buffer untouched. GetArrowDirection below uses the
        /// same rule.
        /// </summary>
        public unsafe void GetArrowPosition(ref float* Position_out)
        {            
            float[] positions = this.GetArrowPosition();
            if(positions != null)
            {
                int count = Math.Min(positions.Length, 2);
                for (int i = 0; i < count; i++ )
                {
                    Position_out[i] = positions[i];
                }
                
            }
        }

        /// <summary>
        /// Splits on single spaces and parses every token, so the array length equals the token
        /// count. Text with two tokens gives two elements, and doubled or trailing spaces add extra
        /// tokens that are still passed to ParseCoordinate.
        /// </summary>
        public float[] GetArrowPosition()
        {

            float[] positions = null;
            System.Xml.XmlNode PositionNode = this.Arrow2DGraphicDataNode.SelectSingleNode("Position");
            if (PositionNode != null)
            {
                string[] values = PositionNode.InnerText.Split(' ');
                int length = values.GetLength(0);
                positions = new float[length];
                for (int i = 0; i < length; i++)
                {
                    positions[i] = (float)XMLUtil.ParseCoordinate(values[i]);
                }
                
            }
            
            return positions;
        }

        public unsafe void GetArrowDirection(ref float* Direction_out)
        {
            float[] directions = this.GetArrowDirection();
            if (directions != null)
            {
                int count = Math.Min(directions.Length, 2);
                for (int i = 0; i < count; i++)
                {
                    Direction_out[i] = directions[i];
                }
            }
        }

        /// <summary>
        /// Applies the same splitting and parsing as GetArrowPosition to the Direction element, so
        /// its length also follows the token count.
        /// </summary>
        public float[] GetArrowDirection()
        {

            float[] directions = null;
            System.Xml.XmlNode DirectionNode = this.Arrow2DGraphicDataNode.SelectSingleNode("Direction");
            if (DirectionNode != null)
            {
                string[] values = DirectionNode.InnerText.Split(' ');
                int length = values.GetLength(0);
                directions = new float[length];
                for (int i = 0; i < length; i++)
                {
                    directions[i] = (float)XMLUtil.ParseCoordinate(values[i]);
                }
            }

            return directions;
        }

        /// <summary>
        /// Writes the exact words GetArrowType matches. An enum value outside the four listed cases
        /// leaves typeStr empty, which GetArrowType then reads back as DOUBLE_OPEN.
        /// </summary>
        public void SetArrowType(UnifiedInterop.PMIARROWTYPE Type_in)
        {
            System.Xml.XmlAttribute arrowTypeAttrib = this.Arrow2DGraphicDataNode.Attributes["ArrowType"];
            if(arrowTypeAttrib != null)
            {
                string typeStr = string.Empty;
                switch (Type_in)
                {
                    case UnifiedInterop.PMIARROWTYPE.BLANKED:
                        typeStr = "Blanked";
                        break;
                    case UnifiedInterop.PMIARROWTYPE.DOUBLE_OPEN:
                        typeStr = "Double_Open";
                        break;
                    case UnifiedInterop.PMIARROWTYPE.FILLED:
                        typeStr = "Filled";
                        break;
                    case UnifiedInterop.PMIARROWTYPE.UNFILLED:
                        typeStr = "UnFilled";
                        break;
                }
                arrowTypeAttrib.Value = typeStr;
            }
        }

        /// <summary>
        /// Only an existing Size attribute is updated; otherwise nothing changes.
        /// SetSemiIncludedAngle below follows the same rule.
        /// </summary>
        public void SetArrowSize(float Size_in)
        {
            System.Xml.XmlAttribute ArrowSizeAttribute = this.Arrow2DGraphicDataNode.Attributes["Size"];
            if(ArrowSizeAttribute != null)
            {
                ArrowSizeAttribute.Value = Size_in.ToString();    
            }
        }

        public void SetSemiIncludedAngle(float Angle_in)
        {
            System.Xml.XmlAttribute AngleAttribute = this.Arrow2DGraphicDataNode.Attributes["SemiIncludedAngle"];
            if(AngleAttribute != null)
            {
                AngleAttribute.Value = Angle_in.ToString();    
            }
        }

        /// <summary>
        /// Reads exactly two floats from Direction_in and stores them as "x y". SetArrowPosition
        /// does the same for Position.
        /// </summary>
        public unsafe void SetArrowDirection(float* Direction_in)
        {
            System.Xml.XmlNode DirectionNode = this.Arrow2DGraphicDataNode.SelectSingleNode("Direction");
            if(DirectionNode != null)
            {
                DirectionNode.InnerText = Direction_in[0].ToString() + " " + Direction_in[1].ToString();
            }
        }

        public unsafe void SetArrowPosition(float* Position_in)
        {
            System.Xml.XmlNode PositionNode = this.Arrow2DGraphicDataNode.SelectSingleNode("Position");
            if (PositionNode != null)
            {
                PositionNode.InnerText = Position_in[0].ToString() + " " + Position_in[1].ToString(); 
            }
        }

    }
}
