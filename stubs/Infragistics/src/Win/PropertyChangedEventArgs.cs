// Stand-in for the Infragistics control library, built on WinForms: which property of a component changed.
using System;
using Infragistics.Shared;

namespace Infragistics.Win
{
    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropChangeInfo changeInfo) { ChangeInfo = changeInfo; }

        public PropChangeInfo ChangeInfo { get; }
    }
}
