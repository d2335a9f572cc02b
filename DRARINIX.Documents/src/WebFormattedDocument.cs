/*
 * Shows an Office, PDF or XPS file inside an embedded WebView2 pane. PreProcessDocument reads the
 * registry to find the ProgID for the file's extension and checks that a COM application can be
 * started for it. For Word and Excel files it may copy the file to a read-only temp folder.
 * ShowDocument then loads that copy through TempFilename when one exists, and otherwise the source
 * file. Save and SaveAs copy the file, moving it while the document is not yet saved, and Dispose
 * empties the pane and deletes the temp folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Microsoft.Web.WebView2.Core;
namespace DRARINIX.Documents
{
	public class WebFormattedDocument : FormatDocumentBase, IDocument, IFormatDocument, IPrintableDocument
	{
		/// <summary>
		/// Full path of the read-only copy in the temp folder; while it is null, ShowDocument loads
		/// SourceFileName and Dispose finds no folder to delete.
		/// </summary>
		private string m_tempfilename;
		/// <summary>
		/// Result of the last CopyFile call; it is reset at the start of each call, so SaveAs and
		/// SaveLogic read it right after calling CopyFile.
		/// </summary>
		private bool m_copyFailed;
		/// <summary>
		/// Asks COM to unload libraries no longer in use; Dispose calls it only on Windows NT
		/// platforms, after the pane has navigated away.
		/// </summary>
		[DllImport("ole32.dll")]
		static extern void CoFreeUnusedLibraries();
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The WebView2 pane that displays the file; it is created in InitializeComponent and set
		/// to null once Dispose releases it, so later members check it for null.
		/// </summary>
		protected Microsoft.Web.WebView2.WinForms.WebView2 m_webBrowser;
		#region Construction
		public WebFormattedDocument()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The base class receives the path and state; InitializeDocument then builds the pane.
		/// </summary>
		public WebFormattedDocument(string filePath, DOCUMENTSTATE docState) : base (filePath, docState)
		{
			InitializeDocument(filePath);
		}
		
		private void InitializeDocument(string filePath)
		{
			InitializeComponent();
		}
		#endregion
		public short GetDocumentType()
		{
			return DOCUMENTTYPE.FORMAT;
		}
		/// <summary>
		/// Returns the full path of WebDoc.ico in the Images folder under the application's
		/// start-up folder, or null when that file does not exist.
		/// </summary>
		public string GetIcon()
		{
			string iconFile = Application.StartupPath + "\\Images\\WebDoc.ico";
			if (System.IO.File.Exists(iconFile))
				return iconFile;
			else
				return null;
		}

		/// <summary>
		/// Runs once the WebView2 core has been created and hides its status bar; the null checks
		/// cover a pane already disposed or a core that was not created.
		/// </summary>
		private void m_webBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
		{
			if (m_webBrowser != null && m_webBrowser.CoreWebView2 != null)
				m_webBrowser.CoreWebView2.Settings.IsStatusBarEnabled = false;
		}
		
		/// <summary>
		/// Both branches assign Source. The first branch then closes the form and returns false;
		/// the second shows the temp copy when one was made, otherwise the source file, and returns
		/// true.
		/// </summary>
		public bool ShowDocument()
		{
           
            InitWebView();

            // When the registry marks this extension's file type as opening outside the browser,
            // the user is warned and the document is not kept open.
            if (IsBrowserFlagOptionChecked(Path.GetExtension(SourceFileName)) == true)
			{
				GeneralUI.ActivateInfoMsgWnd(null, "File Open", "Warning", "Your current Windows settings would open the Office documents in a new window");
				if (m_webBrowser != null)
					m_webBrowser.Source = new System.Uri(SourceFileName);
			
				Close();
				return false;
			}
			else
			{
				if (m_webBrowser != null)
                {
					if (TempFilename != null)
						m_webBrowser.Source = new System.Uri(TempFilename);
					else
						m_webBrowser.Source = new System.Uri(SourceFileName);
				}
				base.Show();
				return true;
			}
		}
        
        /// <summary>
        /// Starts creating the WebView2 core with the default environment and options; ShowDocument
        /// does not wait for it, and completion is reported to
        /// m_webBrowser_CoreWebView2InitializationCompleted.
        /// </summary>
        private async void InitWebView()
        {           
            await m_webBrowser.EnsureCoreWebView2Async(null, null);            
        }
                

        /// <summary>
        /// Returns false when the application for the file type is missing or cannot be started, or
        /// when a read-only copy cannot be made; any extension not listed returns true with no
        /// checks.
        /// </summary>
        public bool PreProcessDocument()
		{
			// Takes the text after the last dot, so 'Report.final.docx' gives 'docx'. With no dot,
			// nPos is -1 and the whole name is matched as it stands.
			int nPos = DocumentName.LastIndexOf('.');
			string extn = DocumentName.Substring(nPos + 1);
			#region switch

			if (extn == null)
				return false;
			switch (extn.ToLower())
			{
				case "pdf":
					return CheckInstalledApplication("Acrobat", "AcroExch.Document", extn);
					
				case "xps":
					return CheckInstalledApplication("XPSViewer", "XPSViewer.Document", extn);

				case "ppt":
					{
						// The ProgID registered for the extension must name the expected
						// application, or else the user is told to install it; PDF and XPS skip
						// this step and go straight to the COM check.
						object progid = GetProgId(".ppt");
						if (progid != null && progid.ToString().Contains("PowerPoint.Show"))
						{
							return CheckInstalledApplication("Microsoft PowerPoint", progid.ToString(), extn);
						}
						else
						{
							const string PPT_Not_installed = "Please install Microsoft PowerPoint to view 'ppt' files.";
							GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application not installed", PPT_Not_installed);
							return false;
						}
					}

				case "pptx":
					{
						object progid = GetProgId(".pptx");

						if (progid != null && progid.ToString().Contains("PowerPoint.Show"))
						{
							return CheckInstalledApplication("Microsoft PowerPoint", progid.ToString(), extn);
						}
						else
						{
							const string PPT_Not_installed = "Please install Microsoft PowerPoint version 2007 or later to view 'pptx' files.";
							GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application not installed", PPT_Not_installed);
							return false;
						}
					}

				case "doc":
					{
						object progid = GetProgId(".doc");
						if (progid != null && progid.ToString().Contains("Word.Document"))
						{
							if (CheckInstalledApplication("Microsoft Word", progid.ToString(), extn) == true)
							{
								// For Word and Excel files that open outside the browser no copy
								// is made, because ShowDocument closes the document in that case.
								if (IsBrowserFlagOptionChecked(Path.GetExtension(SourceFileName)) == true)
									return true;

								return MakeDocumentReadonly("doc");
							}
							else
							{
								return false;
							}
						}
						else
						{
							const string Doc_Not_installed = "Please install Microsoft Word to view 'doc' files.";
							GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application not installed", Doc_Not_installed);
							return false;
						}
					}

				case "docx":
					{
						object progid = GetProgId(".docx");
						if (progid != null && progid.ToString().Contains("Word.Document"))
						{
							if (CheckInstalledApplication("Microsoft Office", progid.ToString(), extn) == true)
							{
								if (IsBrowserFlagOptionChecked(Path.GetExtension(SourceFileName)) == true)
									return true;

								return MakeDocumentReadonly("docx");
							}
							else
							{
								return false;
							}
						}
						else
						{
							const string Docx_Not_installed = "Please install Microsoft Word version 2007 or later to view 'docx' files.";
							GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application Not Installed", Docx_Not_installed);
							return false;
						}
					}

				case "xls":
					{
						object progid = GetProgId(".xls");

						if (progid != null && progid.ToString().Contains("Excel.Sheet"))
						{
							if (CheckInstalledApplication("Microsoft Excel", progid.ToString(), extn) == true)
							{
								if (IsBrowserFlagOptionChecked(Path.GetExtension(SourceFileName)) == true)
									return true;

								return MakeDocumentReadonly("xls");
							}
							else
							{
								return false;
							}
						}
						else
						{
							const string Xls_Not_installed = "Please install Microsoft Excel to view 'xls' files.";
							GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application not installed", Xls_Not_installed);
							return false;
						}
					}

				case "xlsx":
					{
						object progid = GetProgId(".xlsx");
						if (progid != null && progid.ToString().Contains("Excel.Sheet"))
						{
							if (CheckInstalledApplication("Microsoft Excel", progid.ToString(), extn) == true)
							{
								if (IsBrowserFlagOptionChecked(Path.GetExtension(SourceFileName)) == true)
									return true;
								return MakeDocumentReadonly("xlsx");
							}
							else
							{
								return false;
							}
						}
						else
						{
							const string Xlsx_Not_installed = "Please install Microsoft Excel version 2007 or later to view 'xlsx' files.";
							GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application not installed", Xlsx_Not_installed);
							return false;
						}
					}

				default:
					break;
			}
			#endregion
			return true;
		}

		private void CopyFiletoTempFolder(string extn)
		{
			// The folder is named after the extension, e.g. the temp path plus 'docx'. If that
			// folder exists, the loop tries 'docx_1', then 'docx_2' and so on, creating the first
			// free one. TempFilename is set on each try, so it ends pointing into the folder that
			// was created.
			string newpath = Path.GetTempPath() + extn;
			if (Directory.Exists(newpath))
			{
				int count = 0;
				while (true)
				{
					if (Directory.Exists(newpath) != true)
					{
						Directory.CreateDirectory(newpath);
						break;
					}
					else
					{
						count++;
						newpath = Path.GetTempPath() + extn + "_" + count.ToString();
						TempFilename = newpath + "\\" + Path.GetFileName(SourceFileName);
					}
				}
			}
			else
			{
				Directory.CreateDirectory(newpath);
				TempFilename = newpath + "\\" + Path.GetFileName(SourceFileName);
			}
			// Overwrites any file of that name in the new folder; exceptions here reach
			// MakeDocumentReadonly, which turns them into false.
			File.Copy(SourceFileName, TempFilename, true);
		}

		/// <summary>
		/// Shows a read-only copy in the temp folder (TempFilename) in place of the file, so that the
		/// viewer cannot change the original. False when the copy cannot be made.
		/// </summary>
		private bool MakeDocumentReadonly(string extn)
		{
			try
			{
				CopyFiletoTempFolder(extn);
				// ReadOnly is added to the existing attributes rather than replacing them.
				File.SetAttributes(TempFilename, File.GetAttributes(TempFilename) | FileAttributes.ReadOnly);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// True means the file type opens outside the browser. A missing ProgID (no application
		/// registered for the type) and a ProgID with no BrowserFlags value give false.
		/// </summary>
		private bool IsBrowserFlagOptionChecked(string extn)
		{
			// BrowserFlags is read from HKLM\SOFTWARE\Classes\<ProgID>, not from HKEY_CLASSES_ROOT
			// as in GetProgId.
			object progid = GetProgId(extn);
			object bflagVal = null;

			if (progid != null)
			{
				RegistryKey progidKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\" + progid.ToString());
				if (progidKey != null)
					bflagVal = progidKey.GetValue("BrowserFlags");
				if (bflagVal != null)
				{
					// The match includes the dot and is case-sensitive, so '.DOCX' gives false.
					// For .doc, .ppt, .xls and .xlsx any BrowserFlags value gives true; .docx
					// needs exactly 44 and .pptx exactly 10.
					switch (extn)
					{
						case ".doc":
							return true;
						case ".docx":
							if (Convert.ToInt32(bflagVal) == 44)
								return true;
							break;
						case ".ppt":
							return true;
						case ".xls":
						case ".xlsx":
							return true;
						case ".pptx":
							if (Convert.ToInt32(bflagVal) == 10)
								return true;
							break;
					}
					return false;
				}
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// GetTypeFromProgID gives null for an unregistered ProgID, which shows the install
		/// message. A registered ProgID must also be activated through Activator.CreateInstance,
		/// and a failure there returns false with no message.
		/// </summary>
		private bool CheckInstalledApplication(string appName, string progID, string extension)
		{
			Type comType = null;
			// Without COM activation (Mono) no ProgID resolves: the application counts as not installed.
			try { comType = Type.GetTypeFromProgID(progID); } catch (NotImplementedException) { }
			if (comType == null)
			{
				string msg = "Please install " + appName + " to view '" + extension + "' files.";
				GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Application not installed", msg);
				return false;
			}
			try
			{
				Activator.CreateInstance(comType);
				return true;
			}
			catch
			{
				return false;
			}
		}

		private object GetProgId(string extn)
		{
			// Reads the default value of HKEY_CLASSES_ROOT\<extn>, such as '.docx', without
			// expanding environment names; it gives null when the key or the value is absent.
			RegistryKey extKey = Registry.ClassesRoot;
			extKey = extKey.OpenSubKey(extn);
			if (extKey == null)
				return null;
			return extKey.GetValue(string.Empty, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
		}

		private string TempFilename
		{
			get { return m_tempfilename; }
			set { m_tempfilename = value; }
		}
		#region Logic For File Menu

		/// <summary>
		/// Copies to the chosen file. SourceFileName changes only when the source was moved, that
		/// is when the document was not yet SAVED. It returns false if the copy failed.
		/// </summary>
		public bool SaveAs(ref string SelectedFile, string SelVersion, string SelectedFileterText)
		{
			if (SelectedFile == null)
				return false;
			CopyFile(SelectedFile);
			if (m_copyFailed)
				return false;

			// Unlike SaveLogic, an already SAVED document keeps its SourceFileName, so later saves
			// still copy from the original file.
			if (DocumentState != DOCUMENTSTATE.SAVED)
			{
				SourceFileName = SelectedFile;
				DocumentState = DOCUMENTSTATE.SAVED;
			}

			return true;
		}

		/// <summary>
		/// DisplaySaveAsDialog gives null when no file is chosen. After a successful copy,
		/// SourceFileName always moves to the new file.
		/// </summary>
		private bool SaveLogic(string mode)
		{
			string saveFileName = DisplaySaveAsDialog(mode, DOCUMENTTYPE.FORMAT);
			if (saveFileName == null)
				return false;
			CopyFile(saveFileName);
			if (m_copyFailed)
				return false;
			SourceFileName = saveFileName;

			if (DocumentState != DOCUMENTSTATE.SAVED)
				DocumentState = DOCUMENTSTATE.SAVED;
			
			return true;
		}

		/// <summary>
		/// Copy errors are caught and recorded in m_copyFailed. When the document is not yet SAVED,
		/// the source is deleted after the copy, so the file is moved.
		/// </summary>
		private void CopyFile(string saveFileName)
		{
			m_copyFailed = false;
			try
			{
				// The paths are compared ignoring case; when they match, nothing is copied or
				// deleted and the call counts as a success.
				if (String.Compare(SourceFileName, saveFileName, true) != 0)
				{
					File.Copy(SourceFileName, saveFileName, true);
					if (DocumentState != DOCUMENTSTATE.SAVED)
						File.Delete(SourceFileName);
				}
			}
			catch
			{
				m_copyFailed = true;
			}
		}

		#endregion
	
		public void UpdateDocumentTools()
		{
		
		}

		/// <summary>
		/// Every extension opens the WebView2 print dialog; nothing happens while the pane or its
		/// core is not ready.
		/// </summary>
		public void PrintDocument()
		{
			if (m_webBrowser != null && m_webBrowser.CoreWebView2 != null)
			{                
				switch (System.IO.Path.GetExtension(SourceFileName))
				{
					case ".doc":
					case ".xps":
					case ".ppt":
					case ".pdf":
					case ".xls":
					case ".docx":
					case ".xlsx":
					case ".pptx":
                        m_webBrowser.CoreWebView2.ShowPrintUI();
						break;
					default:
                        m_webBrowser.CoreWebView2.ShowPrintUI();
						break;
				}
			}         
		}

		#region GeneratedCode
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{				
                // Only when the core exists is the pane hidden, sent to about:blank and then
                // disposed.
                if (m_webBrowser != null && m_webBrowser.CoreWebView2 != null)
				{
					this.m_webBrowser.Visible = false;
					m_webBrowser.CoreWebView2.Navigate("about:blank");  // Empty the pane.
					if (Environment.OSVersion.Platform == PlatformID.Win32NT)   // ole32 is Windows only
						CoFreeUnusedLibraries();
					this.m_webBrowser.Dispose();
					m_webBrowser = null;
				}
				if (components != null)
                {
                    components.Dispose();
                }				
			}

			// Runs on both dispose paths: the whole folder holding the read-only copy is deleted,
			// and any error is ignored so that disposal continues.
			try
			{
				if (System.IO.File.Exists(TempFilename))
					System.IO.Directory.Delete(Path.GetDirectoryName(TempFilename), true);

			}
			catch (Exception)
			{
			}

			base.Dispose(disposing);
		}
                     
		/// <summary>
		/// Builds the pane docked to fill the form with external drops turned off, and hooks the
		/// handler that hides its status bar once the core is ready.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_webBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.SuspendLayout();
            // 
            // m_webBrowser
            // 
            this.m_webBrowser.AllowExternalDrop = false;
            this.m_webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_webBrowser.Location = new System.Drawing.Point(2, 2);
            this.m_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_webBrowser.Name = "WebView";
            this.m_webBrowser.Size = new System.Drawing.Size(920, 613);
            this.m_webBrowser.TabIndex = 0;
            this.m_webBrowser.CoreWebView2InitializationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs>(this.m_webBrowser_CoreWebView2InitializationCompleted);
            // 
            // WebFormattedDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Controls.Add(this.m_webBrowser);
            this.Name = "WebFormattedDocument";
            this.ResumeLayout(false);

		}
		#endregion
		#region Include code to implement IDocument and IFormatDocument interfaces - DRARINIX
		/// <summary>
		/// The explicit IDocument and IFormatDocument members below each forward to the
		/// FormatDocumentBase member of the same name.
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
			set
			{
				base.ShowInNewTab = value;
			}
			get
			{
				return base.ShowInNewTab;
			}
		}

		string IDocument.DocumentName
		{
			set
			{
				base.DocumentName = value;
			}
			get { return base.DocumentName; }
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
			set
			{
				base.IsActiveTab = value;
			}
			get
			{
				return base.IsActiveTab;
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

		DOCUMENTSTATE IFormatDocument.DocumentState
		{
			set
			{
				base.DocumentState = value;
			}
			get
			{
				return base.DocumentState;
			}
		}

		string IFormatDocument.SourceFileName
		{
			set
			{
				base.SourceFileName = value;
			}
			get
			{
				return base.SourceFileName;
			}
		}

		IFeatureUI IFormatDocument.ActiveFeature
		{
			set
			{
				base.ActiveFeature = value;
			}
			get
			{
				return base.ActiveFeature;
			}
		}

		IDocument IFormatDocument.ParentDocument
		{
			set
			{
				base.ParentDocument = value;
			}
			get
			{
				return base.ParentDocument;
			}
		}

		void IFormatDocument.ResetFeature()
		{
			base.ResetFeature();
		}

		bool IFormatDocument.UpdateParentDocument()
		{
			return base.UpdateParentDocument();

		}

		void IFormatDocument.SaveFiles(System.Collections.ArrayList inputList, System.Collections.ArrayList outputList)
		{
			base.SaveFiles(inputList, outputList);
		}

		void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
		{
			base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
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
		#endregion
	}
}
