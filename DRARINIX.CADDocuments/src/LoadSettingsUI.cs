/*
 * Shows the stored CAD load options on a settings page and writes edits back. Values flow from the
 * shared static LoadSettings.m_LoadSettings object into the controls in LoadLoadSettings, and back
 * out in SaveLoadSettings. SaveValues then writes the XML file, and GetSettingsPages reloads the
 * controls before returning the Load tab page. Search folders are held as a ';'-terminated string
 * in a read-only editor. The Edit button opens a popup built at run time that lists each path with
 * a delete button and ends with an add row that opens a folder browser. Each add or delete updates
 * the editor text, the list rows and the tooltip together.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolTip;

namespace DRARINIX.CADDocuments
{
	/// <summary>
	/// All settings state lives in the static LoadSettings.m_LoadSettings object. This page only
	/// copies values between that object and its controls. The only other state kept here is the
	/// popup form reference.
	/// </summary>
	public class LoadSettingsUI : DRARINIXWizard, ISettingsUI
	{
		/// <summary>
		/// Null until the Edit button is first used, which the OK handler checks for. It is
		/// replaced each time the popup is built.
		/// </summary>
		private Form m_SearchFoldersPOpupForm;
		private IContainer components;
		private UltraTabPageControl ultraTabPageControl1;
		private DRARINIXTabControl drarinixTabControl2;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private UltraTabPageControl ultraTabPageControl3;
		private PictureBox pictureBox1;
		private DRARINIXLabel drarinixTitleLabel1;
		private DRARINIXGroupBox drarinixGroupBox2;
		private DRARINIXRadioButton NXFileDataRadioButton;
		private UltraFormattedTextEditor SearchFoldersTextEditor;
		private DRARINIXLabel drarinixLabel2;
		private ImageList imageList1;
		private DRARINIXToolTip drarinixToolTip1;
		private DRARINIXButton searchFoldersEditBtn;
		private UltraListView ProcessOptionsListView;
		private UltraGroupBox ultraGroupBox1;
		private DRARINIXLinkLabel drarinixLinkLabel4;
		private DRARINIXCheckBox drarinixEnbleLogChkBox;
		private DRARINIXCheckBox drarinixHiddenComponentsChkBox;
		private DRARINIXCheckBox drarinixEmptyPSCheckBox;
		private DRARINIXCheckBox IgsExpsewingoptChkBox;
		private DRARINIXCheckBox UseTighterTolChkBox;
		private UltraTabPageControl ultraTabPageControl2;
		private DRARINIXPanel SearchFoldersBgPanel;
		private DRARINIXButton OkButton;
		private DRARINIXControlListView SearchFoldersPathListView;
		private ColumnHeader Path;
		private ColumnHeader Delete;
		private DRARINIXCheckBox knittingoptChkBox;
		private DRARINIXGroupBox loadSettingsGroupBox;

		/// <summary>
		/// Builds the controls only. They show designer defaults until LoadLoadSettings runs.
		/// </summary>
		public LoadSettingsUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only the product name is read here. For any other name, all nine process options stay
		/// visible.
		/// </summary>
		public LoadSettingsUI(string strProductName, ApplicationCategory appCategory)
			: this()
		{
            // For this product name the PMI option is hidden, but its stored value is still loaded
            // and saved.
            if (strProductName == "EnSuite-View")
            {
                this.ProcessOptionsListView.Items["PMI"].Visible = false;
            }
        }
		
		/// <summary>
		/// Overwrites every control from the shared settings object, discarding unsaved edits.
		/// SaveLoadSettings is its mirror, so a field added to one must be added to the other.
		/// </summary>
		public void LoadLoadSettings()
		{
			// Process options are set first. Their list items are fixed by InitializeComponent.
			LoadProcessOptions();
			IgsExpsewingoptChkBox.Checked = LoadSettings.m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid;
			knittingoptChkBox.Checked = LoadSettings.m_LoadSettings.loadCADSettings.isSolidsUsingKnitting;
			UseTighterTolChkBox.Checked = LoadSettings.m_LoadSettings.loadCADSettings.UsetighterTolerance;
            // The stored text is shown as is. The popup list is later parsed from this text, so
            // its 'path;' form must be preserved.
            SearchFoldersTextEditor.Text = LoadSettings.m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath;
			var logState = false;

			// The logging setting is stored as an int. Only 1 counts as enabled; any other value
			// shows the box unchecked.
			if (LoadSettings.m_LoadSettings.EnableLogging.enableLogging == 1)
				logState = true;

			drarinixEnbleLogChkBox.Checked = logState;
			// This box is hidden in the designer, but its value still round-trips through load and
			// save.
			drarinixEmptyPSCheckBox.Checked = LoadSettings.m_LoadSettings.loadCADSettings.EmptyProductStructure;
			drarinixHiddenComponentsChkBox.Checked = LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenComponents;
			// The radio index follows the item order 0 = always load 3D, 1 = load 2D if available,
			// 2 = ask every time.
			NXFileDataRadioButton.CheckedIndex = LoadSettings.m_LoadSettings.loadCADSettings.NXFileDataLoad;
		}

		/// <summary>
		/// Copies each stored geometry flag onto the list item with the same key. A key not listed
		/// in the switch is left unchanged.
		/// </summary>
		private void LoadProcessOptions()
		{
			// Items are walked in display order (Solids, Sheets, Facets, Wireframes, Feature
			// details, Points, Datums, PMI, Hidden Geometry). That order does not matter, because
			// each item is matched by key.
			for (int i = 0; i < ProcessOptionsListView.Items.Count; i++)
			{
				UltraListViewItem item = ProcessOptionsListView.Items[i];
				// These keys must match the item keys set in InitializeComponent. An item whose
				// key is misspelled is silently skipped here and in SaveProcessOptions.
				switch (item.Key)
				{
					case "Solids":
						// Each case maps the bool to either Checked or Unchecked, so a loaded item
						// is never left Indeterminate.
						if (LoadSettings.m_LoadSettings.loadCADSettings.Solids)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					case "Sheets":
						if (LoadSettings.m_LoadSettings.loadCADSettings.Sheets)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					case "Wireframes":
						if (LoadSettings.m_LoadSettings.loadCADSettings.Wireframe)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					case "Facets":
						if (LoadSettings.m_LoadSettings.loadCADSettings.Facets)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					case "Points":
						if (LoadSettings.m_LoadSettings.loadCADSettings.Points)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					case "Datums":
						if (LoadSettings.m_LoadSettings.loadCADSettings.DatumEntities)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					// The PMI item is updated even when the constructor has hidden it.
					case "PMI":
						if (LoadSettings.m_LoadSettings.loadCADSettings.ProductManufacturingInformation)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					// This key maps to ProcessHiddenEntities, a separate setting from the hidden
					// components check box.
					case "Hidden Geometry":
						if (LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
					case "Feature details":
						if (LoadSettings.m_LoadSettings.loadCADSettings.Features)
						{
							item.CheckState = CheckState.Checked;
						}
						else
						{
							item.CheckState = CheckState.Unchecked;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Copies the controls into the shared object in memory only. Nothing reaches disk until
		/// SaveValues calls SaveLoadSettingXmlFile.
		/// </summary>
		private void SaveLoadSettings()
		{
			SaveProcessOptions();
			LoadSettings.m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid = IgsExpsewingoptChkBox.Checked;
			LoadSettings.m_LoadSettings.loadCADSettings.isSolidsUsingKnitting = knittingoptChkBox.Checked;
			LoadSettings.m_LoadSettings.loadCADSettings.UsetighterTolerance = UseTighterTolChkBox.Checked;
			// The editor text is saved verbatim, including the ';' after the last path.
			LoadSettings.m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath = SearchFoldersTextEditor.Text;
			// The logging value is written as 1 or 0 to match the int check made when loading.
			var logState = drarinixEnbleLogChkBox.Checked ? 1 : 0;
			LoadSettings.m_LoadSettings.EnableLogging.enableLogging = logState;
			LoadSettings.m_LoadSettings.loadCADSettings.EmptyProductStructure = drarinixEmptyPSCheckBox.Checked;
			LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenComponents = drarinixHiddenComponentsChkBox.Checked;
			// The radio's index is stored directly as the int setting. The designer starts it at
			// 0.
			LoadSettings.m_LoadSettings.loadCADSettings.NXFileDataLoad = NXFileDataRadioButton.CheckedIndex;
		}

		/// <summary>
		/// The reverse of LoadProcessOptions. Any state other than Checked, including
		/// Indeterminate, is saved as false.
		/// </summary>
		private void SaveProcessOptions()
		{
			// Example: an item toggled from Unchecked to Checked by the MouseDown handler is saved
			// as true here.
			for (int i = 0; i < ProcessOptionsListView.Items.Count; i++)
			{
				UltraListViewItem item = ProcessOptionsListView.Items[i];
				// Reset for each item so one item's state never carries over into the next.
				var isCheck = false;
				if (item.CheckState == CheckState.Checked)
				{
					isCheck = true;
				}

				switch (item.Key)
				{
					case "Solids":
						LoadSettings.m_LoadSettings.loadCADSettings.Solids = isCheck;
						break;
					case "Sheets":
						LoadSettings.m_LoadSettings.loadCADSettings.Sheets = isCheck;
						break;
					case "Wireframes":
						LoadSettings.m_LoadSettings.loadCADSettings.Wireframe = isCheck;
						break;
					case "Facets":
						LoadSettings.m_LoadSettings.loadCADSettings.Facets = isCheck;
						break;
					case "Points":
						LoadSettings.m_LoadSettings.loadCADSettings.Points = isCheck;
						break;
					case "Datums":
						LoadSettings.m_LoadSettings.loadCADSettings.DatumEntities = isCheck;
						break;
					case "PMI":
						LoadSettings.m_LoadSettings.loadCADSettings.ProductManufacturingInformation = isCheck;
						break;
					case "Hidden Geometry":
						LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities = isCheck;
						break;
					case "Feature details":
						LoadSettings.m_LoadSettings.loadCADSettings.Features = isCheck;
						break;
				}
			}
		}

		/// <summary>
		/// Settings are reloaded before the page is handed out, so the controls always show the
		/// current stored values.
		/// </summary>
		public ArrayList GetSettingsPages()
		{
			LoadLoadSettings();
			ArrayList arrayList = new ArrayList();
			// Only the Load tab page is handed out. The hidden second tab, which holds the
			// search-folder panel, is not.
			arrayList.Add(ultraTabPageControl3);
			return arrayList;
		}

		/// <summary>
		/// The controls are copied into memory first, and then the settings file is written. This
		/// method always returns true.
		/// </summary>
		public bool SaveValues()
		{
			// The order matters: writing the file first would save the old in-memory values.
			SaveLoadSettings();
			LoadSettings.SaveLoadSettingXmlFile();
			return true;
		}

		/// <summary>
		/// Throws away unsaved edits by reading the stored values back into the controls.
		/// </summary>
		public void RestoreUISettings()
		{
			LoadLoadSettings();
		}

        #region Click Handlers

		/// <summary>
		/// The editor does not wrap text and shows no scroll bar, so the tooltip is how the full
		/// path list can be seen. It is refreshed after each change.
		/// </summary>
		private void SetToolTipInfo()
		{
			// The tooltip is rebuilt from the current editor text on each call, so an add or
			// delete shows at once.
			drarinixToolTip1.DisplayStyle = ToolTipDisplayStyle.Standard;
			UltraToolTipInfo info = new UltraToolTipInfo();
			info.ToolTipText = SearchFoldersTextEditor.Text;
			drarinixToolTip1.SetUltraToolTip(SearchFoldersTextEditor, info);
		}

		/// <summary>
		/// ListViewOKButton has no case in CreateButton, so it would yield a styled button with no
		/// image and no handler.
		/// </summary>
		enum ControlOption
		{
			AddNewFolder,
			DeleteExistingFolder,
			ListViewOKButton
		}

		/// <summary>
		/// An empty editor gives a one-element array holding an empty string, so callers can never
		/// assume the array has no blanks.
		/// </summary>
		private string[] GetEditorTextAsStringArray()
		{
			// The trailing ';' produces an empty last element, for example "A;B;" splits into "A",
			// "B" and "". Callers skip empty entries.
			return SearchFoldersTextEditor.Text.Split(';');			
		}

		/// <summary>
		/// Applies shared styling to the 12x12 image buttons in the folder list. The enum value
		/// picks the image, and decides whether the delete handler is attached.
		/// </summary>
		private DRARINIXButton CreateButton(ControlOption controlRequired)
		{
			DRARINIXButton button = new DRARINIXButton();
			button.ShowFocusRect = false;
			button.ShowOutline = false;
			button.ImageSize = new Size(12, 12);
			switch (controlRequired)
			{
				case ControlOption.AddNewFolder:
					button.Appearance.ImageHAlign = HAlign.Center;
					button.Appearance.ImageVAlign = VAlign.Middle;
					// Image index 1 is the add image and index 0 is the remove image, following
					// the key names set in InitializeComponent.
					button.Appearance.Image = imageList1.Images[1];
					break;
				case ControlOption.DeleteExistingFolder:
					button.Appearance.ImageHAlign = HAlign.Center;
					button.Appearance.ImageVAlign = VAlign.Middle;
					// Only delete buttons get their handler here. The add button's Click handler
					// is attached by the caller.
					button.Click += new EventHandler(DeleteButton_Click);
					button.Appearance.Image = imageList1.Images[0];
					break;
			}
			return button;
		}

		/// <summary>
		/// Closing the popup is all that is needed. Each add or delete has already been written
		/// into the editor text, so nothing is left to commit here.
		/// </summary>
		private void FormOKbutton_Click(object sender, EventArgs e)
		{
			// The click is acted on only when the sender is the OK button, matched by name. Any
			// other sender does nothing.
			if ((sender as DRARINIXButton).Name == OkButton.Name)
			{
				if (m_SearchFoldersPOpupForm != null)
					m_SearchFoldersPOpupForm.Close();
				SetToolTipInfo();
			}
		}

		/// <summary>
		/// The button's Tag holds its row, set in AddItemtoListView. The row's ImageKey holds the
		/// 'path;' string used to edit the editor text.
		/// </summary>
		private void DeleteButton_Click(object sender, EventArgs e)
		{
			DRARINIXButton delBtn = sender as DRARINIXButton;
			if (delBtn != null && delBtn.Tag != null)
			{
				ListViewItem lvItem = (ListViewItem)delBtn.Tag;
				// The row object is still readable after it is removed from the list, so its
				// ImageKey can be read next.
				SearchFoldersPathListView.Items.Remove(lvItem);
				string folderPath = lvItem.ImageKey;
				// Removing the exact "path;" segment keeps the remaining entries ';'-separated.
				// Because Replace takes out every match, a segment that also appears inside a
				// longer entry is cut from that entry too.
				SearchFoldersTextEditor.Text = SearchFoldersTextEditor.Text.Replace(folderPath, string.Empty);
				SetToolTipInfo();
			}
		}

		/// <summary>
		/// A new Form is created on every open, but the same panel and list view instances are
		/// reused each time.
		/// </summary>
		private Form GetFormWithListView()//parent to find selection of all folders configured
		{
			Form frm = new Form();
			// The new form is kept so the OK button can close it later.
			m_SearchFoldersPOpupForm = frm;
			frm.Text = "Add/Remove Folder(s)";
			frm.ShowIcon = false;
			frm.MaximizeBox = false;
			frm.MinimizeBox = false;
			frm.ShowInTaskbar = false;
			frm.FormBorderStyle = FormBorderStyle.FixedSingle;
			frm.StartPosition = FormStartPosition.CenterParent;
			// DPI scaling with GrowAndShrink lets the form size itself around the panel instead of
			// using a fixed size.
			frm.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			frm.AutoSize = true;
			frm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			// The list is rebuilt from the editor text each time the popup opens. Without the
			// Clear, earlier rows, including the old add-folder row, would pile up.
			SearchFoldersPathListView.Items.Clear();
			// The shared panel is moved from its designer page onto the popup form. Its location
			// is reset so it sits at the form's top-left corner.
			SearchFoldersBgPanel.Location = new Point(0, 0);
			frm.Controls.Add(SearchFoldersBgPanel);
			// Must follow the Clear so the list holds only the current paths plus one add row.
			AddBrowseBtnNodeToListView();
			return frm;
		}

		/// <summary>
		/// Each split entry is passed on, and AddItemtoListView drops the empty trailing one.
		/// Example: "C:\A;D:\B;" yields two rows, "C:\A" and "D:\B".
		/// </summary>
		private void AddEditorDataToListView()
		{
			if (!string.IsNullOrEmpty(SearchFoldersTextEditor.Text))
			{
				string[] strArray =  GetEditorTextAsStringArray();

				foreach (var item in strArray)
				{
					AddItemtoListView(item);
				}
			}
		}

		/// <summary>
		/// Null or empty paths are skipped, so blank split entries make no row.
		/// </summary>
		private void AddItemtoListView(string path)
		{
			if (!string.IsNullOrEmpty(path))
			{
				// The row's ImageKey holds the path with a trailing ';'. This matches one entry of
				// the editor text, so a delete can cut that entry out in a single Replace.
				ListViewItem item = new ListViewItem(path, path + ";");//Multiple Search path access - (Folder Path;)				
				DRARINIXControlListViewSubItem controlSubItem = new DRARINIXControlListViewSubItem();
				item.SubItems.Add(controlSubItem);
				// The delete button and its row are linked through Tag, so the delete handler can
				// find which row to remove.
				DRARINIXButton btn = CreateButton(ControlOption.DeleteExistingFolder);
				btn.Tag = item;
				// Each new folder row goes just above the last row, which holds the add-folder
				// button. On an empty list the position is 1, so the row is inserted at index 0.
				int addPosition = SearchFoldersPathListView.Items.Count > 0 ? SearchFoldersPathListView.Items.Count : 1; //as add button must be placed at last
				SearchFoldersPathListView.Items.Insert(addPosition - 1, item);
				SearchFoldersPathListView.AddControlToSubItem(btn, controlSubItem);
			}
		}

		/// <summary>
		/// Example: with text "C:\A;", choosing C:\A shows the info message and adds nothing.
		/// Choosing C:\B makes the text "C:\A;C:\B;" and inserts one row above the add row.
		/// </summary>
		private void ShowBrowseFolderDlg()
		{
			string[] editorData = GetEditorTextAsStringArray();
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.ShowNewFolderButton = true;
			dlg.ShowDialog();
			bool noOverlappingFolder = true;
			// An empty SelectedPath means nothing was chosen, for example when the dialog is
			// cancelled. In that case nothing is added.
			if (!string.IsNullOrEmpty(dlg.SelectedPath))
			{
				foreach (var item in editorData)
				{
					// The split leaves an empty last entry after the final ';'. Blank entries are
					// skipped so they never count as a duplicate.
					if (!string.IsNullOrEmpty(item.Trim()))
					{
						// The duplicate check compares whole trimmed entries, and the comparison
						// is case-sensitive.
						if (item.Trim() == dlg.SelectedPath)
						{
							noOverlappingFolder = false;
							GeneralUI.ActivateInfoMsgWnd(null, "Search Folders", "Folder already added", "The specified folder is already added to the search folders.");
							break;
						}
					}
				}
				//add the new folder to text editor 
				if (noOverlappingFolder)
				{
					// The editor text is the stored form of the search folders: each path followed
					// by ';'. New paths are appended in this same form.
					SearchFoldersTextEditor.Text += dlg.SelectedPath + ";";
					AddItemtoListView(dlg.SelectedPath);
				}
				// Refreshed even when a duplicate was rejected. BrowseBtn_Click refreshes it again
				// afterwards.
				SetToolTipInfo();
			}
		}

		/// <summary>
		/// The path rows are added first so that the add-folder row ends up last, which
		/// AddItemtoListView relies on.
		/// </summary>
		private void AddBrowseBtnNodeToListView() {
			if (SearchFoldersTextEditor.Text.Length > 0)
			{
				AddEditorDataToListView();
			}

			// The add row has no text and no ImageKey. Its only content is the add button in the
			// second column.
			ListViewItem btnItem = new ListViewItem();
			DRARINIXControlListViewSubItem controlSubItem = new DRARINIXControlListViewSubItem();
			btnItem.SubItems.Add(controlSubItem);
			DRARINIXButton btn = CreateButton(ControlOption.AddNewFolder);
			btn.Click += new EventHandler(BrowseBtn_Click);			
			SearchFoldersPathListView.Items.Add(btnItem);
			SearchFoldersPathListView.AddControlToSubItem(btn, controlSubItem);
		}

		private void BrowseBtn_Click(object sender, EventArgs e)
		{
			ShowBrowseFolderDlg();
			SetToolTipInfo();
		}

		#endregion

		#region Event Handler	

		/// <summary>
		/// Whichever way the popup is closed, its changes stay in the editor text, because each add
		/// or delete writes them immediately. They reach the settings only through SaveValues.
		/// </summary>
		private void searchFoldersEditBtn_Click(object sender, EventArgs e)
		{
			Form frm = GetFormWithListView();
			if (frm != null)
			{
				frm.ShowDialog();	
			}
		}

		/// <summary>
		/// Only left clicks on an enabled item count. A click on empty space gives a null item and
		/// is ignored.
		/// </summary>
		private void ProcessOptionsListView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				UltraListViewItem clickedItem = ProcessOptionsListView.ItemFromPoint(e.Location);

				// Clicks within the first 14 pixels of a list column fall on the check box itself,
				// which already toggles the item. Toggling here as well would undo that click, so
				// only clicks to the right of the box toggle.
				if (clickedItem != null && clickedItem.Enabled && e.X % ProcessOptionsListView.ViewSettingsList.ColumnWidth > 14)
				{
					// Example: with ColumnWidth 150, a click at X=160 gives 160 % 150 = 10, which
					// is within the box and is left to the list. A click at X=200 gives 50 and
					// toggles the item here. Any state other than Checked, Indeterminate included,
					// becomes Checked.
					if (clickedItem.CheckState == CheckState.Checked)
					{
						clickedItem.CheckState = CheckState.Unchecked;
					}
					else
						clickedItem.CheckState = CheckState.Checked;

				}
			}
		}
		#endregion

		/// <summary>
		/// components owns imageList1, which was created with it in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. drarinixTabControl1 and the wizard buttons come from the base class.
		/// The Load tab page holds the options, while a hidden second tab holds the search-folder
		/// panel that GetFormWithListView moves onto the popup. The item keys set here are what
		/// both switch statements match on, and the image order set here is what CreateButton
		/// relies on.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			UltraTab ultraTab1 = new UltraTab();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			UltraTab ultraTab2 = new UltraTab();
			UltraTab ultraTab3 = new UltraTab();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			UltraListViewItem ultraListViewItem1 = new UltraListViewItem("Solids", null, null);
			UltraListViewItem ultraListViewItem2 = new UltraListViewItem("Sheets", null, null);
			UltraListViewItem ultraListViewItem3 = new UltraListViewItem("Facets", null, null);
			UltraListViewItem ultraListViewItem4 = new UltraListViewItem("Wireframes", null, null);
			UltraListViewItem ultraListViewItem5 = new UltraListViewItem("Points", null, null);
			UltraListViewItem ultraListViewItem6 = new UltraListViewItem("Datums", null, null);
			UltraListViewItem ultraListViewItem7 = new UltraListViewItem("PMI", null, null);
			UltraListViewItem ultraListViewItem8 = new UltraListViewItem("Hidden Geometry", null, null);
			UltraListViewItem ultraListViewItem9 = new UltraListViewItem("Feature details", null, null);
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			ValueListItem valueListItem1 = new ValueListItem();
			ValueListItem valueListItem2 = new ValueListItem();
			ValueListItem valueListItem3 = new ValueListItem();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadSettingsUI));
			ultraTabPageControl1 = new UltraTabPageControl();
			pictureBox1 = new PictureBox();
			drarinixTitleLabel1 = new DRARINIXLabel();
			drarinixTabControl2 = new DRARINIXTabControl();
			ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
			ultraTabPageControl3 = new UltraTabPageControl();
			IgsExpsewingoptChkBox = new DRARINIXCheckBox();
			drarinixEnbleLogChkBox = new DRARINIXCheckBox();
			drarinixHiddenComponentsChkBox = new DRARINIXCheckBox();
			drarinixEmptyPSCheckBox = new DRARINIXCheckBox();
			drarinixLinkLabel4 = new DRARINIXLinkLabel();
			ultraGroupBox1 = new UltraGroupBox();
			ProcessOptionsListView = new UltraListView();
			searchFoldersEditBtn = new DRARINIXButton();
			SearchFoldersTextEditor = new UltraFormattedTextEditor();
			drarinixLabel2 = new DRARINIXLabel();
			drarinixGroupBox2 = new DRARINIXGroupBox();
			loadSettingsGroupBox = new DRARINIXGroupBox();
			NXFileDataRadioButton = new DRARINIXRadioButton();
			ultraTabPageControl2 = new UltraTabPageControl();
			SearchFoldersBgPanel = new DRARINIXPanel();
			OkButton = new DRARINIXButton();
			SearchFoldersPathListView = new DRARINIXControlListView();
			Path = new ColumnHeader();
			Delete = new ColumnHeader();
			imageList1 = new ImageList(components);
			drarinixToolTip1 = new DRARINIXToolTip();
			knittingoptChkBox = new DRARINIXCheckBox();
			UseTighterTolChkBox = new DRARINIXCheckBox();
			((ISupportInitialize)drarinixTabControl1).BeginInit();
			drarinixTabControl1.SuspendLayout();
			ultraTabPageControl1.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			((ISupportInitialize)drarinixTabControl2).BeginInit();
			drarinixTabControl2.SuspendLayout();
			ultraTabPageControl3.SuspendLayout();
			((ISupportInitialize)IgsExpsewingoptChkBox).BeginInit();
			((ISupportInitialize)drarinixEnbleLogChkBox).BeginInit();
			((ISupportInitialize)drarinixHiddenComponentsChkBox).BeginInit();
			((ISupportInitialize)drarinixEmptyPSCheckBox).BeginInit();
			((ISupportInitialize)ultraGroupBox1).BeginInit();
			ultraGroupBox1.SuspendLayout();
			((ISupportInitialize)ProcessOptionsListView).BeginInit();
			((ISupportInitialize)drarinixGroupBox2).BeginInit();
			drarinixGroupBox2.SuspendLayout();
			((ISupportInitialize)NXFileDataRadioButton).BeginInit();
			ultraTabPageControl2.SuspendLayout();
			SearchFoldersBgPanel.ClientArea.SuspendLayout();
			SearchFoldersBgPanel.SuspendLayout();
			((ISupportInitialize)knittingoptChkBox).BeginInit();
			((ISupportInitialize)UseTighterTolChkBox).BeginInit();
			SuspendLayout();
			// 
			// drarinixButtonFinish
			// 
			drarinixButtonFinish.Location = new Point(441, 397);
			drarinixButtonFinish.TabIndex = 5;
			// 
			// drarinixButtonPrev
			// 
			drarinixButtonPrev.Location = new Point(269, 397);
			drarinixButtonPrev.TabIndex = 3;
			// 
			// drarinixButtonNext
			// 
			drarinixButtonNext.Location = new Point(355, 397);
			drarinixButtonNext.TabIndex = 4;
			// 
			// ultraTabSharedControlsPage1
			// 
			ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
			ultraTabSharedControlsPage1.Size = new Size(458, 350);
			// 
			// drarinixTabControl1
			// 
			drarinixTabControl1.Controls.Add(ultraTabPageControl1);
			drarinixTabControl1.Location = new Point(75, 0);
			drarinixTabControl1.Size = new Size(458, 350);
			drarinixTabControl1.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = ultraTabPageControl1;
			ultraTab1.Text = "tab1";
			drarinixTabControl1.Tabs.AddRange(new UltraTab[] { ultraTab1 });
			drarinixTabControl1.Controls.SetChildIndex(ultraTabPageControl1, 0);
			drarinixTabControl1.Controls.SetChildIndex(ultraTabSharedControlsPage1, 0);
			// 
			// ultraTabPageControl1
			// 
			ultraTabPageControl1.Controls.Add(pictureBox1);
			ultraTabPageControl1.Controls.Add(drarinixTitleLabel1);
			ultraTabPageControl1.Controls.Add(drarinixTabControl2);
			ultraTabPageControl1.Location = new Point(0, 0);
			ultraTabPageControl1.Name = "ultraTabPageControl1";
			ultraTabPageControl1.Size = new Size(458, 350);
			// 
			// pictureBox1
			// 
			pictureBox1.Location = new Point(1, 7);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(60, 60);
			pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 17;
			pictureBox1.TabStop = false;
			// 
			// drarinixTitleLabel1
			// 
			appearance1.BackColor = Color.Transparent;
			appearance1.ForeColor = Color.DimGray;
			appearance1.TextVAlignAsString = "Middle";
			drarinixTitleLabel1.Appearance = appearance1;
			drarinixTitleLabel1.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			drarinixTitleLabel1.Location = new Point(66, 15);
			drarinixTitleLabel1.Name = "drarinixTitleLabel1";
			drarinixTitleLabel1.Size = new Size(375, 45);
			drarinixTitleLabel1.TabIndex = 18;
			drarinixTitleLabel1.Text = "Load Settings";
			drarinixTitleLabel1.UseAppStyling = false;
			// 
			// drarinixTabControl2
			// 
			appearance2.BackColor = Color.Transparent;
			drarinixTabControl2.Appearance = appearance2;
			drarinixTabControl2.Controls.Add(ultraTabSharedControlsPage2);
			drarinixTabControl2.Controls.Add(ultraTabPageControl3);
			drarinixTabControl2.Controls.Add(ultraTabPageControl2);
			drarinixTabControl2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			drarinixTabControl2.Location = new Point(15, 79);
			drarinixTabControl2.Name = "drarinixTabControl2";
			drarinixTabControl2.SharedControlsPage = ultraTabSharedControlsPage2;
			drarinixTabControl2.Size = new Size(428, 270);
			drarinixTabControl2.TabIndex = 0;
			drarinixTabControl2.TabLayoutStyle = TabLayoutStyle.SingleRowSizeToFit;
			ultraTab2.Key = "Load";
			ultraTab2.TabPage = ultraTabPageControl3;
			ultraTab2.Text = "Load";
			ultraTab3.TabPage = ultraTabPageControl2;
			ultraTab3.Text = "tab1";
			ultraTab3.Visible = false;
			drarinixTabControl2.Tabs.AddRange(new UltraTab[] { ultraTab2, ultraTab3 });
			// 
			// ultraTabSharedControlsPage2
			// 
			ultraTabSharedControlsPage2.Location = new Point(-10000, -10000);
			ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			ultraTabSharedControlsPage2.Size = new Size(424, 244);
			// 
			// ultraTabPageControl3
			// 
			ultraTabPageControl3.Controls.Add(UseTighterTolChkBox);
			ultraTabPageControl3.Controls.Add(knittingoptChkBox);
			ultraTabPageControl3.Controls.Add(IgsExpsewingoptChkBox);
			ultraTabPageControl3.Controls.Add(drarinixEnbleLogChkBox);
			ultraTabPageControl3.Controls.Add(drarinixHiddenComponentsChkBox);
			ultraTabPageControl3.Controls.Add(drarinixEmptyPSCheckBox);
			ultraTabPageControl3.Controls.Add(drarinixLinkLabel4);
			ultraTabPageControl3.Controls.Add(ultraGroupBox1);
			ultraTabPageControl3.Controls.Add(searchFoldersEditBtn);
			ultraTabPageControl3.Controls.Add(SearchFoldersTextEditor);
			ultraTabPageControl3.Controls.Add(drarinixLabel2);
			ultraTabPageControl3.Controls.Add(drarinixGroupBox2);
			ultraTabPageControl3.Controls.Add(loadSettingsGroupBox);
			ultraTabPageControl3.Location = new Point(-10000, -10000);
			ultraTabPageControl3.Name = "ultraTabPageControl3";
			ultraTabPageControl3.Size = new Size(424, 244);
			// 
			// knittingoptChkBox
			// 
			knittingoptChkBox.Location = new Point(0, 72);
			knittingoptChkBox.Name = "knittingoptChkBox";
			knittingoptChkBox.Size = new Size(330, 14);
			knittingoptChkBox.TabIndex = 10;
			knittingoptChkBox.Text = "Create solids using Knitting (default is Sewing)";
			// 
			// IgsExpsewingoptChkBox
			// 
			IgsExpsewingoptChkBox.Location = new Point(0, 50);
			IgsExpsewingoptChkBox.Name = "IgsExpsewingoptChkBox";
			IgsExpsewingoptChkBox.Size = new Size(330, 14);
			IgsExpsewingoptChkBox.TabIndex = 9;
			IgsExpsewingoptChkBox.Text = "IGES, STEP and VDA : Sew trimmed surfaces as solid";
			// 
			// UseTighterTolChkBox
			// 
			UseTighterTolChkBox.Location = new Point(0, 95);
			UseTighterTolChkBox.Name = "UseTighterTolChkBox";
			UseTighterTolChkBox.Size = new Size(330, 14);
			UseTighterTolChkBox.TabIndex = 11;
			UseTighterTolChkBox.Text = "Use tighter tolerance";
			// 
			// drarinixEnbleLogChkBox
			// 
			drarinixEnbleLogChkBox.Location = new Point(0, 22);
			drarinixEnbleLogChkBox.Name = "drarinixEnbleLogChkBox";
			drarinixEnbleLogChkBox.Size = new Size(143, 24);
			drarinixEnbleLogChkBox.TabIndex = 5;
			drarinixEnbleLogChkBox.Text = "Enable Logging";
			// 
			// drarinixHiddenComponentsChkBox
			// 
			drarinixHiddenComponentsChkBox.Location = new Point(0, 0);
			drarinixHiddenComponentsChkBox.Name = "drarinixHiddenComponentsChkBox";
			drarinixHiddenComponentsChkBox.Size = new Size(240, 24);
			drarinixHiddenComponentsChkBox.TabIndex = 5;
			drarinixHiddenComponentsChkBox.Text = "Process hidden components in assemblies";
			// 
			// drarinixEmptyPSCheckBox
			// 
			drarinixEmptyPSCheckBox.Location = new Point(27, 190);
			drarinixEmptyPSCheckBox.Name = "drarinixEmptyPSCheckBox";
			drarinixEmptyPSCheckBox.Size = new Size(180, 24);
			drarinixEmptyPSCheckBox.TabIndex = 5;
			drarinixEmptyPSCheckBox.Text = "Load only product structure";
			drarinixEmptyPSCheckBox.Visible = false;
			// 
			// drarinixLinkLabel4
			// 
			appearance3.FontData.Name = "Segoe UI";
			appearance3.FontData.SizeInPoints = 8F;
			appearance3.TextVAlignAsString = "Middle";
			drarinixLinkLabel4.Appearance = appearance3;
			drarinixLinkLabel4.Location = new Point(268, 104);
			drarinixLinkLabel4.Name = "drarinixLinkLabel4";
			drarinixLinkLabel4.Size = new Size(175, 45);
			drarinixLinkLabel4.TabIndex = 1;
			drarinixLinkLabel4.TabStop = true;
			drarinixLinkLabel4.Value = "Note: 'Fine' option will lead to increase in load time and slower refresh rates.";
			drarinixLinkLabel4.Visible = false;
			// 
			// ultraGroupBox1
			// 
			ultraGroupBox1.Controls.Add(ProcessOptionsListView);
			appearance4.ForeColor = Color.FromArgb(0, 70, 213);
			ultraGroupBox1.HeaderAppearance = appearance4;
			ultraGroupBox1.Location = new Point(6, 7);
			ultraGroupBox1.Name = "ultraGroupBox1";
			ultraGroupBox1.Size = new Size(320, 110);
			ultraGroupBox1.TabIndex = 0;
			ultraGroupBox1.Text = "Process";
			// 
			// ProcessOptionsListView
			// 
			ProcessOptionsListView.BorderStyle = UIElementBorderStyle.None;
			ultraListViewItem1.Key = "Solids";
			ultraListViewItem2.Key = "Sheets";
			ultraListViewItem3.Key = "Facets";
			ultraListViewItem4.Key = "Wireframes";
			ultraListViewItem5.Key = "Points";
			ultraListViewItem6.Key = "Datums";
			ultraListViewItem7.Key = "PMI";
			ultraListViewItem8.Key = "Hidden Geometry";
			ultraListViewItem9.Key = "Feature details";
			ProcessOptionsListView.Items.AddRange(new UltraListViewItem[] { ultraListViewItem1, ultraListViewItem2, ultraListViewItem3, ultraListViewItem4, ultraListViewItem9, ultraListViewItem5, ultraListViewItem6, ultraListViewItem7, ultraListViewItem8 });
			appearance5.BackColor = Color.Transparent;
			appearance5.BackColor2 = Color.Transparent;
			appearance5.ForeColor = Color.Black;
			ProcessOptionsListView.ItemSettings.SelectedAppearance = appearance5;
			ProcessOptionsListView.Appearance = appearance5;
			ProcessOptionsListView.Location = new Point(7, 18);
			ProcessOptionsListView.Name = "ProcessOptionsListView";
			ProcessOptionsListView.Size = new Size(300, 85);
			ProcessOptionsListView.TabIndex = 0;
			ProcessOptionsListView.View = UltraListViewStyle.List;
			ProcessOptionsListView.ViewSettingsList.CheckBoxStyle = CheckBoxStyle.CheckBox;
			ProcessOptionsListView.ViewSettingsList.ColumnWidth = 150;
			ProcessOptionsListView.ViewSettingsList.ImageSize = new Size(0, 0);
			ProcessOptionsListView.MouseDown += new MouseEventHandler(ProcessOptionsListView_MouseDown);
			// 
			// searchFoldersEditBtn
			// 
			searchFoldersEditBtn.Location = new Point(395, 122);
			searchFoldersEditBtn.Name = "searchFoldersEditBtn";
			searchFoldersEditBtn.ShowFocusRect = false;
			searchFoldersEditBtn.ShowOutline = false;
			searchFoldersEditBtn.Size = new Size(30, 20);
			searchFoldersEditBtn.TabIndex = 4;
			searchFoldersEditBtn.Text = "Edit";
			searchFoldersEditBtn.Click += new EventHandler(searchFoldersEditBtn_Click);
			// 
			// SearchFoldersTextEditor
			// 
			SearchFoldersTextEditor.Location = new Point(90, 123);
			SearchFoldersTextEditor.Name = "SearchFoldersTextEditor";
			SearchFoldersTextEditor.ReadOnly = true;
			SearchFoldersTextEditor.ScrollBarDisplayStyle = ScrollBarDisplayStyle.Never;
			SearchFoldersTextEditor.Size = new Size(300, 18);
			SearchFoldersTextEditor.TabIndex = 2;
			SearchFoldersTextEditor.Value = "";
			SearchFoldersTextEditor.WrapText = false;
			// 
			// drarinixLabel2
			// 
			drarinixLabel2.Location = new Point(0, 125);
			drarinixLabel2.Name = "drarinixLabel2";
			drarinixLabel2.Size = new Size(86, 13);
			drarinixLabel2.TabIndex = 4;
			drarinixLabel2.Text = "Search Folders";
			// 
			// drarinixGroupBox2
			// 
			drarinixGroupBox2.Controls.Add(NXFileDataRadioButton);
			appearance6.ForeColor = Color.FromArgb(0, 70, 213);
			drarinixGroupBox2.HeaderAppearance = appearance6;
			drarinixGroupBox2.Location = new Point(6, 127);
			drarinixGroupBox2.Name = "drarinixGroupBox2";
			drarinixGroupBox2.Size = new Size(320, 90);
			drarinixGroupBox2.TabIndex = 1;
			drarinixGroupBox2.Text = "NX data load option";
			// 
			// NXFileDataRadioButton
			// 
			appearance7.BackColor = Color.Transparent;
			appearance7.FontData.Name = "Arial";
			NXFileDataRadioButton.Appearance = appearance7;
			NXFileDataRadioButton.BackColor = Color.Transparent;
			NXFileDataRadioButton.BackColorInternal = Color.Transparent;
			NXFileDataRadioButton.BorderStyle = UIElementBorderStyle.None;
			NXFileDataRadioButton.CheckedIndex = 0;
			appearance8.FontData.Name = "Arial";
			NXFileDataRadioButton.ItemAppearance = appearance8;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Load model data(3D) always";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Load drafting data(2D) if available";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem3.DisplayText = "Ask me always";
			NXFileDataRadioButton.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2, valueListItem3 });
			NXFileDataRadioButton.ItemSpacingVertical = 8;
			NXFileDataRadioButton.Location = new Point(11, 18);
			NXFileDataRadioButton.Name = "cceloadNXDataRadioButton";
			NXFileDataRadioButton.Size = new Size(230, 63);
			NXFileDataRadioButton.TabIndex = 0;
			NXFileDataRadioButton.Text = "Process geometry data always";
			NXFileDataRadioButton.TextIndentation = 5;
			NXFileDataRadioButton.UseAppStyling = false;
			// 
			// loadSettingsGroupBox
			// 
			loadSettingsGroupBox.Controls.Add(drarinixHiddenComponentsChkBox);
			loadSettingsGroupBox.Controls.Add(drarinixEnbleLogChkBox);
			loadSettingsGroupBox.Controls.Add(IgsExpsewingoptChkBox);
			loadSettingsGroupBox.Controls.Add(knittingoptChkBox);
			loadSettingsGroupBox.Controls.Add(UseTighterTolChkBox);
			loadSettingsGroupBox.Controls.Add(drarinixLabel2);
			loadSettingsGroupBox.Controls.Add(SearchFoldersTextEditor);
			loadSettingsGroupBox.Controls.Add(searchFoldersEditBtn);
			appearance6.ForeColor = Color.FromArgb(0, 70, 213);
			loadSettingsGroupBox.HeaderAppearance = appearance6;
			loadSettingsGroupBox.Location = new Point(10, 225);
			loadSettingsGroupBox.Name = "";
			loadSettingsGroupBox.Size = new Size(450, 500);
			loadSettingsGroupBox.TabIndex = 1;
			loadSettingsGroupBox.Text = "";
			loadSettingsGroupBox.BorderStyle = GroupBoxBorderStyle.None;
			// 
			// ultraTabPageControl2
			// 
			ultraTabPageControl2.Controls.Add(SearchFoldersBgPanel);
			ultraTabPageControl2.Location = new Point(1, 23);
			ultraTabPageControl2.Name = "ultraTabPageControl2";
			ultraTabPageControl2.Size = new Size(424, 244);
			// 
			// SearchFoldersBgPanel
			// 
			SearchFoldersBgPanel.AutoSize = true;
			SearchFoldersBgPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			SearchFoldersBgPanel.ClientArea.Controls.Add(OkButton);
			SearchFoldersBgPanel.ClientArea.Controls.Add(SearchFoldersPathListView);
			SearchFoldersBgPanel.Location = new Point(-83, -83);
			SearchFoldersBgPanel.Name = "SearchFoldersBgPanel";
			SearchFoldersBgPanel.Size = new Size(503, 266);
			SearchFoldersBgPanel.TabIndex = 1;
			// 
			// OkButton
			// 
			OkButton.Location = new Point(445, 240);
			OkButton.Name = "OkButton";
			OkButton.Size = new Size(40, 23);
			OkButton.TabIndex = 11;
			OkButton.Text = "OK";
			OkButton.Click += new EventHandler(FormOKbutton_Click);
			// 
			// SearchFoldersPathListView
			// 
			SearchFoldersPathListView.Columns.AddRange(new ColumnHeader[] { Path, Delete });
			SearchFoldersPathListView.ControlPadding = 0;
			SearchFoldersPathListView.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			SearchFoldersPathListView.FullRowSelect = true;
			SearchFoldersPathListView.GridLines = true;
			SearchFoldersPathListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			SearchFoldersPathListView.Location = new Point(0, 0);
			SearchFoldersPathListView.Name = "SearchFoldersPathListView";
			SearchFoldersPathListView.ShowItemToolTips = true;
			SearchFoldersPathListView.Size = new Size(500, 230);
			SearchFoldersPathListView.TabIndex = 1;
			SearchFoldersPathListView.UseCompatibleStateImageBehavior = false;
			SearchFoldersPathListView.View = View.Details;
			// 
			// Path
			// 
			Path.Text = "Folder(s) list";
			Path.Width = 464;
			// 
			// Delete
			// 
			Delete.Text = " ";
			Delete.Width = 25;
			// 
			// imageList1
			// 
			imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "Remove.png");
			imageList1.Images.SetKeyName(1, "Add.png");
			// 
			// drarinixToolTip1
			// 
			drarinixToolTip1.ContainingControl = this;
			// 
			// LoadSettingsUI
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(534, 416);
			Location = new Point(0, 0);
			Name = "LoadSettingsUI";
			Text = "Load Settings";
			((ISupportInitialize)drarinixTabControl1).EndInit();
			drarinixTabControl1.ResumeLayout(false);
			ultraTabPageControl1.ResumeLayout(false);
			((ISupportInitialize)pictureBox1).EndInit();
			((ISupportInitialize)drarinixTabControl2).EndInit();
			drarinixTabControl2.ResumeLayout(false);
			ultraTabPageControl3.ResumeLayout(false);
			((ISupportInitialize)IgsExpsewingoptChkBox).EndInit();
			((ISupportInitialize)drarinixEnbleLogChkBox).EndInit();
			((ISupportInitialize)drarinixHiddenComponentsChkBox).EndInit();
			((ISupportInitialize)drarinixEmptyPSCheckBox).EndInit();
			((ISupportInitialize)ultraGroupBox1).EndInit();
			ultraGroupBox1.ResumeLayout(false);
			((ISupportInitialize)ProcessOptionsListView).EndInit();
			((ISupportInitialize)drarinixGroupBox2).EndInit();
			drarinixGroupBox2.ResumeLayout(false);
			((ISupportInitialize)NXFileDataRadioButton).EndInit();
			ultraTabPageControl2.ResumeLayout(false);
			ultraTabPageControl2.PerformLayout();
			SearchFoldersBgPanel.ClientArea.ResumeLayout(false);
			SearchFoldersBgPanel.ResumeLayout(false);
			SearchFoldersBgPanel.PerformLayout();
			((ISupportInitialize)knittingoptChkBox).EndInit();
			((ISupportInitialize)UseTighterTolChkBox).EndInit();
			ResumeLayout(false);
		}
	}
}
