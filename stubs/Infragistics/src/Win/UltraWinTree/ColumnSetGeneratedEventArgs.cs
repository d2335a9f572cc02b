// Stand-in for the Infragistics control library, built on WinForms: the column set that a tree made for its data.
using System;

namespace Infragistics.Win.UltraWinTree
{
    public class ColumnSetGeneratedEventArgs : EventArgs
    {
    }
}
