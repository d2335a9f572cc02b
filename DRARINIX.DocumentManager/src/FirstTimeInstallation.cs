/*
 * A dialog that lists the components a user must install, one row per component with its file name
 * beside it. Under the list it shows a status line, a title, and a Yes/No prompt pair that shares
 * its space with a hidden alternate label. Callers build the window, then call
 * SetFirstTimeInstallationMsg once per component to add a row. They then use the setters to change
 * texts or to swap the prompt for the alternate label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinListView;

namespace DRARINIX.DocumentManager
{
	public sealed class FirstTimeInstallation : DRARINIXMessageWindow
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
		private DRARINIX.LorlaLio.DRARINIXListView drarinixListView;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixThreadLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixDynamicLabel;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel1;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel2;

		private string m_strApplicationName;

		public FirstTimeInstallation( string m_applicationName )
		{

			// When the argument is null the field stays null. It is only stored, and nothing in
			// this class reads it.
			if ( m_applicationName != null )
			{
				m_strApplicationName = m_applicationName;
			}
			
			// This must run before the next statement, because the list view and its column do not
			// exist until it has run.
			InitializeComponent();

			// The designer adds exactly one sub-item column, so index 0 is the "File name" column;
			// this field aliases it so later width changes reach the live column.
			ultraListViewSubItemColumn1 = drarinixListView.SubItemColumns[0];
			
		}

		/// <summary>
		/// This method is to set the file name and component name
		/// members of ultralist view. If the number of items exceed 
		/// the <code>height</code> of the Dlg then the width of the
		/// columns is adjusted accordingly
		/// 
		/// 
		/// </summary>
		/// <param name="fileName">file name of the file/document to be displayed </param>
		/// <param name="componentName">the component to be installed for this document </param>
		public void SetFirstTimeInstallationMsg( string fileName, string componentName )
		{
			// If either argument is null, the call adds no row at all.
			if ( fileName != null && componentName != null )
			{
				// The count is taken before the new row is added, so the narrowing happens from
				// the eighth row on. The width of 240 is smaller than the designer's 258, which
				// leaves room for a vertical scrollbar.
				if ( drarinixListView.Items.Count > 6 )
				{
					ultraListViewSubItemColumn1.Width = 240;
					// Repaints the form so that the narrowed column shows before the new row is
					// added.
					Refresh();
				}
	
				// One sub-item is built per sub-item column, so the array length matches the
				// columns. Only slot 0 (the file name) is filled, and any later columns stay
				// empty.
				UltraListViewSubItem[] subitems = new UltraListViewSubItem[drarinixListView.SubItemColumns.Count];

				for ( int j = 0 ; j < subitems.Length ; j++ )
				{
					subitems[j] = new UltraListViewSubItem();
				}
				
				subitems[0].Value = fileName;

				// The component name becomes the main-column text and the row's Tag, and the file
				// name sits in the second column.
				UltraListViewItem listViewItem = new UltraListViewItem( componentName, subitems );
				listViewItem.Tag = componentName;
				drarinixListView.Items.Add( listViewItem );
				// Update paints the invalidated list area at once, instead of waiting for the
				// message loop.
				drarinixListView.Update();
			}			
		}


		/// <summary>
		/// This method shows the threads status
		/// </summary>
		public void SetThreadMessage( string threadMessage )
		{
			// A null argument keeps the earlier text, while an empty string clears it; the two
			// setters below behave the same way.
			if ( threadMessage != null )
			{
				drarinixThreadLabel.Text = threadMessage;
			}
		}


		public void SetTitleLabelText( string m_titleText )
		{			
			if ( m_titleText != null )
			{
				drarinixTitleLabel1.Text = m_titleText;
			}
		}

		/// <summary>
		/// Both prompt lines share the same flag, so the Yes and No prompts are always shown or
		/// hidden together.
		/// </summary>
		public void SetVisibeForYesNoLabel( bool m_visible )
		{
			drarinixLinkLabel1.Visible = m_visible;
			drarinixLinkLabel2.Visible = m_visible;			
		}

		public void SetDynamicLabelText( string m_dynamicText )
		{			
			if ( m_dynamicText != null )
			{
				drarinixDynamicLabel.Text = m_dynamicText;
			}
		}

		/// <summary>
		/// This label overlaps the Yes/No prompt area.
		/// </summary>
		public void SetVisibeForDynamicLabel( bool m_visible )
		{
			// Both prompt lines are added to Controls before this label, so they sit in front of
			// it. If all three are visible, the prompts cover this label.
			drarinixDynamicLabel.Visible = m_visible;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The container is disposed only on an explicit dispose; the base form still runs in every
		/// case.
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
		/// Layout and control initialization stay suspended while positions, columns and
		/// appearances are set, and resume together at the end.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstTimeInstallation));
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixListView = new DRARINIX.LorlaLio.DRARINIXListView();
			this.drarinixThreadLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixDynamicLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			this.drarinixTabHeaderLabel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixListView)).BeginInit();
			this.SuspendLayout();
			// 
			// drarinixTabHeaderLabel1
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTabHeaderLabel1.Appearance = appearance5;
			this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
			this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
			this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(77, 2);
			this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
			this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel1.TabIndex = 38;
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
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.ForeColor = System.Drawing.Color.DimGray;
			appearance6.TextHAlignAsString = "Left";
			appearance6.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel1.Appearance = appearance6;
			this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
			this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
			this.drarinixTitleLabel1.TabIndex = 4;
			this.drarinixTitleLabel1.Text = "Component Installation";
			this.drarinixTitleLabel1.UseAppStyling = false;
			// 
			// drarinixListView
			// 
			this.drarinixListView.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.drarinixListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
			this.drarinixListView.Location = new System.Drawing.Point(90, 123);
			this.drarinixListView.MainColumn.Text = "Component to be installed";
			this.drarinixListView.MainColumn.VisiblePositionInDetailsView = 0;
			this.drarinixListView.MainColumn.Width = 170;
			this.drarinixListView.Name = "drarinixListView";
			this.drarinixListView.Size = new System.Drawing.Size(430, 145);
			ultraListViewSubItemColumn2.Key = "SubItemColumn 0";
			ultraListViewSubItemColumn2.Text = "File name";
			ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 1;
			ultraListViewSubItemColumn2.Width = 258;
			this.drarinixListView.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
																														  ultraListViewSubItemColumn2});
			this.drarinixListView.TabIndex = 39;
			this.drarinixListView.TabStop = false;
			this.drarinixListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.drarinixListView.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
			this.drarinixListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.drarinixListView.ViewSettingsList.MultiColumn = false;
			// 
			// drarinixThreadLabel
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.FontData.Name = "Arial";
			appearance7.TextVAlignAsString = "Middle";
			this.drarinixThreadLabel.Appearance = appearance7;
			this.drarinixThreadLabel.Location = new System.Drawing.Point(90, 77);
			this.drarinixThreadLabel.Name = "drarinixThreadLabel";
			this.drarinixThreadLabel.Size = new System.Drawing.Size(430, 41);
			this.drarinixThreadLabel.TabIndex = 61;
			this.drarinixThreadLabel.Text = "The following components have to be installed in order to open the selected files" +
				":";
			this.drarinixThreadLabel.UseAppStyling = false;
			// 
			// drarinixDynamicLabel
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.TextVAlignAsString = "Middle";
			this.drarinixDynamicLabel.Appearance = appearance8;
			this.drarinixDynamicLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.drarinixDynamicLabel.Location = new System.Drawing.Point(90, 276);
			this.drarinixDynamicLabel.Name = "drarinixDynamicLabel";
			this.drarinixDynamicLabel.Size = new System.Drawing.Size(428, 38);
			this.drarinixDynamicLabel.TabIndex = 66;
			this.drarinixDynamicLabel.UseAppStyling = false;
			this.drarinixDynamicLabel.Visible = false;
			// 
			// drarinixLinkLabel1
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel1.Appearance = appearance9;
			this.drarinixLinkLabel1.Location = new System.Drawing.Point(90, 277);
			this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
			this.drarinixLinkLabel1.Size = new System.Drawing.Size(428, 19);
			this.drarinixLinkLabel1.TabIndex = 67;
			this.drarinixLinkLabel1.TabStop = true;
			this.drarinixLinkLabel1.Value = "Click <span style=\"font-weight:bold;\">Yes</span> to install the above components.";
			// 
			// drarinixLinkLabel2
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel2.Appearance = appearance10;
			this.drarinixLinkLabel2.Location = new System.Drawing.Point(90, 296);
			this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
			this.drarinixLinkLabel2.Size = new System.Drawing.Size(428, 19);
			this.drarinixLinkLabel2.TabIndex = 68;
			this.drarinixLinkLabel2.TabStop = true;
			this.drarinixLinkLabel2.Value = "Click <span style=\"font-weight:bold;\">No</span> to quit the Update process.";
			// 
			// FirstTimeInstallation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(532, 371);
			this.Controls.Add(this.drarinixLinkLabel2);
			this.Controls.Add(this.drarinixLinkLabel1);
			this.Controls.Add(this.drarinixThreadLabel);
			this.Controls.Add(this.drarinixListView);
			this.Controls.Add(this.drarinixTabHeaderLabel1);
			this.Controls.Add(this.drarinixDynamicLabel);
			this.Name = "FirstTimeInstallation";
			this.ShowIcon = false;
			this.Text = "Component Installation";
			this.drarinixTabHeaderLabel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixListView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
