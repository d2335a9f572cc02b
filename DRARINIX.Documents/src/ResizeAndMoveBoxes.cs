/*
 * Two small label controls that act as grab handles: EsResizeBox, a 6×6 bordered gradient square,
 * and EsPanBox, a 16×16 borderless square with a centered pan image. Neither holds drag logic;
 * each only swaps its cursor when the mouse enters and restores the default cursor when it leaves.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRARINIX.LorlaLio;

namespace DRARINIX.Documents
{
[ToolboxItem(false)]
	class EsResizeBox : DRARINIXLabel
	{
		private System.ComponentModel.IContainer components;
		private BoxPosition _Position;

		/// <summary>
		/// Position is read only on mouse enter, so a later change takes effect at the next hover.
		/// </summary>
		public EsResizeBox(BoxPosition position)
		{
			InitializeComponent();
			Position = position;
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#region ResizeBox Methods & Properties
		public enum BoxPosition 	{ Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight}
		public BoxPosition Position
		{
			get	
			{	return _Position;	}
			set
			{	_Position = value; }
			}

		#endregion

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.Appearance.BorderColor = System.Drawing.Color.FromArgb(68,88,113);
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(194,209,241);
			this.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.Name = "ResizeBox";
			this.Size = new System.Drawing.Size(6, 6);
			this.MouseEnter += new System.EventHandler(this.ResizeBox_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.ResizeBox_MouseLeave);
			this.ResumeLayout(false);

		}
		#region Mouse Over change cursor only depending on position
		private void ResizeBox_MouseEnter(object sender, System.EventArgs e)
		{
			// Opposite handles share a cursor: Top/Bottom vertical, Left/Right horizontal,
			// TopLeft/BottomRight one diagonal, TopRight/BottomLeft the other. Default is reached
			// only by an integer cast outside the eight named values.
			switch(Position)
			{
				case BoxPosition.Top:
					this.Cursor = Cursors.SizeNS;
					break;
				case BoxPosition.Bottom:
					this.Cursor = Cursors.SizeNS;
					break;
				case BoxPosition.Left:
					this.Cursor = Cursors.SizeWE;
					break;
				case BoxPosition.Right:
					this.Cursor = Cursors.SizeWE;
					break;
				case BoxPosition.TopLeft:
					this.Cursor = Cursors.SizeNWSE;
					break;
				case BoxPosition.BottomRight:
					this.Cursor = Cursors.SizeNWSE;
					break;
				case BoxPosition.TopRight:
					this.Cursor = Cursors.SizeNESW;
					break;
				case BoxPosition.BottomLeft:
					this.Cursor = Cursors.SizeNESW;
					break;
				default:
					this.Cursor = Cursors.No;
					break;
			}
		}

		/// <summary>
		/// Restores the cursor so the handle's resize shape does not linger.
		/// </summary>
		private void ResizeBox_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		#endregion

	}

[ToolboxItem(false)]
	class EsPanBox : DRARINIXLabel
	{
		private System.ComponentModel.IContainer components;

		public EsPanBox()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			this.Appearance.BorderColor = System.Drawing.Color.FromArgb(68,88,113);
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(194,209,241);
			this.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.Name = "PanBox";
			this.Appearance.ImageBackground = global::DRARINIX.Documents.Properties.Resources.Pan;
			this.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.Size = new System.Drawing.Size(16, 16);
			this.MouseEnter += new System.EventHandler(this.PanBox_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.PanBox_MouseLeave);
			this.ResumeLayout(false);

		}
		#region Mouse Over change cursor 
		/// <summary>
		/// The pan box has no position, so it always shows the four-way cursor.
		/// </summary>
		private void PanBox_MouseEnter(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.SizeAll;
		}

		private void PanBox_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		#endregion

	}

}
