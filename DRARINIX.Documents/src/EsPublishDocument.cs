/*
 * Hosts an EsPublicationCtrl editor in a format document window and saves its content as .espub or
 * .xps, choosing by file extension. Opening happens in the constructor, while a NEW document is
 * filled from a template when first shown. Page insert and delete events, plus
 * UpdateDocumentTools, keep the InsertTextBox and InsertPictureBox tools enabled only while pages
 * exist. SetFeature and ResetFeature set the active page's cursor to match the chosen tool.
 * EsPubTreeItem is one page entry among sibling items in a panel: its Index names it "Page n" and
 * re-keys the matching tabs in its presentation and font tab controls. Activating an item selects
 * those tabs, unchecks its siblings and raises ItemGotFocus.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DRARINIX.LorlaLio;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.Documents.EsPublishDocument;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.Documents
{
	/// <summary>
	/// Summary description for Esublish Document.
	/// </summary>
	public class EsPublicationDocument :FormatDocumentBase,IDocument,IFormatDocument
	{
		/// <summary>
		/// Container created in InitializeComponent and released by Dispose(true).
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Editor filling the client area; file, page and cursor work all goes through it.
		/// </summary>
		private EsPublicationCtrl esPublicationCtrl;
		private UltraToolbarsDockArea _DocumentBase_Toolbars_Dock_Area_Bottom;

		public EsPublicationDocument( string sourceEsPublishFilePath, DOCUMENTSTATE docState):
			base( sourceEsPublishFilePath, docState)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Only an existing file is opened; an empty path or a NEW document starts a blank
			// document, which OnShown fills from the template.
			if(sourceEsPublishFilePath!=string.Empty && docState!=DOCUMENTSTATE.NEW)
			{
				// The page event handlers are attached only after this call, so any page events
				// raised while the file opens reach no handler here; UpdateDocumentTools can bring
				// the tools in line afterward.
				esPublicationCtrl.OpenEsPublishFile(sourceEsPublishFilePath);
			}
			esPublicationCtrl.PageInserted+=new EsPublicationCtrl.PageInsertedEventHandler(esPublicationCtrl_PageInserted);
			esPublicationCtrl.PageDeleted+=new EsPublicationCtrl.PageDeletedEventHandler(esPublicationCtrl_PageDeleted);

		}

		public short GetDocumentType()
		{
			return(DOCUMENTTYPE.ESPUBLISH);  
		}

		public string GetIcon()
		{			
			return(Application.StartupPath+"\\images\\ImageDoc.ico");			
		}

		/// <summary>
		/// Only the lowercased extension picks the format, so "A.ESPUB" also saves as .espub;
		/// SelVersion and SelectedFileterText are not read. A null path or any other extension,
		/// e.g. "out.pdf", returns false without writing.
		/// </summary>
		public bool SaveAs( ref string SelectedFile,string SelVersion,string SelectedFileterText)
		{
			bool bRet=false;
			if(SelectedFile==null)
			{
				return(bRet);
			}

			// A path with no extension gives an empty string here and matches no case.
			string sFileExt=System.IO.Path.GetExtension(SelectedFile).ToLower();
			switch(sFileExt)
			{
				case ".espub":
					bRet=this.esPublicationCtrl.SaveEsPublishFile(SelectedFile);		
					break;

				case ".xps":
					bRet=this.esPublicationCtrl.SaveXpsFile(SelectedFile);		
					break;
			}
			return(bRet);

		}


		/// <summary>
		/// The feature is stored before the active-page check, so it stays set even when no page is
		/// active and no cursor changes. The feature name picks the cursor: "InsertTextBox" and
		/// "InsertPictureBox" take the cursor from that feature, and any other name gets the
		/// default cursor.
		/// </summary>
		public override void SetFeature(IFeatureUI mEvents)
		{
			this.ActiveFeature=mEvents;
			EsPubTreeItem mActiveItem=this.esPublicationCtrl.GetActiveTreeItem();
			if(mActiveItem==null)
			{
				return;
			}
			EsPresentationCtrl mActivePresentationCtrl=mActiveItem.PresentationPage as EsPresentationCtrl;
			switch(mEvents.GetFeatureName())
			{
				case ("InsertTextBox"):
					mActivePresentationCtrl.Cursor=(this.ActiveFeature as InsertTextBox).GetCusor();
					break;

				case ("InsertPictureBox"):
					mActivePresentationCtrl.Cursor=(this.ActiveFeature as InsertPictureBox).GetCusor();
					break;

				default:
					mActivePresentationCtrl.Cursor=System.Windows.Forms.Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// Does nothing when no feature is active. Otherwise it ends the feature, unchecks its
		/// toolbar tool by key, clears FeatureTool and restores the default cursor; ActiveFeature
		/// itself is not cleared here.
		/// </summary>
		public void ResetFeature()
		{
			if(this.ActiveFeature!=null)
			{
				this.ActiveFeature.End();
				//1. De-activate tools
				if(this.FeatureTool!=null)
				{
					ToolbarUtility.SetToolCheckState(this.MainApplication.ApplicationMenu,this.FeatureTool.Key,false);
					this.FeatureTool=null;
					//By default control cursor to default
					if(esPublicationCtrl.GetActiveTreeItem()==null)
					{
						// Returning here also skips the forced collection below.
						return;
					}
					EsPresentationCtrl mActivePresentationCtrl=esPublicationCtrl.GetActiveTreeItem().PresentationPage as EsPresentationCtrl;
					mActivePresentationCtrl.Cursor=System.Windows.Forms.Cursors.Default;

				}
				// Runs a full collection and waits for finalizers after each reset that had an
				// active feature.
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		private void esPublicationCtrl_ModifyDocument()
		{
			// Only LOADED becomes MODIFIED, so a NEW document stays NEW after edits.
			if(this.DocumentState==DOCUMENTSTATE.LOADED)
			{
				this.DocumentState=DOCUMENTSTATE.MODIFIED;
			}
		}

		/// <summary>
		/// Any insertion enables both insert tools, whatever the count.
		/// </summary>
		private void esPublicationCtrl_PageInserted(int totalPageCount)
		{
			ToolbarUtility.SetToolEnableState(this.MainApplication.ApplicationMenu,"InsertTextBox",true);
			ToolbarUtility.SetToolEnableState(this.MainApplication.ApplicationMenu,"InsertPictureBox",true);
		}

		private void esPublicationCtrl_PageDeleted(int totalPageCount)
		{
			// The tools turn off only when the count reaches zero; going from 2 pages to 1 leaves
			// them enabled.
			if(totalPageCount<1)
			{
				ToolbarUtility.SetToolEnableState(this.MainApplication.ApplicationMenu,"InsertTextBox",false);
				ToolbarUtility.SetToolEnableState(this.MainApplication.ApplicationMenu,"InsertPictureBox",false);
			}
		}

		/// <summary>
		/// The base runs first, then only a NEW document gets the template. The constructor skipped
		/// opening for NEW, so this is where such a document gets its first content.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown (e);
			if(this.DocumentState==DOCUMENTSTATE.NEW && esPublicationCtrl!=null)
			{
				esPublicationCtrl.AddTemplate();
			}
		}


		public void UpdateDocumentTools()
		{
			// Same rule as the page events, taken from the current count: 0 pages disables both
			// tools, 1 or more enables them.
			Boolean bIsTrue=esPublicationCtrl.PageCount>0;
			ToolbarUtility.SetToolEnableState(this.MainApplication.ApplicationMenu,"InsertTextBox",bIsTrue);
			ToolbarUtility.SetToolEnableState(this.MainApplication.ApplicationMenu,"InsertPictureBox",bIsTrue);
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.esPublicationCtrl = new EsPublicationCtrl();
            this._DocumentBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.SuspendLayout();

            this.esPublicationCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.esPublicationCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esPublicationCtrl.Location = new System.Drawing.Point(2, 2);
            this.esPublicationCtrl.Name = "esPublicationCtrl";
            this.esPublicationCtrl.Size = new System.Drawing.Size(863, 708);
            this.esPublicationCtrl.TabIndex = 0;
            this.esPublicationCtrl.ModifyDocument += new EsPublicationCtrl.ModifiedEventHandler(this.esPublicationCtrl_ModifyDocument);
            this._DocumentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
            this._DocumentBase_Toolbars_Dock_Area_Bottom.Name = "_DocumentBase_Toolbars_Dock_Area_Bottom";
            this._DocumentBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(0, 0);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(867, 712);
            this.Controls.Add(this.esPublicationCtrl);
            this.Name = "EsPublicationDocument";
            this.ResumeLayout(false);


		}
		#endregion

		/// <summary>
		/// From here on, each explicit IDocument and IFormatDocument member forwards to the
		/// FormatDocumentBase member of the same name and adds no logic.
		/// </summary>
		bool IDocument.ShowDocument()
			
		{
			return base.ShowDocument();
		}

		void IDocument.AttachCallBackFunction()
			
		{
			base.AttachCallBackFunction();
		}

		void IDocument.DetactCallBackFunction()
			
		{
			base.DetactCallBackFunction();
		}

		bool IDocument.ShowInNewTab
		{
			get
			{
				return base.ShowInNewTab;
			}
			set
			{
				base.ShowInNewTab = value;
			}
		}

		string IDocument.DocumentName
		{
			get
			{
				return base.DocumentName;
			}
			set
			{
				base.DocumentName = value;
			}
		}

		void IDocument.InitializeDocumentProperties()
			
		{
			base.InitializeDocumentProperties();
		}

		void IDocument.ClearDocumentProperties()
			
		{
			base.ClearDocumentProperties();
		}

		void IDocument.RefreshDisplay()
			
		{
			base.RefreshDisplay();
		}

		bool IDocument.IsActiveTab
		{
			get
			{
				return base.IsActiveTab;
			}
			set
			{
				base.IsActiveTab = value;
			}
		}

		SetDocumentProperties IDocument.SetProperty
		{
			get
			{
				return base.SetProperty;
			}
		}

		StoreDocumentProperties IDocument.StoreProperty
		{
			get
			{
				return base.StoreProperty;
			}
		}

		bool IDocument.PreProcessDocument()
			
		{
			return base.PreProcessDocument();
		}

		/// <summary>
		/// The same state that esPublicationCtrl_ModifyDocument and OnShown read.
		/// </summary>
		DRARINIX.EnSuiteUIUtility.DOCUMENTSTATE IFormatDocument.DocumentState
		{
			get
			{
				return base.DocumentState;
			}
			set
			{
				base.DocumentState = value;
			}
		}

		string IFormatDocument.SourceFileName
		{
			get
			{
				return base.SourceFileName;
			}
			set
			{
				base.SourceFileName = value;
			}
		}

		IFeatureUI IFormatDocument.ActiveFeature
		{
			get
			{
				return base.ActiveFeature;
			}
			set
			{
				base.ActiveFeature = value;
			}
		}

		IDocument IFormatDocument.ParentDocument
		{
			get
			{
				return base.ParentDocument;
			}
			set
			{
				base.ParentDocument = value;
			}
		}

		bool IFormatDocument.UpdateParentDocument()
			
		{
			return base.UpdateParentDocument();
		}

		void IFormatDocument.SaveFiles(ArrayList inputList, ArrayList outputList)
			
		{
			base.SaveFiles(inputList,outputList);
		}

		void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
			
		{
			base.ProcessFeature(assemblyDll,assemblyName,tool,argList);
		}

		IDisplayControlBase IFormatDocument.GetDisplayControl()
			
		{
			return base.GetDisplayControl();
		}

		void IFormatDocument.FileProperties()
			
		{
			base.FileProperties();
		}

		void IFormatDocument.UpdateActiveFeatureWindow(bool IsactiveDoc)
			
		{
			base.UpdateActiveFeatureWindow(IsactiveDoc);
		}
	}

	/// <summary>
	/// ToolboxItem(false) keeps this control out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class EsPubTreeItem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set by a left press on the picture, then cleared by the first move (after raising
		/// ItemMouseDown) or by a left release, so each press raises at most one drag start.
		/// </summary>
		private bool isMouseDown=false;
		/// <summary>
		/// Page control the document reads to set the cursor for the active feature.
		/// </summary>
		private Control mPresentationPage;
		/// <summary>
		/// Must be a DRARINIXTabControl, because Index and ActivateNodeItem cast it to one.
		/// </summary>
		private Control mPresentationCtrl;
		private Control mFontCtrl;
		private DRARINIX.LorlaLio.DRARINIXLabel nodeLabel;
		private System.Windows.Forms.PictureBox itemPictureBox;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor nodeButton;
		private System.ComponentModel.IContainer components;
		
		public event System.EventHandler ItemGotFocus;
		public event System.EventHandler ItemLostFocus;
		public event MouseEventHandler ItemMouseDown;
		public event DragEventHandler ItemDragEnter;
		public event DragEventHandler ItemDragDrop;

		/// <summary>
		/// Stays -1 until Index is first set.
		/// </summary>
		private int index=-1;
		private string m_itemText=string.Empty;

		public EsPubTreeItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.nodeButton.GotFocus+=new EventHandler(nodeButton_GotFocus);
			this.nodeButton.LostFocus+=new EventHandler(nodeButton_LostFocus);

		}

		/// <summary>
		/// The first set with empty text only names the item "Page n", where n is index+1. Later
		/// sets re-key the tabs found under the old text. For example, "Page 3" set to index 1
		/// re-keys both tabs to "Page 2". Both tab controls must already hold tabs keyed by the
		/// current ItemText.
		/// </summary>
		public int Index
		{
			set
			{
				this.index=value;
				int i=this.index+1;
				if(this.ItemText==string.Empty)
				{
					this.ItemText="Page "+i.ToString();
				}
				else
				{
					string sPageName="Page "+i.ToString();
					((DRARINIX.LorlaLio.DRARINIXTabControl)this.mPresentationCtrl).Tabs[this.ItemText].Key=sPageName;
					((DRARINIX.LorlaLio.DRARINIXTabControl)this.mFontCtrl).Tabs[this.ItemText].Key=sPageName;
					this.ItemText=sPageName;
				}
			}
			get
			{
				return(this.index);
			}
		}

		public Control PresentationPage
		{
			set
			{
				this.mPresentationPage=value;
			}
			get
			{
				return(this.mPresentationPage);
			}
		}

		public Control PresentationCtrl
		{
			set
			{
				this.mPresentationCtrl=value;
			}
			get
			{
				return(this.mPresentationCtrl);
			}
		}

		public Control FontCtrl
		{
			set
			{
				this.mFontCtrl=value;
			}
			get
			{
				return(this.mFontCtrl);
			}
		}

		/// <summary>
		/// A null or empty value is stored but leaves the button text unchanged, and
		/// ActivateNodeItem looks up tabs by the button text, so the two can differ.
		/// </summary>
		public string ItemText
		{
			set
			{
				this.m_itemText=value;
				if(this.m_itemText!=null && this.m_itemText!=string.Empty)
				{
					this.nodeButton.Text=this.m_itemText;
				}
			}
			get
			{
				return(this.m_itemText);
			}
		}

		/// <summary>
		/// A null image is ignored, and the current image cannot be read back.
		/// </summary>
		public System.Drawing.Image ItemImage
		{
			set
			{
				if(value!=null)
				{
					this.itemPictureBox.Image=value;
				}
			}
		}

		/// <summary>
		/// Setting true also gives this control focus; setting false, as sibling activation does,
		/// changes only the check state.
		/// </summary>
		public bool Checked
		{
			set
			{
				this.nodeButton.Checked=value;
				if(value)
				{
					this.Focus();
				}
			}

			get
			{
				return (this.nodeButton.Checked);
			}

		}

		private void nodeButton_Click(object sender, System.EventArgs e)
		{
		}

		private void nodeButton_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void nodeButton_GotFocus(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Forwards the button's focus loss as ItemLostFocus, with this item as sender.
		/// </summary>
		private void nodeButton_LostFocus(object sender, System.EventArgs e)
		{
			if(this.ItemLostFocus!=null)
			{
				ItemLostFocus(this,e);
			}
		}

		public void ItemFocus()
		{
			this.ActivateNodeItem();
		}

		/// <summary>
		/// CheckedChanged is detached while Checked is set, so nodeButton_CheckedChanged does not
		/// run for this change.
		/// </summary>
		private void ActivateNodeItem()
		{
			//Step 1: Check Active item
			this.nodeButton.CheckedChanged-=new EventHandler(nodeButton_CheckedChanged);
			this.nodeButton.Checked=true;
			this.nodeButton.CheckedChanged+=new EventHandler(nodeButton_CheckedChanged);

			//--Step 2: Select appropriate page and font control
			DRARINIXTabControl mPresentationTabCtrl=(DRARINIXTabControl)this.mPresentationCtrl;
			// Tabs are found by the button text, which is the key that Index assigns; a missing
			// key leaves the lookup to the tab control.
			mPresentationTabCtrl.SelectedTab=mPresentationTabCtrl.Tabs[this.nodeButton.Text];
			DRARINIXTabControl mFontTabCtrl=(DRARINIXTabControl)this.mFontCtrl;
			mFontTabCtrl.SelectedTab=mFontTabCtrl.Tabs[this.nodeButton.Text];	
			//-----------------

			//--Step 3: Unchecked other items
			Control mParentPanel=this.Parent;
			if(mParentPanel!=null)
			{
				foreach(Control mCtrl in mParentPanel.Controls)
				{
					if(mCtrl as EsPubTreeItem!=null)
					{
						if(mCtrl!=this)
						{
							((EsPubTreeItem)mCtrl).Checked=false;
						}
					}			
				}
			}
			//-------------------
			Focus();

			// Raised with null arguments, so handlers must not read e.
			if(this.ItemGotFocus!=null)
			{
				ItemGotFocus(this,null);
			}
		}

		/// <summary>
		/// A left press both arms the drag start and activates the item.
		/// </summary>
		private void itemPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				this.isMouseDown=true;
				//Focus the item
				this.ActivateNodeItem();
			}
		}

		/// <summary>
		/// The first move after a press raises ItemMouseDown with the move's arguments, then
		/// disarms, so a plain click raises no drag start.
		/// </summary>
		private void itemPictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown)
			{
				if(this.ItemMouseDown!=null)
				{
					this.ItemMouseDown(this,e);
				}
				this.isMouseDown=false;
			}
		}

		private void itemPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				if(this.isMouseDown)
				{
					this.isMouseDown=false;
				}
			}
		}

		private void item_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.ItemMouseDown!=null)
			{
				this.ItemMouseDown(this,e);
			}
		}

		/// <summary>
		/// The item and its picture box both route here, and the event is raised with the item as
		/// sender, not the picture box.
		/// </summary>
		private void item_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(ItemDragEnter!=null)
			{
				ItemDragEnter(this,e);
			}
		}

		private void item_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(ItemDragDrop!=null)
			{
				ItemDragDrop(this,e);
			}
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.nodeLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.itemPictureBox = new System.Windows.Forms.PictureBox();
            this.nodeButton = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.itemPictureBox)).BeginInit();
            this.nodeButton.SuspendLayout();
            this.SuspendLayout();
            //
            //nodeLabel
            //
            this.nodeLabel.AutoSize = true;
            this.nodeLabel.Font = new System.Drawing.Font("Marlett", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
            this.nodeLabel.Location = new System.Drawing.Point(10, 3);
            this.nodeLabel.Name = "nodeLabel";
            this.nodeLabel.Size = new System.Drawing.Size(23, 18);
            this.nodeLabel.TabIndex = 0;
            this.nodeLabel.Text = "4";
            //
            //itemPictureBox
            //
            this.itemPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.itemPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.itemPictureBox.Location = new System.Drawing.Point(0, 0);
            this.itemPictureBox.Name = "itemPictureBox";
            this.itemPictureBox.Size = new System.Drawing.Size(122, 152);
            this.itemPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.itemPictureBox.TabIndex = 2;
            this.itemPictureBox.TabStop = false;
            this.itemPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemPictureBox_MouseMove);
            this.itemPictureBox.Click += new System.EventHandler(this.nodeButton_Click);
            this.itemPictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.item_DragDrop);
            this.itemPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.itemPictureBox_MouseDown);
            this.itemPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemPictureBox_MouseUp);
            this.itemPictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.item_DragEnter);
            //
            //nodeButton
            //
            appearance8.BorderColor = System.Drawing.Color.Gainsboro;
            appearance8.BorderColor2 = System.Drawing.Color.Silver;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Tahoma";
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Top";
            this.nodeButton.Appearance = appearance8;
            this.nodeButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.nodeButton.Checked = true;
            this.nodeButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.nodeButton.Controls.Add(this.itemPictureBox);
            this.nodeButton.Location = new System.Drawing.Point(35, 3);
            this.nodeButton.Name = "nodeButton";
            this.nodeButton.Size = new System.Drawing.Size(122, 153);
            this.nodeButton.Style = Infragistics.Win.EditCheckStyle.Button;
            this.nodeButton.TabIndex = 2;
            this.nodeButton.Text = "Page";
            this.nodeButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.nodeButton.CheckedChanged += new System.EventHandler(this.nodeButton_CheckedChanged);
            this.nodeButton.Click += new System.EventHandler(this.nodeButton_Click);
            //
            //EsPubTreeItem
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.nodeButton);
            this.Controls.Add(this.nodeLabel);
            this.Name = "EsPubTreeItem";
            this.Size = new System.Drawing.Size(231, 158);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.item_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.item_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.itemPictureBox)).EndInit();
            this.nodeButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
