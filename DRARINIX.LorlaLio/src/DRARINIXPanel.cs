/*
 * An Infragistics panel that sizes itself to its children; the constructor creates an empty
 * component container and turns on auto-sizing, and Dispose releases that container.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXPanel : UltraPanel
    {
        private System.ComponentModel.IContainer components = null;

        public DRARINIXPanel()
        {            
            InitializeComponent();
            AutoSize = true;
            // GrowAndShrink lets the panel also shrink below its designed size, not only grow.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
