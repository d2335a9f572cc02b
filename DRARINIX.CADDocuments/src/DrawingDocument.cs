/*
 * Shows a 2D CAD drawing as a document window with one tab per drawing sheet, in one of two modes
 * taken from the first sheet node's data source. In tessellation mode the display control renders
 * the sheet geometry. In image mode each tab holds a custom picture box that draws the sheet's
 * image file. The constructor reads the root node from the format processor, builds the tabs with
 * each sheet's child index as the tab Tag, and selects the active sheet. That selection drives
 * SelectedTabChanged, which either saves and restores per-sheet views or loads the sheet's
 * metafile into m_ImgMetaFile. In image mode a separate camera toolbar sets the public mode flags
 * and resizes the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DisplayComponent;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using DRARINIX.CADDocuments.Properties;
using Microsoft.VisualBasic.FileIO;

using Appearance = Infragistics.Win.Appearance;


namespace DRARINIX.CADDocuments
{
	/// <summary>
	/// This is DrawingDocument
	/// </summary>
	public class DrawingDocument : TesselationDocument, IDocument, ICADDocument
	{
		#region variables and constructors

		/// <summary>
		/// Set in the constructor from the first sheet child of the root node; every mode branch in
		/// this class tests it.
		/// </summary>
		private DrawingDataSource m_DrawingDataSource;		
		/// <summary>
		/// Metafile of the selected sheet in image mode. It is null until a tab selection finds the
		/// sheet's image file, and on each tab change the old one is disposed before the new one is
		/// loaded.
		/// </summary>
		private System.Drawing.Imaging.Metafile m_ImgMetaFile = null;		
		/// <summary>
		/// True until the first tessellation-mode tab change, so that first change does not save
		/// view details for a sheet that was never displayed.
		/// </summary>
		private bool initialTabDisplay = true;

		/// <summary>
		/// Image-mode camera flags. The toolbar handler keeps panning and zoom_In_Out from both
		/// being true, Zoom Fit sets zoomFit, and OnResize sets docResized.
		/// </summary>
		public bool zoomFit;
		public bool panning;
		public bool zoom_In_Out;
		public bool docResized;

		/// <summary>
		/// This is the drawing document constructor which calls the common constructor of all the document types
		/// </summary>
		/// <param name="fileFormat"></param>
		public DrawingDocument(IFileFormatProcessor fileFormat) : base(fileFormat)
		{
			// Must run first, because it creates the tab control, toolbar panel and toolbar
			// manager that the rest of the constructor uses.
			InitializeComponent();

			// Attach to Form closing to delete the Immage metafile
			this.FormClosing += new FormClosingEventHandler(DrawingDocument_FormClosing);

			// Hiding the units panel
			this.displayUnitsPanel.Visible = false;

			// The mode is decided from this root's first sheet child, so all sheets of the
			// document are shown the same way.
			DrawingItemNode rootNode = ((CadFileFormatBase)formatProcessor).GetRootNode() as DrawingItemNode;
			m_DrawingDataSource = GetDrawingDataSource(rootNode);
		
			// The tab control is moved into a new panel inside splitContainer2's second panel. The
			// transparent camera toolbar panel is layered above it there.
			if(m_DrawingDataSource == DrawingDataSource.IMAGE) // For Metafile draw the TabControl inside a panel
			{
				// SetWidthAndHeightoftheControls finds this panel through the tab control's
				// Parent. Without it, that method resizes nothing.
				Panel panel = new Panel();	

				HideAttachmentsListview();
				this.drarinixTabControl2.TabOrientation = TabOrientation.BottomLeft;				
				this.splitContainer2.Panel2.Controls.Add(panel);				
				panel.Controls.Add(this.drarinixTabControl2);
                this.cameraToolBarPanel.BackColor = Color.Transparent;
				this.splitContainer2.Panel2.Controls.Add(this.cameraToolBarPanel);
				this.cameraToolBarPanel.BringToFront();
				// The custom toolbar's click handler is attached only in image mode; tessellation
				// mode uses the display control's own camera toolbar.
				this.cameratoolBarsManager.ToolClick += new ToolClickEventHandler(this.CameratoolBarsManager_ToolClick);
			}
			else
			{
                // Limits the display control's camera toolbar to these 2D tools, looks from the
                // top and removes spin and rotate, since a sheet is flat.
                string[] showTools = new string[] { "Pan","Zoom Window","Zoom In/Out","Zoom Fit",
                                                    "Copy to Clipboard","Image Markup","FullScreen"};

                this.DisplayControl.CustomizeCameraToolbar(showTools, null, "");
				DisplayControl.SetDefaultViewOrientation();
				DisplayControl.SetStandardView(StandardViewDirection.TOP);								
				DisplayControl.RemoveSpinandRotateTools();

				// Light positions are set up only when the display control is the immediate-mode
				// GL control.
				if(DisplayControl as ImmediateModeGLControl != null)
				{
					DisplayControl.SetupLightPositionsForDrawing();
				}
			}

			// Only DRAWING_SHEET children get tabs. Each tab's Tag holds the child index, not the
			// tab position, and GetSheetTab and SelectedTabChanged both look sheets up by that
			// Tag.
			for(int inodeIndex = 0; inodeIndex < rootNode.Nodes.Count; inodeIndex++)
			{
				DRARINIXTreeNode drawingItemNode = (DRARINIXTreeNode)rootNode.GetChild(inodeIndex);

				if(drawingItemNode.GetNodeType() != NODETYPE.DRAWING_SHEET)
					continue;

				string strColumnHeading = drawingItemNode.OriginalDataObject.NODENAME;

				//Adding the sheet as a tab				
				UltraTab tab = new UltraTab();

				if(m_DrawingDataSource == DrawingDataSource.IMAGE)
				{
					// Each image tab gets its own page holding exactly one CustomizedPictureBox,
					// which later code fetches as Controls[0].
					tab.TabPage = new UltraTabPageControl();
					CustomizedPictureBox panelMetafile = new CustomizedPictureBox(this);						
					tab.TabPage.Controls.Clear();
					tab.TabPage.Controls.Add(panelMetafile);
					this.drarinixTabControl2.Controls.Add(tab.TabPage);
				}	
	
				tab.Text = strColumnHeading;
				tab.Tag = inodeIndex;
				this.drarinixTabControl2.Tabs.Add(tab);

				// Add the sheet to the parent
				rootNode.AddDrawingSheet(inodeIndex+1, strColumnHeading);

				// Activate the drawing node
				if(((DrawingSheetNode)drawingItemNode).IsActive() == -1)
					rootNode.SetCurrentSheetIndex(inodeIndex);
			}

			// If no sheet is active then the first sheet is active
			if(rootNode.Nodes.Count > 0 && rootNode.GetCurrentSheetIndex() == -1)
				rootNode.SetCurrentSheetIndex(0);

			// Selecting the tab fires SelectedTabChanged, which loads the first sheet. The count
			// guard matters because GetSheetTab falls back to Tabs[0].
			if(this.drarinixTabControl2.Tabs.Count > 0)
				GetSheetTab(rootNode.GetCurrentSheetIndex()).Selected = true;
		}

		/// <summary>
		/// Searches the tabs linearly for a matching Tag. If none matches (for example index -1),
		/// it returns the first tab, so the caller must ensure at least one tab exists.
		/// </summary>
		private UltraTab GetSheetTab(int nSheetIndex)
		{
			foreach(UltraTab sheetTab in this.drarinixTabControl2.Tabs)
			{
				if(sheetTab.Tag is int && (int)sheetTab.Tag == nSheetIndex)
					return sheetTab;
			}
			return this.drarinixTabControl2.Tabs[0];
		}

		/// <summary>
		/// Only the image-mode metafile needs freeing here; the field stays null in tessellation
		/// mode.
		/// </summary>
		private void DrawingDocument_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(m_DrawingDataSource == DrawingDataSource.IMAGE && m_ImgMetaFile != null)
			{
				m_ImgMetaFile.Dispose();
			}
		}

        /// <summary>
        /// In image mode a resize marks docResized and refits the selected tab's picture box to the
        /// document size. This requires a selected tab.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (m_DrawingDataSource == DrawingDataSource.IMAGE)
            {
                this.docResized = true;
                CustomizedPictureBox cpBox = this.drarinixTabControl2.SelectedTab.TabPage.Controls[0] as CustomizedPictureBox;
                bool isFullScreenMode = this.MainApplication.IsFullScreenMode;
                SetFullScreenToolProperties(cpBox, isFullScreenMode);
            }
        }
		#endregion

		#region Camera Toolbar

		/// <summary>
		/// Image-mode camera tools act on the picture box at Controls[0] of the active tab page.
		/// </summary>
		private void CameratoolBarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			UltraTabPageControl tabPage = this.drarinixTabControl2.ActiveTab.TabPage as UltraTabPageControl;
            CustomizedPictureBox cpButton = tabPage.Controls[0] as CustomizedPictureBox;

			switch(e.Tool.Key)
			{
				// The tool's checked state after the click decides the mode. Switching pan on
				// clears zoom mode and unchecks Zoom In/Out, so at most one of the two is active.
				case "Pan":
                    if (ToolbarUtility.GetToolCheckedState(cameratoolBarsManager, "Pan")==false)
                    {
                        panning = false;
						ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Pan", false);
					}

                    else //Pan Mode
                    {
						panning = true;						
						zoom_In_Out = false;
						ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Pan", true);
						ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Zoom In/Out", false);
                    }
					break;

				// Mirrors Pan, except that Pan is unchecked first whichever way the toggle goes.
				case "Zoom In/Out":
					ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Pan", false);
					if (ToolbarUtility.GetToolCheckedState(cameratoolBarsManager, "Zoom In/Out") ==false)
                    {						
						zoom_In_Out = false;
						ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Zoom In/Out", false);
					}

                    else //Zoom In/Out Mode
                    {
						zoom_In_Out = true;						
						panning = false;
						ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Zoom In/Out", true);
						ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Pan", false);
					}
					break;

				// Although Zoom Fit is a state button, it acts once. It passes the current pan and
				// zoom states to the picture box, refits the controls and then unchecks itself.
				case "Zoom Fit":
					zoomFit = true;
					bool isFullScreenMode = this.MainApplication.IsFullScreenMode;
					cpButton.PanCheckState = panning;
					cpButton.ZoomInOutCheckState = zoom_In_Out;
					SetFullScreenToolProperties(cpButton, isFullScreenMode);
					ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, e.Tool.Key, false);
					break;

				// Renders the picture box at its current size into a bitmap. The true argument
				// asks the clipboard to keep the data after the application exits.
				case "Copy to Clipboard":
					ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Pan", false);
					Bitmap bitMap = new Bitmap(cpButton.Width, cpButton.Height);
					cpButton.DrawToBitmap(bitMap, cpButton.ClientRectangle);
					Clipboard.SetDataObject(bitMap, true);
					bitMap.Dispose();

					// The notice repeats until the user opts out; the setting stores the negation
					// of the flag the message window returns.
					if (GeneralSettings.CommonSettings.ShowCopytoClipboardNotify == true)
					{
						bool showNextTime = false;
						GeneralUI.ActivateInfoMsgWnd(this.ParentForm, "Copy to Clipboard", "Copy to Clipboard", "The SnapShot of the current view is copied to clipboard, it can be pasted into the other applications like Microsoft paint, Microsoft Word etc.", true, out showNextTime);
						GeneralSettings.CommonSettings.ShowCopytoClipboardNotify = !showNextTime;
					}
					break;

				// Snapshots the whole tab page into a BMP in the user's temp folder, then opens
				// that file as a new image document for markup.
				case "Image Markup":
					ToolbarUtility.SetToolCheckState(this.cameratoolBarsManager, "Pan", false);
					if (tabPage != null)
					{
						Bitmap bitmap = new Bitmap(tabPage.Width, tabPage.Height);
						tabPage.DrawToBitmap(bitmap, tabPage.ClientRectangle);

						if (bitmap != null)
						{
							DocumentBase document = this;
							string strTempFolderPath = Path.GetFullPath(SpecialDirectories.Temp + "\\");
							string strPassedFileName = null;
							string strFileName = null;

							// Cuts off only the last extension, so "Plan.A.dwg" gives "Plan.A".
							// The index > 0 test keeps a name that starts with a dot whole.
							int index = document.DocumentName.LastIndexOf(".");
							if (index > 0)
								strFileName = document.DocumentName.Remove(index);
							else
								strFileName = document.DocumentName;

							strFileName = FileDialogs.RemoveInvalidCharacters(strFileName);
							// Tries "Plan_Snap.bmp" first, then "Plan_Snap1.bmp", "Plan_Snap2.bmp"
							// and so on until a name is free.
							strPassedFileName = strTempFolderPath + strFileName + "_Snap.bmp";
							int iFileNo = 0;
							while (File.Exists(strPassedFileName))
							{
								iFileNo++;
								strPassedFileName = strTempFolderPath + strFileName + "_Snap";
								strPassedFileName = strPassedFileName + iFileNo.ToString();
								strPassedFileName = strPassedFileName + ".bmp";
							}

							try
							{
								bitmap.Save(strPassedFileName, System.Drawing.Imaging.ImageFormat.Bmp);
							}
							catch
							{

							}
							
							bitmap.Dispose();

							// The snapshot opens as a NEW image document and is added under this
							// document.
							IDocument docToLoad2D = document.MainApplication.CreateDocument(DOCUMENTTYPE.IMAGE, new object[] { strPassedFileName, DOCUMENTSTATE.NEW });
							if (docToLoad2D != null)
								document.AddDocument(docToLoad2D);
						}
					}
					break;
				// The post-click check state updates the icon and tooltip. Sending F11, the key
				// the tooltip names, lets the application switch full screen itself.
				case "FullScreen":
					bool toolCheckState = ToolbarUtility.GetToolCheckedState(cameratoolBarsManager, "FullScreen");
					SetFullScreenToolProperties(cpButton, toolCheckState);

					SendKeys.Send("{F11}");
					break;

			}
		}

		/// <summary>
		/// Brings the FullScreen tool's check, tooltip and icon in line with the mode, then refits
		/// the controls in both cases. It assumes the tool is the StateButtonTool created in
		/// InitializeComponent.
		/// </summary>
		private void SetFullScreenToolProperties(CustomizedPictureBox CPBox, bool isFullScreenMode)
		{
            StateButtonTool stateBtnFullScreen = this.cameratoolBarsManager.Tools["FullScreen"] as StateButtonTool;

			if(isFullScreenMode)
			{
				ToolbarUtility.SetToolCheckState(cameratoolBarsManager, "FullScreen", true);
				stateBtnFullScreen.SharedProps.ToolTipText = "Exit full screen mode (F11)";
				stateBtnFullScreen.SharedProps.AppearancesSmall.Appearance.Image = Resources.Exit;
				SetWidthAndHeightoftheControls(CPBox);
			}
			else				 
			{
				ToolbarUtility.SetToolCheckState(cameratoolBarsManager, "FullScreen", false);
				stateBtnFullScreen.SharedProps.ToolTipText = "Enter full screen mode (F11)";
				stateBtnFullScreen.SharedProps.AppearancesSmall.Appearance.Image = Resources.Enter;
				SetWidthAndHeightoftheControls(CPBox);
			}
		}

		/// <summary>
		/// Sizes the tab control, its wrapper panel and the picture box to the document, and
		/// centres the toolbar at the top. The left edge uses the panel's width before it is set to
		/// 195. For example, a 1000-wide document with a 195-wide panel gives 500 - 97 = 403.
		/// </summary>
		private void SetWidthAndHeightoftheControls(CustomizedPictureBox CPBox)
		{
			Panel cpPanel = this.drarinixTabControl2.Parent as Panel;
			int nWidth = this.Width;
			int nHeight = this.Height;
			int nLeft = this.Width/2 - this.cameraToolBarPanel.Width/2;
			if(cpPanel != null )
			{				
				this.drarinixTabControl2.Size = new Size(nWidth,nHeight);
				cpPanel.Size = new Size(nWidth,nHeight);
				CPBox.Size = new Size(nWidth,nHeight);				
				CPBox.Invalidate();
				this.cameraToolBarPanel.Size = new Size(195,35);
				this.cameraToolBarPanel.Top = 0;
				this.cameraToolBarPanel.Left = nLeft;
			}
		}
		#endregion Camera Toolbar


		/// <summary>
		/// Returns the data source of the first DRAWING_SHEET child, or TESSELLATION when there is
		/// none.
		/// </summary>
		private DrawingDataSource GetDrawingDataSource(DrawingItemNode drawingNode)
		{
			DrawingDataSource nResult = DrawingDataSource.TESSELLATION;

			for(int nLoop = 0; nLoop < drawingNode.Nodes.Count; nLoop++)
			{
				DRARINIXTreeNode drawingSheetNode = (DRARINIXTreeNode)drawingNode.GetChild(nLoop);
				if(drawingSheetNode.GetNodeType() != NODETYPE.DRAWING_SHEET)
					continue;

				nResult = ((DrawingSheetNode)drawingSheetNode).GetDrawingDataSource();
				break;
			}

			return nResult;
		}

		public short GetDocumentType()
		{
			return (DOCUMENTTYPE.CAD2D);
		}

		/// <summary>
		/// The icon path is built from the application's startup folder.
		/// </summary>
		public string GetIcon()
		{
			string strAppPath = System.Windows.Forms.Application.StartupPath;
			return strAppPath + "\\images\\2DCADDoc.ico";
		}


		/// <summary>
		/// Handles tab changes, including the one fired by the constructor's initial selection.
		/// </summary>
		private void drarinixTabControl2_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			FileItemNode rootNode = ((CadFileFormatBase)formatProcessor).GetRootNode();
			DrawingItemNode drawingNode = (DrawingItemNode)rootNode;

			if(m_DrawingDataSource == DrawingDataSource.TESSELLATION)
			{
				// On later changes the current sheet index still names the outgoing sheet. Its
				// text data is deleted and the display's view is stored on it before the index
				// moves to the new tab.
				if(this.initialTabDisplay == false) // not first time
				{
					// Get the selected drawing node
					int nSelectedIndex = drawingNode.GetCurrentSheetIndex();
					int nTotalNodes = rootNode.GetChildCount();
					if(nSelectedIndex < nTotalNodes)
					{
						DrawingSheetNode selDrawingSheetNode = (DrawingSheetNode)rootNode.GetChild(nSelectedIndex);

						selDrawingSheetNode.DeleteDrawingTextData();

						// Set the current view details
						double[] m;
						double[] ptRotationPt;
						double fRotationRadius = 0.0;
						double fZoomFactor = 0.0;
						this.DisplayControl.GetCurrentViewDetails(out m, out ptRotationPt, out fRotationRadius, out fZoomFactor);

						selDrawingSheetNode.SetCurrentViewDetails(m, ptRotationPt, fRotationRadius, fZoomFactor);
					}
				}

				// Tag holds the sheet's child index in the root node.
				drawingNode.SetCurrentSheetIndex((int)e.Tab.Tag);
				DrawingSheetNode drawingSheetNode = (DrawingSheetNode)rootNode.GetChild(drawingNode.GetCurrentSheetIndex());

				// A revisited sheet gets its saved view back. A first visit fits the view and
				// zooms 0.8 for landscape or unknown size, or 1.0 otherwise: 420x297 gives 0.8,
				// 210x297 gives 1.0.
				if(drawingSheetNode.bIsPreviouslyviewed)
				{
					double[] m;
					double[] ptRotationPt;
					double fRotationRadius = 0;
					double fZoomFactor = 0;

					drawingSheetNode.GetCurrentViewDetails(out m, out ptRotationPt, out fRotationRadius, out fZoomFactor);
					DisplayControl.SetCurrentViewDetails(m, ptRotationPt, fRotationRadius, fZoomFactor);					
					
				}
				else
				{
					this.DisplayControl.Fit();
					float m_nZoomFactor = 1.0f;
					double dWidth = drawingSheetNode.GetWidth();
					double dHeight = drawingSheetNode.GetHeight();

					if(dWidth > dHeight || dWidth == 0 || dHeight == 0)
						m_nZoomFactor = 0.8f;
					this.DisplayControl.SetZoomFactor(m_nZoomFactor);
				}
				// After drawing, the sheet is marked viewed so later visits restore its view, and
				// initialTabDisplay is cleared so the next change saves the view.
				CADRenderer.ReGenerateAllEntities();
				drawingSheetNode.DrawDisplayNodes();
				RefreshDisplay();
				initialTabDisplay = false;
				drawingSheetNode.bIsPreviouslyviewed = true;

			}
			else if(m_DrawingDataSource == DrawingDataSource.IMAGE)
			{
				// The previous sheet's metafile is released first, so only one is held at a time.
				if(m_ImgMetaFile != null)
				{
					m_ImgMetaFile.Dispose();
					m_ImgMetaFile = null;
				}
				string strFileName = string.Empty;
				drawingNode.SetCurrentSheetIndex((int)e.Tab.Tag);

				strFileName = ((DrawingSheetNode)rootNode.GetChild(drawingNode.GetCurrentSheetIndex())).GetImage();


				// If the image file is missing, m_ImgMetaFile stays null and GetCurrentImageFile
				// returns null.
				if(File.Exists(strFileName))
					m_ImgMetaFile = new Metafile(strFileName);

				CustomizedPictureBox panelMetafile = this.drarinixTabControl2.ActiveTab.TabPage.Controls[0] as CustomizedPictureBox;
				bool isFullScreenMode = this.MainApplication.IsFullScreenMode;
				SetFullScreenToolProperties(panelMetafile, isFullScreenMode);

			}
		}

		/// <summary>
		/// Returns the shared metafile, which is disposed on the next tab change or on closing, so
		/// callers should not keep it.
		/// </summary>
		public Metafile GetCurrentImageFile()
		{
			return m_ImgMetaFile;
		}

		public void SaveAsImageFile(string SaveAsFileName)
		{
			if(m_DrawingDataSource == DrawingDataSource.TESSELLATION)
			{
				base.SaveAsImageFile(SaveAsFileName);
			}
			else if(m_DrawingDataSource == DrawingDataSource.IMAGE)
			{
				// Currently saving only the first tab
				Infragistics.Win.UltraWinTabControl.UltraTabPageControl selTabPage = this.drarinixTabControl2.Tabs[0].TabPage;

				// Saving the image of the first tab
				saveImage(SaveAsFileName, selTabPage);
			}
		}

		//Saves the image of the tab page
		public void saveImage(string SaveAsFileName, Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage)
		{
			// Draws the picture box at its current size; GetImageFormat picks the format from the
			// file name.
			CustomizedPictureBox panelMetafile = tabPage.Controls[0] as CustomizedPictureBox;

			//Get as the image object.
			Bitmap bitmap = new Bitmap(panelMetafile.Width, panelMetafile.Height);
			panelMetafile.DrawToBitmap(bitmap, panelMetafile.ClientRectangle);  

			if(bitmap != null)
			{
				bitmap.Save(SaveAsFileName, GetImageFormat(SaveAsFileName));
			}			
		}


		/// <summary>
		/// ProcessInputFile decides whether the document is shown. Tessellation mode then fits the
		/// view, while image mode removes the display control because the picture boxes do the
		/// drawing.
		/// </summary>
		public bool ShowDocument()
		{	
			bool isAddDoc = ProcessInputFile();
			if(isAddDoc)
			{
				if(m_DrawingDataSource == DrawingDataSource.TESSELLATION)
				{
					this.DisplayControl.Fit();
				}
				else
				{
					RemoveDisplayControl();
				}

				QuickViewMode = true;
				this.Show();			
			}
		
			return isAddDoc;
		}

		/// <summary>
		/// Returns the current sheet's bounding box, found from the tree's first node. It returns
		/// an initialized box when the root is not a DrawingItemNode, has no children, or its
		/// current child is not a DrawingSheetNode.
		/// </summary>
		public Box3D GetDocumentBoundingBox()
		{ 
			Box3D boundBox = new Box3D();
			boundBox.Initialize();
			ITreeNodeInterface rootNode =	this.GetTree().Nodes[0] as ITreeNodeInterface;

			if(rootNode is DrawingItemNode)
			{
				DrawingItemNode drawingNode = rootNode as DrawingItemNode;
				if(drawingNode.Nodes.Count > 0)
				{
					int nSelectedIndex = drawingNode.GetCurrentSheetIndex();
					DrawingSheetNode selDrawingSheetNode = drawingNode.Nodes[nSelectedIndex]as DrawingSheetNode;

					if(selDrawingSheetNode != null)
						return selDrawingSheetNode.GetNodeBoundingBox();
				}
			}

			return boundBox;
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Created in InitializeComponent. In image mode the constructor moves the tab control into
		/// a wrapper panel and adds the toolbar panel to splitContainer2.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
		private Panel cameraToolBarPanel;
		private UltraToolbarsManager cameratoolBarsManager;
		private System.ComponentModel.IContainer components;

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

		/// <summary>
		/// These explicit IDocument members forward to the base class, so callers through the
		/// interface share TesselationDocument's state.
		/// </summary>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            Appearance appearance1 = new Appearance();
            Appearance ultraTabPageControl1_Appearance = new Appearance();
            Appearance ultraTab1_Appearance = new Appearance();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cameraToolBarPanel
            // 
            this.cameraToolBarPanel = new System.Windows.Forms.Panel();
            // 
            // cameratoolBarsManager
            // 
            this.cameratoolBarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Camera");
            // 
            // drarinixTabControl2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = appearance1;
            this.drarinixTabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTabControl2.Location = new System.Drawing.Point(0, 530);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.Size = new System.Drawing.Size(1330, 35);
            ultraTabPageControl1_Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            ultraTabPageControl1_Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            ultraTabPageControl1_Appearance.FontData.SizeInPoints = 9F;
            this.drarinixTabControl2.TabHeaderAreaAppearance = ultraTabPageControl1_Appearance;
            ultraTab1_Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ultraTab1_Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ultraTab1_Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            this.drarinixTabControl2.ActiveTabAppearance = ultraTab1_Appearance;
            this.drarinixTabControl2.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            this.drarinixTabControl2.TabIndex = 13;
            this.drarinixTabControl2.TabSize = new System.Drawing.Size(120, 32);
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.ScrollingAndDropdown;
            this.drarinixTabControl2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl2_SelectedTabChanged);
            // 
            // cameratoolBarsManager
            // 
            Appearance appearance7 = new Appearance();
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.cameratoolBarsManager.Appearance = appearance7;
            this.cameratoolBarsManager.DesignerFlags = 1;
            Appearance appearance2 = new Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.cameratoolBarsManager.DockAreaAppearance = appearance2;
            this.cameratoolBarsManager.DockWithinContainer = this.cameraToolBarPanel;
            this.cameratoolBarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.cameratoolBarsManager.LockToolbars = true;
            Appearance appearance3 = new Appearance();
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.cameratoolBarsManager.MenuSettings.IconAreaAppearance = appearance3;
            this.cameratoolBarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.cameratoolBarsManager.ShowFullMenusDelay = 500;
            this.cameratoolBarsManager.ShowQuickCustomizeButton = false;
            this.cameratoolBarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            this.cameratoolBarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.cameratoolBarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.cameratoolBarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.cameratoolBarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.cameratoolBarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            Appearance appearance4 = new Appearance();
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this.cameratoolBarsManager.ToolbarSettings.Appearance = appearance4;
            this.cameratoolBarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance appearance6 = new Appearance();
            appearance6.BackColor = System.Drawing.Color.Silver;
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalReflection;
            this.cameratoolBarsManager.ToolbarSettings.HotTrackAppearance = appearance6;
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateBtnPan = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Pan", "");
            stateBtnPan.SharedPropsInternal.ToolTipText = "Pan";
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateBtnZoomInOut = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom In/Out", "");
            stateBtnZoomInOut.SharedPropsInternal.ToolTipText = "Zoom In/Out";
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateBtnZoomFit = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Fit", "");
            stateBtnZoomFit.SharedPropsInternal.ToolTipText = "Zoom Fit";
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCopy2Clipboard = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy to Clipboard");
            btnCopy2Clipboard.SharedPropsInternal.ToolTipText = "Copy to Clipboard";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Image Markup");
            buttonTool1.SharedPropsInternal.ToolTipText = "Image Markup";
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateBtnFullScreen = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FullScreen", "");
            stateBtnFullScreen.SharedPropsInternal.ToolTipText = "Full screen mode(F11)";
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateBtnPan,
            stateBtnZoomInOut,
            stateBtnZoomFit,
            btnCopy2Clipboard,
            buttonTool1,
            stateBtnFullScreen});
            this.cameratoolBarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            Appearance appearance5 = new Appearance();
            appearance5.Image = global::DRARINIX.CADDocuments.Properties.Resources.Pan;
            stateBtnPan.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            Appearance appearance17 = new Appearance();
            appearance17.Image = global::DRARINIX.CADDocuments.Properties.Resources.Enter;
            stateBtnFullScreen.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            Appearance appearance15 = new Appearance();
            appearance15.Image = global::DRARINIX.CADDocuments.Properties.Resources.ZoomFit;
            stateBtnZoomFit.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            Appearance appearance16 = new Appearance();
            appearance16.Image = global::DRARINIX.CADDocuments.Properties.Resources.ZoomInOut;
            stateBtnZoomInOut.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            Appearance appearance9 = new Appearance();
            appearance9.Image = global::DRARINIX.CADDocuments.Properties.Resources.ImageMarkup;
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            Appearance appearance8 = new Appearance();
            appearance8.Image = global::DRARINIX.CADDocuments.Properties.Resources.CopyToClipboard;
            btnCopy2Clipboard.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            // 
            // DrawingDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.drarinixTabControl2);
            this.Name = "DrawingDocument";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion



		#endregion
	}
}
