// Stand-in for the Infragistics control library, built on WinForms: a rectangle of a control that stands for one of its parts (a cell, a button, a header), with child elements.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public abstract class UIElement
    {
        private readonly UIElementsCollection childElements = new UIElementsCollection();
        private UIElement parent;

        protected UIElement(UIElement parent) { this.parent = parent; }

        public UIElement Parent { get { return parent; } internal set { parent = value; } }

        public Rectangle Rect { get; set; }

        public virtual Rectangle RectInsideBorders
        {
            get { Rectangle r = Rect; r.Inflate(-1, -1); return r; }
        }

        /// <summary>The part of the element that its parents leave visible.</summary>
        public Rectangle ClipRect
        {
            get { return parent == null ? Rect : Rectangle.Intersect(Rect, parent.ClipRect); }
        }

        public bool Enabled { get; set; } = true;

        public UIElementsCollection ChildElements { get { return childElements; } }

        /// <summary>The control this element belongs to.</summary>
        public virtual Control Control { get { return parent != null ? parent.Control : null; } }

        /// <summary>The element of the whole control.</summary>
        public ControlUIElementBase ControlElement
        {
            get
            {
                UIElement e = this;
                while (e != null && !(e is ControlUIElementBase)) e = e.parent;
                return (ControlUIElementBase)e;
            }
        }

        /// <summary>The object this element stands for (a node, cell, column, button), or null.</summary>
        protected virtual object Context { get { return null; } }

        /// <summary>The object of the given type that this element or one of its parents stands for.</summary>
        public object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.parent)
            {
                object context = e.Context;
                if (context != null && (type == null || type.IsInstanceOfType(context)))
                    return context;
            }
            return null;
        }

        /// <summary>The innermost element under the point, in the control's coordinates.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point))
                return null;
            foreach (UIElement child in childElements)
            {
                UIElement hit = child.ElementFromPoint(point);
                if (hit != null)
                    return hit;
            }
            return this;
        }

    }
}
