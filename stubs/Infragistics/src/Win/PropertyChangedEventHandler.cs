// Stand-in for the Infragistics control library, built on WinForms: the handler of a component's PropertyChanged event.
namespace Infragistics.Win
{
    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
}
