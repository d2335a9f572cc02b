/*
 * Provides an Infragistics text editor with an optional numeric mode that filters typed
 * characters, plus an empty subclass of the WPF TextBox. IsNumeric is the only switch, and
 * OnKeyPress reads it on every key.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DRARINIX.LorlaLio
{
	public class DRARINIXTextBox : Infragistics.Win.UltraWinEditors.UltraTextEditor
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool isNumeric;


		public DRARINIXTextBox()
		{
			InitializeComponent();
		}

		[Category("Behavior"),
		Description("Gets/sets whether the control supports numeric texts")]
		[Browsable(true)]
		public bool IsNumeric
		{
			get
			{
				return isNumeric;
			}
			set
			{
				isNumeric = value;
			}
		}

        /// <summary>
        /// In numeric mode, accepted keys return without calling the base handler. Only rejected
        /// keys are marked Handled, which stops the character from being entered.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (isNumeric)
            {
                char ch = e.KeyChar;

                // char.IsNumber also accepts non-ASCII numeric characters, not only 0-9.
                if (char.IsNumber(ch))
                {
                    return;
                }
                else
                {
                    if (ch == 8)  //backspace key
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (ch == '.')  //dot key
                    {
                        return;
                    }
                    else if (ch == '-')  //scientific notation
                    {
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // With numeric mode off, input is left entirely to the base editor.
                base.OnKeyPress(e);
            }

        }

        #region Component Designer generated code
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
			base.Dispose(disposing);
		}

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

    public class WPFTextBox : System.Windows.Controls.TextBox
    {
        public WPFTextBox()
            : base()
        {
        }
    }
}
