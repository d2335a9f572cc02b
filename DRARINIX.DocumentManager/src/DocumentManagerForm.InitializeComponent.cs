using Infragistics.Win.UltraWinDock;
using DRARINIX.LorlaLio;
using System;


namespace DRARINIX.DocumentManager
{
	internal partial class DocumentManagerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tool image indices refer to docMgrImageList order; keep both aligned.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentManagerForm));
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Option");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("File Properties");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Recently Used Documents");
			Infragistics.Win.UltraWinToolbars.ListTool listTool3 = new Infragistics.Win.UltraWinToolbars.ListTool("MRUList");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Home");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab5 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Configure");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Window");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Layout");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close All But This");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Horizontal Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Vertical Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Previous Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Next Tab Group");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("View");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start Page");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Switch Windows");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab4 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Help");
			this.controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("searchToolsContainer");
			this.LoginLogoffBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoginLogoff");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewHTabGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Horizontal Tab Group");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewVTabGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Vertical Tab Group");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMoveToPrevTabGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Previous Tab Group");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMoveToNextTabGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Next Tab Group");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("What's New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStartPage = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start Page");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFileProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("File Properties");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Recently Used Documents");
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ListTool listTool4 = new Infragistics.Win.UltraWinToolbars.ListTool("MRUList");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMainMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close All But This");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMainMenuNewHGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Horizontal Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMainMenuNewVGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Vertical Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Next Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Previous Tab Group");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open file location");
			Infragistics.Win.UltraWinToolbars.MdiWindowListTool mdiWindowListTool1 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Switch Windows");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.MdiWindowListTool mdiWindowListTool2 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOtherMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Other Tools");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("Option");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenFileLoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open file location");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCloseAllbutThis = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close All But This");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLoginLogoff = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoginLogoff");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("searchToolsContainer");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Close");
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.minimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitEnSuiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LogoffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
			this.mLicensePanel = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.loginBtn = new DRARINIXButton();
			this.docMgrImageList = new System.Windows.Forms.ImageList(this.components);
			this._DocumentManagerForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.m_toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._DocumentManagerForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DocumentManagerForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DocumentManagerFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.drarinixControlPane1 = new DRARINIXControlPane();
			this._DocumentManagerFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._DocumentManagerFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._DocumentManagerFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._DocumentManagerFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this.HowDoIComboBox = new DRARINIXComboBox();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
			this.mLicensePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_toolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixControlPane1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HowDoIComboBox)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.minimizeToolStripMenuItem,
            this.maximizeToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitEnSuiteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(125, 98);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.restoreToolStripMenuItem.Text = "Restore";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
			// 
			// minimizeToolStripMenuItem
			// 
			this.minimizeToolStripMenuItem.Name = "minimizeToolStripMenuItem";
			this.minimizeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.minimizeToolStripMenuItem.Text = "Minimize";
			this.minimizeToolStripMenuItem.Click += new System.EventHandler(this.minimizeToolStripMenuItem_Click);
			// 
			// maximizeToolStripMenuItem
			// 
			this.maximizeToolStripMenuItem.Name = "maximizeToolStripMenuItem";
			this.maximizeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.maximizeToolStripMenuItem.Text = "Maximize";
			this.maximizeToolStripMenuItem.Click += new System.EventHandler(this.maximizeToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
			// 
			// exitEnSuiteToolStripMenuItem
			// 
			this.exitEnSuiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitEnSuiteToolStripMenuItem.Image")));
			this.exitEnSuiteToolStripMenuItem.Name = "exitEnSuiteToolStripMenuItem";
			this.exitEnSuiteToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.exitEnSuiteToolStripMenuItem.Text = "E&xit";
			this.exitEnSuiteToolStripMenuItem.Click += new System.EventHandler(this.exitEnSuiteToolStripMenuItem_Click);
			// 
			// LoginToolStripMenuItem
			// 
			this.LoginToolStripMenuItem.Name = "LoginToolStripMenuItem";
			this.LoginToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.LoginToolStripMenuItem.Text = "Login";
			this.LoginToolStripMenuItem.Click += new System.EventHandler(this.LoginToolStripMenuItem_Click);
			// 
			// LogoffToolStripMenuItem
			// 
			this.LogoffToolStripMenuItem.Enabled = false;
			this.LogoffToolStripMenuItem.Name = "LogoffToolStripMenuItem";
			this.LogoffToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.LogoffToolStripMenuItem.Text = "Logoff";
			this.LogoffToolStripMenuItem.Click += new System.EventHandler(this.LogoffToolStripMenuItem_Click);
			// 
			// toolSeparator
			// 
			this.toolSeparator.Name = "toolSeparator";
			this.toolSeparator.Size = new System.Drawing.Size(125, 6);
			// 
			// ultraTabbedMdiManager1
			// 
			this.ultraTabbedMdiManager1.AllowMaximize = true;
			appearance31.FontData.Name = "Segoe UI";
			this.ultraTabbedMdiManager1.Appearance = appearance31;
			this.ultraTabbedMdiManager1.MdiParent = this;
			this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
			appearance39.BackColor = System.Drawing.Color.WhiteSmoke;
			appearance39.BackColor2 = System.Drawing.Color.WhiteSmoke;
			appearance39.FontData.Name = "Segoe UI";
			this.ultraTabbedMdiManager1.TabGroupSettings.TabAreaAppearance = appearance39;
			this.ultraTabbedMdiManager1.TabGroupSettings.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance25.FontData.BoldAsString = "True";
			appearance25.FontData.Name = "Segoe UI";
			this.ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance = appearance25;
			this.ultraTabbedMdiManager1.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenSelected;
			this.ultraTabbedMdiManager1.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
			appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
			appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
			this.ultraTabbedMdiManager1.TabSettings.HotTrackTabAppearance = appearance12;
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.Color.White;
			this.ultraTabbedMdiManager1.TabSettings.SelectedTabAppearance = appearance9;
			appearance17.BackColor = System.Drawing.Color.WhiteSmoke;
			appearance17.BackColor2 = System.Drawing.Color.WhiteSmoke;
			appearance17.BorderColor = System.Drawing.Color.DarkGray;
			this.ultraTabbedMdiManager1.TabSettings.TabAppearance = appearance17;
			this.ultraTabbedMdiManager1.UseMnemonics = true;
			this.ultraTabbedMdiManager1.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2007;
			this.ultraTabbedMdiManager1.InitializeContextMenu += new Infragistics.Win.UltraWinTabbedMdi.MdiTabContextMenuEventHandler(this.ultraTabbedMdiManager1_InitializeContextMenu);
			this.ultraTabbedMdiManager1.InitializeTab += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager1_InitializeTab);
			this.ultraTabbedMdiManager1.TabClosed += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager1_TabClosed);
			this.ultraTabbedMdiManager1.TabSelecting += new Infragistics.Win.UltraWinTabbedMdi.CancelableMdiTabEventHandler(this.ultraTabbedMdiManager1_TabSelecting);
			this.ultraTabbedMdiManager1.TabMoved += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager1_TabMoved);
			this.ultraTabbedMdiManager1.TabActivated += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager1_TabActivated);
			// 
			// mLicensePanel
			// 
			this.mLicensePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.mLicensePanel.Controls.Add(this.pictureBox1);
			this.mLicensePanel.Controls.Add(this.loginBtn);
			this.mLicensePanel.Location = new System.Drawing.Point(891, 3);
			this.mLicensePanel.Name = "mLicensePanel";
			this.mLicensePanel.Size = new System.Drawing.Size(75, 21);
			this.mLicensePanel.TabIndex = 18;
			this.mLicensePanel.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 21);
			this.pictureBox1.TabIndex = 28;
			this.pictureBox1.TabStop = false;
			// 
			// loginBtn
			// 
			appearance52.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			appearance52.ForeColor = System.Drawing.Color.White;
			appearance52.TextHAlignAsString = "Center";
			this.loginBtn.Appearance = appearance52;
			this.loginBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.loginBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.loginBtn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loginBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.loginBtn.ImageSize = new System.Drawing.Size(8, 10);
			this.loginBtn.Location = new System.Drawing.Point(0, 0);
			this.loginBtn.Name = "loginBtn";
			this.loginBtn.ShowFocusRect = false;
			this.loginBtn.ShowOutline = false;
			this.loginBtn.Size = new System.Drawing.Size(75, 21);
			this.loginBtn.TabIndex = 27;
			this.loginBtn.Text = "Login";
			this.loginBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// docMgrImageList
			// 
			this.docMgrImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("docMgrImageList.ImageStream")));
			this.docMgrImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.docMgrImageList.Images.SetKeyName(0, "New Horizontal Tab Group");
			this.docMgrImageList.Images.SetKeyName(1, "New Vertical Tab Group");
			this.docMgrImageList.Images.SetKeyName(2, "Move to Previous Tab Group");
			this.docMgrImageList.Images.SetKeyName(3, "Move to Next Tab Group");
			this.docMgrImageList.Images.SetKeyName(4, "Close");
			this.docMgrImageList.Images.SetKeyName(5, "Switch Windows");
			this.docMgrImageList.Images.SetKeyName(6, "Exit");
			this.docMgrImageList.Images.SetKeyName(7, "Start Page");
			this.docMgrImageList.Images.SetKeyName(8, "About.png");
			this.docMgrImageList.Images.SetKeyName(9, "Add/Remove Components.png");
			this.docMgrImageList.Images.SetKeyName(10, "Documentation.png");
			this.docMgrImageList.Images.SetKeyName(11, "Install.png");
			this.docMgrImageList.Images.SetKeyName(12, "Info.png");
			this.docMgrImageList.Images.SetKeyName(13, "Move License.png");
			this.docMgrImageList.Images.SetKeyName(14, "Switch Mode.png");
			this.docMgrImageList.Images.SetKeyName(15, "Support Request.png");
			this.docMgrImageList.Images.SetKeyName(16, "Option.png");
			this.docMgrImageList.Images.SetKeyName(17, "Update Software.png");
			this.docMgrImageList.Images.SetKeyName(18, "User Information.png");
			this.docMgrImageList.Images.SetKeyName(19, "Properties");
			this.docMgrImageList.Images.SetKeyName(20, "Manage Users.png");
			this.docMgrImageList.Images.SetKeyName(21, "Work Offline.png");
			this.docMgrImageList.Images.SetKeyName(22, "Work Online.png");
			this.docMgrImageList.Images.SetKeyName(23, "CloseAllbutThis.png");
			// 
			// _DocumentManagerForm_Toolbars_Dock_Area_Left
			// 
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 147);
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.Name = "_DocumentManagerForm_Toolbars_Dock_Area_Left";
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 195);
			this._DocumentManagerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_toolbarsManager;
			// 
			// m_toolbarsManager
			// 
			this.m_toolbarsManager.DesignerFlags = 1;
			this.m_toolbarsManager.DockWithinContainer = this;
			this.m_toolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.m_toolbarsManager.ImageListLarge = this.docMgrImageList;
			this.m_toolbarsManager.ImageListSmall = this.docMgrImageList;
			this.m_toolbarsManager.IsGlassSupported = false;
			//
			// m_toolbarsManager.Ribbon
			//
			this.m_toolbarsManager.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
			this.m_toolbarsManager.Ribbon.ApplicationMenu.ToolAreaLeft.MaxWidth = 150;
			buttonTool1.InstanceProps.IsFirstInGroup = true;
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			this.m_toolbarsManager.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3});
			this.m_toolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 200;
			labelTool1.InstanceProps.IsFirstInGroup = true;
			this.m_toolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            listTool3});
			this.m_toolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.LabelDisplayStyle = Infragistics.Win.UltraWinToolbars.LabelMenuDisplayStyle.Header;
			this.m_toolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.ShowIconArea = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(80)))), ((int)(((byte)(68)))));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(80)))), ((int)(((byte)(68)))));
			appearance5.ForeColor = System.Drawing.Color.White;
			this.m_toolbarsManager.Ribbon.FileMenuButtonAppearance = appearance5;
			ribbonTab1.Caption = "Home";
			ribbonTab5.Caption = "Configure";
			ribbonTab2.Caption = "Window";
			ribbonGroup2.Caption = "Layout";
			ribbonGroup2.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.VerticalFromLeft;
			ribbonGroup2.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool48,
            buttonTool49,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46});
			ribbonGroup1.Caption = "View";
			ribbonGroup1.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.VerticalFromLeft;
			ribbonGroup1.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool27,
            popupMenuTool16});
			ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup2,
            ribbonGroup1});
			ribbonTab4.Caption = "Help";
			this.m_toolbarsManager.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab5,
            ribbonTab2,
            ribbonTab4});
			this.controlContainerTool1.ControlName = "HowDoIComboBox";
			this.m_toolbarsManager.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.controlContainerTool1,
            this.LoginLogoffBtn});
			appearance54.BackColor = System.Drawing.Color.White;
			appearance54.BackColor2 = System.Drawing.Color.White;
			appearance54.BorderColor = System.Drawing.Color.White;
			appearance54.BorderColor2 = System.Drawing.Color.White;
			appearance54.BorderColor3DBase = System.Drawing.Color.White;
			this.m_toolbarsManager.Ribbon.TabSettings.ClientAreaAppearance = appearance54;
			this.m_toolbarsManager.Ribbon.Visible = true;
			this.m_toolbarsManager.ShowFullMenusDelay = 500;
			this.m_toolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2013;
			appearance35.Image = 4;
			buttonToolClose.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
			buttonToolClose.SharedPropsInternal.Caption = "&Close";
			appearance42.Image = 0;
			buttonToolNewHTabGroup.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
			buttonToolNewHTabGroup.SharedPropsInternal.Caption = "New Hori&zontal Tab Group";
			appearance43.Image = 1;
			buttonToolNewVTabGroup.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
			buttonToolNewVTabGroup.SharedPropsInternal.Caption = "New &Vertical Tab Group";
			appearance44.Image = 2;
			buttonToolMoveToPrevTabGroup.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
			buttonToolMoveToPrevTabGroup.SharedPropsInternal.Caption = "Move to P&revious Tab Group";
			appearance45.Image = 3;
			buttonToolMoveToNextTabGroup.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
			buttonToolMoveToNextTabGroup.SharedPropsInternal.Caption = "Move to Ne&xt Tab Group";
			buttonTool16.SharedPropsInternal.Caption = "&What's New";
			appearance46.Image = "Start Page";
			buttonToolStartPage.SharedPropsInternal.AppearancesLarge.Appearance = appearance46;
			buttonToolStartPage.SharedPropsInternal.Caption = "Start &Page";
			appearance47.Image = 6;
			buttonToolExit.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
			buttonToolExit.SharedPropsInternal.Caption = "E&xit";
			buttonToolExit.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			appearance48.Image = 19;
			buttonToolFileProperties.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
			buttonToolFileProperties.SharedPropsInternal.Caption = "&Properties";
			buttonToolFileProperties.SharedPropsInternal.Visible = false;
			appearance49.FontData.BoldAsString = "True";
			appearance49.ForeColor = System.Drawing.Color.Purple;
			labelTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance49;
			appearance50.FontData.BoldAsString = "True";
			appearance50.ForeColor = System.Drawing.Color.Purple;
			labelTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
			labelTool2.SharedPropsInternal.Caption = "Recently Used Documents";
			labelTool2.SharedPropsInternal.ShowInCustomizer = false;
			listTool4.DisplayCheckmark = false;
			popupMenuTool1.SharedPropsInternal.Caption = "Window";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolMainMenu,
            buttonTool71,
            buttonToolMainMenuNewHGroup,
            buttonToolMainMenuNewVGroup,
            buttonTool73,
            buttonTool72,
            buttonTool70});
			mdiWindowListTool1.SharedPropsInternal.Caption = "MDIWindowListTool1";
			appearance38.Image = 5;
			popupMenuTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
			popupMenuTool13.SharedPropsInternal.Caption = "S&witch";
			popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            mdiWindowListTool2});
			buttonToolOtherMenu.SharedPropsInternal.Caption = "More Too&ls";
			appearance40.Image = 16;
			buttonToolSettings.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
			buttonToolSettings.SharedPropsInternal.Caption = "Settin&gs";
			buttonToolSettings.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolOpenFileLoc.SharedPropsInternal.Caption = "Open file location";
			buttonToolOpenFileLoc.SharedPropsInternal.Visible = false;
			appearance41.Image = 23;
			buttonToolCloseAllbutThis.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
			buttonToolCloseAllbutThis.SharedPropsInternal.Caption = "Close &All But This";
			appearance36.FontData.BoldAsString = "True";
			appearance36.FontData.Name = "Segoe UI";
			appearance36.ForeColor = System.Drawing.Color.White;
			appearance36.Image = resources.GetObject("appearance24.Image");
			appearance36.TextHAlignAsString = "Left";
			appearance36.TextVAlignAsString = "Bottom";
			buttonToolLoginLogoff.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
			appearance37.Image = resources.GetObject("appearance25.Image");
			buttonToolLoginLogoff.SharedPropsInternal.AppearancesSmall.HotTrackAppearance = appearance37;
			buttonToolLoginLogoff.SharedPropsInternal.Caption = "&Login";
			buttonToolLoginLogoff.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			controlContainerTool2.ControlName = "HowDoIComboBox";
			controlContainerTool2.SharedPropsInternal.Visible = false;
			this.m_toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolClose,
            buttonToolNewHTabGroup,
            buttonToolNewVTabGroup,
            buttonToolMoveToPrevTabGroup,
            buttonToolMoveToNextTabGroup,
            buttonTool16,
            buttonToolStartPage,
            buttonToolExit,
            buttonToolFileProperties,
            labelTool2,
            listTool4,
            popupMenuTool1,
            mdiWindowListTool1,
            popupMenuTool13,
            buttonToolOtherMenu,
            buttonToolSettings,
            buttonToolOpenFileLoc,
            buttonToolCloseAllbutThis,
            buttonToolLoginLogoff,
            controlContainerTool2});
			this.m_toolbarsManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.m_toolbarsManager_BeforeToolbarListDropdown);
			this.m_toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			this.m_toolbarsManager.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.m_toolbarsManager_PropertyChanged);
			// 
			// _DocumentManagerForm_Toolbars_Dock_Area_Right
			// 
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1024, 147);
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.Name = "_DocumentManagerForm_Toolbars_Dock_Area_Right";
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 195);
			this._DocumentManagerForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_toolbarsManager;
			// 
			// _DocumentManagerForm_Toolbars_Dock_Area_Top
			// 
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.Name = "_DocumentManagerForm_Toolbars_Dock_Area_Top";
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1028, 147);
			this._DocumentManagerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_toolbarsManager;
			// 
			// _DocumentManagerForm_Toolbars_Dock_Area_Bottom
			// 
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 342);
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.Name = "_DocumentManagerForm_Toolbars_Dock_Area_Bottom";
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1028, 4);
			this._DocumentManagerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_toolbarsManager;
			// 
			// _DocumentManagerFormAutoHideControl
			// 
			this._DocumentManagerFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DocumentManagerFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._DocumentManagerFormAutoHideControl.Name = "_DocumentManagerFormAutoHideControl";
			this._DocumentManagerFormAutoHideControl.Owner = this.drarinixControlPane1;
			this._DocumentManagerFormAutoHideControl.Size = new System.Drawing.Size(0, 0);
			this._DocumentManagerFormAutoHideControl.TabIndex = 9;
			// 
			// drarinixControlPane1
			// 
			this.drarinixControlPane1.CaptionButtonAlignment = CaptionButtonAlignment.FromRightToLeft;
			this.drarinixControlPane1.CaptionButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.drarinixControlPane1.CompressUnpinnedTabs = false;
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColor2 = System.Drawing.Color.White;
			this.drarinixControlPane1.DefaultGroupSettings.TabAreaAppearance = appearance10;
			this.drarinixControlPane1.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
			this.drarinixControlPane1.DefaultGroupSettings.TabSizing = Infragistics.Win.UltraWinTabs.TabSizing.AutoSize;
			this.drarinixControlPane1.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.ChromeAlt;
			this.drarinixControlPane1.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.DefaultPaneSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.DefaultPaneSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
			this.drarinixControlPane1.DefaultPaneSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
			this.drarinixControlPane1.DefaultPaneSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.DefaultPaneSettings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.DefaultPaneSettings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.FastAutoHide;
			this.drarinixControlPane1.DefaultPaneSettings.TabWidth = 40;
			this.drarinixControlPane1.HostControl = this;
			this.drarinixControlPane1.ImageSizeCaption = new System.Drawing.Size(25, 25);
			this.drarinixControlPane1.ShowCloseButton = false;
			this.drarinixControlPane1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.SplitterBarWidth = 1;
			appearance53.BackColor = System.Drawing.Color.White;
			appearance53.BackColor2 = System.Drawing.Color.White;
			this.drarinixControlPane1.UnpinnedTabAreaAppearance = appearance53;
			this.drarinixControlPane1.UseDefaultContextMenus = false;
			this.drarinixControlPane1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixControlPane1.AfterToggleDockState += new Infragistics.Win.UltraWinDock.PaneEventHandler(this.drarinixControlPane1_AfterToggleDockState);
			this.drarinixControlPane1.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.drarinixControlPane1_AfterPaneButtonClick);
			this.drarinixControlPane1.AfterSplitterDrag += new Infragistics.Win.UltraWinDock.PanesEventHandler(this.drarinixControlPane1_AfterSplitterDrag);
			// 
			// _DocumentManagerFormUnpinnedTabAreaLeft
			// 
			this._DocumentManagerFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._DocumentManagerFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DocumentManagerFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 147);
			this._DocumentManagerFormUnpinnedTabAreaLeft.Name = "_DocumentManagerFormUnpinnedTabAreaLeft";
			this._DocumentManagerFormUnpinnedTabAreaLeft.Owner = this.drarinixControlPane1;
			this._DocumentManagerFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 195);
			this._DocumentManagerFormUnpinnedTabAreaLeft.TabIndex = 5;
			// 
			// _DocumentManagerFormUnpinnedTabAreaRight
			// 
			this._DocumentManagerFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._DocumentManagerFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DocumentManagerFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(1024, 147);
			this._DocumentManagerFormUnpinnedTabAreaRight.Name = "_DocumentManagerFormUnpinnedTabAreaRight";
			this._DocumentManagerFormUnpinnedTabAreaRight.Owner = this.drarinixControlPane1;
			this._DocumentManagerFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 195);
			this._DocumentManagerFormUnpinnedTabAreaRight.TabIndex = 6;
			// 
			// _DocumentManagerFormUnpinnedTabAreaTop
			// 
			this._DocumentManagerFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._DocumentManagerFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DocumentManagerFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 147);
			this._DocumentManagerFormUnpinnedTabAreaTop.Name = "_DocumentManagerFormUnpinnedTabAreaTop";
			this._DocumentManagerFormUnpinnedTabAreaTop.Owner = this.drarinixControlPane1;
			this._DocumentManagerFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(1020, 0);
			this._DocumentManagerFormUnpinnedTabAreaTop.TabIndex = 7;
			// 
			// _DocumentManagerFormUnpinnedTabAreaBottom
			// 
			this._DocumentManagerFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._DocumentManagerFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DocumentManagerFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 342);
			this._DocumentManagerFormUnpinnedTabAreaBottom.Name = "_DocumentManagerFormUnpinnedTabAreaBottom";
			this._DocumentManagerFormUnpinnedTabAreaBottom.Owner = this.drarinixControlPane1;
			this._DocumentManagerFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1020, 0);
			this._DocumentManagerFormUnpinnedTabAreaBottom.TabIndex = 8;
			// 
			// HowDoIComboBox
			// 
			appearance33.Image = resources.GetObject("appearance5.Image");
			this.HowDoIComboBox.Appearance = appearance33;
			this.HowDoIComboBox.AutoSize = false;
			this.HowDoIComboBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			appearance32.BackColor = System.Drawing.Color.White;
			appearance32.BorderColor = System.Drawing.Color.White;
			appearance32.Image = resources.GetObject("appearance6.Image");
			editorButton1.Appearance = appearance32;
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			editorButton1.Key = "Close";
			appearance34.BorderColor = System.Drawing.Color.White;
			appearance34.BorderColor2 = System.Drawing.Color.White;
			editorButton1.PressedAppearance = appearance34;
			editorButton1.Visible = false;
			this.HowDoIComboBox.ButtonsRight.Add(editorButton1);
			this.HowDoIComboBox.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.HowDoIComboBox.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HowDoIComboBox.Location = new System.Drawing.Point(500, 28);
			this.HowDoIComboBox.Name = "HowDoIComboBox";
			this.HowDoIComboBox.NullText = "Search Tools...";
			appearance51.ForeColor = System.Drawing.Color.Silver;
			appearance51.Image = resources.GetObject("appearance8.Image");
			this.HowDoIComboBox.NullTextAppearance = appearance51;
			this.HowDoIComboBox.Size = new System.Drawing.Size(213, 21);
			this.HowDoIComboBox.TabIndex = 30;
			this.HowDoIComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.HowDoIComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.HowDoIComboBox.SelectionChangeCommitted += new System.EventHandler(this.HowDoIComboBox_SelectionChangeCommitted);
			this.HowDoIComboBox.AfterCloseUp += new System.EventHandler(this.HowDoIComboBox_AfterCloseUp);
			this.HowDoIComboBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.HowDoIComboBox_EditorButtonClick);
			this.HowDoIComboBox.TextChanged += new System.EventHandler(this.HowDoIComboBox_TextChanged);
			this.HowDoIComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HowDoIComboBox_KeyDown);
			// 
			// DocumentManagerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1028, 346);
			this.Controls.Add(this._DocumentManagerFormAutoHideControl);
			this.Controls.Add(this.mLicensePanel);
			this.Controls.Add(this.HowDoIComboBox);
			this.Controls.Add(this._DocumentManagerFormUnpinnedTabAreaTop);
			this.Controls.Add(this._DocumentManagerFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._DocumentManagerFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._DocumentManagerFormUnpinnedTabAreaRight);
			this.Controls.Add(this._DocumentManagerForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._DocumentManagerForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._DocumentManagerForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._DocumentManagerForm_Toolbars_Dock_Area_Top);
			this.DoubleBuffered = true;
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "DocumentManagerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EnSuite2";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.DocumentManager_Load);
			this.MdiChildActivate += new System.EventHandler(this.DocumentManagerForm_MdiChildActivate);
			this.SizeChanged += new System.EventHandler(this.DocumentManagerForm_SizeChanged);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DocumentManagerForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DocumentManagerForm_DragEnter);
			this.Resize += new System.EventHandler(this.DocumentManagerForm_Resize);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
			this.mLicensePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_toolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixControlPane1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HowDoIComboBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
