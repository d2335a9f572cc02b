// Stand-in for the Infragistics control library, built on WinForms: a group of columns under one header.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridGroup : KeyedSubObjectBase
    {
        private readonly GroupHeader header = new GroupHeader();

        public UltraGridGroup() { }

        public UltraGridGroup(string key, int id) : base(key) { }

        public GroupHeader Header { get { return header; } }
    }
}
