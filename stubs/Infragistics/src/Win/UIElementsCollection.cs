// Stand-in for the Infragistics control library, built on WinForms: the child elements of an element.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class UIElementsCollection : List<UIElement>
    {
    }
}
