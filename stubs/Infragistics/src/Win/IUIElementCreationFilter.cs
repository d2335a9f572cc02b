// Stand-in for the Infragistics control library, built on WinForms: a hook that may change the child elements a control builds.
namespace Infragistics.Win
{
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);

        bool BeforeCreateChildElements(UIElement parent);
    }
}
