/*
 * Describes a rectangular pocket by adding length, width and corner radius to the cylindrical
 * pocket fields. The factory creates an instance, runs the inherited base parser for depth,
 * angles, position and directions, then reads its three measures from the same property table,
 * leaving zero for any missing key.
 */
using System;
using System.Collections;

namespace DRARINIX.MelveTor
{
    public class RectangularPocket : CylindricalPocket
    {
        // Member variables.        
        public double RecPocketLength, RecPocketWidth, CornerRadius;

        /// <summary>
        /// Get Rectangular Pocket Parameters.
        /// </summary>
        public static RectangularPocket GetRectPocketParameters(SortedList propertyTable)
        {
            RectangularPocket rectPocketObj = new RectangularPocket();

            // The diameter key is not read here, so Diameter stays zero for rectangular pockets
            // built this way.
            GetBasicPocketParameters(rectPocketObj, propertyTable);

            // Length, width and corner radius are each read only when their exact key is present.
            if (propertyTable.Contains("Rectangular Pocket Length"))
            {
                rectPocketObj.RecPocketLength = Convert.ToDouble(propertyTable["Rectangular Pocket Length"]);
            }

            if (propertyTable.Contains("Rectangular Pocket Width"))
            {
                rectPocketObj.RecPocketWidth = Convert.ToDouble(propertyTable["Rectangular Pocket Width"]);
            }

            if (propertyTable.Contains("Corner Radius"))
            {
                rectPocketObj.CornerRadius = Convert.ToDouble(propertyTable["Corner Radius"]);
            }

            return rectPocketObj;
        }
    }
}
