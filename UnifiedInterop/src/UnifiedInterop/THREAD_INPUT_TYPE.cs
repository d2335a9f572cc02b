/*
 * Whether thread data is entered by hand or taken from a table.
 */
namespace UnifiedInterop
{
    public enum THREAD_INPUT_TYPE
    {
        UNKNOWN,
        MANUAL,
        TABLE
    }
}
