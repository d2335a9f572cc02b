/*
 * Shows a small panel, hidden at first, whose 0..100 slider sets how see-through the isolated
 * entities look in the OpenGL display control passed to the constructor. On each slider scroll the
 * handler turns the slider position into a transparency, writes it to that display control, sends
 * the stored list of entity pairs again and refreshes the display. The list is assigned from
 * outside through TRANSPARENT_ENTITY and is read only when the slider moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using Infragistics.Win;
using System.Web.UI;

namespace DRARINIX.DisplayComponent
{
	/// <summary>
	/// Describes the DRARINIXTransparentView.
	/// </summary>
	public class DRARINIXTransparentView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Reads the slider itself, not the value sent to the viewer, so at slider 50 it returns
		/// 0.5 while the scroll handler sends 0.25.
		/// </summary>
		public float TRANSPERENCY
		{
			get
			{
				double transparency = (transparencyEditSlider.Value / 100.0);
				// Slider 0..100 returns 1.0 down to 0.0. Slider 30 returns 0.7.
				return (float)(1.00 - transparency);
			}
		}
		/// <summary>
		/// Gets or sets the entities to isolate.
		/// </summary>
		/// <value>The entities to be isolate.</value>
		public List<Pair> TRANSPARENT_ENTITY
		{
			get
			{
				return TransparentEntity;
			}
			set
			{
				// Keeps the caller's list itself, not a copy. It is passed to the viewer again on
				// each slider move.
				TransparentEntity = value;
			}
		}
		/// <summary>
		/// Starts empty, so a scroll before any list is assigned sends an empty list.
		/// </summary>
		private List<Pair> TransparentEntity = new List<Pair>();
		/// <summary>
		/// Stored by the constructor and used on every scroll.
		/// </summary>
		private OpenGlDisplayControl m_dispCtrl;
		/// <summary>
		/// Constructor to initialise the transparent view.
		/// </summary>

		public DRARINIXTransparentView(OpenGlDisplayControl disp)
		{
			m_dispCtrl = disp;
			this.InitializeComponent();
			// The host has to make the control visible itself.
			this.Visible = false;
			// Set after InitializeComponent, because the designer code sets the slider to 0 and
			// would overwrite an earlier value.
			transparencyEditSlider.Value = 50;
			
		}

	
		void transparencyEditSlider_Scroll(object sender, System.EventArgs e)
		{
			// Maps slider 0..100 onto 50..100, so the viewer gets 0.5 down to 0. Slider 50 gives
			// 75 and sends 0.25.
			float Transparencyraw = (float)(50 + transparencyEditSlider.Value * 0.5);
			// Written before UpdateIsolateEntities, so that call applies the new transparency.
			m_dispCtrl.TRANSPERENCY = 1-(((float)Transparencyraw) / 100.0f);
			m_dispCtrl.UpdateIsolateEntities(TransparentEntity);//Setting the isolate entities again  
			//also causes the transparency to take all isolate entities 
			m_dispCtrl.RefreshDisplay();
		}
		#region Windows Forms Designer generated code


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container exists only once designer components have been added to it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.backgroundGroupbox = new Infragistics.Win.Misc.UltraGroupBox();
			this.transtrackBarGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
			this.translevelindicationlbl = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.transparencyEditSlider = new DRARINIX.LorlaLio.DRARINIXSliderControl();
			this.TransparentViewHeaderLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.panelContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backgroundGroupbox)).BeginInit();
			this.backgroundGroupbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.transtrackBarGroupBox)).BeginInit();
			this.transtrackBarGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContainer
			// 
			this.panelContainer.BackColor = System.Drawing.Color.Transparent;
			this.panelContainer.Controls.Add(this.backgroundGroupbox);
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(147, 52);
			this.panelContainer.TabIndex = 114;
			// 
			// backgroundGroupbox
			// 
			this.backgroundGroupbox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsXP;
			this.backgroundGroupbox.CausesValidation = false;
			appearance28.BackColor = System.Drawing.Color.White;
			appearance28.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalLeft;
			this.backgroundGroupbox.ContentAreaAppearance = appearance28;
			this.backgroundGroupbox.Controls.Add(this.transtrackBarGroupBox);
			this.backgroundGroupbox.Controls.Add(this.TransparentViewHeaderLabel);
			this.backgroundGroupbox.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.backgroundGroupbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgroundGroupbox.Font = new System.Drawing.Font("Arial", 8.25F);
			appearance29.FontData.BoldAsString = "True";
			this.backgroundGroupbox.HeaderAppearance = appearance29;
			this.backgroundGroupbox.Location = new System.Drawing.Point(0, 0);
			this.backgroundGroupbox.Name = "backgroundGroupbox";
			this.backgroundGroupbox.Size = new System.Drawing.Size(147, 52);
			this.backgroundGroupbox.TabIndex = 0;
			this.backgroundGroupbox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// transtrackBarGroupBox
			// 
			appearance35.BackColor = System.Drawing.Color.White;
			appearance35.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalLeft;
			appearance35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
			appearance35.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
			this.transtrackBarGroupBox.ContentAreaAppearance = appearance35;
			this.transtrackBarGroupBox.Controls.Add(this.translevelindicationlbl);
			this.transtrackBarGroupBox.Controls.Add(this.transparencyEditSlider);
			this.transtrackBarGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.transtrackBarGroupBox.Location = new System.Drawing.Point(1, 19);
			this.transtrackBarGroupBox.Name = "transtrackBarGroupBox";
			this.transtrackBarGroupBox.Size = new System.Drawing.Size(145, 32);
			this.transtrackBarGroupBox.TabIndex = 117;
			// 
			// translevelindicationlbl
			// 
			appearance1.ForeColor = System.Drawing.Color.DimGray;
			appearance1.TextHAlignAsString = "Left";
			appearance1.TextVAlignAsString = "Middle";
			this.translevelindicationlbl.Appearance = appearance1;
			this.translevelindicationlbl.Location = new System.Drawing.Point(118, 15);
			this.translevelindicationlbl.Name = "translevelindicationlbl";
			this.translevelindicationlbl.Size = new System.Drawing.Size(28, 12);
			this.translevelindicationlbl.TabIndex = 119;
			this.translevelindicationlbl.Text = "Full";
			// 
			// transparencyEditSlider
			// 
			this.transparencyEditSlider.Location = new System.Drawing.Point(3, 4);
			this.transparencyEditSlider.Margin = new System.Windows.Forms.Padding(0);
			this.transparencyEditSlider.Maximum = 100;
			this.transparencyEditSlider.Minimum = 0;
			this.transparencyEditSlider.Name = "transparencyEditSlider";
			this.transparencyEditSlider.Size = new System.Drawing.Size(118, 25);
			this.transparencyEditSlider.TabIndex = 118;
			this.transparencyEditSlider.Value = 0;
			this.transparencyEditSlider.Scroll += new System.EventHandler(this.transparencyEditSlider_Scroll);
	
			// 
			// TransparentViewHeaderLabel
			// 
			appearance30.BackColor = System.Drawing.Color.LightGray;
			appearance30.BackColor2 = System.Drawing.Color.Gainsboro;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
			appearance30.TextHAlignAsString = "Left";
			appearance30.TextVAlignAsString = "Middle";
			this.TransparentViewHeaderLabel.Appearance = appearance30;
			this.TransparentViewHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TransparentViewHeaderLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.TransparentViewHeaderLabel.Location = new System.Drawing.Point(1, 0);
			this.TransparentViewHeaderLabel.Name = "TransparentViewHeaderLabel";
			this.TransparentViewHeaderLabel.Size = new System.Drawing.Size(145, 19);
			this.TransparentViewHeaderLabel.TabIndex = 116;
			this.TransparentViewHeaderLabel.Text = "Transparency";
			// 
			// DRARINIXTransparentView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelContainer);
			this.Font = new System.Drawing.Font("Arial", 7.8F);
			this.Name = "DRARINIXTransparentView";
			this.Size = new System.Drawing.Size(147, 52);
			this.panelContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.backgroundGroupbox)).EndInit();
			this.backgroundGroupbox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.transtrackBarGroupBox)).EndInit();
			this.transtrackBarGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private Panel panelContainer;
        /// <summary>
        /// The only child control that code outside this class can reach.
        /// </summary>
        public Infragistics.Win.Misc.UltraGroupBox backgroundGroupbox;
		private DRARINIXLabel TransparentViewHeaderLabel;
		private DRARINIX.LorlaLio.DRARINIXGroupBox transtrackBarGroupBox;
		private DRARINIX.LorlaLio.DRARINIXSliderControl transparencyEditSlider;
		private DRARINIX.LorlaLio.DRARINIXLabel translevelindicationlbl;	
		
	}
}
