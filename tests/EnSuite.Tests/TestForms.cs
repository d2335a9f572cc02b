using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace EnSuite.Tests
{
    // What the tests read of a form: its controls at every depth, and a designer field by name.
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
    }
}
