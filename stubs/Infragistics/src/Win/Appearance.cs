// Stand-in for the Infragistics control library, built on WinForms: an appearance that a designer creates and hands to controls, tools and tabs.
namespace Infragistics.Win
{
    public class Appearance : AppearanceBase
    {
        public Appearance() { }

        public Appearance(string key) { Key = key; }
    }
}
