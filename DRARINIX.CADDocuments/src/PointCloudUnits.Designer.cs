namespace DRARINIX.CADDocuments
{
    partial class PointCloudUnits
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixGroupBox2 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixCloudPointDisplayDensityRadioButton = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixGroupBox3 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.ccecldptdenunitstabRadioButton = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).BeginInit();
            this.drarinixGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCloudPointDisplayDensityRadioButton)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox3)).BeginInit();
            this.drarinixGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccecldptdenunitstabRadioButton)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "tab3";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel3);
            this.ultraTabPageControl1.Controls.Add(this.drarinixGroupBox2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel3
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.DimGray;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = appearance1;
            this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel3.Location = new System.Drawing.Point(61, 15);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(391, 45);
            this.drarinixLabel3.TabIndex = 23;
            this.drarinixLabel3.Text = "Save Options";
            this.drarinixLabel3.UseAppStyling = false;
            // 
            // drarinixGroupBox2
            // 
            this.drarinixGroupBox2.Controls.Add(this.drarinixLinkLabel1);
            this.drarinixGroupBox2.Controls.Add(this.drarinixCloudPointDisplayDensityRadioButton);
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGroupBox2.HeaderAppearance = appearance2;
            this.drarinixGroupBox2.Location = new System.Drawing.Point(28, 121);
            this.drarinixGroupBox2.Name = "drarinixGroupBox2";
            this.drarinixGroupBox2.Size = new System.Drawing.Size(402, 99);
            this.drarinixGroupBox2.TabIndex = 20;
            this.drarinixGroupBox2.Text = "Cloud Density";
            // 
            // drarinixLinkLabel1
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel1.Appearance = appearance3;
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(4, 49);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(394, 45);
            this.drarinixLinkLabel1.TabIndex = 1;
            this.drarinixLinkLabel1.TabStop = true;
            this.drarinixLinkLabel1.Value = "Note: Using Fine option would generate more number of points with increased saving time.";
            // 
            // drarinixCloudPointDisplayDensityRadioButton
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Arial";
            this.drarinixCloudPointDisplayDensityRadioButton.Appearance = appearance4;
            this.drarinixCloudPointDisplayDensityRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixCloudPointDisplayDensityRadioButton.CheckedIndex = 1;
            appearance5.FontData.Name = "Arial";
            this.drarinixCloudPointDisplayDensityRadioButton.ItemAppearance = appearance5;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Coarse";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Medium";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Fine";
            this.drarinixCloudPointDisplayDensityRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.drarinixCloudPointDisplayDensityRadioButton.ItemSpacingHorizontal = 100;
            this.drarinixCloudPointDisplayDensityRadioButton.Location = new System.Drawing.Point(6, 27);
            this.drarinixCloudPointDisplayDensityRadioButton.Name = "drarinixCloudPointDisplayDensityRadioButton";
            this.drarinixCloudPointDisplayDensityRadioButton.Size = new System.Drawing.Size(386, 25);
            this.drarinixCloudPointDisplayDensityRadioButton.TabIndex = 0;
            this.drarinixCloudPointDisplayDensityRadioButton.Text = "Medium";
            this.drarinixCloudPointDisplayDensityRadioButton.TextIndentation = 5;
            this.drarinixCloudPointDisplayDensityRadioButton.UseAppStyling = false;
            this.drarinixCloudPointDisplayDensityRadioButton.ValueChanged += new System.EventHandler(this.drarinixCloudPointDisplayDensityRadioButton_ValueChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixGroupBox3);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixGroupBox3
            // 
            this.drarinixGroupBox3.Controls.Add(this.ccecldptdenunitstabRadioButton);
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGroupBox3.HeaderAppearance = appearance6;
            this.drarinixGroupBox3.Location = new System.Drawing.Point(32, 73);
            this.drarinixGroupBox3.Name = "drarinixGroupBox3";
            this.drarinixGroupBox3.Size = new System.Drawing.Size(395, 113);
            this.drarinixGroupBox3.TabIndex = 25;
            this.drarinixGroupBox3.Text = "Units";
            // 
            // ccecldptdenunitstabRadioButton
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.Name = "Arial";
            this.ccecldptdenunitstabRadioButton.Appearance = appearance7;
            this.ccecldptdenunitstabRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ccecldptdenunitstabRadioButton.CheckedIndex = 1;
            appearance8.FontData.Name = "Arial";
            this.ccecldptdenunitstabRadioButton.ItemAppearance = appearance8;
            valueListItem4.DataValue = "Default Item";
            valueListItem4.DisplayText = "Meter";
            valueListItem5.DataValue = "ValueListItem1";
            valueListItem5.DisplayText = "Millimeter";
            valueListItem6.DataValue = "ValueListItem2";
            valueListItem6.DisplayText = "Centimeter";
            valueListItem7.DataValue = "ValueListItem3";
            valueListItem7.DisplayText = "Inches";
            this.ccecldptdenunitstabRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.ccecldptdenunitstabRadioButton.ItemSpacingHorizontal = 175;
            this.ccecldptdenunitstabRadioButton.ItemSpacingVertical = 20;
            this.ccecldptdenunitstabRadioButton.Location = new System.Drawing.Point(30, 29);
            this.ccecldptdenunitstabRadioButton.Name = "ccecldptdenunitstabRadioButton";
            this.ccecldptdenunitstabRadioButton.Size = new System.Drawing.Size(335, 68);
            this.ccecldptdenunitstabRadioButton.TabIndex = 1;
            this.ccecldptdenunitstabRadioButton.Text = "Millimeter";
            this.ccecldptdenunitstabRadioButton.TextIndentation = 5;
            this.ccecldptdenunitstabRadioButton.UseAppStyling = false;
            this.ccecldptdenunitstabRadioButton.ValueChanged += new System.EventHandler(this.RadioButton_ValueChanged);
            // 
            // drarinixLabel2
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.DimGray;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance9;
            this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel2.Location = new System.Drawing.Point(61, 15);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(391, 45);
            this.drarinixLabel2.TabIndex = 24;
            this.drarinixLabel2.Text = "File Units";
            this.drarinixLabel2.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // PointCloudUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PointCloudUnits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Point Cloud";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).EndInit();
            this.drarinixGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCloudPointDisplayDensityRadioButton)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox3)).EndInit();
            this.drarinixGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccecldptdenunitstabRadioButton)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixGroupBox2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel1;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixCloudPointDisplayDensityRadioButton;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixGroupBox3;
        private DRARINIX.LorlaLio.DRARINIXRadioButton ccecldptdenunitstabRadioButton;
    }
}
