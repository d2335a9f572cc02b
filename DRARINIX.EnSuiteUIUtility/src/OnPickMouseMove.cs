/*
 * Delegate type for a handler that gets a pick's button, id pairs and points and returns a flag.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public delegate bool OnPickMouseMove(PickEventArgs e);
}
