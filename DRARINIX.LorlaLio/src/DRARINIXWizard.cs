/*
 * Provides a base wizard dialog. Its pages sit in a tab control to the right of a left-docked
 * label, and a bottom-docked label spans the width behind the Prev, Next and Finish buttons. When
 * the selected tab changes, the tab handler shows or hides Prev and Next and switches the Finish
 * caption. Escape raises EscapePressed and then closes with Cancel. Derived forms reach the
 * buttons through protected fields and change captions through the run-time text properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Base dialog for setup wizards: pages live in the tab control, and the Prev, Next and Finish
    /// buttons sit over the bottom label. Escape closes the dialog with Cancel.
    /// </summary>
    public class DRARINIXWizard : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private double aspectRatio; // Added for device indipendence

        /// <summary>
        /// Protected, so derived wizards can attach their own Click handlers and change state on
        /// these buttons.
        /// </summary>
        protected DRARINIXButton drarinixButtonFinish;
        protected DRARINIXButton drarinixButtonPrev;
        protected DRARINIXButton drarinixButtonNext;
        public Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        public DRARINIXTabControl drarinixTabControl1;
        public DRARINIXLabel drarinixLabel1;
        private bool mIsSeperator = true;
        public DRARINIXLabel WelvifenLbl;

        public delegate void EscapeHandler(object sender, KeyEventArgs e);
        public event EscapeHandler EscapePressed;
        public DRARINIXWizard()
        {
            this.InitializeComponent();
            // Ratio of the screen's horizontal DPI to the 96 DPI design baseline, for example 144
            // DPI gives 1.5.
            aspectRatio = this.CreateGraphics().DpiX / 96.0f; // Added for device indipendence
            // Lets the form's KeyDown see Escape even when a child control has focus.
            this.KeyPreview = true;

            // Turns off application-wide styling for the tab control, so the transparent
            // Appearance set in InitializeComponent is what gets drawn.
            this.drarinixTabControl1.UseAppStyling = false;

            this.Disposed += new EventHandler(DRARINIXWizard_Disposed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(DRARINIXWizard_KeyDown);
            // The path joins the startup folder with a backslash-separated relative path.
            string backgroundImage = Application.StartupPath + @"\Images\WizardBackGround.png";
            // If the file is missing there is no background picture. The designer sets the layout
            // to Stretch.
            this.BackgroundImage = File.Exists(backgroundImage) ? Image.FromFile(backgroundImage) : null;
        }

        /// <summary>
        /// Subscribers to EscapePressed run first, then the form closes with Cancel whether or not
        /// they handled the key.
        /// </summary>
        void DRARINIXWizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The null check is needed because raising an event that has no subscribers would
                // throw a NullReferenceException.
                if (EscapePressed != null)
                {
                    EscapePressed(sender, e);
                }
                // Makes ShowDialog return Cancel. Close also ends the form when it was shown
                // modeless.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        void DRARINIXWizard_Disposed(object sender, EventArgs e)
        {
            // After disposal, forces a full garbage collection and blocks until pending finalizers
            // have run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The Bottom-docked label covers the buttons' area, so the buttons are raised again
            // after each resize to stay clickable.
            this.drarinixButtonNext.BringToFront();
            this.drarinixButtonPrev.BringToFront();
            this.drarinixButtonFinish.BringToFront();
            // Invalidate only queues a repaint, while Refresh repaints the form and its children
            // before returning.
            this.Invalidate();
            this.Refresh();
        }

        #region Wizard proprties
        /// <summary>
        /// Hidden from the property grid and never written into designer code. Set these texts at
        /// run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WizardText
        {
            // WizardText is the form's title-bar caption.
            get { return this.Text; }
            set { this.Text = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NextText
        {
            get { return drarinixButtonNext.Text; }
            set { drarinixButtonNext.Text = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PrevText
        {
            get { return this.drarinixButtonPrev.Text; }
            set { this.drarinixButtonPrev.Text = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FinishText
        {
            get { return this.drarinixButtonFinish.Text; }
            set { this.drarinixButtonFinish.Text = value; }
        }
        public bool ShowSeperator
        {
            get { return mIsSeperator; }
            // The setter invalidates the form, so it repaints after the flag changes.
            set { this.mIsSeperator = value; this.Invalidate(); }
        }
        #endregion

        #region Wizard methods
        /// <summary>
        /// Returns the number of tabs, not an index. With 4 tabs it gives 4, while tab indices run
        /// from 0 to 3.
        /// </summary>
        public int GetTotalTabIndex()
        {
            return drarinixTabControl1.Tabs.Count;
        }
        public int GetCurrentTabIndex()
        {
            // The index is zero-based, so the last page returns GetTotalTabIndex() - 1.
            return drarinixTabControl1.SelectedTab.Index;
        }
        public string GetCurrentTabText()
        {
            return drarinixTabControl1.SelectedTab.Text;
        }
        #endregion
        #region Events
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {

        }
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {

        }
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            
        }

        private void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Next is shown only before the last page, for example with 4 tabs on indices 0 to 2.
            // Prev is hidden on the first page.
            this.drarinixButtonNext.Enabled = e.Tab.Index < e.Tab.TabControl.Tabs.Count - 1;
            this.drarinixButtonNext.Visible = this.drarinixButtonNext.Enabled;
            this.drarinixButtonPrev.Visible = e.Tab.Index > 0;
            // The Finish button reads "Finish" only on the last page and "Close" everywhere else.
            if (!this.drarinixButtonNext.Enabled)
            {
                this.drarinixButtonFinish.Text = "Finish";
            }
            else
            {
                this.drarinixButtonFinish.Text = "Close";
            }
        }

        private void welvifenLbl_MouseDown(object sender, MouseEventArgs e)
        {
            // Any failure to start the site is swallowed, so clicking the label never throws.
            try {  System.Diagnostics.Process.Start("www.vendor-site.example"); }
            catch(Exception){ }
            
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the designer container when called from Dispose() rather than from the
        /// finalizer, then lets the base Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a 534 by 373 client area. The tab control starts at x 165 and is 369 wide, ending
        /// at 534. The bottom label is 50 high, from y 323 to 373, and the buttons at y 336 lie
        /// inside that band. The buttons are added to Controls before the label, so they start in
        /// front of it. AcceptButton makes Enter press Next. With ControlBox off there is no close
        /// box, which leaves Escape or the buttons as the way out.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.drarinixTabControl1 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.drarinixButtonFinish = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixButtonPrev = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixButtonNext = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.WelvifenLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackgroundImageLayout
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabControl1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl1.Appearance = appearance4;
            this.drarinixTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.drarinixTabControl1.Location = new System.Drawing.Point(165, 0);
            this.drarinixTabControl1.Name = "drarinixTabControl1";
            this.drarinixTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.drarinixTabControl1.Size = new System.Drawing.Size(369, 320);
            this.drarinixTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.drarinixTabControl1.TabIndex = 0;
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.drarinixButtonFinish.Appearance = appearance3;
            this.drarinixButtonFinish.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixButtonFinish.Location = new System.Drawing.Point(441, 336);
            this.drarinixButtonFinish.Name = "drarinixButtonFinish";
            this.drarinixButtonFinish.Size = new System.Drawing.Size(80, 24);
            this.drarinixButtonFinish.TabIndex = 7;
            this.drarinixButtonFinish.Text = "Close";
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixButtonPrev.Appearance = appearance1;
            this.drarinixButtonPrev.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixButtonPrev.Location = new System.Drawing.Point(269, 336);
            this.drarinixButtonPrev.Name = "drarinixButtonPrev";
            this.drarinixButtonPrev.Size = new System.Drawing.Size(80, 24);
            this.drarinixButtonPrev.TabIndex = 6;
            this.drarinixButtonPrev.Text = "<< Prev";
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.drarinixButtonNext.Appearance = appearance2;
            this.drarinixButtonNext.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixButtonNext.Location = new System.Drawing.Point(355, 336);
            this.drarinixButtonNext.Name = "drarinixButtonNext";
            this.drarinixButtonNext.Size = new System.Drawing.Size(80, 24);
            this.drarinixButtonNext.TabIndex = 5;
            this.drarinixButtonNext.Text = "Next >>";
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // drarinixLabel1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLabel1.Appearance = appearance5;
            this.drarinixLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel1.Location = new System.Drawing.Point(0, 323);
            this.drarinixLabel1.Name = "drarinixLabel1";
            this.drarinixLabel1.Size = new System.Drawing.Size(534, 50);
            this.drarinixLabel1.TabIndex = 9;
            // 
            // WelvifenLbl
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.WelvifenLbl.Appearance = appearance6;
            this.WelvifenLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.WelvifenLbl.Location = new System.Drawing.Point(0, 0);
            this.WelvifenLbl.Name = "WelvifenLabel";
            this.WelvifenLbl.Size = new System.Drawing.Size(81, 373);
            this.WelvifenLbl.TabIndex = 0;
            this.WelvifenLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.welvifenLbl_MouseDown);
            // 
            // DRARINIXWizard
            // 
            this.AcceptButton = this.drarinixButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.ControlBox = false;
            this.Controls.Add(this.drarinixButtonPrev);
            this.Controls.Add(this.drarinixButtonNext);
            this.Controls.Add(this.drarinixButtonFinish);
            this.Controls.Add(this.drarinixLabel1);
            this.Controls.Add(this.drarinixTabControl1);
            this.Controls.Add(this.WelvifenLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DRARINIXWizard";
            this.ShowInTaskbar = false;
            this.Text = "DRARINIXWizard";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
