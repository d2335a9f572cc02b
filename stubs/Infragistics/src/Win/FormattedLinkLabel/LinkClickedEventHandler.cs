// Stand-in for the Infragistics control library, built on WinForms: the handler of LinkClicked.
namespace Infragistics.Win.FormattedLinkLabel
{
    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
}
