using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EnSuite.Tests
{
    // What the tests read of a form: its controls at every depth, and a designer field by name; and a mouse event
    // given to a control as its window would give it.
    internal static class TestForms
    {
        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            System.Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Mouse(Control control, string method, Point at, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
        }
    }
}
