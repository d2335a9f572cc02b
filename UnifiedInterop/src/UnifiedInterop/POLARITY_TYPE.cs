namespace UnifiedInterop
{
    /// <summary>
    /// UNKNOWN is zero, the value of an unset field.
    /// </summary>
    public enum POLARITY_TYPE
    {
        UNKNOWN,
        THREAD, //External thread
        TAP, //Internal thread
    }
}
