/*
 * Keeps an ordered stack of page thumbnails (EsPubTreeItem) in the left pane, each bound to an
 * EsPresentationCtrl page hosted in a tab of presentationTabCtrl and to a matching toolbar tab in
 * fontTabCtrl, with both tabs keyed by the thumbnail's ItemText. Toolbar clicks and thumbnail
 * drag-drop lead to AddTemplate, DeletePage and InsertPage, which keep itemList order, each item's
 * Index and TabIndex, its Location and its page's PageIndex in step, and which raise PageInserted,
 * PageDeleted and ModifyDocument. Saving builds a temp folder holding Schema.xml, Startup.xml,
 * ProductInfo.xml, a XAML FixedDocument and copied font and PNG files, then packs the folder
 * through DocFileManager. Opening unpacks that layout, finds the object folder named in
 * Startup.xml, points resource references at the unpacked files and rebuilds pages from the XAML.
 * XPS export writes the same pages to an XpsDocument.
 */
#region Namespace Inclusions
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Misc = Infragistics.Win.Misc;
using Shared = Infragistics.Shared;
using TabControl = Infragistics.Win.UltraWinTabControl;
using Win = Infragistics.Win;
using SystemToolbarEditors = System.Windows.Forms;
using System.IO.Packaging;
using System.Windows.Xps.Packaging;
using System.Windows;
using System.Windows.Xps.Packaging;

using DRARINIX.LorlaLio;

using System.Windows.Xps;
using System.Windows.Markup;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Media;

using DRARINIX.EnSuiteUIUtility;

using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Image = System.Drawing.Image;
using Panel = System.Windows.Forms.Panel;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using DragEventHandler = System.Windows.Forms.DragEventHandler;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
#endregion

namespace DRARINIX.Documents
{
	/// <summary>
	///  class used for storing publishing document
	/// </summary>
	public class EsPublicationCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Thumbnails in page order; AddPage, DeletePage and InsertPage keep the item at list
		/// position i carrying Index i, which GetLocation, the move methods and the shift loops
		/// rely on.
		/// </summary>
		private System.Collections.ArrayList	itemList;				//To store page thumbnails
		/// <summary>
		/// Set by the thumbnail focus handlers; Delete Page and the move buttons act on this item,
		/// and AddPage inserts new pages directly after it.
		/// </summary>
		private EsPubTreeItem				    m_item;					//Active Page Thumbnail
		/// <summary>
		/// Raised by AddPage and lowered by DeletePage, so after each add or delete it equals
		/// itemList.Count; GetPageContent reads it before the raise to number the new page.
		/// </summary>
		private int							    m_count = 0;			//Total page count

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer parentSplitContainer;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager templateToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel backgroundPaneContainer;
		private System.Windows.Forms.SplitContainer childSplitContainer;
		private System.Windows.Forms.Panel backgroundPanel;
		/// <summary>
		/// Holds one tab per page, each wrapping that page's EsPresentationCtrl; only its location
		/// is recomputed when the background panel resizes.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXTabControl presentationTabCtrl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private System.Windows.Forms.Panel toolbarPanelContainer;
		/// <summary>
		/// Holds a parallel tab per page with that page's toolbar panel; tabs here and in
		/// presentationTabCtrl share a key so DeletePage can remove both.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXTabControl fontTabCtrl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		
		#region Constructor
		public EsPublicationCtrl()
		{
			InitializeComponent();
			// Docking is set after InitializeComponent, so the control fills its host whatever
			// size the designer gave it.
			this.Dock = DockStyle.Fill;
		}
		#endregion
		
		#region Dispose Overridden Method
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: a fixed 249-pixel left pane holds the page toolbar and the scrolling
		/// thumbnail stack, and the right side splits into a 33-pixel toolbar strip above the
		/// presentation area. The tool keys "Add Page", "Delete Page", "MovePageUp" and
		/// "MovePageDown" must match the switch in templateToolbarsManager_ToolClick and the
		/// SetToolEnableState calls; Delete and both move tools start disabled until a thumbnail
		/// takes focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Templates");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Page");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Page");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MovePageUp");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MovePageDown");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Page");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EsPublicationCtrl));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Page");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MovePageUp");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MovePageDown");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.parentSplitContainer = new System.Windows.Forms.SplitContainer();
			this.backgroundPaneContainer = new System.Windows.Forms.Panel();
			this._Panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.templateToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.childSplitContainer = new System.Windows.Forms.SplitContainer();
			this.toolbarPanelContainer = new System.Windows.Forms.Panel();
			this.backgroundPanel = new System.Windows.Forms.Panel();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.fontTabCtrl = new DRARINIX.LorlaLio.DRARINIXTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.presentationTabCtrl = new DRARINIX.LorlaLio.DRARINIXTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.parentSplitContainer.Panel1.SuspendLayout();
			this.parentSplitContainer.Panel2.SuspendLayout();
			this.parentSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.templateToolbarsManager)).BeginInit();
			this.childSplitContainer.Panel1.SuspendLayout();
			this.childSplitContainer.Panel2.SuspendLayout();
			this.childSplitContainer.SuspendLayout();
			this.toolbarPanelContainer.SuspendLayout();
			this.backgroundPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fontTabCtrl)).BeginInit();
			this.fontTabCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.presentationTabCtrl)).BeginInit();
			this.presentationTabCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// parentSplitContainer
			// 
			this.parentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.parentSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.parentSplitContainer.IsSplitterFixed = true;
			this.parentSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.parentSplitContainer.Name = "parentSplitContainer";
			// 
			// parentSplitContainer.Panel1
			// 
			this.parentSplitContainer.Panel1.Controls.Add(this.backgroundPaneContainer);
			this.parentSplitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Left);
			this.parentSplitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Right);
			this.parentSplitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Top);
			this.parentSplitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Bottom);
			// 
			// parentSplitContainer.Panel2
			// 
			this.parentSplitContainer.Panel2.Controls.Add(this.childSplitContainer);
			this.parentSplitContainer.Size = new System.Drawing.Size(862, 683);
			this.parentSplitContainer.SplitterDistance = 249;
			this.parentSplitContainer.SplitterWidth = 2;
			this.parentSplitContainer.TabIndex = 1;
			// 
			// backgroundPaneContainer
			// 
			this.backgroundPaneContainer.AutoScroll = true;
			this.backgroundPaneContainer.BackColor = System.Drawing.Color.White;
			this.backgroundPaneContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgroundPaneContainer.Location = new System.Drawing.Point(0, 34);
			this.backgroundPaneContainer.Name = "backgroundPaneContainer";
			this.backgroundPaneContainer.Size = new System.Drawing.Size(249, 649);
			this.backgroundPaneContainer.TabIndex = 4;
			// 
			// _Panel1_Toolbars_Dock_Area_Left
			// 
			this._Panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._Panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 34);
			this._Panel1_Toolbars_Dock_Area_Left.Name = "_Panel1_Toolbars_Dock_Area_Left";
			this._Panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 649);
			this._Panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.templateToolbarsManager;
			// 
			// templateToolbarsManager
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.GlassRight50;
			this.templateToolbarsManager.Appearance = appearance1;
			this.templateToolbarsManager.DesignerFlags = 0;
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.templateToolbarsManager.DockAreaAppearance = appearance2;
			this.templateToolbarsManager.DockWithinContainer = this.parentSplitContainer.Panel1;
			this.templateToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
			this.templateToolbarsManager.LockToolbars = true;
			appearance3.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.templateToolbarsManager.MenuSettings.IconAreaAppearance = appearance3;
			this.templateToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.templateToolbarsManager.ShowFullMenusDelay = 500;
			this.templateToolbarsManager.ShowQuickCustomizeButton = false;
			this.templateToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.IsStockToolbar = false;
			ultraToolbar1.Text = "Templates";
			buttonTool1.InstanceProps.IsFirstInGroup = true;
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool1,
			buttonTool2,
			buttonTool3,
			buttonTool4});
			this.templateToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1});
			this.templateToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.templateToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.templateToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.templateToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.templateToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			this.templateToolbarsManager.ToolbarSettings.Appearance = appearance4;
			this.templateToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
			this.templateToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			this.templateToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
			appearance5.BackColor = System.Drawing.Color.Silver;
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
			this.templateToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance5;
			this.templateToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
			appearance6.Image = resources.GetObject("appearance6.Image");
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool5.SharedProps.Caption = "&Add Page";
			buttonTool5.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltF12;
			appearance7.Image = resources.GetObject("appearance7.Image");
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool6.SharedProps.Caption = "&Delete Page";
			buttonTool6.SharedProps.Enabled = false;
			appearance8.Image = resources.GetObject("appearance8.Image");
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool7.SharedProps.Caption = "Move Selected Page Up";
			buttonTool7.SharedProps.Enabled = false;
			appearance9.Image = resources.GetObject("appearance9.Image");
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool8.SharedProps.Caption = "Move Selected Page Down";
			buttonTool8.SharedProps.Enabled = false;
			this.templateToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool5,
			buttonTool6,
			buttonTool7,
			buttonTool8});
			this.templateToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.templateToolbarsManager_ToolClick);
			// 
			// _Panel1_Toolbars_Dock_Area_Right
			// 
			this._Panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._Panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(249, 34);
			this._Panel1_Toolbars_Dock_Area_Right.Name = "_Panel1_Toolbars_Dock_Area_Right";
			this._Panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 649);
			this._Panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.templateToolbarsManager;
			// 
			// _Panel1_Toolbars_Dock_Area_Top
			// 
			this._Panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._Panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Panel1_Toolbars_Dock_Area_Top.Name = "_Panel1_Toolbars_Dock_Area_Top";
			this._Panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(249, 34);
			this._Panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.templateToolbarsManager;
			// 
			// _Panel1_Toolbars_Dock_Area_Bottom
			// 
			this._Panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._Panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 683);
			this._Panel1_Toolbars_Dock_Area_Bottom.Name = "_Panel1_Toolbars_Dock_Area_Bottom";
			this._Panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(249, 0);
			this._Panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.templateToolbarsManager;
			// 
			// childSplitContainer
			// 
			this.childSplitContainer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.childSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.childSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.childSplitContainer.IsSplitterFixed = true;
			this.childSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.childSplitContainer.Name = "childSplitContainer";
			this.childSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// childSplitContainer.Panel1
			// 
			this.childSplitContainer.Panel1.Controls.Add(this.toolbarPanelContainer);
			// 
			// childSplitContainer.Panel2
			// 
			this.childSplitContainer.Panel2.Controls.Add(this.backgroundPanel);
			this.childSplitContainer.Size = new System.Drawing.Size(611, 683);
			this.childSplitContainer.SplitterDistance = 33;
			this.childSplitContainer.SplitterWidth = 1;
			this.childSplitContainer.TabIndex = 3;
			// 
			// toolbarPanelContainer
			// 
			this.toolbarPanelContainer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.toolbarPanelContainer.Controls.Add(this.fontTabCtrl);
			this.toolbarPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolbarPanelContainer.Location = new System.Drawing.Point(0, 0);
			this.toolbarPanelContainer.Name = "toolbarPanelContainer";
			this.toolbarPanelContainer.Size = new System.Drawing.Size(611, 33);
			this.toolbarPanelContainer.TabIndex = 0;
			// 
			// backgroundPanel
			// 
			this.backgroundPanel.AutoScroll = true;
			this.backgroundPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.backgroundPanel.Controls.Add(this.presentationTabCtrl);
			this.backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgroundPanel.Location = new System.Drawing.Point(0, 0);
			this.backgroundPanel.Name = "backgroundPanel";
			this.backgroundPanel.Size = new System.Drawing.Size(611, 649);
			this.backgroundPanel.TabIndex = 3;
			this.backgroundPanel.AutoSizeChanged += new System.EventHandler(this.backgroundPanel_Resize);
			this.backgroundPanel.Resize += new System.EventHandler(this.backgroundPanel_Resize);
			this.backgroundPanel.SizeChanged += new System.EventHandler(this.backgroundPanel_Resize);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileName = "xpsDocument";
			this.saveFileDialog.Filter = "XPS Files (*.xps)|*.xps|EnSuite Publication Files (*.espub)|*.espub";
			this.saveFileDialog.RestoreDirectory = true;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "XPS Files (*.xps)|*.xps|EnSuite Publication Files (*.espub)|*.espub";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// fontTabCtrl
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			this.fontTabCtrl.Appearance = appearance10;
			this.fontTabCtrl.Controls.Add(this.ultraTabSharedControlsPage2);
			this.fontTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fontTabCtrl.Location = new System.Drawing.Point(0, 0);
			this.fontTabCtrl.Name = "fontTabCtrl";
			this.fontTabCtrl.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.fontTabCtrl.Size = new System.Drawing.Size(611, 33);
			this.fontTabCtrl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.fontTabCtrl.TabIndex = 4;
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(0, 0);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(611, 33);
			// 
			// presentationTabCtrl
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			this.presentationTabCtrl.Appearance = appearance11;
			this.presentationTabCtrl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.presentationTabCtrl.Location = new System.Drawing.Point(49, 37);
			this.presentationTabCtrl.Name = "presentationTabCtrl";
			this.presentationTabCtrl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.presentationTabCtrl.Size = new System.Drawing.Size(512, 609);
			this.presentationTabCtrl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.presentationTabCtrl.TabIndex = 3;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(512, 609);
			// 
			// EsPublicationCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.parentSplitContainer);
			this.Name = "EsPublicationCtrl";
			this.Size = new System.Drawing.Size(862, 683);
			this.parentSplitContainer.Panel1.ResumeLayout(false);
			this.parentSplitContainer.Panel2.ResumeLayout(false);
			this.parentSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.templateToolbarsManager)).EndInit();
			this.childSplitContainer.Panel1.ResumeLayout(false);
			this.childSplitContainer.Panel2.ResumeLayout(false);
			this.childSplitContainer.ResumeLayout(false);
			this.toolbarPanelContainer.ResumeLayout(false);
			this.backgroundPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fontTabCtrl)).EndInit();
			this.fontTabCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.presentationTabCtrl)).EndInit();
			this.presentationTabCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Declarations

		//Event delegates
		public delegate void ModifiedEventHandler();
		/// <summary>
		/// Receives the page count as it stands after the page has been removed.
		/// </summary>
		public delegate void PageDeletedEventHandler(int totalPageCount);
		/// <summary>
		/// Receives the page count as it stands after the page has been added.
		/// </summary>
		public delegate void PageInsertedEventHandler(int totalPageCount);

		//Event declarations
		public event ModifiedEventHandler		ModifyDocument;
		public event PageInsertedEventHandler	PageInserted;
		public event PageDeletedEventHandler	PageDeleted;

		#endregion

		public string ActiveFeatureName
		{
			get
			{
				// ParentForm is read as FormatDocumentBase; the result is the key of its selected
				// feature tool, or null when no tool is set.
				if ((this.ParentForm as FormatDocumentBase).FeatureTool != null)
				{
					return (this.ParentForm as FormatDocumentBase).FeatureTool.Key;
				}
				else
				{
					return null;
				}
			}
		}

		//Publishing page count
		public int PageCount
		{
			get
			{
				// Mirrors m_count, which only AddPage and DeletePage change.
				return this.m_count;
			}
		}

		/// <summary>
		/// Font name to replacement pairs that ReplaceXamlFileContent applies, in quotes, to the
		/// saved XAML.
		/// </summary>
		private Dictionary<string, string> FontMap = new Dictionary<string, string>();
        /// <summary>
        /// Filled by GetFixedPageResources with source image path to copied PNG file name; cleared
        /// at the start of every CreateStorageXamlFile, so it only holds the current save's images.
        /// </summary>
        private Dictionary<string, string> ImageMap = new Dictionary<string, string>();

        #region Public Methods
        /// <summary>
        /// Returns false when the unpacked folder has no Startup.xml, the XML has no root, or no
        /// StartupObject entry is found; otherwise true, even when the XAML file is absent.
        /// </summary>
        public bool OpenEsPublishFile(string sourceEsPubFile)
		{
			bool bSuccess = false;

			string sourceFilePath = System.IO.Path.GetTempPath();
			string startupFilePath = string.Empty;
			string destDir = GeneralUtility.GetStartUpPath(sourceEsPubFile);

            // Unpacks the project into destDir; the destDir check below only runs after this call.
            DocFileManager.DissectProject(sourceEsPubFile, destDir, ref startupFilePath);		// Unzip project file
			if(destDir != string.Empty)
			{
				// Expected layout mirrors SaveEsPublishFile: destDir\Startup.xml, and page files
				// in destDir\Objects\<StartupObject text>\.
				string destObjectsDir = destDir + "\\Objects\\";
				string esObjectPath = string.Empty;
				string startupXmlFilePath = destDir + "\\Startup.xml";

				if(!System.IO.File.Exists(startupXmlFilePath))
                {
					return bSuccess = false;
				}

				//Read information from startup.xml
				XmlDocument startupXmlDocument = new XmlDocument();
				startupXmlDocument.Load(startupXmlFilePath);

				if(startupXmlDocument != null)
				{
					XmlElement rootElement = startupXmlDocument.DocumentElement;
					if(rootElement == null)
                    {
						return bSuccess = false; 
					}
					// The first StartupObject child wins; SaveEsPublishFile writes the .espub base
					// name here, which is also the object folder's name.
					foreach (XmlNode node in rootElement.ChildNodes)
					{
						if (node != null && node.Name.Equals("StartupObject"))
						{
							esObjectPath = node.InnerText;
							break;
						}
					}
				}

				if(esObjectPath != string.Empty)
				{
					string destEsObjectPath = destObjectsDir + esObjectPath;
					Dictionary<string, string> fontList   = new Dictionary<string, string>();
					Dictionary<string, string> imageList  = new Dictionary<string, string>();

					DirectoryInfo sourceDirectory = new DirectoryInfo(destEsObjectPath);
					// If the named object folder does not exist, GetFiles throws and the exception
					// leaves this method.
					FileInfo[] fileList = sourceDirectory.GetFiles();

					if(fileList != null)
					{
						foreach (FileInfo fileInfo in fileList)
						{
							string sourcePath = fileInfo.FullName;
							if (File.Exists(sourcePath))
							{
								string displayName = System.IO.Path.GetFileName(sourcePath);

								// Only .png and .ttf files are collected, with the extension
								// lower-cased so ".PNG" also matches. A PNG is keyed by its whole
								// file name and a font by its name without extension; for example
								// "Arial.ttf" becomes key "Arial" mapped to its full extracted
								// path. Dictionary.Add throws on a repeated key.
								switch(System.IO.Path.GetExtension(fileInfo.FullName).ToLower())
								{
									case ".png":
									{
										imageList.Add(displayName, sourcePath);
										break;
									}
									case ".ttf":
									{
										fontList.Add(System.IO.Path.GetFileNameWithoutExtension(displayName), sourcePath);
										break;
									}
								}
							}
						}
					}

					// This file name must match the spelling CreateStorageXamlFile writes, or no
					// pages load.
					string xamlTempFile = destEsObjectPath + "\\EsPulication.xaml";
					if(System.IO.File.Exists(xamlTempFile))
					{
						// Rewrites quoted font names such as "Arial" into quoted .ttf paths, and
						// stored PNG file names into full extracted paths, so the XAML loads
						// resources from the unpacked folder.
						ReplaceXamlFileContent(fontList, imageList, xamlTempFile);
						// Pages are added to whatever pages the control already holds; nothing is
						// cleared first.
						OpenXaml(xamlTempFile);
					}

					//Clear temporary directory 
					DirectoryInfo directory = new DirectoryInfo(destDir);
					if(directory != null && directory.Exists)
					{
						try
						{
							directory.Delete(true);
						}
						catch
						{
						}
					}

					bSuccess = true;
				}
				else
                {
					return bSuccess = false;
				}
			}
			else
			{
				return bSuccess = false;
			}

			return bSuccess;
		}

		/// <summary>
		/// Builds %TEMP%\&lt;base&gt;_&lt;timestamp&gt;\ with Schema.xml and Startup.xml at its
		/// root and Objects\&lt;base&gt;\ holding ProductInfo.xml, the XAML and copied resources,
		/// then packs that folder into destEsPubFile; for "Brochure.espub" the object folder is
		/// Objects\Brochure.
		/// </summary>
		public bool SaveEsPublishFile(string destEsPubFile)
		{
			string sourceFileName	= System.IO.Path.GetFileNameWithoutExtension(destEsPubFile);
			string storageFolderName= System.IO.Path.GetFileNameWithoutExtension(destEsPubFile);
			string timestamp		= GetTimestamp();

			string sourceFilePath	= System.IO.Path.GetTempPath() + storageFolderName + "_" + timestamp;
			DirectoryInfo directory = new DirectoryInfo(sourceFilePath);
			directory.Create();

			string sourceObjectFilesPath	= sourceFilePath + "\\Objects";
			DirectoryInfo objectDirectory	= new DirectoryInfo(sourceObjectFilesPath);
			objectDirectory.Create();

			string storageFolderPath		= sourceObjectFilesPath + "\\" + sourceFileName;
			DirectoryInfo storageDirectory	= new DirectoryInfo(storageFolderPath);
			storageDirectory.Create();

			//Saving schema.xml
			string schemaFilePath = sourceFilePath + "\\Schema.xml";
			CreateSchemaXmlFile(schemaFilePath);

			//Saving startup.xml
			string startupFilePath = sourceFilePath + "\\Startup.xml";
			// The base file name goes into StartupObject, which is what OpenEsPublishFile reads
			// back to find Objects\<base>.
			CreateStartUpXmlFile(startupFilePath, sourceFileName);

			//Saving ProductInfo.xml
			string productInfoFilePath = storageFolderPath + "\\ProductInfo.xml";
			CreateProductInfoXmlFile(productInfoFilePath);

			//Saving FixedDocument(EsPublication XAML)
			string destXamlFile = storageFolderPath + "\\EsPulication.xaml";
			// CreateStorageXamlFile swallows its own exceptions, so a failed XAML write still goes
			// on to packing.
			CreateStorageXamlFile(destXamlFile);

            bool bSaved = false;

			//saving content into esPubFile
			try
			{
				System.Threading.Thread.Sleep(1000);
				// The packer's result becomes the return value; any exception from it becomes
				// false.
				bSaved = DocFileManager.SaveAsProjectFile(destEsPubFile, sourceFilePath);
			}
			catch
			{
				bSaved = false;
			}

			//Clearing temporary files and directories
			DirectoryInfo tempDirectory = new DirectoryInfo(sourceFilePath);
			if(tempDirectory != null && tempDirectory.Exists)
			{
				try
				{
					tempDirectory.Delete(true);
				}
				catch
				{
				}
			}

			return bSaved;
		}

		public bool SaveXpsFile(string destXpsFile)
		{
			return CreateXpsFile(destXpsFile);
		}

		/// <summary>
		/// Returns whichever thumbnail the focus handlers last recorded, which may be null before
		/// any page exists or after the last one is deleted.
		/// </summary>
		public EsPubTreeItem GetActiveTreeItem()
		{
			return this.m_item;
		}

        #endregion

        #region Operations
        /// <summary>
        /// This method adds a new template to the document.
        /// </summary>
        public void AddTemplate()
		{
			EsTemplateDlg addTemplateDlg = new EsTemplateDlg();
			addTemplateDlg.ControlBox = false;

			if(addTemplateDlg.ShowDialog()== DialogResult.OK)
			{
				TEMPLATES selectedTemplate = addTemplateDlg.SelectedTemplate;

				//create new page content
				EsPresentationCtrl pagePresentationCtrl = new EsPresentationCtrl();
				pagePresentationCtrl.ModifyControl += new EsPresentationCtrl.ModifiedEventHandler(presentationCtrl_ModifyControl);
				pagePresentationCtrl.SelectedTemplate = selectedTemplate;
				Image thumbnailImage = GetTemplateImage(selectedTemplate);

				AddPage(pagePresentationCtrl, thumbnailImage);
			}
		}

		/// <summary>
		/// This method adds a new page to the document.
		/// </summary>
		/// <param name="presentationCtrl">The presentation content control.</param>
		/// <param name="templateImage">The template image.</param>
		private void AddPage(EsPresentationCtrl presentationCtrl, Image templateImage)
		{
			EsPubTreeItem ctrl = GetPageContent(presentationCtrl, templateImage);
			this.backgroundPaneContainer.Controls.Add(ctrl);
			// Raised before the list add, so at the check below m_count - 1 is the new item's
			// index.
			this.m_count++;

			if(itemList == null)
			{
				itemList = new ArrayList();
			}
			
			itemList.Add(ctrl);

			if(this.m_item != null && this.m_item.Index != this.m_count-1)
            {
				EsPubTreeItem destItem = itemList[this.m_item.Index+1] as EsPubTreeItem;
				InsertPage(ctrl, destItem, destItem.Index);
				this.m_item = ctrl;
			}
			else
            {
				//assign item to m_item
				this.m_item = ctrl;
			    this.m_item.ItemFocus();
            }

			// Set once the page has its final place in the list.
			presentationCtrl.PublishingParent = this;
			
            if(PageInserted != null)
            {
				PageInserted(m_count);
			}
		}

		/// <summary>
		/// Removes the page's tabs by ItemText key from both tab controls and drops the thumbnail.
		/// Each later item then moves up into the slot above it and takes its new list position as
		/// Index. For example, deleting index 1 of 4 leaves m_count 3; the old items 2 and 3 take
		/// the old locations of 1 and 2 and indices 1 and 2, and focus moves to the new item 1.
		/// </summary>
		private void DeletePage(EsPubTreeItem removableitem)
		{
			if(removableitem != null)
			{
				int removableIndex = removableitem.Index;
				Point removablePoint = removableitem.Location;

				this.presentationTabCtrl.Tabs.Remove(this.presentationTabCtrl.Tabs[removableitem.ItemText]);
				this.fontTabCtrl.Tabs.Remove(this.fontTabCtrl.Tabs[removableitem.ItemText]);

				this.backgroundPaneContainer.Controls.Remove(removableitem);
				this.m_count--;
				this.backgroundPaneContainer.Refresh();
				this.presentationTabCtrl.Refresh();
				this.fontTabCtrl.Refresh();

				if(itemList != null && itemList.Count>0)
				{
					itemList.Remove(removableitem);
					if(PageDeleted != null)
					{
						PageDeleted(m_count);
					}

					// Equality means the removed page was last: focus goes to the new last page,
					// or m_item is cleared when no page remains.
					if(this.m_count != removableIndex)
					{
						for(int iIndex=removableIndex;iIndex<this.m_count;iIndex++)
						{
							EsPubTreeItem item = itemList[iIndex] as EsPubTreeItem;
							Point currentPoint = item.Location;

							// Each item takes the location of the one above it, carried in
							// removablePoint, so the stack closes the gap without recomputing
							// heights.
							item.Location = removablePoint;
							item.TabIndex = item.Index = iIndex;

							(item.PresentationPage as EsPresentationCtrl).PageIndex = iIndex;

							removablePoint = currentPoint;
						}

						EsPubTreeItem curItem = itemList[removableIndex] as EsPubTreeItem;
						curItem.ItemFocus();
					}
					else
					{
						if(removableIndex > 0)
						{
							EsPubTreeItem curItem = itemList[removableIndex-1] as EsPubTreeItem;
							curItem.ItemFocus();
						}
						else
						{
							this.m_item = null;
						}
					}

					this.backgroundPaneContainer.Refresh();
				}
				else
				{
					this.m_item = null;
				}
			}
		}

		/// <summary>
		/// Moves sourceItem to list position index and shifts the items in between by one, swapping
		/// locations along the way so the visual stack keeps its spacing. The moving item is parked
		/// at Index m_count, a value no page holds, and hidden while the others are renumbered. For
		/// example, moving 1 to 3 of 5: items 2 and 3 become 1 and 2 and shift up, the source takes
		/// item 3's old location, then RemoveAt(1) and Insert(3) reorder the list to match.
		/// </summary>
		private void InsertPage(EsPubTreeItem sourceItem, EsPubTreeItem destItem, int index)
		{
			int initialIndex	= sourceItem.Index;
			int currentIndex	= sourceItem.Index;

			if(itemList != null && itemList.Count>0)
			{
				if(index > currentIndex)
				{
					Point currentPoint = sourceItem.Location;
					sourceItem.TabIndex = sourceItem.Index = this.m_count;

					sourceItem.Visible = false;

					for(int iIndex=currentIndex+1;iIndex<=index;iIndex++)
					{
						EsPubTreeItem item = itemList[iIndex] as EsPubTreeItem;
						Point itemPoint = item.Location;

						item.Location = currentPoint;
						item.TabIndex = item.Index = currentIndex;

						(item.PresentationPage as EsPresentationCtrl).PageIndex = currentIndex;

						currentPoint = itemPoint;
						currentIndex = currentIndex + 1;
					}

					sourceItem.Location = currentPoint;
					sourceItem.TabIndex = sourceItem.Index = index;

					(sourceItem.PresentationPage as EsPresentationCtrl).PageIndex = index;

					sourceItem.Visible = true;
					sourceItem.ItemFocus();

					itemList.RemoveAt(initialIndex);
					itemList.Insert(index, sourceItem);
				}
				else
				{
					Point currentLocation = sourceItem.Location;
					sourceItem.TabIndex = sourceItem.Index = this.m_count;
					sourceItem.Visible = false;

					for(int iIndex=currentIndex-1;iIndex>=index;iIndex--)
					{
						EsPubTreeItem item = itemList[iIndex] as EsPubTreeItem;
						Point itemLocation = item.Location;

						item.Location = currentLocation;
						item.TabIndex = item.Index = currentIndex;

						(item.PresentationPage as EsPresentationCtrl).PageIndex = currentIndex;

						currentLocation = itemLocation;
						currentIndex = currentIndex - 1;
					}

					sourceItem.Location = currentLocation;
					sourceItem.TabIndex = sourceItem.Index = index;

					(sourceItem.PresentationPage as EsPresentationCtrl).PageIndex = index;

					sourceItem.Visible = true;
					sourceItem.ItemFocus();

					itemList.RemoveAt(initialIndex);
					itemList.Insert(index, sourceItem);
				}
			}
			else
			{
				// With no pages listed there is nothing to move, and the active item is cleared.
				this.m_item = null;
			}
		}

		/// <summary>
		/// Requires the active page not to be first, because itemList[currentIndex - 1] would be
		/// out of range; EnablePageMoveTool disables MovePageUp at index 0.
		/// </summary>
		private void MovePageUp()
		{
			EsPubTreeItem currentItem = GetActiveTreeItem();
			
			if(currentItem != null)
			{
				int currentIndex = currentItem.Index;
				EsPubTreeItem item = itemList[currentIndex-1] as EsPubTreeItem;
				int destIndex = item.Index;

				InsertPage(currentItem, item, destIndex);
			}
		}

		/// <summary>
		/// Requires the active page not to be last, for the same reason; EnablePageMoveTool
		/// disables MovePageDown at the last index.
		/// </summary>
		private void MovePageDown()
		{
			EsPubTreeItem currentItem = GetActiveTreeItem();

			if(currentItem != null)
			{
				int currentIndex = currentItem.Index;
				EsPubTreeItem item = itemList[currentIndex+1] as EsPubTreeItem;
				int destIndex = item.Index;
				InsertPage(currentItem, item, destIndex);
			}
		}

		/// <summary>
		/// Method (to create) initialize new page content item with specified template 
		/// </summary>
		/// <returns></returns>
		private EsPubTreeItem GetPageContent(EsPresentationCtrl presentationCtrl, Image templateImage)
		{
			int iIndex = this.m_count;
			int itemNumber = this.m_count + 1;

			//-------------------------------Thumbnail container-------------------------------
			EsPubTreeItem pubTreeItem = new EsPubTreeItem();
			pubTreeItem.Index = pubTreeItem.TabIndex = iIndex;
			pubTreeItem.Name = "esPubTreeItem" + itemNumber.ToString();

			pubTreeItem.ItemGotFocus += new EventHandler(item_GotFocus);
			pubTreeItem.ItemLostFocus += new EventHandler(item_LostFocus);
			pubTreeItem.ItemImage = templateImage;

			pubTreeItem.AllowDrop = true;
			pubTreeItem.ItemMouseDown += new MouseEventHandler(Item_MouseDown);
			pubTreeItem.ItemDragEnter += new DragEventHandler(Item_DragEnter);
			pubTreeItem.ItemDragDrop += new DragEventHandler(Item_DragDrop);

			//-------------------------------Publishing document container-------------------------------
			presentationCtrl.Name = "esPresentationCtrl" + itemNumber.ToString();
			presentationCtrl.PageIndex = iIndex;

			this.presentationTabCtrl.Size = presentationCtrl.Size;
			PointF fLocation = GetPresentationLocation(this.backgroundPanel.Size);
			this.presentationTabCtrl.Location = new Point((int)fLocation.X, (int)fLocation.Y);

			TabControl.UltraTabPageControl tempPTabPage = new TabControl.UltraTabPageControl();
			tempPTabPage.Name = "pTabPageControl" + itemNumber.ToString();
			tempPTabPage.Size = this.presentationTabCtrl.Size;
			tempPTabPage.Controls.Add(presentationCtrl);

			//Tab for ultraTabControl inside right vertical splitter container
			TabControl.UltraTab 	pUltraTab = new TabControl.UltraTab();
			pUltraTab.Key = pubTreeItem.ItemText;
			pUltraTab.TabPage = tempPTabPage;

			//Adding child controls in empty and font tab control
			this.presentationTabCtrl.Controls.Add(tempPTabPage);
			this.presentationTabCtrl.Tabs.Add(pUltraTab);
			this.presentationTabCtrl.SelectedTab = pUltraTab;

			pubTreeItem.PresentationPage = presentationCtrl;
			pubTreeItem.PresentationCtrl = this.presentationTabCtrl;
									
			//---------------------------------------------------Toolbar Manager for each page---------------------------------------------
			TabControl.UltraTabPageControl tempFTabPage = new TabControl.UltraTabPageControl();
			tempFTabPage.Name = "fTabPageControl" + itemNumber.ToString();
			tempFTabPage.Size = this.presentationTabCtrl.Size;
			
			//Add Core Toolbar Manager
			Panel toolbarPanel = presentationCtrl.GetFontToolbarManager();
			toolbarPanel.Dock = DockStyle.Fill;
			tempFTabPage.Controls.Add(toolbarPanel);
			
			TabControl.UltraTab fUltraTab = new TabControl.UltraTab();
			fUltraTab.Key = pubTreeItem.ItemText;
			fUltraTab.TabPage = tempFTabPage;

			this.fontTabCtrl.Controls.Add(tempFTabPage);
			this.fontTabCtrl.Tabs.Add(fUltraTab);
			this.fontTabCtrl.SelectedTab = fUltraTab;

			pubTreeItem.FontCtrl			= this.fontTabCtrl;
			presentationCtrl.InitializeToolbarIfAny();

			// Placed below the current last thumbnail; this runs before AddPage raises m_count,
			// which GetLocation depends on.
			pubTreeItem.Location = GetLocation();

			return pubTreeItem;
		}

		/// <summary>
		/// Stacks thumbnails vertically: with the last item at y 240 and height 120 the new one
		/// goes to y 360; with no pages it goes to y 0.
		/// </summary>
		private Point GetLocation()
		{
			int yLocationValue = 0;

			int index = this.m_count - 1;
			if(index>-1)
			{
				EsPubTreeItem item = this.itemList[index] as EsPubTreeItem;
				yLocationValue = item.Location.Y + item.Height;
			}
			return new Point(0, yLocationValue);
		}

		/// <summary>
		/// Centres a 619 by 799 presentation area in the given size and clamps each axis at 0. A
		/// 611 by 649 panel gives (-4, -75) and so (0, 0); a 1019 by 999 panel gives (200, 100).
		/// Division by 2.0f keeps halves, which callers then truncate with an int cast.
		/// </summary>
		private PointF GetPresentationLocation(Size size)
		{
			//Presentation area size (X, Y) 619, 799
			float xLocationValue = (size.Width - 619) / 2.0f;
			if(xLocationValue<0)
			{
				xLocationValue = 0;
			}

			float yLocationValue = (size.Height - 799) / 2.0f;
			if(yLocationValue < 0)
			{
				yLocationValue = 0;
			}
			return new PointF(xLocationValue, yLocationValue);
		}

		/// <summary>
		/// A template outside the five handled cases yields a null image.
		/// </summary>
		private Image GetTemplateImage(TEMPLATES template)
		{
			Image image = null;

			switch (template)
			{  
				case TEMPLATES.TEMPLATE_1:
					image = Properties.Resources.Template1;
					break;

				case TEMPLATES.TEMPLATE_2:
					image = Properties.Resources.Template2;
					break;

				case TEMPLATES.TEMPLATE_3:
					image = Properties.Resources.Template3;
					break;

				case TEMPLATES.TEMPLATE_4:
					image = Properties.Resources.Template4;
					break;

				case TEMPLATES.TEMPLATE_5:
					image = Properties.Resources.Template5;
					break;
			}

			return image;
		}

		/// <summary>
		/// A single page is both first and last, so both move tools are disabled; nothing happens
		/// for a null item.
		/// </summary>
		private void EnablePageMoveTool(EsPubTreeItem pubItem)
		{
			if(pubItem != null)
			{
				int index = pubItem.Index;
				bool firstIndex = false;
				bool lastIndex = false;
				
				if(index == 0)
				{
					firstIndex = true;
				}

				if(index == this.m_count-1)
				{
					lastIndex = true;
				}

				ToolbarUtility.SetToolEnableState(this.templateToolbarsManager, "MovePageUp", !firstIndex);
				ToolbarUtility.SetToolEnableState(this.templateToolbarsManager, "MovePageDown", !lastIndex);
			}
		}

		/// <summary>
		/// For a relative URI the text after the last '/' is returned, so "/Resources/abc.odttf"
		/// gives "abc.odttf"; an absolute URI uses its last path segment.
		/// </summary>
		public string GetFileName(Uri uri)
        {
			if(!uri.IsAbsoluteUri)
            {
				string[] blocks = uri.OriginalString.Split(new char[] { '/' });
				return blocks[blocks.Length - 1];
			}
            else
            {
				return uri.Segments[uri.Segments.Length - 1];
			}
        }

		/// <summary>
		/// Plain string replacement of every occurrence, not aware of XML structure, so the text is
		/// replaced wherever it appears in the file.
		/// </summary>
		public string ReplaceAttribute(string srs, string attributeName, string replacementValue)
        {
			return srs.Replace(attributeName, replacementValue);
		}
		#endregion

		#region Xps resource related methods
		/// <summary>
		/// Reads the whole font stream into a buffer sized to its Length and writes it to path,
		/// replacing any existing file.
		/// </summary>
		public void SaveToDisk(XpsFont font, string path)
		{
			using (Stream stream = font.GetStream())
			{

				using (FileStream fileStream = new FileStream(path, FileMode.Create))
				{
					byte[] buffer = new byte[stream.Length];
					stream.Read(buffer, 0, buffer.Length);

					if (font.IsObfuscated)
					{
						// Uses the file name up to its first '.', which must be a GUID or the Guid
						// constructor throws FormatException.
						string fontFileName = GetFileName(font.Uri).Split(new char[] { '.' })[0];
						string guidStr      = new Guid(fontFileName).ToString("N");  // N gives the 32 hex digits without hyphens

						byte[] guidArray = new byte[16];
						for (int i = 0; i < guidArray.Length; i++)
						{
							// Bytes follow the order of the hex string: if it began "0a1b",
							// guidArray[0] would be 0x0a and guidArray[1] 0x1b.
							guidArray[i]     = System.Convert.ToByte(guidStr.Substring(i * 2, 2), 16);
						}

						for (int i = 0; i < 32; i++)
						{
							// Walks the key from last to first, twice: i = 0 uses guidArray[15], i
							// = 15 uses guidArray[0], and i = 16 starts again at guidArray[15].
							int iCategory    = guidArray.Length - (i % guidArray.Length) - 1;
							buffer[i]       ^= guidArray[iCategory];
						}
					}
					
					fileStream.Write(buffer, 0, buffer.Length);
				}
			}
		}

		/// <summary>
		/// Copies the image stream's bytes to path unchanged, replacing any existing file.
		/// </summary>
		public void SaveToDisk(XpsImage image, string path)
		{
			using (Stream stream = image.GetStream())
			{
				using (FileStream fileStream = new FileStream(path, FileMode.Create))
				{
					byte[] buffer = new byte[stream.Length];
					stream.Read(buffer, 0, buffer.Length);

					fileStream.Write(buffer, 0, buffer.Length);
				}
			}
		}
        #endregion

        #region Event Handlers
        /// <summary>
        /// This method handles the template toolbars manager tool click event for 'Page operations'.
        /// </summary>
        private void templateToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// The case labels must match the tool keys set in InitializeComponent; ModifyDocument
			// is raised after every click, including Add Page when the dialog is cancelled.
			switch (e.Tool.Key)
			{
				case "Add Page":
					AddTemplate();
					break;

				case "Delete Page":
					DeletePage(m_item);
					break;

				case "MovePageUp":
					MovePageUp();
					break;

				case "MovePageDown":
					MovePageDown();
					break;
			}

			this.SetDirty();
		}

		private void SetDirty()
        {
			// Raised only when something is subscribed.
			if(this.ModifyDocument != null)
			{
				this.ModifyDocument();
			}
		}

		private void presentationCtrl_ModifyControl()
		{
			SetDirty();
		}

		/// <summary>
		/// Hooked to AutoSizeChanged, Resize and SizeChanged; only the presentation tab control's
		/// location is recomputed, not its size.
		/// </summary>
		private void backgroundPanel_Resize(object sender, EventArgs e)
		{
			PointF fLocation = GetPresentationLocation(this.backgroundPanel.Size);
			this.presentationTabCtrl.Location = new Point((int)fLocation.X, (int)fLocation.Y);
		}

		private void item_GotFocus(object sender, EventArgs e)
		{
			// Records the thumbnail that gained focus and updates both move tools and the Delete
			// tool for its position.
			this.m_item = sender as EsPubTreeItem;	
			
			this.EnablePageMoveTool(this.m_item);
			
			ToolbarUtility.SetToolEnableState(this.templateToolbarsManager, "Delete Page", true);
		}

		private void item_LostFocus(object sender, EventArgs e)
		{
			// m_item also takes the item that loses focus, so it keeps pointing at the last
			// focused thumbnail while the Delete tool is disabled.
			this.m_item = sender as EsPubTreeItem;	
			ToolbarUtility.SetToolEnableState(this.templateToolbarsManager, "Delete Page", false);
		}

		private void Item_MouseDown(object sender, MouseEventArgs e)
		{
			EsPubTreeItem gItem = (EsPubTreeItem)sender;
			// Every mouse press starts a drag carrying the thumbnail itself; the Copy effect only
			// allows the drop, and Item_DragDrop turns it into a move.
			this.DoDragDrop(gItem, DragDropEffects.Copy);
		}

		private void Item_DragEnter(object sender, DragEventArgs e)
		{
			// Only drags carrying an EsPubTreeItem are accepted, so other data shows the no-drop
			// cursor.
			if (e.Data.GetDataPresent(typeof(EsPubTreeItem)))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void Item_DragDrop(object sender, DragEventArgs e)
		{
			EsPubTreeItem destItem		= (EsPubTreeItem)sender;
			EsPubTreeItem sourceItem	= (EsPubTreeItem)e.Data.GetData(typeof(EsPubTreeItem));

			// Dropping a thumbnail on itself does nothing. Otherwise the source takes the target's
			// position; for example, dragging index 0 onto index 2 shifts items 1 and 2 up to 0
			// and 1 and puts the source at 2.
			if(sourceItem != destItem)
			{
				int index = destItem.Index;
				InsertPage(sourceItem, destItem, index);
				this.SetDirty();
			}
		}
		#endregion

		#region Xps file related methods
		private void OpenXps(string sourceXpsFile)
		{
		}

		//Load xaml and copy it to fixed document; a type in the file that is not in the list below stops the load before an object is made
		private void OpenXaml(string sourceXamlFile)
		{
			//The only element types CreateStorageXamlFile writes (with x:Null, which the writer puts in for null values)
			Type[] publicationXamlTypes = { typeof(FixedDocument), typeof(PageContent), typeof(FixedPage),
				typeof(TextBlock), typeof(Run), typeof(Border), typeof(System.Windows.Controls.Image), typeof(DrawingImage), typeof(DrawingGroup),
				typeof(DrawingCollection), typeof(ImageDrawing), typeof(System.Windows.Media.Imaging.BitmapImage), typeof(SolidColorBrush),
				typeof(System.Windows.Media.FontFamily), typeof(NullExtension) };
			// Each node is checked before it is copied into the node list, so XamlReader.Load only
			// ever sees node streams whose object types passed the list above.
			using(FileStream fileStream = File.OpenRead(sourceXamlFile))
			{
				System.Xaml.XamlXmlReader xamlXmlReader = new System.Xaml.XamlXmlReader(fileStream, XamlReader.GetWpfSchemaContext());
				System.Xaml.XamlNodeList xamlNodeList = new System.Xaml.XamlNodeList(xamlXmlReader.SchemaContext);
				while (xamlXmlReader.Read())
				{
					if (xamlXmlReader.NodeType == System.Xaml.XamlNodeType.StartObject && Array.IndexOf(publicationXamlTypes, xamlXmlReader.Type.UnderlyingType) < 0)
						throw new XamlParseException("Type not allowed in a publication: " + xamlXmlReader.Type.Name);
					xamlNodeList.Writer.WriteNode(xamlXmlReader);
				}
				xamlNodeList.Writer.Close();
				object fileContents = XamlReader.Load(xamlNodeList.GetReader());

				// A root other than FixedDocument loads no pages.
				if (fileContents is FixedDocument)
				{
					FixedDocument fd = (FixedDocument) fileContents;
					PageContentCollection pages = fd.Pages;

					int numPages = pages.Count;
					for (int pageIndex = 0; pageIndex < numPages; ++pageIndex)
					{
						FixedPage fixedPage =  pages[pageIndex].Child;

						//Create new presentation control
						EsPresentationCtrl presentationCtrl = new EsPresentationCtrl();
						//Set fixed page content to this control
						presentationCtrl.SetFixedPageContent(fixedPage);

						presentationCtrl.ModifyControl += new EsPresentationCtrl.ModifiedEventHandler(presentationCtrl_ModifyControl);

						//Show this control
						Image thumbnailImage = GetTemplateImage(presentationCtrl.SelectedTemplate);
						// AddPage makes each new page the active item, so the loaded pages land
						// one after another in file order, after any page that was active before
						// the load.
						this.AddPage(presentationCtrl, thumbnailImage);

						presentationCtrl = null;
						fixedPage = null;	
					}

					// Focus goes to the first page in the list, which is the first loaded page
					// only when the control was empty.
					if(numPages > 0)
					{
						EsPubTreeItem pubTreeItem = itemList[0] as EsPubTreeItem;
						if (pubTreeItem != null)
						{
							pubTreeItem.ItemFocus();
						}
					}

					pages = null;

					fd = null;
				}

				fileContents = null;
				fileStream.Close();
				fileStream.Dispose();
			}
		}

		/// <summary>
		/// Builds a FixedDocument from every page in list order and writes it to an XpsDocument at
		/// destXpsFile. The page size of 816 by 1056 units is, at WPF's 96 units per inch, 8.5 by
		/// 11 inches. Any exception yields false, and its message is not used.
		/// </summary>
		private bool CreateXpsFile(string destXpsFile)
		{
			try
			{
				// No page was ever added, so false is returned and no file is touched.
				if(itemList == null)
					return false;

				FixedDocument xpsFixedDoc = null;
				
				int index = 0;
				foreach(EsPubTreeItem mItem in itemList)
				{
					index++;
					EsPresentationCtrl presentationPage = (EsPresentationCtrl)mItem.PresentationPage;
					if(xpsFixedDoc == null)
					{
						xpsFixedDoc = new FixedDocument();
					}
					xpsFixedDoc.DocumentPaginator.PageSize = new System.Windows.Size(816, 1056);
					FixedPage mFixedPage = presentationPage.GetFixedPageContent();
					PageContent mPageContent = new PageContent();
					((IAddChild)mPageContent).AddChild(mFixedPage);
					xpsFixedDoc.Pages.Add(mPageContent);
				}

				// Any existing file is removed first; File.Delete does not throw when the file is
				// missing.
				File.Delete(destXpsFile);

				XpsDocument mXpsDocument = new XpsDocument(destXpsFile, FileAccess.ReadWrite);
				// XpsDocument.CreateXpsDocumentWriter method can be called multiple times in an application; 
				// each XpsDocument.CreateXpsDocumentWriter call creates a new XpsDocumentWriter object.
				XpsDocumentWriter mXpsDocumentWriter = XpsDocument.CreateXpsDocumentWriter(mXpsDocument);
				mXpsDocumentWriter.Write(xpsFixedDoc);
				// Closing the package is what completes the file on disk.
				mXpsDocument.Close();

				return true;
			}
			catch(Exception e)
			{
				string exceptionMessage = e.Message;

				return false;
			}
		}

		/// <summary>
		/// Writes the schema document supplied by DocFileManager as indented UTF-8 XML.
		/// </summary>
		private void CreateSchemaXmlFile(string schemaFilePath)
		{
			XmlDocument schemaDocument = DocFileManager.GetSchemaXmlFile();

			FileInfo schemaFileInfo = new FileInfo(schemaFilePath);
			XmlTextWriter schemaTextWriter = new XmlTextWriter(schemaFilePath, System.Text.Encoding.UTF8);
			schemaTextWriter.Formatting = Formatting.Indented;
			schemaDocument.Save(schemaTextWriter);
			schemaTextWriter.Close();
		}

		/// <summary>
		/// Produces a Startup root with formatVersion "1.0", a StartupObject holding the storage
		/// folder name and an empty LastId; OpenEsPublishFile reads StartupObject back to locate
		/// the object folder.
		/// </summary>
		private void CreateStartUpXmlFile(string startUpFilePath, string storageFolderName)
		{
			XmlTextWriter startUptextWriter = new XmlTextWriter(startUpFilePath, System.Text.Encoding.UTF8);
			startUptextWriter.Formatting = Formatting.Indented;

			XmlDocument doc = new XmlDocument();;
			doc.LoadXml("<Startup></Startup>");
			XmlElement root = doc.DocumentElement;
			root.SetAttribute("formatVersion", "1.0");

			XmlNode startupObject = doc.CreateNode(XmlNodeType.Element, "StartupObject", "");
			startupObject.InnerText = storageFolderName;
			root.AppendChild(startupObject);

			XmlNode lastId = doc.CreateNode(XmlNodeType.Element, "LastId", "");
			lastId.InnerText = "";
			root.AppendChild(lastId);

			doc.Save(startUptextWriter);
			startUptextWriter.Close();
		}

		/// <summary>
		/// Writes an esObject root with formatVersion "1.0" and six empty child elements; nothing
		/// here reads this file back when opening.
		/// </summary>
		private void CreateProductInfoXmlFile(string productInfoFilePath)
		{
			XmlTextWriter productInfotextWriter = new XmlTextWriter(productInfoFilePath, System.Text.Encoding.UTF8);
			productInfotextWriter.Formatting = Formatting.Indented;

			XmlDocument doc = new XmlDocument();;
			doc.LoadXml("<esObject></esObject>");
			XmlElement root = doc.DocumentElement;
			root.SetAttribute("formatVersion", "1.0");

			XmlNode esObjectData = doc.CreateNode(XmlNodeType.Element, "esObjectData", null);
			root.AppendChild(esObjectData);

			XmlNode esMetaData = doc.CreateNode(XmlNodeType.Element, "esMetaData", null);
			root.AppendChild(esMetaData);

			XmlNode esObjectBoundsnode = doc.CreateNode(XmlNodeType.Element, "esObjectBoundsnode", null);
			root.AppendChild(esObjectBoundsnode);

			XmlNode esThumbnail = doc.CreateNode(XmlNodeType.Element, "esThumbnail", null);
			root.AppendChild(esThumbnail);

			XmlNode esComponentList = doc.CreateNode(XmlNodeType.Element, "esComponentList", null);
			root.AppendChild(esComponentList);

			XmlNode esMarkUpList = doc.CreateNode(XmlNodeType.Element, "esMarkUpList", null);
			root.AppendChild(esMarkUpList);

			doc.Save(productInfotextWriter);
			productInfotextWriter.Close();
		}

		/// <summary>
		/// For each page in list order, resources are copied next to the XAML and the page is added
		/// to a FixedDocument. XamlWriter then saves the document, the temporary images each page
		/// reported are deleted, and every source image path in the saved text is replaced by its
		/// copied PNG file name. Any exception, including a null itemList when no page exists, is
		/// swallowed, and the save goes on without a complete XAML.
		/// </summary>
		private void CreateStorageXamlFile(string destXamlFile)
		{
			try
			{
				// Cleared so image paths from an earlier save are not applied to this file.
				ImageMap.Clear();
				ArrayList imageTempList = new ArrayList();

				FileInfo fileInfo		= new FileInfo(destXamlFile);
				string destFileDir	    = fileInfo.DirectoryName;

				FixedDocument xpsFixedDoc = null;
				
				int index = 0;
				foreach(EsPubTreeItem mItem in itemList)
				{
					index++;
					EsPresentationCtrl presentationPage = (EsPresentationCtrl)mItem.PresentationPage;
					if(xpsFixedDoc == null)
						xpsFixedDoc = new FixedDocument();

					xpsFixedDoc.DocumentPaginator.PageSize = new System.Windows.Size(816, 1056);
					FixedPage mFixedPage = presentationPage.GetFixedPageContent();

					// Copies the page's fonts and images into the storage folder and records image
					// path replacements in ImageMap.
					GetFixedPageResources(ref mFixedPage, destFileDir);

					PageContent mPageContent = new PageContent();
					((IAddChild)mPageContent).AddChild(mFixedPage);
					xpsFixedDoc.Pages.Add(mPageContent);

					// Paths returned here are deleted only after the XAML is written and the
					// images have been copied.
					string tempImagePath = presentationPage.ClearTempPath();
					if(tempImagePath != string.Empty)
                    {
						imageTempList.Add(tempImagePath);
					}
				}

				// CreateNew throws if the file already exists; the timestamped temp folder is new
				// for each save.
				using (FileStream fileStream = new FileStream(destXamlFile, FileMode.CreateNew))
				{
				    System.Windows.Markup.XamlWriter.Save(xpsFixedDoc, fileStream);
					fileStream.Close();					
				}

				xpsFixedDoc = null;
				//Remove temporary images
				if(imageTempList.Count > 0)
                {
					foreach(string tempImagePath in imageTempList)
                    {
                        try
                        {
							if(File.Exists(tempImagePath))
                            {
								File.Delete(tempImagePath);
							}
                        }
                        catch
                        {
                        }
                    }
				}
				imageTempList.Clear();
				imageTempList = null;

				// Image paths are swapped after XamlWriter has finished, working on the saved text
				// rather than the page objects.
				ReplaceXamlFileContent(this.FontMap, this.ImageMap, destXamlFile);
			}
			catch(Exception e)
			{
				string exceptionMessage = e.Message;
			}
		}


        /// <summary>
        /// Looks only at the FixedPage's direct children. A TextBlock gets its font file copied as
        /// &lt;FontFamily.Source&gt;.ttf, and a Border gets its image re-saved as a PNG and
        /// recorded in ImageMap. imageCount restarts at 1 for each page.
        /// </summary>
        private void GetFixedPageResources(ref FixedPage fixedPage, string resourceDirectory)
        {
			#region

			UIElementCollection uiElementCol = fixedPage.Children;

			int elementCount = uiElementCol.Count;
			int imageCount   = 1;
            for (int index = 0; index < elementCount; index++)
            {
				UIElement uiElement  = uiElementCol[index];
				string    elemetType = uiElement.GetType().Name;

				//Get embedded font file path
				if (elemetType == "TextBlock")
				{
					if (uiElement is TextBlock)
					{
						TextBlock textBlock	  = (TextBlock)uiElement;
						string    fontName    = textBlock.FontFamily.Source;
						string    embedName   = fontName + ".ttf";
						string    embedPath   = resourceDirectory + "\\" + embedName;

						// Skips fonts already copied by an earlier TextBlock or page in the same
						// folder.
						if (File.Exists(embedPath)) continue;		//To avoid copying same embedded font files again and again

						// FontUtility's map goes from font name to font file path; a missing or
						// empty path copies nothing.
						Dictionary<string, string> fontMap = FontUtility.GetInstance().FontMap;
						if (fontMap == null) continue;

						if (fontMap.ContainsKey(fontName))
						{
							string fontPath = fontMap[fontName];
							if (fontPath != string.Empty && File.Exists(fontPath))
							{
								FileInfo fileInfo = new FileInfo(fontPath);
								fileInfo.CopyTo(embedPath, true);
							}
						}
						else
                        {
							//If font file doesn't exist, assign regular font if exists or any other font file of same kind.
							//For regular fonts for non-english languages, the font name may change. eg:MangalRegular can change to Mangal Regular
							//For other fonts, the font name may change, eg: a vendor prefix can be added to it
							bool bFound = false;
							// Gathers map keys that contain the family name, stopping at the first
							// non-matching key after a match, so only one consecutive run in the
							// map's enumeration order is taken; "Mangal" would pick up "Mangal
							// Regular" and "Mangal Bold" if they are adjacent.
							ArrayList fontNameList = new ArrayList();
							foreach (string s in fontMap.Keys)
							{
								if (s.Contains(fontName))
								{
									bFound = true;
									fontNameList.Add(s);
								}
								else
								{
									if (bFound) break;
								}
							}

							if (fontNameList.Count > 0)		//When multiple fonts from 1 family exists, font list can be more than 1
							{
								// The chosen variant's file is still copied to embedPath, which
								// carries the original family name, so the XAML's FontFamily value
								// matches the file name used when the file is opened again.
								fontName = GetExactFontName(fontNameList, textBlock);
								if (fontMap.ContainsKey(fontName))
								{
									string fontPath = fontMap[fontName];
									if (fontPath != string.Empty && File.Exists(fontPath))
									{
										FileInfo fileInfo = new FileInfo(fontPath);
										fileInfo.CopyTo(embedPath, true);
									}
								}
							}
						}
					}
				}
				else if (elemetType == "Border")
				{
					if (uiElement is Border)
					{
						Border border = (Border)uiElement;
						// Requires the Border's child to be an Image whose source is a
						// DrawingImage over a DrawingGroup with an ImageDrawing first; any other
						// shape throws InvalidCastException, which ends the XAML save in
						// CreateStorageXamlFile.
						ImageDrawing imageDrawing = (ImageDrawing)((System.Windows.Media.DrawingGroup)(((System.Windows.Media.DrawingImage)((System.Windows.Controls.Image)border.Child).Source).Drawing)).Children[0];

						if (imageDrawing.ImageSource != null)
						{
					        string imagePath = imageDrawing.ImageSource.ToString();
							if(imagePath.Contains("file:///"))
							{
								imagePath = imagePath.Remove(0, 8);
							}

							if(File.Exists(imagePath))
							{
								// Takes the second '_'-separated part of the border's name, so
								// "border_Logo" gives "Logo"; a name without '_' throws
								// IndexOutOfRangeException.
								string imageName = border.Name.Split(new char[] { '_' })[1];

								// For "C:/img/photo.jpg", the second image on the page and name
								// Logo this is "photo_Image2_Logo.png".
								string destImageName = System.IO.Path.GetFileNameWithoutExtension(imagePath) + "_Image" + imageCount.ToString() + "_" + imageName + ".png";
								string destImagePath = resourceDirectory + "\\" + destImageName;

								// Any format the image loader reads is re-encoded as PNG, matching
								// the .png filter used when opening.
								System.Drawing.Image.FromFile(imagePath).Save(destImagePath, System.Drawing.Imaging.ImageFormat.Png);
								string fileName = Path.GetFileName(destImagePath);
								// Every occurrence of this path text in the saved XAML is later
								// replaced by the bare file name, leaving any surrounding URI
								// prefix as it is.
								ImageMap[imagePath] = fileName;

								imageCount = imageCount + 1;
							}
						}
					}
				}
			}

			#endregion
		}

        /// <summary>
        /// Reads the whole file, applies the first map with both key and value wrapped in double
        /// quotes, so "Arial" only matches as a complete quoted attribute value, then applies the
        /// second map as raw text. The file is then deleted and rewritten with the result.
        /// </summary>
        private void ReplaceXamlFileContent(Dictionary<string, string> imageFontList, Dictionary<string, string> imageMapList, string sourceXamlFile)
		{
			string ss = string.Empty;

			using (StreamReader reader = File.OpenText(sourceXamlFile))
			{
				ss = reader.ReadToEnd(); 

				foreach (var path in imageFontList)
				{
					ss = ReplaceAttribute(ss, "\"" + path.Key + "\"", "\"" + path.Value + "\"");
				}

				foreach (var path in imageMapList)
				{
					ss = ReplaceAttribute(ss, path.Key, path.Value);
				}

				reader.Close();
			}

			if (File.Exists(sourceXamlFile))
			{
				File.Delete(sourceXamlFile);
			}

			File.WriteAllText(sourceXamlFile, ss);
		}

		private string GetTimestamp()
		{
		    DateTime currentTime = DateTime.Now;
		    // Joins year, month, day, hour, minute and second with no padding or separators to
		    // name the temporary save folder.
		    return currentTime.Year.ToString() + currentTime.Month.ToString() + currentTime.Day.ToString() + currentTime.Hour.ToString() + currentTime.Minute.ToString() + currentTime.Second.ToString();
		}

		//fontNameList: the font list from the same family. Eg: If bold and italic variants of a font are available, each will be items on this collection
		//textBlock: the textblock from which font need to be checked
		private string GetExactFontName(System.Collections.ArrayList fontNameList, TextBlock textBlock)
        {
			bool bWeight   = false;
			// The first inline must be a Run, or the cast throws InvalidCastException.
			Run run        = (Run)textBlock.Inlines.FirstInline;
			switch(run.FontWeight.ToString())
			{
				case "Bold":        
				case "Black":      
				case "SemiBold":
				case "DemiBold":
				case "ExtraBold":
				case "Heavy":
				case "UltraBold":
				case "ExtraBlack":
				case "UltraBlack":
				case "Medium":    
					{
						bWeight = true;
						break;
					}
				case "Normal":
				case "Thin":        
				case "Light":
				case "Regular":
				case "ExtraLight":
				case "UltraLight":
					{
						bWeight = false;
						break;
					}
			}

			bool bStyle = false;
			switch(run.FontStyle.ToString())
			{
				case "Italic":
				case "Oblique":   
					bStyle = true;
					break;
			}

			string currentfontName = textBlock.FontFamily.Source;
            foreach (string s in fontNameList)
            {
				string s1 = s.Replace(currentfontName, "");
				s1 = s1.Trim();      

				if(s1.Length == 0)
                {
					continue;
                }

				string[] splitted_array = s1.Split(new char[] { ' ' });
				int count = splitted_array.Length;
				if(count == 0)
                {
					continue;
				}

				if(count == 1)
                {
					bool sWeight = false;
					switch(splitted_array[0].ToString())
					{    
						case "Bold":
						case "Black":  
						case "SemiBold":
						case "DemiBold":
						case "ExtraBold":
						case "Heavy":
						case "UltraBold":
						case "ExtraBlack":
						case "UltraBlack":
						case "Medium":
							sWeight = true;
							break;
						case "Normal":
						case "Light":
						case "Thin":
						case "Regular":
						case "ExtraLight":
						case "UltraLight":
							sWeight = false;
							break;
					}

					if(bWeight != sWeight)
                    {
						continue;
					}

					return s;
				}
				else
                {
					bool sStyle = false;
					bool sWeight = false;

					switch(splitted_array[1].ToString())
					{ 
						case "Italic":
						case "Oblique":
							sStyle = true;
							break;
						case "Roman":
							sWeight = true;
							break;
					}

					// For "Mangal Bold Italic" the rest is "Bold Italic": "Italic" sets sStyle,
					// sWeight stays false, so non-bold text matches here on weight alone.
					if(bWeight == sWeight)
                    {
						return s;
					}

					if(bStyle == sStyle)
                    {
						return s;
					}
				}
			}

			// No candidate matched, so the first one gathered is used.
			return fontNameList[0].ToString();
		}
        #endregion
    }

}
