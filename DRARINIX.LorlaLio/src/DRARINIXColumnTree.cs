/*
 * A multi-column tree built on DRARINIXTree that shows its nodes in the OutlookExpress grid style.
 * It starts with no columns, so callers first define columns by name with AddColumn and then fill
 * node cells with SetTreeNodeCellValue, both looking the column up in the root column set. While a
 * cell is being edited, the edit-mode handlers remember it. They call Update on its node when
 * editing ends, or before any node collapses, so the tree's view of the node is refreshed at those
 * points.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Summary description for DRARINIXColumnTree.
	/// </summary>
	public class DRARINIXColumnTree : DRARINIXTree
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DRARINIXColumnTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent, so the view and column settings are applied once the
			// edit and collapse handlers are already wired.
			InitializeUI();
		}

		private void InitializeUI()
		{
			this.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
			this.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			this.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.None;
			this.ColumnSettings.TabNavigation = Infragistics.Win.UltraWinTree.TabNavigation.NextControl;
			// Removing every root column means the tree shows nothing until AddColumn is called.
			this.ColumnSettings.RootColumnSet.Columns.Clear();
		}
		public	void AddColumn(string	colName, Type dataType, Infragistics.Win.UltraWinTree.AllowCellEdit allowCellEdit, System.Windows.Forms.Control editorControl) 
		{
			UltraTreeNodeColumn column = null;
			// Reusing a column of the same name means a second AddColumn call with that name only
			// updates its type, edit permission and editor; no duplicate column is created.
			if (this.ColumnSettings.RootColumnSet.Columns.Exists(colName))
			{
				column = this.ColumnSettings.RootColumnSet.Columns[colName];
			}
			else 
			{
				column = this.ColumnSettings.RootColumnSet.Columns.Add(colName);
			}
			if (column != null) 
			{
				column.DataType = dataType;
				column.AllowCellEdit  = allowCellEdit;
				column.EditorControl = editorControl;
			}
			// Full edit permission on any one column switches the whole tree to edit on click. The
			// setting is not reverted when later columns are added with less permission.
			if (allowCellEdit == Infragistics.Win.UltraWinTree.AllowCellEdit.Full)
			{
				this.Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.EditCell;
			}
		}
		public void SetTreeNodeCellValue(UltraTreeNode node, string colName, object value) 
		{
			UltraTreeNodeColumn column = null;
			// An unknown column name or a null node is ignored silently, and no value is stored.
			if (this.ColumnSettings.RootColumnSet.Columns.Exists(colName))
			{
				column = this.ColumnSettings.RootColumnSet.Columns[colName];
			}
			if ((column != null) && (node != null))
			{
				node.SetCellValue(column, value);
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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// DRARINIXColumnTree
			// 
			this.AfterCellExitEditMode += new Infragistics.Win.UltraWinTree.AfterCellExitEditModeEventHandler(this.DRARINIXColumnTree_AfterCellExitEditMode);
			this.BeforeCollapse += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.DRARINIXColumnTree_BeforeCollapse);
			this.AfterCellEnterEditMode += new Infragistics.Win.UltraWinTree.AfterCellEnterEditModeEventHandler(this.DRARINIXColumnTree_AfterCellEnterEditMode);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The cell currently in edit mode; null when no edit is active.
		/// </summary>
		Infragistics.Win.UltraWinTree.UltraTreeNodeCell m_lastActiveCell = null;

		private void DRARINIXColumnTree_AfterCellEnterEditMode(object sender, Infragistics.Win.UltraWinTree.AfterCellEnterEditModeEventArgs e)
		{
			// The cell is only tracked in OutlookExpress view, which InitializeUI sets, so another
			// ViewStyle turns off the collapse-time update.
			if (this.ViewStyle == ViewStyle.OutlookExpress)
			{
				m_lastActiveCell = e.Cell;
			}

		}

		private void DRARINIXColumnTree_AfterCellExitEditMode(object sender, Infragistics.Win.UltraWinTree.AfterCellExitEditModeEventArgs e)
		{
			e.Node.Update();
			m_lastActiveCell = null;
		}

		/// <summary>
		/// If a node collapses while a cell is still in edit mode, its node is updated first and
		/// tracking is cleared, so the exit handler and this one don't both act on it.
		/// </summary>
		private void DRARINIXColumnTree_BeforeCollapse(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			if ((m_lastActiveCell != null) && (m_lastActiveCell.Node != null))
			{
				m_lastActiveCell.Node.Update();
				m_lastActiveCell = null;
			}
		}
	}
}
