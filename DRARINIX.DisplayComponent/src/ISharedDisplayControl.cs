using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// A view that shares the OpenGL resources of another display control and follows its display
    /// mode and viewport.
    /// </summary>
    public interface ISharedDisplayControl
    {
        void UpdateSharedControls(IDisplayControlBase parent);
    }
}
