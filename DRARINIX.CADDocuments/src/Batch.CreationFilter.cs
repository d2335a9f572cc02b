/*
 * Adds clickable buttons to cells of an Infragistics tree as it draws them. When a tree node cell
 * has finished building its child elements, it checks the cell's column key and lays a button over
 * the cell for the Edit, Remove and Conflict columns, wiring each button's click to its own
 * handler. A Conflict button appears only when the row's value or output cell, chosen by
 * outputFolderOption, has a fore color that differs from defaultColor. It also exposes the process
 * list view, resets the progress bars in that view's rows, and disposes the designer components.
 */
using System.Drawing;
using IGP = Infragistics.Win.UltraWinProgressBar;
using IGT = Infragistics.Win.UltraWinTree;
using IGW = Infragistics.Win;
using SWF = System.Windows.Forms;

namespace DRARINIX.CADDocuments
{
    public partial class Batch : EnSuiteUIUtility.DocumentBase, IGW.IUIElementCreationFilter, EnSuiteUIUtility.ICCEProgressDialog
    {
        public void AfterCreateChildElements(IGW.UIElement parent)
        {
            // Only tree node cell elements are changed; every other element the control creates
            // passes through untouched.
            if (!(parent is IGT.UltraTreeNodeCellUIElement))
                return;

            // The column comes from the element's context, so a cell without a column context gets
            // no button.
            IGT.UltraTreeNodeColumn col = parent.GetContext(typeof(IGT.UltraTreeNodeColumn)) as IGT.UltraTreeNodeColumn;
            if (col == null)
                return;

            // Keys are compared exactly and are case-sensitive; cells in any other column keep the
            // children the control built.
            switch (col.Key)
            {
                case "Edit":
                    {
                        IGW.ButtonUIElement buttonElement = new IGW.ButtonUIElement(parent);
                        buttonElement.Text = "...";
                        // A new button and a new handler subscription are made on every creation
                        // pass, because each pass builds fresh child elements for the cell.
                        buttonElement.ElementClick += new IGW.UIElementEventHandler(this.OnEditButtonClick);

                        // Let the buttonElement cover the inside of the cell.
                        //
                        Rectangle borderRect = parent.RectInsideBorders;
                        buttonElement.Rect = borderRect;

                        // Move the cell's existing child elements out of
                        // the area taken by the button.
                        //
                        foreach (IGW.UIElement element in parent.ChildElements)
                        {
                            Rectangle rect = element.Rect;
                            // Only children that start left of the button's right edge are moved,
                            // each by that overlap. For example, with borderRect.Right 100, a
                            // child at X 10 with width 120 moves to X 100 with width 30.
                            if (rect.Left < borderRect.Right)
                            {
                                rect.Width -= borderRect.Right - rect.Left;
                                rect.X += borderRect.Right - rect.Left;
                                element.Rect = rect;
                            }
                        }

                        // Lastly, add the button element to the
                        // cell's child elements collection.
                        parent.ChildElements.Add(buttonElement);
                    }
                    // Leaves the Edit case so that the Remove and Conflict handling is not
                    // reached.
                    break;
                case "Remove":
                    {
                        IGW.ButtonUIElement buttonElement = new IGW.ButtonUIElement(parent);
                        // Each Remove button gets its own Appearance object, which sets a bold,
                        // red glyph from the Marlett symbol font.
                        IGW.Appearance appearance = new IGW.Appearance();
                        appearance.FontData.Bold = IGW.DefaultableBoolean.True;
                        appearance.FontData.Name = "Marlett";
                        appearance.ForeColor = Color.FromArgb(218, 21, 2);
                        buttonElement.Appearance = appearance;
                        buttonElement.Text = "r";
                        buttonElement.TextHAlign = IGW.HAlign.Center;
                        buttonElement.TextVAlign = IGW.VAlign.Bottom;
                        // Clicks go to OnRemoveButtonClick, which receives the clicked element
                        // through the event arguments.
                        buttonElement.ElementClick += new IGW.UIElementEventHandler(this.OnRemoveButtonClick);

                        // Let the buttonElement cover the inside of the cell.
                        //
                        Rectangle borderRect = parent.RectInsideBorders;
                        buttonElement.Rect = borderRect;

                        // Move the cell's existing child elements out of
                        // the area taken by the button.
                        //
                        foreach (IGW.UIElement element in parent.ChildElements)
                        {
                            Rectangle rect = element.Rect;
                            if (rect.Left < borderRect.Right)
                            {
                                rect.Width -= borderRect.Right - rect.Left;
                                rect.X += borderRect.Right - rect.Left;
                                element.Rect = rect;
                            }
                        }

                        // Lastly, add the button element to the
                        // cell's child elements collection.
                        parent.ChildElements.Add(buttonElement);
                    }
                    break;
                case "Conflict":
                    {
                        // The row node also comes from the cell's context; without one, the
                        // Conflict cell stays as the control built it.
                        IGT.UltraTreeNode node = parent.GetContext(typeof(IGT.UltraTreeNode)) as IGT.UltraTreeNode;
                        if (node != null)
                        {
                            // A CheckedIndex of 0 checks the value column. Any other index,
                            // including -1 when nothing is checked, checks the output column.
                            IGT.UltraTreeNodeColumn nodeColValue = outputFolderOption.CheckedIndex == 0 ? _colValue : _colOutput;
                            // A fore color other than defaultColor on the checked cell is what
                            // makes the button appear; a cell left at defaultColor gets no
                            // Conflict button.
                            if (node.Cells[nodeColValue].Appearance.ForeColor != defaultColor)
                            {
                                IGW.ButtonUIElement buttonElement = new IGW.ButtonUIElement(parent);
                                IGW.Appearance appearance = new IGW.Appearance();
                                appearance.FontData.Bold = IGW.DefaultableBoolean.True;
                                appearance.FontData.Name = "Marlett";
                                appearance.ForeColor = Color.Blue;
                                buttonElement.Appearance = appearance;
                                buttonElement.Text = "s";
                                buttonElement.TextHAlign = IGW.HAlign.Center;
                                buttonElement.TextVAlign = IGW.VAlign.Bottom;
                                // The blue Marlett glyph button sends its clicks to
                                // OnConflictButtonClick.
                                buttonElement.ElementClick += new IGW.UIElementEventHandler(this.OnConflictButtonClick);

                                // Let the buttonElement cover the inside of the cell.
                                //
                                Rectangle borderRect = parent.RectInsideBorders;
                                buttonElement.Rect = borderRect;

                                // Move the cell's existing child elements out of
                                // the area taken by the button.
                                //
                                foreach (IGW.UIElement element in parent.ChildElements)
                                {
                                    Rectangle rect = element.Rect;
                                    if (rect.Left < borderRect.Right)
                                    {
                                        rect.Width -= borderRect.Right - rect.Left;
                                        rect.X += borderRect.Right - rect.Left;
                                        element.Rect = rect;
                                    }
                                }

                                // Lastly, add the button element to the
                                // cell's child elements collection.
                                parent.ChildElements.Add(buttonElement);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the field as it is, so the result is null whenever processListView has not been
        /// created.
        /// </summary>
        public LorlaLio.DRARINIXControlListView GetProcessListView()
        {
            return this.processListView;
        }

        /// <summary>
        /// Sets each row's progress bar back to 0 and clears its text. It does nothing when the
        /// list view is null or has no rows.
        /// </summary>
        private void ResetProgressbarValues()
        {
            if (this.processListView != null)
            {
                foreach (SWF.ListViewItem item in this.processListView.Items)
                {
                    // Sub-item index 3 must be a DRARINIXControlListViewSubItem. Any other type
                    // makes the cast throw. If its control is not an UltraProgressBar, the as-cast
                    // yields null and the property set fails.
                    LorlaLio.DRARINIXControlListViewSubItem subItem = (LorlaLio.DRARINIXControlListViewSubItem)item.SubItems[3];
                    ((subItem.GetControl as IGP.UltraProgressBar)).Value = 0;
                    (subItem.GetControl as IGP.UltraProgressBar).Text = string.Empty;
                }
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is always given the chance to release its own resources, whatever the
            // value of disposing.
            base.Dispose(disposing);
        }

        #endregion
    }
}
