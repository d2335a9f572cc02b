// Stand-in for the Infragistics control library, built on WinForms: a button that drops down a popup: the PopupControl of an UltraPopupControlContainer, or the popup menu tool
// of a toolbars manager named by PopupItemKey.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Misc
{
    public class UltraDropDownButton : UltraButton
    {
        public UltraDropDownButton() { }

        /// <summary>What drops down: an UltraPopupControlContainer or an UltraToolbarsManager.</summary>
        public object PopupItemProvider { get; set; }

        public string PopupItemKey { get; set; }

        public SplitButtonDisplayStyle Style { get; set; }

        public bool IsDroppedDown
        {
            get
            {
                UltraPopupControlContainer container = PopupItemProvider as UltraPopupControlContainer;
                return container != null && container.IsDisplayed;
            }
        }

        public void DropDown()
        {
            UltraPopupControlContainer container = PopupItemProvider as UltraPopupControlContainer;
            if (container != null)
            {
                container.Show(this);
                return;
            }
            UltraToolbarsManager manager = PopupItemProvider as UltraToolbarsManager;
            PopupMenuTool menu = manager != null && PopupItemKey != null ? manager.Tools[PopupItemKey] as PopupMenuTool : null;
            if (menu != null)
                menu.ShowPopup(PointToScreen(new Point(0, Height)));
        }

        public void CloseUp()
        {
            UltraPopupControlContainer container = PopupItemProvider as UltraPopupControlContainer;
            if (container != null)
                container.Close();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDown();
        }
    }
}
