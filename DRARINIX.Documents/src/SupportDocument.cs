/*
 * Displays a support web page by reusing WebPageDocument for loading and display. It reports
 * itself as the support document type and exposes WebPageDocument's behaviour through IDocument,
 * with each explicit interface member forwarding to the base member. Both constructors create the
 * designer container, and Dispose releases that container before the base class disposes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
	public class SupportDocument : WebPageDocument, IDocument
	{
		private System.ComponentModel.IContainer components;

		public SupportDocument()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes the page address, the document name for new windows and the hide flag to
		/// WebPageDocument, then creates the component container.
		/// </summary>
		public SupportDocument(string sInputUrlPath, string newWndDocName, bool hideWebItems)
			: base(sInputUrlPath, newWndDocName, hideWebItems)
		{
			InitializeComponent();
		}

		public void FormClosingMethod(Object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Answers false for every URL, so no support page is saved among the recent pages.
		/// </summary>
		public override bool CheckForSaveInRecentPages(string sURL)
		{
			return false;
		}

		public short GetDocumentType()
		{
			return DOCUMENTTYPE.SUPPORT;
		}

		/// <summary>
		/// Releases the designer container first, then lets WebPageDocument dispose its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region include code to implement IDocument interface - DRARINIX

		/// <summary>
		/// The explicit IDocument members below each forward to the WebPageDocument member of the
		/// same name.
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
			get
			{
				return base.DocumentName;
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

		bool IDocument.PreProcessDocument()
		{
			return base.PreProcessDocument();
		}

		#endregion
		#region Component Designer generated code


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
