/*
 * An Infragistics combo editor with two opt-in behaviours, each switched on through a write-only
 * property. With ShowEditorBtnTooltip, hovering over an editor button shows a tooltip containing
 * that button's Key. The tooltip is closed when the mouse leaves, when another button is entered,
 * or by a 2-second timer, whichever comes first. Only one tooltip is held at a time, in
 * EditorBtnTooltip. With Customdrawfilter, CustomDrawFilter takes over drawing of the display text
 * area, giving it a white background and black, non-bold text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace DRARINIX.LorlaLio
{
	public class DRARINIXComboBox:UltraComboEditor
	{
		private Infragistics.Win.ToolTip EditorBtnTooltip;
		private bool bshowEditorBtnTooltip=false;
		private bool bcustomdrawfilter=false;

		public bool ShowEditorBtnTooltip
		{
			set
			{
				bshowEditorBtnTooltip=value;
				// Each assignment of true subscribes the handlers again, so setting it twice makes
				// them run twice per mouse event. Setting false leaves them subscribed, but the
				// enter handler checks the flag.
				if(value)
				{
					SubscribeMouseEnterandLeaveEvents();
				}
			}
		}
		public bool Customdrawfilter
		{
			set
			{
				bcustomdrawfilter=value;
				if(value)
				{
					// Setting false afterwards does not remove the filter already installed.
					this.DrawFilter = new CustomDrawFilter();
					
				}
			}

		}
		public DRARINIXComboBox()
		{
			InitializeComponent();
			
		}
		
		private void SubscribeMouseEnterandLeaveEvents()
		{
			this.MouseEnterElement+=new UIElementEventHandler(DRARINIXComboBox_MouseEnterElement);
			this.MouseLeaveElement+=new UIElementEventHandler(DRARINIXComboBox_MouseLeaveElement);
		}
		private void DRARINIXComboBox_MouseEnterElement(object sender, UIElementEventArgs e)
		{
			if(bshowEditorBtnTooltip && e.Element is EditorButtonUIElement)
			{
				// The button is taken from the control's last-entered element rather than from the
				// event element; if that isn't an editor button, nothing is shown.
				EditorButtonUIElement btnUIEle=this.UIElement.LastElementEntered as EditorButtonUIElement;
				if(btnUIEle!=null)
				{
					EditorButton editorBtn=(EditorButton)btnUIEle.Button;
					// Any earlier tooltip is disposed first, so at most one exists.
					CloseToolTip();
					 
					 EditorBtnTooltip=new Infragistics.Win.ToolTip(this);
					 EditorBtnTooltip.AutoPopDelay =0; 
					// Buttons with an empty Key still get a tooltip object, but it is never shown
					// or timed out; the next leave or enter disposes it.
					if(editorBtn.Key!=string.Empty)
					{
						EditorBtnTooltip.ToolTipText=editorBtn.Key;
                        // The tip is placed below the button, two heights down from its top. For
                        // example, a button at y=3 with height 18 gives client y=39, which is then
                        // converted to screen coordinates.
                        Point loc = new Point(e.Element.Rect.Location.X, e.Element.Rect.Location.Y+2 * e.Element.Rect.Height);
                        EditorBtnTooltip.Show(PointToScreen(loc));
						// A new timer is made on every entry; each one closes the current tooltip
						// and disposes itself on its first tick.
						Timer tmr=new Timer();
						tmr.Start();
						tmr.Interval=2000;
						tmr.Tick +=new EventHandler(TooltipTimer_Tick);
						
					}
				}
			}
		}
		private void DRARINIXComboBox_MouseLeaveElement(object sender, UIElementEventArgs e)
		{
			CloseToolTip();
		}
		private void CloseToolTip()
		{
			if(EditorBtnTooltip!=null)
			{
				EditorBtnTooltip.Dispose();
				EditorBtnTooltip=null;
			}
		}
		private void TooltipTimer_Tick(object sender, EventArgs e)
		{
			CloseToolTip();
			(sender as Timer).Stop();
			(sender as Timer).Dispose();  
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The handlers are unsubscribed whenever the flag is set, whether or not disposing is
			// true.
			if(bshowEditorBtnTooltip)
			{
				MouseEnterElement-=new UIElementEventHandler(DRARINIXComboBox_MouseEnterElement);
				MouseLeaveElement-=new UIElementEventHandler(DRARINIXComboBox_MouseLeaveElement);
			}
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
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}

	public class CustomDrawFilter : IUIElementDrawFilter
	{
		public CustomDrawFilter()
		{
		}

		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			// Only the text display element of combo editors is customised. Any other element is
			// left to default drawing by returning false.
			if (drawParams.Element is EditorWithTextDisplayTextUIElement && drawParams.ControlElement.Control is UltraComboEditor)
			{
				AppearanceData appearance = new AppearanceData();
				appearance.BackColor = Color.White;
				// The filter paints the white background itself. Returning true tells the control
				// this phase is handled, so its own background is skipped.
				drawParams.DrawBackColor(ref appearance, drawParams.Element.Rect, drawParams.InvalidRect, drawParams.Element.Enabled);
				// The colour and weight are changed on the draw parameters, so the text drawn
				// later in the same pass uses them.
				drawParams.AppearanceData.ForeColor = Color.Black;
				drawParams.AppearanceData.FontData.Bold = DefaultableBoolean.False;
				return true;
			}
			return false;
		}

		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			// Only the text display element asks for a callback, and only before its image
			// background is drawn. Every other element gets no filter calls.
			if (drawParams.Element is EditorWithTextDisplayTextUIElement)
			{
				return DrawPhase.BeforeDrawImageBackground;
			}
			return DrawPhase.None;
		}
	}
}
