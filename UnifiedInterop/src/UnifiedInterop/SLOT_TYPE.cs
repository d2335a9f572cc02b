namespace UnifiedInterop
{
    public enum SLOT_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, the value of an unset field.
        /// </summary>
        UNKNOWN,
        RECTANGLE,
        U, //Straight U Slot
        T, //Straight T Slot
        BALL, //Straight ball Slot
        DOVETAIL //Straight Dovetail Slot
    }
}
