// Stand-in for the Infragistics control library, built on WinForms: a hook that may take over the drawing of a control's elements.
namespace Infragistics.Win
{
    public interface IUIElementDrawFilter
    {
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);

        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
    }
}
