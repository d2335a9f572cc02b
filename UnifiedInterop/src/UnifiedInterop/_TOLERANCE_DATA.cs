/*
 * Pairs a parameter value with its tolerance data: a tolerance kind, a fit kind, numeric tolerance
 * values and pointers for the fit fields.
 */
namespace UnifiedInterop
{
    public struct TOLERANCEDPARAM
    {
        public double m_dParamVal;
        public TOLERANDATA paramTol;
    }

    public enum TOLERANCE_TYPE
    {
        /// <summary>
        /// NOTDEFINED is zero, so a default TOLERANDATA has no tolerance type.
        /// </summary>
        NOTDEFINED, NOMINAL, UNILATERAL_PLUS, UNILATERAL_PLUS_2, UNILATERAL_MINUS, UNILATERAL_MINUS_2, BILATERAL,
        EQUAL_BILATERAL, LIMIT, FIT, FIT_WITH_TOLERANCE, FIT_WITH_LIMITS, FIT_TOLERANCE_ONLY, BASIC, SINGLE_LIMIT_MIN, SINGLE_LIMIT_MAX
    }

    public struct TOLERANDATA
    {
        public TOLERANCE_TYPE tolType;

        public FIT_TYPE fitType;

        public double[] tolValue;

        /// <summary>
        /// Declaring an array of sbyte pointers needs an unsafe context.
        /// </summary>
        public unsafe sbyte*[] fitValue ;   //uppperspace,lowerspace, length
    }
}
