/*
 * Shows a modal update dialog with two pages that share one set of Next, Finish and Prev buttons.
 * The caller passes a page index and an application name in an ArrayList; the constructor stores
 * them, and Load selects that tab, which runs the tab-change handler that relabels the buttons for
 * that page. On page 0, Next and Finish close the dialog with Yes or No. On page 1 they close it
 * with OK or Cancel, and after OK the caller reads the chosen radio index through
 * GetUserSelection. The public setters replace label text and must be called before the dialog is
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using DRARINIX.LorlaLio;

namespace DRARINIX.DocumentManager
{
	public class UpdateNotification:DRARINIXWizard
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private DRARINIXLabel drarinixLabel6;
		private DRARINIXLabel drarinixLabel5;
		private DRARINIXLabel drarinixLabel3;
		private DRARINIXLabel drarinixLabel2;
		private DRARINIXLabel drarinixLabel11;
		private DRARINIXLabel drarinixLabel4;
		private DRARINIXLabel drarinixUpdateAvailableLabel;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private DRARINIXLinkLabel drarinixLinkLabel3;
		private DRARINIXLinkLabel drarinixLinkLabel2;
		private DRARINIXLinkLabel drarinixLinkLabel1;
		private DRARINIXRadioButton drarinixUpdateRadioButton;
		private DRARINIXLabel drarinixLabel7;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;

		int m_TabIndex;
		int m_RadioButtonSelection;
		private System.Windows.Forms.PictureBox pictureBox8;
		private DRARINIXLabel drarinixTitleLabel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DRARINIXLabel drarinixTitleLabel2;
		private DRARINIXToolTip drarinixToolTip1;
		string m_AppName = "";

		/// <summary>
		/// pArrList must hold an int at index 0 and a string at index 1, or the casts throw; only
		/// page indexes 0 and 1 have behaviour below.
		/// </summary>
		public UpdateNotification(ArrayList pArrList) 
		{
			InitializeComponent();

			m_TabIndex = (int)pArrList[0];
			
			m_AppName = (string)pArrList[1];

			// -1 means no choice was recorded, and it stays -1 unless Next is clicked on page 1.
			m_RadioButtonSelection = -1;
			
			// In the designer the link label text is left untouched.
			if(DesignMode)
			{
				return;
			}

			SetApplicationNametoControls(m_AppName);
		}
		
		private void drarinixButtonPrev_Click(object sender, System.EventArgs e)
		{
				
		}

		private void drarinixButtonNext_Click(object sender, System.EventArgs e)
		{
			if(m_TabIndex == 0)
			{
				this.DialogResult = DialogResult.Yes;
			}
			else if(m_TabIndex == 1)
			{
				this.DialogResult = DialogResult.OK;
				// Index 0 is the save-and-resume item and 1 the terminate-and-clear item,
				// following the item order in InitializeComponent.
				m_RadioButtonSelection = drarinixUpdateRadioButton.CheckedIndex;
			}

		}

		private void drarinixButtonFinish_Click(object sender, System.EventArgs e)
		{
			if(m_TabIndex == 0)
			{
				this.DialogResult = DialogResult.No;
			}
			else if(m_TabIndex == 1)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}



		public int GetUserSelection()
		{
			return m_RadioButtonSelection;
		}

		/// <summary>
		/// A null argument keeps the text set in InitializeComponent; the same holds for the two
		/// setters below.
		/// </summary>
		public void SetUpdateMessage(string updateMsg) 
		{
			if(updateMsg != null) 
				drarinixUpdateAvailableLabel.Text = updateMsg;
		}

		public void SetInstallNowMessage(string installNowMsg) 
		{
			if(installNowMsg != null) 
				drarinixLabel5.Text = installNowMsg;
		}

		public void SetInstallAtExit(string installAtExit) 
		{
			if(installAtExit != null) 
				drarinixLabel6.Text = installAtExit;
		}

		public void SetApplicationNametoControls(string applicationName) 
		{
			if(applicationName != null)
			{
				string labelText = drarinixLinkLabel1.Value.ToString();

				// The name is substituted only if the text does not already contain it. For
				// example, "MyApp" turns "enable EnSuite to store" into "enable MyApp to store".
				if(!labelText.Contains(applicationName))
				{
					labelText = labelText.Replace("EnSuite",applicationName);
				}
				
				drarinixLinkLabel1.Value = labelText;
			}
		}
		

		private void drarinixUpdateRadioButton_ValueChanged(object sender, System.EventArgs e)
		{
			drarinixButtonNext.Enabled = true;
		}

		private void UpdateNotification_Load(object sender, System.EventArgs e)
		{
			// Changing the selected tab raises SelectedTabChanged, which sets the button captions.
			drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[m_TabIndex];			
		}

		private void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			drarinixButtonPrev.Hide();
			// This branches on the constructor's index, not on the tab passed in the event
			// arguments.
			if(m_TabIndex == 0)
			{
				drarinixButtonNext.Text = "Install now";
				drarinixButtonFinish.Text = "Install later";

				Infragistics.Win.UltraWinToolTip.UltraToolTipInfo _Info = drarinixToolTip1.GetUltraToolTip(drarinixButtonNext);
				if(_Info != null)
				{
					_Info.ToolTipText = "Click \"Install now\" to install the updates now";
				}

				Infragistics.Win.UltraWinToolTip.UltraToolTipInfo _Info2 = drarinixToolTip1.GetUltraToolTip(drarinixButtonFinish);
				if(_Info2 != null)
				{
					_Info2.ToolTipText = "Click \"Install later\" to install the updates at exit";
				}
			}
			else if(m_TabIndex == 1)
			{
				// Next stays disabled until the radio value changes, so OK cannot be clicked
				// before a choice exists.
				drarinixButtonNext.Enabled = false;
				drarinixButtonNext.Text = "OK";
				drarinixButtonFinish.Text = "Cancel";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLabel11 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixUpdateAvailableLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.drarinixTitleLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLinkLabel3 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			this.drarinixUpdateRadioButton = new DRARINIX.LorlaLio.DRARINIXRadioButton();
			this.drarinixLabel7 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.drarinixToolTip1 = new DRARINIX.LorlaLio.DRARINIXToolTip();
			((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
			this.drarinixTabControl1.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixUpdateRadioButton)).BeginInit();
			this.SuspendLayout();
			// 
			// drarinixButtonFinish
			// 
			this.drarinixButtonFinish.Location = new System.Drawing.Point(443, 338);
			this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
			// 
			// drarinixButtonPrev
			// 
			this.drarinixButtonPrev.Location = new System.Drawing.Point(271, 338);
			this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
			// 
			// drarinixButtonNext
			// 
			this.drarinixButtonNext.Location = new System.Drawing.Point(357, 338);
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
			this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl4);			
			this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);

			this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
			this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
			this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "tab1";
			ultraTab2.TabPage = this.ultraTabPageControl4;
			ultraTab2.Text = "tab2";
			ultraTab3.TabPage = this.ultraTabPageControl5;
			ultraTab3.Text = "tab3";
			this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
			ultraTab3});

			this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.pictureBox8);
			this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel1);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel6);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel5);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel3);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel2);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel11);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel4);
			this.ultraTabPageControl1.Controls.Add(this.drarinixUpdateAvailableLabel);
			
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);

			this.pictureBox8.Location = new System.Drawing.Point(1, 7);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(60,60);
			this.pictureBox8.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox8.TabIndex = 67;
			this.pictureBox8.TabStop = false;
			// 
			// drarinixTitleLabel1
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.ForeColor = System.Drawing.Color.DimGray;
			appearance1.TextHAlignAsString = "Left";
			appearance1.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel1.Appearance = appearance1;
			this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel1.Location = new System.Drawing.Point(66,15);
			this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
			this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
			this.drarinixTitleLabel1.TabIndex = 68;
			this.drarinixTitleLabel1.Text = "Update";
			this.drarinixTitleLabel1.UseAppStyling = false;
			// 
			// drarinixLabel6
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.TextVAlignAsString = "Middle";
			this.drarinixLabel6.Appearance = appearance2;
			this.drarinixLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel6.Location = new System.Drawing.Point(40, 280);
			this.drarinixLabel6.Name = "drarinixLabel6";
			this.drarinixLabel6.Size = new System.Drawing.Size(403, 35);
			this.drarinixLabel6.TabIndex = 66;
			this.drarinixLabel6.UseAppStyling = false;
			// 
			// drarinixLabel5
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.TextVAlignAsString = "Middle";
			this.drarinixLabel5.Appearance = appearance3;
			this.drarinixLabel5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel5.Location = new System.Drawing.Point(40, 187);
			this.drarinixLabel5.Name = "drarinixLabel5";
			this.drarinixLabel5.Size = new System.Drawing.Size(403, 65);
			this.drarinixLabel5.TabIndex = 65;
			this.drarinixLabel5.UseAppStyling = false;
			// 
			// drarinixLabel3
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.TextVAlignAsString = "Middle";
			this.drarinixLabel3.Appearance = appearance4;
			this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel3.Location = new System.Drawing.Point(41, 258);
			this.drarinixLabel3.Name = "drarinixLabel3";
			this.drarinixLabel3.Size = new System.Drawing.Size(64, 20);
			this.drarinixLabel3.TabIndex = 64;
			this.drarinixLabel3.Text = "Install later";
			this.drarinixLabel3.UseAppStyling = false;
			// 
			// drarinixLabel2
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.TextVAlignAsString = "Middle";
			this.drarinixLabel2.Appearance = appearance5;
			this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel2.Location = new System.Drawing.Point(15, 259);
			this.drarinixLabel2.Name = "drarinixLabel2";
			this.drarinixLabel2.Size = new System.Drawing.Size(282, 18);
			this.drarinixLabel2.TabIndex = 63;
			this.drarinixLabel2.Text = "Click                       to install the updates at exit.";
			this.drarinixLabel2.UseAppStyling = false;
			// 
			// drarinixLabel11
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.TextVAlignAsString = "Middle";
			this.drarinixLabel11.Appearance = appearance6;
			this.drarinixLabel11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel11.Location = new System.Drawing.Point(41, 166);
			this.drarinixLabel11.Name = "drarinixLabel11";
			this.drarinixLabel11.Size = new System.Drawing.Size(63, 20);
			this.drarinixLabel11.TabIndex = 62;
			this.drarinixLabel11.Text = "Install now";
			this.drarinixLabel11.UseAppStyling = false;
			// 
			// drarinixLabel4
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.TextVAlignAsString = "Middle";
			this.drarinixLabel4.Appearance = appearance7;
			this.drarinixLabel4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel4.Location = new System.Drawing.Point(15, 166);
			this.drarinixLabel4.Name = "drarinixLabel4";
			this.drarinixLabel4.Size = new System.Drawing.Size(282, 20);
			this.drarinixLabel4.TabIndex = 61;
			this.drarinixLabel4.Text = "Click                       to install the updates now.";
			this.drarinixLabel4.UseAppStyling = false;
			// 
			// drarinixUpdateAvailableLabel
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.TextVAlignAsString = "Middle";
			this.drarinixUpdateAvailableLabel.Appearance = appearance8;
			this.drarinixUpdateAvailableLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixUpdateAvailableLabel.Location = new System.Drawing.Point(15, 96);
			this.drarinixUpdateAvailableLabel.Name = "drarinixUpdateAvailableLabel";
			this.drarinixUpdateAvailableLabel.Size = new System.Drawing.Size(417, 40);
			this.drarinixUpdateAvailableLabel.TabIndex = 60;
			this.drarinixUpdateAvailableLabel.Text = "Download is completed successfully.";
			this.drarinixUpdateAvailableLabel.UseAppStyling = false;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.pictureBox1);
			this.ultraTabPageControl4.Controls.Add(this.drarinixTitleLabel2);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel3);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel2);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel1);
			this.ultraTabPageControl4.Controls.Add(this.drarinixUpdateRadioButton);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLabel7);
			
			this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);

			this.pictureBox1.Location = new System.Drawing.Point(1, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(60,60);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 69;
			this.pictureBox1.TabStop = false;
			// 
			// drarinixTitleLabel2
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.ForeColor = System.Drawing.Color.DimGray;
			appearance9.TextHAlignAsString = "Left";
			appearance9.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel2.Appearance = appearance9;
			this.drarinixTitleLabel2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel2.Location = new System.Drawing.Point(66,15);
			this.drarinixTitleLabel2.Name = "drarinixTitleLabel2";
			this.drarinixTitleLabel2.Size = new System.Drawing.Size(375, 45);
			this.drarinixTitleLabel2.TabIndex = 70;
			this.drarinixTitleLabel2.Text = "Update in Progress";
			this.drarinixTitleLabel2.UseAppStyling = false;
			// 
			// drarinixLinkLabel3
			// 
			this.drarinixLinkLabel3.Location = new System.Drawing.Point(15, 281);
			this.drarinixLinkLabel3.Name = "drarinixLinkLabel3";
			this.drarinixLinkLabel3.Size = new System.Drawing.Size(425, 34);
			this.drarinixLinkLabel3.TabIndex = 66;
			this.drarinixLinkLabel3.TabStop = true;
			this.drarinixLinkLabel3.Value = "<font face=\"Arial\">Select one of the above options and click <b>OK </b> to close t" +
    "he Update document <BR/>Click <b>Cancel </b> to continue with the Update process" +
    "</font>";
			
			// 
			// drarinixLinkLabel2
			// 
			this.drarinixLinkLabel2.Location = new System.Drawing.Point(35, 214);
			this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
			this.drarinixLinkLabel2.Size = new System.Drawing.Size(400, 27);
			this.drarinixLinkLabel2.TabIndex = 65;
			this.drarinixLinkLabel2.TabStop = true;
			this.drarinixLinkLabel2.Value = "<i>Selecting this option would clear all the downloaded components. Next time whe" +
    "n Update is activated, downloads will start from beginning.</i>";
			
			// 
			// drarinixLinkLabel1
			// 
			this.drarinixLinkLabel1.Location = new System.Drawing.Point(35, 160);
			this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
			this.drarinixLinkLabel1.Size = new System.Drawing.Size(411, 32);
			this.drarinixLinkLabel1.TabIndex = 64;
			this.drarinixLinkLabel1.TabStop = true;
			this.drarinixLinkLabel1.Value = "<i>This would enable EnSuite to store the current state and resume Update from <BR" +
    "/>the same state next time. This will save the time required to Update component" +
    "s.</i>";

			// 
			// drarinixUpdateRadioButton
			// 
			this.drarinixUpdateRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			appearance10.FontData.Name = "Arial";
			this.drarinixUpdateRadioButton.ItemAppearance = appearance10;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Save the current status and resume Update from the same state next time when Up" +
    "date is clicked";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Terminate the Update process and clear all the downloaded components";
			this.drarinixUpdateRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.drarinixUpdateRadioButton.ItemSpacingVertical = 40;
			this.drarinixUpdateRadioButton.Location = new System.Drawing.Point(15, 113);
			this.drarinixUpdateRadioButton.MaxColumnWidth = 417;
			this.drarinixUpdateRadioButton.MinColumnWidth = 417;
			this.drarinixUpdateRadioButton.Name = "drarinixUpdateRadioButton";
			this.drarinixUpdateRadioButton.Size = new System.Drawing.Size(417, 145);
			this.drarinixUpdateRadioButton.TabIndex = 63;
			this.drarinixUpdateRadioButton.TextIndentation = 5;
			this.drarinixUpdateRadioButton.ValueChanged += new System.EventHandler(this.drarinixUpdateRadioButton_ValueChanged);
			// 
			// drarinixLabel7
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.TextVAlignAsString = "Middle";
			this.drarinixLabel7.Appearance = appearance11;
			this.drarinixLabel7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel7.Location = new System.Drawing.Point(15, 95);
			this.drarinixLabel7.Name = "drarinixLabel7";
			this.drarinixLabel7.Size = new System.Drawing.Size(413, 20);
			this.drarinixLabel7.TabIndex = 62;
			this.drarinixLabel7.Text = "You are attempting to close Update document when the download is in progress.";
			this.drarinixLabel7.UseAppStyling = false;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixToolTip1
			// 
			this.drarinixToolTip1.ContainingControl = this;
			this.drarinixToolTip1.DisplayStyle = ((Infragistics.Win.ToolTipDisplayStyle)(Infragistics.Win.ToolTipDisplayStyle.Standard));

			// 
			// UpdateNotification
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(534, 373);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "UpdateNotification";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Update";
			this.Load += new System.EventHandler(this.UpdateNotification_Load);

			((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
			this.drarinixTabControl1.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixUpdateRadioButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
