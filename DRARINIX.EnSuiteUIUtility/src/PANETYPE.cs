/*
 * Four pane kinds with default values counting up from zero, so TREE is 0 and ADVERTISEMENTPANEL
 * is 3.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum PANETYPE
    {
        TREE,
        FEATUREBASEPANEL,
        EXPLORER,
        ADVERTISEMENTPANEL
    }
}
