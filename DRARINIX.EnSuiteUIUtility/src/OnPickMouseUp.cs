/*
 * Delegate type for a handler that takes no arguments and returns nothing.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public delegate void OnPickMouseUp();
}
