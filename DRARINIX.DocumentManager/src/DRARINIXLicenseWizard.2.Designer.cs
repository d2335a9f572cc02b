namespace DRARINIX.DocumentManager
{
    internal partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
    {
        private void InitializeComponentPart2() {
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab24 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab25 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab26 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab27 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab28 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab29 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab30 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab31 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab32 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab33 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab34 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab35 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab36 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab37 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab38 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab39 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab40 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab41 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab42 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab43 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab44 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab45 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab46 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab47 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab48 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab49 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab50 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseWizard));
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Product Registration";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Confirm License Installation";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "License Installation";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Invalid Registration ID (RegID)";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "RegID Troubleshooting";
			ultraTab6.TabPage = this.ultraTabPageControl6;
			ultraTab6.Text = "RegID Troubleshooting";
			ultraTab7.TabPage = this.ultraTabPageControl7;
			ultraTab7.Text = "Request Sent";
			ultraTab8.TabPage = this.ultraTabPageControl8;
			ultraTab8.Text = "License Move Troubleshooting";
			ultraTab9.TabPage = this.ultraTabPageControl9;
			ultraTab9.Text = "License Move Troubleshooting";
			ultraTab10.TabPage = this.ultraTabPageControl10;
			ultraTab10.Text = "License Move Troubleshooting";
			ultraTab11.TabPage = this.ultraTabPageControl11;
			ultraTab11.Text = "License Move Instructions";
			ultraTab12.TabPage = this.ultraTabPageControl12;
			ultraTab12.Text = "Request For Move";
			ultraTab13.TabPage = this.ultraTabPageControl13;
			ultraTab13.Text = "Request Completed";
			ultraTab14.TabPage = this.ultraTabPageControl14;
			ultraTab14.Text = "RegID and License Support";
			ultraTab15.TabPage = this.ultraTabPageControl15;
			ultraTab15.Text = "EnSuite Information Request";
			ultraTab16.TabPage = this.ultraTabPageControl16;
			ultraTab16.Text = "Request for Quote";
			ultraTab17.TabPage = this.ultraTabPageControl17;
			ultraTab17.Text = "Request Sent";
			ultraTab18.TabPage = this.ultraTabPageControl18;
			ultraTab18.Text = "Product Information Request";
			ultraTab19.TabPage = this.ultraTabPageControl19;
			ultraTab19.Text = "RegID and License Support";
			ultraTab20.TabPage = this.ultraTabPageControl20;
			ultraTab20.Text = "License Move Troubleshooting";
			ultraTab21.TabPage = this.ultraTabPageControl21;
			ultraTab21.Text = "Subscription Not Found";
			ultraTab22.TabPage = this.ultraTabPageControl22;
			ultraTab22.Text = "Subscription Released";
			ultraTab23.TabPage = this.ultraTabPageControl23;
			ultraTab23.Text = "Product Information Request";
			ultraTab24.TabPage = this.ultraTabPageControl24;
			ultraTab24.Text = "Interim License Expired";
			ultraTab25.TabPage = this.ultraTabPageControl25;
			ultraTab25.Text = "Interim License Expired";
			ultraTab26.TabPage = this.ultraTabPageControl26;
			ultraTab26.Text = "Request Completed";
			ultraTab27.TabPage = this.ultraTabPageControl27;
			ultraTab27.Text = "Product Registration";
			ultraTab28.TabPage = this.ultraTabPageControl28;
			ultraTab28.Text = "Valid Subscription Found";
			ultraTab29.TabPage = this.ultraTabPageControl29;
			ultraTab29.Text = "Release License Confirmation";
			ultraTab30.TabPage = this.ultraTabPageControl30;
			ultraTab30.Text = "License Released Successfully";
			ultraTab31.TabPage = this.ultraTabPageControl31;
			ultraTab31.Text = "Sub License Expired";
			ultraTab32.TabPage = this.ultraTabPageControl32;
			ultraTab32.Text = "Request Completed";
			ultraTab33.TabPage = this.ultraTabPageControl33;
			ultraTab33.Text = "Troubleshooting Wizard";
			ultraTab34.TabPage = this.ultraTabPageControl34;
			ultraTab34.Text = "Troubleshooting Wizard";
			ultraTab35.TabPage = this.ultraTabPageControl35;
			ultraTab35.Text = "License Options";
			ultraTab36.TabPage = this.ultraTabPageControl36;
			ultraTab36.Text = "Interim License Found";
			ultraTab37.TabPage = this.ultraTabPageControl37;
			ultraTab37.Text = "Connection Failure";
			ultraTab38.TabPage = this.ultraTabPageControl38;
			ultraTab38.Text = "Email Notification";
			ultraTab39.TabPage = this.ultraTabPageControl39;
			ultraTab39.Text = "License Notification";
			ultraTab40.TabPage = this.ultraTabPageControl40;
			ultraTab40.Text = "Notify Error";
			ultraTab41.TabPage = this.ultraTabPageControl41;
			ultraTab41.Text = "Demo License Expired";
			ultraTab42.TabPage = this.ultraTabPageControl42;
			ultraTab42.Text = "License Move Term\'s";
			ultraTab43.TabPage = this.ultraTabPageControl43;
			ultraTab43.Text = "Subscription Active";
			ultraTab44.TabPage = this.ultraTabPageControl44;
			ultraTab44.Text = "Email Information";
			ultraTab45.TabPage = this.ultraTabPageControl45;
			ultraTab45.Text = "Notify Error";
			ultraTab46.TabPage = this.ultraTabPageControl46;
			ultraTab46.Text = "License Notification";
			ultraTab47.TabPage = this.ultraTabPageControl47;
			ultraTab47.Text = "System Time Tampered";
			ultraTab48.TabPage = this.ultraTabPageControl48;
			ultraTab48.Text = "Time Tamper Fixed";
			ultraTab49.TabPage = this.ultraTabPageControl49;
			ultraTab49.Text = "Request Completed";
			ultraTab50.TabPage = this.ultraTabPageControl50;
			ultraTab50.Text = "tab2";
			this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16,
            ultraTab17,
            ultraTab18,
            ultraTab19,
            ultraTab20,
            ultraTab21,
            ultraTab22,
            ultraTab23,
            ultraTab24,
            ultraTab25,
            ultraTab26,
            ultraTab27,
            ultraTab28,
            ultraTab29,
            ultraTab30,
            ultraTab31,
            ultraTab32,
            ultraTab33,
            ultraTab34,
            ultraTab35,
            ultraTab36,
            ultraTab37,
            ultraTab38,
            ultraTab39,
            ultraTab40,
            ultraTab41,
            ultraTab42,
            ultraTab43,
            ultraTab44,
            ultraTab45,
            ultraTab46,
            ultraTab47,
            ultraTab48,
            ultraTab49,
            ultraTab50});
			this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl50, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl49, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl48, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl47, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl46, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl45, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl44, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl43, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl42, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl41, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl40, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl39, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl38, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl37, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl36, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl35, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl34, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl33, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl32, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl31, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl30, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl29, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl28, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl27, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl26, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl25, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl24, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl23, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl22, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl21, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl20, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl19, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl18, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl17, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl16, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl15, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl14, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl13, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl12, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl11, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl10, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl9, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl8, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
			this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
			// 
			// drarinixLabel1
			// 
			this.drarinixLabel1.Location = new System.Drawing.Point(0, 316);
			this.drarinixLabel1.Size = new System.Drawing.Size(534, 57);
			this.drarinixLabel1.Text = "  ";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.drarinixButton2);
			this.ultraTabPageControl1.Controls.Add(this.drarinixButton1);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel37);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel33);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel32);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel31);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLabel30);
			this.ultraTabPageControl1.Controls.Add(this.drarinixLinkLabel7);
			this.ultraTabPageControl1.Controls.Add(this.drarinixRegistrationIDEditBox);
			this.ultraTabPageControl1.Controls.Add(this.drarinixTabContentLabel1);
			this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixButton2
			// 
			appearance1.FontData.UnderlineAsString = "True";
			appearance1.TextHAlignAsString = "Center";
			appearance1.TextVAlignAsString = "Middle";
			this.drarinixButton2.Appearance = appearance1;
			this.drarinixButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.drarinixButton2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.drarinixButton2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			appearance2.FontData.UnderlineAsString = "False";
			this.drarinixButton2.HotTrackAppearance = appearance2;
			this.drarinixButton2.Location = new System.Drawing.Point(80, 221);
			this.drarinixButton2.Name = "drarinixButton2";
			appearance3.FontData.UnderlineAsString = "False";
			this.drarinixButton2.PressedAppearance = appearance3;
			this.drarinixButton2.ShowFocusRect = false;
			this.drarinixButton2.ShowOutline = false;
			this.drarinixButton2.Size = new System.Drawing.Size(58, 16);
			this.drarinixButton2.TabIndex = 32;
			this.drarinixButton2.Text = "click here";
			this.drarinixButton2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixButton2.Click += new System.EventHandler(this.drarinixButton2_Click);
			// 
			// drarinixButton1
			// 
			appearance4.FontData.UnderlineAsString = "True";
			appearance4.TextVAlignAsString = "Top";
			this.drarinixButton1.Appearance = appearance4;
			this.drarinixButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.drarinixButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.drarinixButton1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			appearance5.FontData.UnderlineAsString = "False";
			this.drarinixButton1.HotTrackAppearance = appearance5;
			this.drarinixButton1.Location = new System.Drawing.Point(49, 191);
			this.drarinixButton1.Name = "drarinixButton1";
			appearance6.FontData.UnderlineAsString = "False";
			this.drarinixButton1.PressedAppearance = appearance6;
			this.drarinixButton1.ShowFocusRect = false;
			this.drarinixButton1.ShowOutline = false;
			this.drarinixButton1.Size = new System.Drawing.Size(56, 17);
			this.drarinixButton1.TabIndex = 31;
			this.drarinixButton1.Text = "click here";
			this.drarinixButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixButton1.Click += new System.EventHandler(this.drarinixButton1_Click);
			// 
			// drarinixLabel37
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.TextVAlignAsString = "Middle";
			this.drarinixLabel37.Appearance = appearance7;
			this.drarinixLabel37.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel37.Location = new System.Drawing.Point(15, 209);
			this.drarinixLabel37.Name = "drarinixLabel37";
			this.drarinixLabel37.Size = new System.Drawing.Size(370, 24);
			this.drarinixLabel37.TabIndex = 30;
			this.drarinixLabel37.Text = "If you have purchased a subscription license, and are having trouble with your li" +
    "cense,";
			this.drarinixLabel37.UseAppStyling = false;
			// 
			// drarinixLabel33
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.TextVAlignAsString = "Middle";
			this.drarinixLabel33.Appearance = appearance8;
			this.drarinixLabel33.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel33.Location = new System.Drawing.Point(327, 136);
			this.drarinixLabel33.Name = "drarinixLabel33";
			this.drarinixLabel33.Size = new System.Drawing.Size(32, 20);
			this.drarinixLabel33.TabIndex = 29;
			this.drarinixLabel33.Text = "Next";
			this.drarinixLabel33.UseAppStyling = false;
			// 
			// drarinixLabel32
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.TextVAlignAsString = "Middle";
			this.drarinixLabel32.Appearance = appearance9;
			this.drarinixLabel32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel32.Location = new System.Drawing.Point(280, 139);
			this.drarinixLabel32.Name = "drarinixLabel32";
			this.drarinixLabel32.Size = new System.Drawing.Size(48, 13);
			this.drarinixLabel32.TabIndex = 28;
			this.drarinixLabel32.Text = "and click";
			this.drarinixLabel32.UseAppStyling = false;
			// 
			// drarinixLabel31
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.TextVAlignAsString = "Middle";
			this.drarinixLabel31.Appearance = appearance10;
			this.drarinixLabel31.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel31.Location = new System.Drawing.Point(15, 101);
			this.drarinixLabel31.Name = "drarinixLabel31";
			this.drarinixLabel31.Size = new System.Drawing.Size(431, 24);
			this.drarinixLabel31.TabIndex = 27;
			this.drarinixLabel31.Text = "RegID is a 4 digit number received from us or EnSuite when license is released fr" +
    "om your old computer.";
			this.drarinixLabel31.UseAppStyling = false;
			// 
			// drarinixLabel30
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.TextVAlignAsString = "Middle";
			this.drarinixLabel30.Appearance = appearance11;
			this.drarinixLabel30.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel30.Location = new System.Drawing.Point(15, 84);
			this.drarinixLabel30.Name = "drarinixLabel30";
			this.drarinixLabel30.Size = new System.Drawing.Size(274, 20);
			this.drarinixLabel30.TabIndex = 26;
			this.drarinixLabel30.Text = "Product registration requires Registration ID (RegID)";
			this.drarinixLabel30.UseAppStyling = false;
			// 
			// drarinixLinkLabel7
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel7.Appearance = appearance12;
			this.drarinixLinkLabel7.Location = new System.Drawing.Point(15, 261);
			this.drarinixLinkLabel7.Name = "drarinixLinkLabel7";
			this.drarinixLinkLabel7.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel7.TabIndex = 25;
			this.drarinixLinkLabel7.TabStop = true;
			this.drarinixLinkLabel7.UseAppStyling = false;
			this.drarinixLinkLabel7.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/" +
    "EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			this.drarinixLinkLabel7.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixLinkLabel7_LinkClicked);
			// 
			// drarinixRegistrationIDEditBox
			// 
			this.drarinixRegistrationIDEditBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixRegistrationIDEditBox.IsNumeric = false;
			this.drarinixRegistrationIDEditBox.Location = new System.Drawing.Point(188, 136);
			this.drarinixRegistrationIDEditBox.MaxLength = 4;
			this.drarinixRegistrationIDEditBox.Name = "drarinixRegistrationIDEditBox";
			this.drarinixRegistrationIDEditBox.Size = new System.Drawing.Size(85, 21);
			this.drarinixRegistrationIDEditBox.TabIndex = 0;
			this.drarinixRegistrationIDEditBox.ValueChanged += new System.EventHandler(this.drarinixRegistrationIDEditBox_ValueChanged);
			this.drarinixRegistrationIDEditBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixRegistrationIDEditBox_KeyPress);
			// 
			// drarinixTabContentLabel1
			// 
			this.drarinixTabContentLabel1.Controls.Add(this.drarinixThreadLabel1);
			this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label3);
			this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label1);
			this.drarinixTabContentLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel1.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel1.Name = "drarinixTabContentLabel1";
			this.drarinixTabContentLabel1.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel1.TabIndex = 1;
			// 
			// drarinixThreadLabel1
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.TextVAlignAsString = "Middle";
			this.drarinixThreadLabel1.Appearance = appearance13;
			this.drarinixThreadLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixThreadLabel1.Location = new System.Drawing.Point(15, 203);
			this.drarinixThreadLabel1.Name = "drarinixThreadLabel1";
			this.drarinixThreadLabel1.Size = new System.Drawing.Size(431, 36);
			this.drarinixThreadLabel1.TabIndex = 3;
			this.drarinixThreadLabel1.UseAppStyling = false;
			// 
			// drarinixTab1Label3
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			appearance14.TextVAlignAsString = "Middle";
			this.drarinixTab1Label3.Appearance = appearance14;
			this.drarinixTab1Label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab1Label3.Location = new System.Drawing.Point(15, 102);
			this.drarinixTab1Label3.Name = "drarinixTab1Label3";
			this.drarinixTab1Label3.Size = new System.Drawing.Size(352, 25);
			this.drarinixTab1Label3.TabIndex = 4;
			this.drarinixTab1Label3.Text = "If you have not purchased a subscription license, and do not have the RegID,";
			this.drarinixTab1Label3.UseAppStyling = false;
			// 
			// drarinixTab1Label1
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			appearance15.TextVAlignAsString = "Middle";
			this.drarinixTab1Label1.Appearance = appearance15;
			this.drarinixTab1Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab1Label1.Location = new System.Drawing.Point(15, 61);
			this.drarinixTab1Label1.Name = "drarinixTab1Label1";
			this.drarinixTab1Label1.Size = new System.Drawing.Size(172, 13);
			this.drarinixTab1Label1.TabIndex = 2;
			this.drarinixTab1Label1.Text = "If you have the RegID, enter here";
			this.drarinixTab1Label1.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel1
			// 
			this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
			this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
			this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
			this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel1.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(1, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(60, 60);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// drarinixTitleLabel1
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			appearance16.ForeColor = System.Drawing.Color.DimGray;
			appearance16.TextHAlignAsString = "Left";
			appearance16.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel1.Appearance = appearance16;
			this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
			this.drarinixTitleLabel1.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel1.TabIndex = 4;
			this.drarinixTitleLabel1.UseAppStyling = false;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.drarinixLinkLabelTab2);
			this.ultraTabPageControl2.Controls.Add(this.drarinixLinkLabel34);
			this.ultraTabPageControl2.Controls.Add(this.drarinixTabContentLabel2);
			this.ultraTabPageControl2.Controls.Add(this.drarinixTabHeaderLabel2);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixLinkLabelTab2
			// 
			this.drarinixLinkLabelTab2.Location = new System.Drawing.Point(15, 150);
			this.drarinixLinkLabelTab2.Name = "drarinixLinkLabelTab2";
			this.drarinixLinkLabelTab2.Size = new System.Drawing.Size(431, 106);
			this.drarinixLinkLabelTab2.TabIndex = 28;
			this.drarinixLinkLabelTab2.TabStop = true;
			this.drarinixLinkLabelTab2.Value = resources.GetString("drarinixLinkLabelTab2.Value");
			// 
			// drarinixLinkLabel34
			// 
			appearance17.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel34.Appearance = appearance17;
			this.drarinixLinkLabel34.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel34.Name = "drarinixLinkLabel34";
			this.drarinixLinkLabel34.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel34.TabIndex = 27;
			this.drarinixLinkLabel34.TabStop = true;
			this.drarinixLinkLabel34.UseAppStyling = false;
			this.drarinixLinkLabel34.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/" +
    "EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			this.drarinixLinkLabel34.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixLinkLabel7_LinkClicked);
			// 
			// drarinixTabContentLabel2
			// 
			this.drarinixTabContentLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel2.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel2.Name = "drarinixTabContentLabel2";
			this.drarinixTabContentLabel2.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel2.TabIndex = 3;
			// 
			// drarinixTabHeaderLabel2
			// 
			this.drarinixTabHeaderLabel2.Controls.Add(this.pictureBox2);
			this.drarinixTabHeaderLabel2.Controls.Add(this.drarinixTitleLabel2);
			this.drarinixTabHeaderLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel2.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel2.Name = "drarinixTabHeaderLabel2";
			this.drarinixTabHeaderLabel2.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel2.TabIndex = 2;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(1, 7);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(60, 60);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 4;
			this.pictureBox2.TabStop = false;
			// 
			// drarinixTitleLabel2
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			appearance18.ForeColor = System.Drawing.Color.DimGray;
			appearance18.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel2.Appearance = appearance18;
			this.drarinixTitleLabel2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel2.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel2.Name = "drarinixTitleLabel2";
			this.drarinixTitleLabel2.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel2.TabIndex = 12;
			this.drarinixTitleLabel2.UseAppStyling = false;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel33);
			this.ultraTabPageControl3.Controls.Add(this.drarinixTabContentLabel3);
			this.ultraTabPageControl3.Controls.Add(this.drarinixTabHeaderLabel3);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixLinkLabel33
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel33.Appearance = appearance19;
			this.drarinixLinkLabel33.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel33.Name = "drarinixLinkLabel33";
			this.drarinixLinkLabel33.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel33.TabIndex = 28;
			this.drarinixLinkLabel33.TabStop = true;
			this.drarinixLinkLabel33.UseAppStyling = false;
			this.drarinixLinkLabel33.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/" +
    "EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixTabContentLabel3
			// 
			this.drarinixTabContentLabel3.Controls.Add(this.drarinixTab3Label1);
			this.drarinixTabContentLabel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel3.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel3.Name = "drarinixTabContentLabel3";
			this.drarinixTabContentLabel3.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel3.TabIndex = 3;
			// 
			// drarinixTab3Label1
			// 
			appearance20.BackColor = System.Drawing.Color.Transparent;
			appearance20.TextHAlignAsString = "Left";
			appearance20.TextVAlignAsString = "Middle";
			this.drarinixTab3Label1.Appearance = appearance20;
			this.drarinixTab3Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab3Label1.Location = new System.Drawing.Point(15, 76);
			this.drarinixTab3Label1.Name = "drarinixTab3Label1";
			this.drarinixTab3Label1.Size = new System.Drawing.Size(429, 49);
			this.drarinixTab3Label1.TabIndex = 5;
			this.drarinixTab3Label1.Text = "Successfully installed license for the product";
			this.drarinixTab3Label1.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel3
			// 
			this.drarinixTabHeaderLabel3.Controls.Add(this.pictureBox3);
			this.drarinixTabHeaderLabel3.Controls.Add(this.drarinixTitleLabel3);
			this.drarinixTabHeaderLabel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel3.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel3.Name = "drarinixTabHeaderLabel3";
			this.drarinixTabHeaderLabel3.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel3.TabIndex = 2;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(1, 7);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(60, 60);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox3.TabIndex = 4;
			this.pictureBox3.TabStop = false;
			// 
			// drarinixTitleLabel3
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			appearance21.ForeColor = System.Drawing.Color.DimGray;
			appearance21.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel3.Appearance = appearance21;
			this.drarinixTitleLabel3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel3.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel3.Name = "drarinixTitleLabel3";
			this.drarinixTitleLabel3.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel3.TabIndex = 12;
			this.drarinixTitleLabel3.UseAppStyling = false;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.drarinixTab4LinkLabel);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel35);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLabel50);
			this.ultraTabPageControl4.Controls.Add(this.drarinixButton3);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLabel49);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLabel42);
			this.ultraTabPageControl4.Controls.Add(this.drarinixLabel43);
			this.ultraTabPageControl4.Controls.Add(this.drarinixTabContentLabel4);
			this.ultraTabPageControl4.Controls.Add(this.drarinixTabHeaderLabel4);
			this.ultraTabPageControl4.Controls.Add(this.lblPostDateRId);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixTab4LinkLabel
			// 
			this.drarinixTab4LinkLabel.Location = new System.Drawing.Point(15, 276);
			this.drarinixTab4LinkLabel.Name = "drarinixTab4LinkLabel";
			this.drarinixTab4LinkLabel.Size = new System.Drawing.Size(370, 19);
			this.drarinixTab4LinkLabel.TabIndex = 36;
			this.drarinixTab4LinkLabel.TabStop = true;
			this.drarinixTab4LinkLabel.Value = "Click<span style=\"font-weight:bold;\"> Back&edsp;</span> to enter the correct RegID" +
    "&edsp;";
			// 
			// drarinixLinkLabel35
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel35.Appearance = appearance22;
			this.drarinixLinkLabel35.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel35.Name = "drarinixLinkLabel35";
			this.drarinixLinkLabel35.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel35.TabIndex = 35;
			this.drarinixLinkLabel35.TabStop = true;
			this.drarinixLinkLabel35.UseAppStyling = false;
			this.drarinixLinkLabel35.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/" +
    "EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixLabel50
			// 
			appearance23.BackColor = System.Drawing.Color.Transparent;
			appearance23.TextVAlignAsString = "Middle";
			this.drarinixLabel50.Appearance = appearance23;
			this.drarinixLabel50.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel50.Location = new System.Drawing.Point(33, 168);
			this.drarinixLabel50.Name = "drarinixLabel50";
			this.drarinixLabel50.Size = new System.Drawing.Size(5, 20);
			this.drarinixLabel50.TabIndex = 34;
			this.drarinixLabel50.Text = "-";
			this.drarinixLabel50.UseAppStyling = false;
			// 
			// drarinixButton3
			// 
			appearance24.FontData.UnderlineAsString = "True";
			this.drarinixButton3.Appearance = appearance24;
			this.drarinixButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.drarinixButton3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.drarinixButton3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			appearance25.FontData.UnderlineAsString = "False";
			this.drarinixButton3.HotTrackAppearance = appearance25;
			this.drarinixButton3.Location = new System.Drawing.Point(110, 194);
			this.drarinixButton3.Name = "drarinixButton3";
			appearance26.FontData.UnderlineAsString = "False";
			this.drarinixButton3.PressedAppearance = appearance26;
			this.drarinixButton3.ShowFocusRect = false;
			this.drarinixButton3.ShowOutline = false;
			this.drarinixButton3.Size = new System.Drawing.Size(74, 16);
			this.drarinixButton3.TabIndex = 33;
			this.drarinixButton3.Text = "clicking here.";
			this.drarinixButton3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixButton3.Click += new System.EventHandler(this.drarinixButton3_Click);
			// 
			// drarinixLabel49
			// 
			appearance27.BackColor = System.Drawing.Color.Transparent;
			appearance27.TextVAlignAsString = "Middle";
			this.drarinixLabel49.Appearance = appearance27;
			this.drarinixLabel49.Location = new System.Drawing.Point(37, 169);
			this.drarinixLabel49.Name = "drarinixLabel49";
			this.drarinixLabel49.Size = new System.Drawing.Size(420, 54);
			this.drarinixLabel49.TabIndex = 13;
			this.drarinixLabel49.Text = resources.GetString("drarinixLabel49.Text");
			this.drarinixLabel49.UseAppStyling = false;
			// 
			// drarinixLabel42
			// 
			appearance28.BackColor = System.Drawing.Color.Transparent;
			appearance28.TextVAlignAsString = "Middle";
			this.drarinixLabel42.Appearance = appearance28;
			this.drarinixLabel42.Location = new System.Drawing.Point(33, 153);
			this.drarinixLabel42.Name = "drarinixLabel42";
			this.drarinixLabel42.Size = new System.Drawing.Size(195, 17);
			this.drarinixLabel42.TabIndex = 12;
			this.drarinixLabel42.Text = "-You have entered an incorrect RegID";
			this.drarinixLabel42.UseAppStyling = false;
			// 
			// drarinixLabel43
			// 
			appearance29.BackColor = System.Drawing.Color.Transparent;
			appearance29.TextVAlignAsString = "Middle";
			this.drarinixLabel43.Appearance = appearance29;
			this.drarinixLabel43.Location = new System.Drawing.Point(19, 140);
			this.drarinixLabel43.Name = "drarinixLabel43";
			this.drarinixLabel43.Size = new System.Drawing.Size(96, 17);
			this.drarinixLabel43.TabIndex = 11;
			this.drarinixLabel43.Text = "Possible reasons:";
			this.drarinixLabel43.UseAppStyling = false;
			// 
			// drarinixTabContentLabel4
			// 
			this.drarinixTabContentLabel4.Controls.Add(this.drarinixTab4RegistrationIDLabel);
			this.drarinixTabContentLabel4.Controls.Add(this.drarinixTab4Label1);
			this.drarinixTabContentLabel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel4.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel4.Name = "drarinixTabContentLabel4";
			this.drarinixTabContentLabel4.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel4.TabIndex = 3;
		}
	}
}
