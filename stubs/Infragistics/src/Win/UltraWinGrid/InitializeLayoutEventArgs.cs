// Stand-in for the Infragistics control library, built on WinForms: the layout a grid hands its handlers when it binds, to set up columns.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }

        public UltraGridLayout Layout { get; }
    }
}
