/*
 * Builds a pocket description from a property table keyed by display names, turning text values
 * into doubles and space-separated text into three-element vectors. The static factory creates an
 * instance, runs the shared base parser for depth, taper angle, floor radius, position, direction
 * and horizontal centerline direction, and then reads the diameter. Any key missing from the table
 * leaves its field at zero. The shared parser is protected so that derived pocket shapes can run
 * it on their own instances.
 */
namespace DRARINIX.MelveTor
{
    using System;
    using System.Collections;

    public class CylindricalPocket
    {
        // Member variables.
        public double[] Position = new double[3];
        /// <summary>
        /// Direction and the horizontal centerline direction are filled component by component from
        /// space-separated text, and a missing key leaves all three components at zero.
        /// </summary>
        public double[] Direction = new double[3];
        public double[] HorCenterlineDirection = new double[3];
        public double Diameter, Depth, TaperAngle, FloorRadius;

        #region Constructor

        public CylindricalPocket()
        {
            
        }

        #endregion

        /// <summary>
        /// Get Cylindrical Pocket Parameters.
        /// </summary>
        public static CylindricalPocket GetCylPocketParameters(SortedList propertyTable)
        {
            CylindricalPocket cylPocketObj = new CylindricalPocket();

            GetBasicPocketParameters(cylPocketObj, propertyTable);

            // The diameter is read only from the entry under this exact key; without it Diameter
            // stays zero.
            if (propertyTable.Contains("Rectangular Pocket Diameter"))
            {
                cylPocketObj.Diameter = Convert.ToDouble(propertyTable["Rectangular Pocket Diameter"]);
            }

            return cylPocketObj;
        }

        /// <summary>
        /// Get Basic Pocket Parameters.
        /// </summary>
        protected static void GetBasicPocketParameters(CylindricalPocket pocketObj, SortedList propertyTable)
        {
           

            if (propertyTable.Contains("Pocket Depth"))
            {
                  pocketObj.Depth = Convert.ToDouble(propertyTable["Pocket Depth"]);
            }

            if (propertyTable.Contains("Taper Angle"))
            {
                pocketObj.TaperAngle = Convert.ToDouble(propertyTable["Taper Angle"]);
            }
            

            if (propertyTable.Contains("Floor Radius"))
            {
                   pocketObj.FloorRadius = Convert.ToDouble(propertyTable["Floor Radius"]);
            }

            if (propertyTable.Contains("Pocket Position"))
            {
                // The text is split on single spaces, and each token is converted in order into
                // the next slot, so "10 20 5" gives Position {10, 20, 5}.
                string[] tempPos = propertyTable["Pocket Position"].ToString().Split(' ');

                for (int i = 0; i < tempPos.Length; ++i)
                {
                    pocketObj.Position[i] = Convert.ToDouble(tempPos[i]);
                }
            }

            if (propertyTable.Contains("Direction"))
            {
                string[] tempDir = propertyTable["Direction"].ToString().Split(' ');

                for (int i = 0; i < tempDir.Length; ++i)
                {
                    pocketObj.Direction[i] = Convert.ToDouble(tempDir[i]);
                }
            }

            if (propertyTable.Contains("HorizontalCenterLineDirection"))
			{
				string[] hcLineDir = propertyTable["HorizontalCenterLineDirection"].ToString().Split(' ');

				for (int i = 0; i < hcLineDir.Length; ++i)
				{
					pocketObj.HorCenterlineDirection[i] = Convert.ToDouble(hcLineDir[i]);
				}
			}
		}
    }
}
