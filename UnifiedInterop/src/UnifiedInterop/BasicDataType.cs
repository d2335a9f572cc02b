/*
 * A static class with no members, so nothing here can be created or called.
 */
namespace UnifiedInterop
{
    public static class BasicDataType
    {
    }
}
