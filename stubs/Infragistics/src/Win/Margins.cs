// Stand-in for the Infragistics control library, built on WinForms: the margins around the pages of a tab control; WinForms lays the pages out itself, so the values are kept only.
namespace Infragistics.Win
{
    public class Margins
    {
        public bool ForceSerialization { get; set; }
    }
}
