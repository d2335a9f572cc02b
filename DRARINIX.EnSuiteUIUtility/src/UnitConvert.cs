using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Unit conversions. Lengths are held in millimetres and angles in radians; a conversion
    /// factor is the number of units per millimetre or per radian.
    /// </summary>
    public static class UnitConvert
    {
        public static double GetUnitConversionFactor(CCEUNITS unit)
        {
            switch (unit)
            {
                case CCEUNITS.INCHES: return 1.0 / 25.4;
                case CCEUNITS.ES_FILE_UNIT_CENTIMETER: return 0.1;
                case CCEUNITS.Meters: return 0.001;
                case CCEUNITS.FEET: return 1.0 / 304.8;
                case CCEUNITS.DECIMETER: return 0.01;
                default: return 1.0;
            }
        }

        public static double GetUnitConversionFactor(CCEANGULARUNITS unit)
        {
            return unit == CCEANGULARUNITS.Degree ? 180.0 / Math.PI : 1.0;
        }

        public static string GetUnitAsString(CCEUNITS unit)
        {
            return unit.StringValueOf();
        }

        public static string GetUnitAsString(CCEANGULARUNITS unit)
        {
            return unit.StringValueOf();
        }

        public static double ConvertLinearUnitValue(double value, CCEUNITS fromUnit, CCEUNITS toUnit)
        {
            return value / GetUnitConversionFactor(fromUnit) * GetUnitConversionFactor(toUnit);
        }

        public static double ConvertAngularUnitValue(double value, CCEANGULARUNITS fromUnit, CCEANGULARUNITS toUnit)
        {
            return value / GetUnitConversionFactor(fromUnit) * GetUnitConversionFactor(toUnit);
        }

        /// <summary>
        /// The value rounded to precision decimals, written with that many decimals.
        /// </summary>
        public static string GetRoundedValueAsString(double value, int precision)
        {
            return Math.Round(value, precision, MidpointRounding.AwayFromZero).ToString("F" + precision);
        }
    }
}
