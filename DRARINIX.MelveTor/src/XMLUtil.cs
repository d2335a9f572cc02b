using System;
using System.Collections;
using Xml = System.Xml;
using System.Text;

namespace DRARINIX.MelveTor
{
	/// <summary>
	/// This class has static methods intended for xml parsing
	/// </summary>
	public class XMLUtil
	{
		/// <summary>
		/// Element of one entity in a collection keyed by DataID (a sheet's TransformedEntities, the
		/// Overrides of a detail document).
		/// </summary>
		public const string ChildNode = "ChildNode";

		/// <summary>
		/// Splits str at each seperator and converts every piece by typecode. Only Int32 and Double
		/// are added, so any other type code gives an empty list. An empty string also gives an
		/// empty list, and empty pieces between consecutive separators are skipped.
		/// </summary>
		public static ArrayList ParseStringToValues(String str, char seperator, System.TypeCode typecode)
		{
			ArrayList valueList = new ArrayList();
			
			String remainingString = str;
			
			int seperatorLen = 0;

			while(remainingString.Length > 0)
			{
				int nextSeperator = remainingString.IndexOf(seperator);
				String value;
				if(nextSeperator == -1)
				{
					value = remainingString.Substring(0, remainingString.Length);
				}
				else
				{
					value = remainingString.Substring(0, nextSeperator);
				}

				if (value.Length > 0)
				switch (typecode)
				{
					case (System.TypeCode.Int32):
					{
						valueList.Add(System.Convert.ToInt32(value));
						break;
					}
					case (System.TypeCode.Double):
					{
						valueList.Add(ParseCoordinate(value));
						break;
					}
				}

				if(nextSeperator != -1)
				{
					// seperatorLen is 0 here, so this removes the piece and its separator: "1,2"
					// leaves "2".
					remainingString = remainingString.Remove(0, nextSeperator + 1 - seperatorLen);
				}
				else
				{
					remainingString = "";
				}
			}
			return valueList;
		}

		//example: Color(0.5, 0.5, 0.5)
		public static double[] GetDoublesForColorString(string colorstr)
		{
			if (colorstr != null)
			{
				// Expects three comma-separated numbers between '(' and the last ')'. For example,
				// "Color(0.5, 0.5, 0.5)" gives {0.5, 0.5, 0.5}.
				int index = colorstr.IndexOf('(');
				int commaIndex = colorstr.IndexOf(',');
				int nextCommaIndex = 0;
				double red = ParseCoordinate(colorstr.Substring(index + 1, commaIndex - index - 1));
				nextCommaIndex = colorstr.IndexOf(',', commaIndex + 1);
				double green = ParseCoordinate(colorstr.Substring(commaIndex + 1, nextCommaIndex - commaIndex - 1));
				commaIndex = nextCommaIndex;
				index = colorstr.LastIndexOf(')');
				double blue = ParseCoordinate(colorstr.Substring(commaIndex + 1, index - commaIndex - 1));
				return new double[] { red, green, blue };
			}
			// A null string gives {1, 0, 0}.
			return new double[] { 1, 0, 0 };
		}

		/// <summary>
		/// Reads a number written in the invariant culture, or else in the current one, as older
		/// files hold it.
		/// </summary>
		public static double ParseCoordinate(String str)
		{
			double value;
			if (double.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return Convert.ToDouble(str);
		}

		public static double[] GetDoublesFromString(String str)
		{
			return GetDoublesFromString(str, ' ');
		}

		public static double[] GetDoublesFromString(String str, char delimiterChar)
		{
			if (String.IsNullOrEmpty(str))
			{
				// A null or empty string gives three zeros, not an empty array.
				return new double[3];
			}

			String[] values = str.Split(new char[] { delimiterChar }, StringSplitOptions.RemoveEmptyEntries);

			int lenValues = values.GetLength(0);
			double[] result = new double[lenValues];

			for(int i = 0; i < lenValues; i++)
			{
				result[i] = ParseCoordinate(values[i]);
			}
			return result;
		}

		
		public static String GetProperty(Xml.XmlNode metadataNode, String pname)
		{
			Xml.XmlNodeList proplist = metadataNode.SelectNodes("Property");

			for (int i = 0; i < proplist.Count; i++)
			{
				Xml.XmlAttributeCollection attrib = proplist[i].Attributes;

				// The first attribute is taken as the name and the second as the value, so the
				// attribute order in each Property element matters.
				if (attrib[0].Value == pname)
				{
					return attrib[1].Value;
				}
			}
			//property not found
			return null;
		}


		public static String ConvertDoubleArrayToString(double[] doublearray)
		{
			StringBuilder strbuild = new StringBuilder();

			foreach (double val in doublearray)
			{
				strbuild.AppendFormat("{0} ", val);
			}
			// Trim drops the trailing space, so {1, 2.5} gives "1 2.5".
			return strbuild.ToString().Trim();
		}

		public static string GetTimestamp()
		{
			return DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() +
					DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
		}
	}
}
