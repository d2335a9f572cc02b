/*
 * Delegate type for a handler that is given a pick's button, id pairs and points and returns a
 * flag.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public delegate bool OnPickSelected(PickEventArgs e);
}
