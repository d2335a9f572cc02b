/*
 * Delegate type whose handler gets the picked id pairs by reference, so it may replace the
 * caller's list.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public delegate void OnPickValidate(ref System.Collections.ArrayList selectedIDPairs);
}
